/*
 * One target's block of live data; TargetId is text, and GetLiveResult skips the whole log when it
 * does not parse as an integer.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class LiveDataLog
    {
        public string LogName { get; set; }
        public string TargetId { get; set; }
        public string ModifyTime { get; set; }
        public List<string> DataClasses { get; set; }
        public List<Entry> Entries { get; set; }
    }
}
