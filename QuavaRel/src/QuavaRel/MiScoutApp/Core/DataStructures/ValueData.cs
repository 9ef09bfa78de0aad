/*
 * A data reference paired with its value, both as strings.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class ValueData
    {
        public string DataRef { get; set; }
        public string Value { get; set; }
    }
}
