namespace QuavaRel.MiScoutApp.Core.Holders
{
    using System.Threading.Tasks;

    /// <summary>
    /// Interface for classes that provides maximal active power asynchronously.
    /// </summary>
    public interface IMaxPowerProwider
    {
        /// <summary>
        /// Asynchronous because the value may need to be loaded first.
        /// </summary>
        Task<double> GetMaxActivePower();
    }
}
