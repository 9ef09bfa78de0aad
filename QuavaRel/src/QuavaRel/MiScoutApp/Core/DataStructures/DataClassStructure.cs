/*
 * Pairs a data class name with how its values are aggregated and a precision, all fixed at
 * construction.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class DataClassStructure
    {
        public DataClassStructure(string dataClass, AggregationType aggregationType, int precision)
        {
            DataClass = dataClass;
            TypeOfAggregation = aggregationType;
            Precision = precision;
        }

        public string DataClass { get; private set; }
        public AggregationType TypeOfAggregation { get; private set; }
        public int Precision { get; private set; }

        /// <summary>
        /// Members take the default values 0 to 8 in declaration order, so inserting one renumbers
        /// those after it.
        /// </summary>
        public enum AggregationType
        {
            NoAggregation,
            Summation,
            AverageValue,
            MinValue,
            MaxValue,
            StandartDeviation,
            LastValidValue,
            StatusCodeAggregation,
            SiteAggregation

        }
    }
}
