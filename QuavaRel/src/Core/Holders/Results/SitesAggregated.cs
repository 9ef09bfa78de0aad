/*
 * Mutable record for one result row: state, vendor state, colour, name, alarm id, severity and
 * count; no logic.
 */
namespace Core.Holders.Results
{
    public class SitesAggregated
    {
        public SitesAggregated()
        {
        }

        public int State { get; set; }

        public string VndState { get; set; }

        public string Color { get; set; }

        public string Name { get; set; }

        public string AlarmId { get; set; }

        public string Severity { get; set; }

        public int Count { get; set; }
    }
}
