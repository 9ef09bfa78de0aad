/*
 * Wraps a Result together with an error text.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class ResultParent
    {
        public Result Result { get; set; }
        public string Error { get; set; }
    }
}
