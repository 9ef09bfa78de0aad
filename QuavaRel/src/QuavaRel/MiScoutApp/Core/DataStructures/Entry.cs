/*
 * One data value from a log; Value stays an untyped object, and ResultUtils handles it as a
 * JArray, null, string or other convertible value.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Entry
    {
        public string DataRef { get; set; }
        public string MeasureUnit { get; set; }
        public bool Timestamp { get; set; }
        public bool Available { get; set; }
        public int EntryID { get; set; }
        public List<ValueData> Values { get; set; }
        public TimeOfEntry TimeOfEntry { get; set; }
        public object Value { get; set; }
    }
}
