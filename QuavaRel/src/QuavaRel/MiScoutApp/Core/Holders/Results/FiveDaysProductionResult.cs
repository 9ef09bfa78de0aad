/*
 * One five-day production result: five slots of value and date; unfilled values stay null and
 * their dates keep the default.
 */
using System;

namespace QuavaRel.MiScoutApp.Core.Holders.Results
{
    public class FiveDaysProductionResult
    {
        public FiveDaysProductionResult()
        {
            this.Data = new double?[5];
            this.LabelsDate = new DateTime[5];
        }

        public double?[] Data { get; set; }

        public DateTime[] LabelsDate { get; set; }
    }
}
