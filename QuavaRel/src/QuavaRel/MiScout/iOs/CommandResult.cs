/*
 * Reply shapes: a list of per-target entries, each with a success flag.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScout.iOs
{
    public class CommandResult
    {
        public List<CommandEntry> Entries { get; set; }
    }

    public class CommandEntry
    {
        public int TargetId { get; set; }

        public bool Result { get; set; }
    }
}
