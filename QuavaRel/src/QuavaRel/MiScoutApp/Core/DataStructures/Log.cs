/*
 * A named log of entries with the integers OldEntr and NewEntr, a NewEntrTm value and Xmlns kept
 * as plain text.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Log
    {
        public List<Entry> Entries { get; set; }
        public string LogName { get; set; }
        public NewEntrTm NewEntrTm { get; set; }
        public string Xmlns { get; set; }
        public int OldEntr { get; set; }
        public int NewEntr { get; set; }
    }
}
