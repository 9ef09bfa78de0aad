/*
 * Holds a success flag together with the integer tid.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Result
    {
        public int tid { get; set; }
        public bool success { get; set; }
    }
}
