using QuavaRel.MiScoutApp.Core.DataStructures;

namespace connect.Adapters
{
    /// <summary>
    /// One row of the alarm list: a section header for a target with its alarm count, or an alarm.
    /// </summary>
    public class AlarmItem
    {
        public enum ItemType
        {
            Item,
            Separator
        }

        public int Type { get; set; }
        public Alarm Alarm { get; set; }
        public string Header { get; set; }
        public int AlarmCount { get; set; }
    }
}
