/*
 * Inner result flag wrapped by UnsubscribeResult.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class UnsubscirbeData
    {
        public bool Result { get; set; }
    }
}
