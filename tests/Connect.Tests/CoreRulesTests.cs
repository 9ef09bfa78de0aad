/*
 * Checks parsing and display rules directly, without the host or the server. Live-data JSON is
 * built from small string pieces, deserialized and run through the result parser for chosen target
 * ids. Further tests cover how a live result maps to a turbine state and a colour, and how watt
 * values get a unit prefix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Core.Holders.Results;
using Newtonsoft.Json;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using Xunit;
using ConvertMethods = Core.Utils.ConvertMethods;

namespace Connect.Tests
{
    public class LiveResultTests
    {
        /// <summary>
        /// Wraps the given list objects in a LiveData document and parses it. Only the target ids
        /// passed in are asked for.
        /// </summary>
        private static LiveDataResult[] Parse(string lists, params int[] targets)
        {
            var data = JsonConvert.DeserializeObject<LiveData>("{\"ServerTime\":\"0\",\"Lists\":[" + lists + "]}");
            return ResultUtils.GetLiveResult(data, targets);
        }

        private static string Log(string targetId, string entries) =>
            "{\"TargetId\":\"" + targetId + "\",\"Entries\":[" + entries + "]}";

        /// <summary>
        /// The value is inserted as raw JSON. Callers pass quoted text for strings and bare text
        /// for numbers or arrays.
        /// </summary>
        private static string Entry(string dataRef, string jsonValue) =>
            "{\"DataRef\":\"" + dataRef + "\",\"Value\":" + jsonValue + "}";

        [Fact]
        public void NumbersAndNumericStringsAreRead_NotAvailableKeepsNull()
        {
            // Power is a JSON number, and wind speed is a string with a decimal comma that must
            // still read as 12.5. "N/A" must leave AlarmCount null rather than zero, and the
            // status text is kept as is.
            var result = Parse(Log("7",
                Entry(DataClasses.DataClassString.Power, "1500") + "," +
                Entry(DataClasses.DataClassString.WindSpeed, "\"12,5\"") + "," +
                Entry(DataClasses.DataClassString.ProductionToday, "3.25") + "," +
                Entry(DataClasses.DataClassString.AlarmCount, "\"N/A\"") + "," +
                Entry(DataClasses.DataClassString.TurbineStatus, "\"Running\"")), 7);

            var unit = Assert.Single(result);
            Assert.Equal(7, unit.TargetId);
            Assert.Equal(1500, unit.Power);
            Assert.Equal(12.5, unit.WindSpeed);
            Assert.Equal(3.25, unit.ProductionToday);
            Assert.Null(unit.AlarmCount);
            Assert.Equal("Running", unit.TurbineStatus);
        }

        [Fact]
        public void UnknownAndNonNumericTargetsAreSkipped()
        {
            // Targets 3 and 5 are asked for. Target 1 is not asked for, "abc" is not a number, and
            // 5 has no log, so only target 3 comes back.
            var result = Parse(
                Log("1", Entry(DataClasses.DataClassString.Power, "1")) + "," +
                Log("abc", Entry(DataClasses.DataClassString.Power, "2")) + "," +
                Log("3", Entry(DataClasses.DataClassString.Power, "3")), 3, 5);

            Assert.Equal(3, Assert.Single(result).TargetId);
        }

        [Fact]
        public void StatusArrayOfStringsIsDetailed_ArrayOfObjectsIsAggregated()
        {
            // A status array of strings fills the detailed status, with colour at index 1. An
            // array of objects fills only the aggregated list, and each case leaves the other
            // property null.
            var result = Parse(
                Log("1", Entry(DataClasses.DataClassString.TurbineStatusDetailed,
                    "[\"1\",\"green\",\"run\",\"\",\"\",\"\",\"\",\"\",\"\",\"true\",\"2\"]")) + "," +
                Log("2", Entry(DataClasses.DataClassString.TurbineStatusDetailed,
                    "[{\"State\":1,\"Color\":\"red\",\"Count\":4}]")), 1, 2);

            Assert.Equal("green", result[0].TurbineStatusDetailed.GetColor());
            Assert.True(result[0].TurbineStatusDetailed.IsBlink());
            Assert.Null(result[0].TurbineStatusDetailedAggregated);
            Assert.Null(result[1].TurbineStatusDetailed);
            Assert.Equal("red", result[1].TurbineStatusDetailedAggregated[0].Color);
            Assert.Equal(4, result[1].TurbineStatusDetailedAggregated[0].Count);
        }

        [Fact]
        public void DetailedStatusHasSixIconSlots_BeforeThePriorityFlag()
        {
            // Indexes 3 to 8 hold the six icons i0 to i5, so GetIcon(5) returns "i5". GetIcon(6)
            // throws instead of reaching the "true" that follows.
            var status = new TurbineStatusDetailed(new[] { "1", "green", "run", "i0", "i1", "i2", "i3", "i4", "i5", "true", "2" });

            Assert.Equal("i5", status.GetIcon(5));
            Assert.Throws<ArgumentException>(() => status.GetIcon(6));
        }
    }

    public class TreeHolderStateTests
    {
        /// <summary>
        /// Any alarm count above zero with raw state 1 gives Error, and raw state 2 gives Error
        /// without alarms. Raw state 0 means Producing whatever the alarm count, and raw state 5
        /// gives Offline. A missing alarm count gives Offline even at raw state 1.
        /// </summary>
        [Theory]
        [InlineData(3.0, 1.0, TurbineState.Error)]      // alarms while running
        [InlineData(0.0, 2.0, TurbineState.Error)]      // raw state 2
        [InlineData(3.0, 0.0, TurbineState.Producing)]  // alarms ignored at raw state 0
        [InlineData(0.0, 1.0, TurbineState.Producing)]
        [InlineData(0.0, 5.0, TurbineState.Offline)]
        [InlineData(null, 1.0, TurbineState.Offline)]   // missing alarm count
        public void GetStateFollowsAlarmCountAndRawState(double? alarms, double? state, TurbineState expected)
        {
            var data = new LiveDataResult(1) { AlarmCount = alarms, TurbineState = state };

            Assert.Equal(expected, TreeHolderBase.GetState(data));
        }

        [Fact]
        public void GetColorPrefersDetailedStatus_ThenAggregated_ElseEmpty()
        {
            var aggregated = new List<SitesAggregated> { new SitesAggregated { Color = "#00FF00" } };
            var both = new LiveDataResult(1)
            {
                TurbineStatusDetailed = new TurbineStatusDetailed(new[] { "1", "red" }),
                TurbineStatusDetailedAggregated = aggregated
            };
            var onlyAggregated = new LiveDataResult(2) { TurbineStatusDetailedAggregated = aggregated };

            // Colours are compared through ToArgb, because a colour known by name and one built
            // from ARGB values do not compare equal. The detailed "red" wins over the aggregated
            // green, and with neither present the result is Color.Empty.
            Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), TreeHolderBase.GetColor(both).ToArgb());
            Assert.Equal(Color.FromArgb(255, 0, 255, 0).ToArgb(), TreeHolderBase.GetColor(onlyAggregated).ToArgb());
            Assert.Equal(Color.Empty, TreeHolderBase.GetColor(new LiveDataResult(3)));
        }
    }

    public class ConvertPrefixTests
    {
        /// <summary>
        /// Without a target, the prefix is chosen by the value's size, so 2,500,000 W gives 2.5 MW.
        /// A negative value is scaled the same way, so -2000 W gives -2 KW. With target "KW",
        /// 2,500,000 W gives 2500 KW.
        /// </summary>
        [Theory]
        [InlineData(2500000.0, null, 2.5, "MW")]
        [InlineData(0.5, null, 0.5, "W")]
        [InlineData(-2000.0, null, -2.0, "KW")]
        [InlineData(2500000.0, "KW", 2500.0, "KW")]
        public void ConvertPicksOrTakesThePrefix(double value, string target, double expected, string unit)
        {
            var result = ConvertMethods.Convert(value, ConvertMethods.UnitW, target);

            Assert.Equal(expected, result.Value, 6);
            Assert.Equal(unit, result.Unit);
        }

        [Fact]
        public void ConvertRejectsAnUnknownTargetUnit()
        {
            // Unit names are matched exactly, so "kW" is rejected although "KW" is accepted.
            Assert.Throws<ArgumentException>(() => ConvertMethods.Convert(1, ConvertMethods.UnitW, "kW"));
        }
    }
}
