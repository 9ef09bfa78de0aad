/*
 * Wraps UnsubscirbeData, so the flag is read as Result.Result.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class UnsubscribeResult
    {
        public UnsubscirbeData Result { get; set; }
    }
}
