/*
 * Turns a live data reply into LiveDataResult objects, one for each log whose target id was
 * requested. GetLiveResult filters logs and entries and routes them: arrays to the detailed
 * status, the plain status as text, and everything else through SetLiveDataValueDouble, which
 * parses the value and picks the property by DataRef. Values are written straight into the result
 * being built, so a later entry with the same DataRef overwrites an earlier one.
 */
using Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuavaRel.MiScoutApp.Core.Holders.Results
{
    class ResultUtils
    {
        /// <summary>
        /// Logs whose TargetId is not an integer, or is not in targetIds, are skipped; output order
        /// follows data.Lists, not targetIds.
        /// </summary>
        public static LiveDataResult[] GetLiveResult(LiveData data, int[] targetIds)
        {
            var result = new List<LiveDataResult>();
            // foreach throws a NullReferenceException if Lists, or a matched log's Entries, is
            // null.
            foreach (var liveDataLog in data.Lists)
            {
                int id;
                if (int.TryParse(liveDataLog.TargetId, out id))
                {
                    // Linear scan of the requested ids; two logs with the same target id give two
                    // results, and GetResultByTarget later returns the first.
                    for (int i = 0; i < targetIds.Length; ++i)
                    {
                        if (id == targetIds[i])
                        {
                            var resultUnit = new LiveDataResult(id);
                            foreach (var entry in liveDataLog.Entries)
                            {
                                // Arrays are handled before the null and text checks, so an array
                                // never reaches SetLiveDataValueDouble; arrays under any DataRef
                                // other than the detailed status are dropped.
                                if (entry.Value is JArray array)
                                {
                                    if (entry.DataRef == DataClasses.DataClassString.TurbineStatusDetailed)
                                    {
                                        // An array whose first element is an object is read as a
                                        // site-aggregated list; anything else, including an empty
                                        // array, becomes a TurbineStatusDetailed built from the
                                        // items' string values, so [] gives an empty string array.
                                        if (array.Any() && array.First.Type == JTokenType.Object)
                                        {
                                            resultUnit.TurbineStatusDetailedAggregated = array.ToObject<List<SitesAggregated>>();
                                        }
                                        else
                                        {
                                            resultUnit.TurbineStatusDetailed = new TurbineStatusDetailed(array.Values<String>().ToArray());
                                        }
                                    }

                                    continue;
                                }

                                if (entry.Value == null)
                                    continue;

                                var valueString = entry.Value.ToString();

                                // A value whose text is empty, such as "", is skipped and leaves
                                // the property null.
                                if (String.IsNullOrEmpty(valueString))
                                    continue;

                                if (String.IsNullOrEmpty(entry.DataRef))
                                    continue;

                                // The plain status is kept as raw text rather than parsed to a
                                // number.
                                if (entry.DataRef == DataClasses.DataClassString.TurbineStatus)
                                {
                                    resultUnit.TurbineStatus = valueString;
                                }
                                else
                                {
                                    SetLiveDataValueDouble(entry, resultUnit);
                                }

                            }
                            result.Add(resultUnit);
                            // Stops after the first matching id, so a duplicate in targetIds does
                            // not add the same log twice.
                            break;
                        }
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Assigns at most one property of result; null values, values that do not parse and
        /// DataRefs without a case leave the result unchanged.
        /// </summary>
        public static void SetLiveDataValueDouble(Entry entry, LiveDataResult result)
        {
            if (entry.Value == null)
                return;

            double? targetValue = entry.Value as String == "N/A" ? (double?)null :
                                    entry.Value as String != null ? (double.TryParse(entry.Value.ToString().Replace(',', '.'), NumberStyles.Any,
                                        CommonSingleton.CultureInfo, out var d) ? d : (double?)null) :
                                    Convert.ToDouble(entry.Value);

            // A null here, from "N/A" or a failed parse, keeps any earlier value for that data
            // class instead of clearing it.
            if (String.IsNullOrEmpty(entry.DataRef) || !targetValue.HasValue)
                return;

            // DataRefs without a case, such as TurbineStatusDetailed given as a plain number,
            // change nothing.
            switch (entry.DataRef)
            {
                case DataClasses.DataClassString.Power:
                    result.Power = targetValue;
                    break;
                case DataClasses.DataClassString.WindSpeed:
                    result.WindSpeed = targetValue;
                    break;
                case DataClasses.DataClassString.TotalProduction:
                    result.TotalProduction = targetValue;
                    break;
                case DataClasses.DataClassString.TurbineState:
                    result.TurbineState = targetValue;
                    break;
                case DataClasses.DataClassString.AlarmCount:
                    result.AlarmCount = targetValue;
                    break;
                case DataClasses.DataClassString.ProductionToday:
                    result.ProductionToday = targetValue;
                    break;
                case DataClasses.DataClassString.ProductionThisMonth:
                    result.ProductionThisMonth = targetValue;
                    break;
                case DataClasses.DataClassString.TotalAvailability:
                    result.TotalAvailability = targetValue;
                    break;
                case DataClasses.DataClassString.AvailabilityToday:
                    result.AvailabilityToday = targetValue;
                    break;
                case DataClasses.DataClassString.AvailabilityThisMonth:
                    result.AvailabilityMonth = targetValue;
                    break;
                case DataClasses.DataClassString.RotorSpeed:
                    result.RotorSpeed = targetValue;
                    break;
                case DataClasses.DataClassString.GeneratorSpeed:
                    result.GeneratorSpeed = targetValue;
                    break;
            }
        }
    }
}
