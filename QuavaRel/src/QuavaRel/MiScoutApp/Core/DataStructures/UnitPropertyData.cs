/*
 * A unit property reply with value, result code and maximum value, all as strings.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class UnitPropertyData
    {
        public string Value { get; set; }
        public string ResultCode { get; set; }
        public string MaxValue { get; set; }
    }
}
