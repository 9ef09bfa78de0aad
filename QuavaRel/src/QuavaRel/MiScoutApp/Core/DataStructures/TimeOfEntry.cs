/*
 * Time of an Entry, with the same shape as NewEntrTm.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class TimeOfEntry
    {
        public int SecSE { get; set; }
        public int FracOfSec { get; set; }
        public Tq Tq { get; set; }
    }
}
