/*
 * Names the data classes used in live data and, for site, plant and unit level and a smaller state
 * set, which classes to ask for with which aggregation. ResultUtils compares each entry's DataRef
 * to these constants with exact, case-sensitive string equality to pick the LiveDataResult
 * property it fills, so a constant must match the incoming reference character for character. The
 * lists are static arrays shared by every caller, so replacing an element changes it for all of
 * them.
 */
using static QuavaRel.MiScoutApp.Core.DataStructures.DataClassStructure;
using static QuavaRel.MiScoutApp.Core.DataStructures.DataClasses;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class DataClasses
    {
        /// <summary>
        /// Holds no instance state; every member is static or nested, so the lists are reached
        /// without an instance.
        /// </summary>
        public DataClasses()
        {
        }

        /// <summary>
        /// TurbineStatus is kept as raw text, TurbineStatusDetailed is read from an array, and
        /// every other constant is parsed into a nullable double.
        /// </summary>
        public class DataClassString
        {
            public const string Power = "WGDC.TrfGri.PwrAtAvg30.cVal.mag.f";
            public const string WindSpeed = "WNAC.WSpdAvg30.mag.f";
            /// <summary>
            /// TotalProduction and ProductionThisMonth appear in none of the lists below, yet
            /// SetLiveDataValueDouble still maps them when an entry carries them.
            /// </summary>
            public const string TotalProduction = "WTUR.TotEgyAt.mag.f";
            public const string TurbineState = "WTUR.TurSt.actVal.i";
            public const string TurbineStatusDetailed = "WTUR.TurStVndCol.actVal.s";
            public const string AlarmCount = "WALM.AlmSt.numAlm";
            public const string TurbineStatus = "WTUR.TurSt.d";
            public const string ProductionToday = "WTUR.TotEgyAtDly.mag.f";
            public const string ProductionThisMonth = "WTUR.TotEgyAtMly.mag.f";
            public const string TotalAvailability ="WTUR.TotAvl.mag.f";
            public const string AvailabilityToday = "WTUR.TotAvlDly.mag.f";
            public const string AvailabilityThisMonth = "WTUR.TotAvlMly.mag.f";
            public const string RotorSpeed = "WROT.RotSpd.mag.f";
            public const string GeneratorSpeed = "WGEN.Spd.mag.f";
        }

        /// <summary>
        /// Site level sums power, today's production and alarm counts, averages wind speed, takes
        /// the highest turbine state and asks for the detailed status with SiteAggregation; if that
        /// comes back as an array of objects, ResultUtils stores it in
        /// TurbineStatusDetailedAggregated.
        /// </summary>
        public static DataClassStructure[] SiteDataClassList = new[]
        {
            new DataClassStructure(DataClassString.WindSpeed,AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.Power,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.ProductionToday,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.AlarmCount,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.TurbineState,AggregationType.MaxValue,2),
            new DataClassStructure(DataClassString.TurbineStatusDetailed,AggregationType.SiteAggregation,2)
        };

        /// <summary>
        /// Plant level adds averaged total, daily and monthly availability and the status code, and
        /// asks for the detailed status with MaxValue instead of SiteAggregation.
        /// </summary>
        public static DataClassStructure[] PlantDataClassList = new[]
        {
            new DataClassStructure(DataClassString.WindSpeed,AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.Power,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.AlarmCount,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.TurbineState,AggregationType.MaxValue,2),
            new DataClassStructure(DataClassString.TotalAvailability, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.AvailabilityToday, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.AvailabilityThisMonth, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.TurbineStatus, AggregationType.StatusCodeAggregation,2),
            new DataClassStructure(DataClassString.TurbineStatusDetailed, AggregationType.MaxValue,2)
        };

        /// <summary>
        /// Carries only the detailed status with SiteAggregation, the pairing the site list and
        /// StateDataClassListInitAllTargets also use.
        /// </summary>
        public static DataClassStructure[] PlantDataClassListAggregated = new[]
        {
            new DataClassStructure(DataClassString.TurbineStatusDetailed, AggregationType.SiteAggregation,2)
        };

        /// <summary>
        /// Unit level averages the daily, monthly and total availability.
        /// </summary>
        public static DataClassStructure[] UnitDataClassList = new[]
       {
            new DataClassStructure(DataClassString.WindSpeed,AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.Power,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.AlarmCount,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.TotalAvailability, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.AvailabilityToday, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.AvailabilityThisMonth, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.RotorSpeed, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.GeneratorSpeed, AggregationType.AverageValue,2),
            new DataClassStructure(DataClassString.TurbineStatus, AggregationType.StatusCodeAggregation,2),
             new DataClassStructure(DataClassString.TurbineState, AggregationType.MaxValue,2),
            new DataClassStructure(DataClassString.TurbineStatusDetailed, AggregationType.MaxValue,2)
        };

        /// <summary>
        /// Covers only state, status code, alarm count and the site-aggregated detailed status;
        /// like every list here, each entry uses precision 2.
        /// </summary>
        public static DataClassStructure[] StateDataClassListInitAllTargets = new[]
        {
            new DataClassStructure(DataClassString.TurbineState,AggregationType.MaxValue,2),
            new DataClassStructure(DataClassString.TurbineStatus, AggregationType.StatusCodeAggregation,2),
            new DataClassStructure(DataClassString.AlarmCount,AggregationType.Summation,2),
            new DataClassStructure(DataClassString.TurbineStatusDetailed,AggregationType.SiteAggregation,2)
        };
    }
}
