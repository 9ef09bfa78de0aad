/*
 * Producing, Error, Offline and None, numbered 0 to 3 in order.
 */
namespace QuavaRel.MiScoutApp.Core.Holders.Results
{
    public enum TurbineState
    {
        Producing,
        Error,
        Offline,
        None
    }
}
