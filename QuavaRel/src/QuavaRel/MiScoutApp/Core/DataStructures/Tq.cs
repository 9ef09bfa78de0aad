/*
 * Three boolean flags and one integer, carried by NewEntrTm and TimeOfEntry.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Tq
    {
        public bool Lsk { get; set; }
        public bool Cf { get; set; }
        public bool Cns { get; set; }
        public int Ta { get; set; }
    }
}
