/*
 * Holds one alarm record for a target and controller, with its code, text, timestamps,
 * acknowledgement state and count.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Alarm
    {
        public Alarm()
        {
            // TargetId starts at -1 rather than 0 until a caller assigns it.
            TargetId = -1;
        }
        public int TargetId { get; set; }
        public string TargetName { get; set; }
        public int Code { get; set; }
        public string Text { get; set; }
        public string Comment { get; set; }
        public ulong Time { get; set; }
        public ulong CollectTime { get; set; }
        public bool Acknowledged { get; set; }
        public int Count { get; set; }
        public int ControllerId { get; set; }
        public long ControllerModel { get; set; }
    }
}
