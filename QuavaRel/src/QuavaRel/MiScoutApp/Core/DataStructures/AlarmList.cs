/*
 * Groups the alarms that belong to one target id.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class AlarmList
    {
        public int TargetId { get; set; }
        public List<Alarm> Alarms { get; set; }
    }
}
