/*
 * Carries the result flag and error text of logging off.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class LogoffResult
    {
        public bool Result { get; set; }
        public string Error { get; set; }
    }
}
