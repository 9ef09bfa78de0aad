/*
 * Holds one target's live values once ResultUtils has sorted its entries; each numeric property
 * stays null unless a parseable value for that data class arrived.
 */
using System.Collections.Generic;
using Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using Newtonsoft.Json.Linq;

namespace QuavaRel.MiScoutApp.Core.Holders.Results
{
    public class LiveDataResult
    {
        public LiveDataResult(int targetId)
        {
            TargetId = targetId;
        }

        public int TargetId { get; private set; }
        public double? Power { get; set; }
        public double? WindSpeed { get; set; }
        public double? TotalProduction { get; set; }
        public double? TurbineState { get; set; }
        public double? AlarmCount { get; set; }
        public string TurbineStatus { get; set; }
        /// <summary>
        /// Only one of these two is filled per entry: the string-array form here, or the
        /// SitesAggregated list below when the array holds objects.
        /// </summary>
        public TurbineStatusDetailed TurbineStatusDetailed { get; set; }
        public List<SitesAggregated> TurbineStatusDetailedAggregated { get; set; }
        public double? ProductionToday { get; set; }
        public double? ProductionThisMonth { get; set; }
        public double? TotalAvailability { get; set; }
        public double? AvailabilityToday { get; set; }
        /// <summary>
        /// Filled from the AvailabilityThisMonth data class, despite the shorter property name.
        /// </summary>
        public double? AvailabilityMonth { get; set; }
        public double? RotorSpeed { get; set; }
        public double? GeneratorSpeed { get; set; }
    }
}
