/*
 * Holds the integers SecSE and FracOfSec and a Tq, the same shape as TimeOfEntry.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class NewEntrTm
    {
        public int SecSE { get; set; }
        public int FracOfSec { get; set; }
        public Tq Tq { get; set; }
    }
}
