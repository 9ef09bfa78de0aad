/*
 * Shared behaviour of every node in the site, plant and unit tree. Each node builds downloaders
 * from its id and title for its maximum active power, five-day production and alarms. It keeps a
 * display state (colour, blink, turbine state) that SetState fills from live data and
 * GetIdListRecursion resets. Recursive walks over ChildHolders, which is null on leaves, collect
 * ids, find a node by id and cancel every loader the subtree reports through
 * GetCancellersAbstract. Alarm acknowledgement keeps one pending request per node and cancels the
 * previous one when a new one starts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using Core.Holders;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.Utils;
using QuavaRel.MiScoutApp.Core.Calls;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    public abstract class TreeHolderBase : IHolder, IMaxPowerProwider
    {
        /// <summary>
        /// Property path sent when requesting the maximum active power.
        /// </summary>
        public const string ActivePowerProp = "Visualization.Electrical.ActivePower";
        /// <summary>
        /// Aggregation level, passed as text in the property URI.
        /// </summary>
        private const int _aggregation = 1;
        private DataHolderJsonImmutable<UnitPropertyData> _propertyDownloader;
        private DataHolderJsonImmutable<FiveDaysData> _fiveDaysDataDownloader;
        /// <summary>
        /// Token for the acknowledgement in flight; replaced on each AcknowlageAlarm call.
        /// </summary>
        private CustomToken _alarmCts;
        private DataHolderJsonImmutable<AlarmList> _alarmAcknowlageLoader;

        public TreeHolderBase(int id, IHolder parentHolder, int positionInParent, string title)
        {
            this.ParentHolder = parentHolder;
            this.PositionInParent = positionInParent;
            this.Id = id;
            this.CurrentTurbineState = TurbineState.None;

            _fiveDaysDataDownloader = new DataHolderJsonImmutable<FiveDaysData>(WebApi.GetFiveDayProductionURI(id.ToString(), title));

            _propertyDownloader = new DataHolderJsonImmutable<UnitPropertyData>(WebApi.GetUnitPropertyURI(Id.ToString(), title, ActivePowerProp, _aggregation.ToString()));
            // Negative ids, such as the root's -1, get no per-node alarm loader here; the root
            // sets its own in LoadTree.
            if (id >= 0)
            {
                int[] alarmId = { Id };
                this.AlarmLoader = new DataHolderJsonImmutable<AlarmList>(WebApi.GetAlarmUri(alarmId, title));
            }
        }

        public abstract IHolder[] ChildHolders { get; }

        /// <summary>
        /// Subclasses add only the loaders they own; CancelLoadings handles descending into
        /// children.
        /// </summary>
        public abstract void GetCancellersAbstract(List<IRequestCanceller> list);

        public bool IsBlink { get; private set; }

        public Color CurrentColor { get; private set; }

        public TurbineState CurrentTurbineState { get; private set; }

        public int Id { get; private set; }

        public int PositionInParent { get; private set; }

        public virtual string Title { get { return string.Empty; } }

        public IHolder ParentHolder { get; private set; }

        public virtual string ImageId { get { return string.Empty; } }

        public DataHolderJsonImmutable<AlarmList> AlarmLoader { get; set; }

        /// <summary>
        /// Pre-order walk that adds this node's id before its children's and resets colour and
        /// state to empty on every node visited. Ids of 0 or below are left out.
        /// </summary>
        public void GetIdListRecursion(List<int> idList)
        {
            var children = this.ChildHolders;
            this.CurrentColor = Color.Empty;
            this.CurrentTurbineState = TurbineState.None;

            if (this.Id > 0)
            {
                idList.Add(this.Id);
            }

            if (children != null)
            {
                foreach (var item in children)
                {
                    item.GetIdListRecursion(idList);
                }
            }
        }

        /// <summary>
        /// Any download error clears the cached property and is rethrown. The value may use a
        /// decimal comma, which is changed to a dot before parsing. Results below 0.1 fall back to
        /// 2000, so "0,05" gives 2000 and "1500,5" gives 1500.5.
        /// </summary>
        public async Task<double> GetMaxActivePower()
        {
            UnitPropertyData data;
            try
            {
                data = await _propertyDownloader.GetCachedData(null).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                _propertyDownloader.Clear();
                throw;
            }

            if (data == null || data.Value == null)
            {
                throw new DataNotAvaible("Can not get max active power");
            }

            double result;
            if (double.TryParse(data.Value.Replace(',', '.'), System.Globalization.NumberStyles.Any, CommonSingleton.CultureInfo, out result))
            {
                return result < 0.1 ? 2000 : result;
            }

            throw new DataNotAvaible("Can not parse max active power");
        }

        /// <summary>
        /// Entries with EntryID 1 to 5 fill slots 0 to 4: an entry for day 3 with value "12,5" sets
        /// Data[2] to 12.5 and LabelsDate[2] to its local time. Entries with no values, a zero
        /// time, a year outside 2000 to 2100 or an unparsable value are skipped, leaving that slot
        /// null. A later entry with the same id overwrites an earlier one.
        /// </summary>
        public async Task<FiveDaysProductionResult> GetFiveDaysProduction()
        {
            var data = await _fiveDaysDataDownloader.GetDataWithTimestampAsync(TimeUtils.LongIntervalS, null);
            var result = new FiveDaysProductionResult();

            // An absent or empty log clears the downloader and throws with the no-production
            // message for display.
            if ((data == null) || (data.Log == null) || (data.Log.Entries == null) || (data.Log.Entries.Count == 0))
            {
                _fiveDaysDataDownloader.Clear();
                throw new DataNotAvaible("Five days result == null", CommonSingleton.Instance.CommonInterface.Messages.NoProductionData);
            }

            foreach (var entry in data.Log.Entries)
            {
                int id = entry.EntryID;
                string val;
                ulong time = 0;
                if ((entry.Values == null) || (entry.Values.Count < 1) || (entry.Values[0] == null))
                {
                    continue;
                }

                val = entry.Values[0].Value;
                time = (ulong)entry.TimeOfEntry.SecSE;
                if (id > 0 && id < 6 && time > 0)
                {
                    var dt = TimeUtils.SecondsToDateTime(time, TimeUtils.LocalTimeZone);
                    if (dt.Year >= 2000 && dt.Year <= 2100)
                    {
                        double dtVal;
                        if (double.TryParse(val.Replace(',', '.'), System.Globalization.NumberStyles.Any, CommonSingleton.CultureInfo, out dtVal))
                        {
                            result.Data[id - 1] = dtVal;
                            result.LabelsDate[id - 1] = dt;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Depth-first search that checks this node first and returns the first match, or null if
        /// none is found.
        /// </summary>
        public IHolder GetHolderById(int id)
        {
            if (id == this.Id)
            {
                return this;
            }

            if (this.ChildHolders == null)
            {
                return null;
            }

            foreach (var item in this.ChildHolders)
            {
                var result = item.GetHolderById(id);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null on success and a message otherwise, and cancels any acknowledgement still
        /// pending before starting. Success means the returned alarm list contains an alarm with
        /// the same code. DataNotAvaible becomes a message, while cancellation and connection
        /// errors propagate to the caller.
        /// </summary>
        public async Task<string> AcknowlageAlarm(Alarm alarm)
        {
            if (_alarmCts != null && !_alarmCts.IsCancellationRequested)
            {
                _alarmCts.Cancel();
            }

            _alarmCts = new CustomToken();
            _alarmAcknowlageLoader = new DataHolderJsonImmutable<AlarmList>(WebApi.AcknowlageAlarm(this.Id, alarm.Code, alarm.Comment));
            AlarmList list = null;
            try
            {
                list = await _alarmAcknowlageLoader.GetNewData(false, _alarmCts);
            }
            catch (RequestIsCancelledException)
            {
                throw;
            }
            catch (DataNotAvaible)
            {
                return "Unknown Exception";
            }
            catch (ConnectionNotAvaible)
            {
                throw;
            }

            if (list != null && list.Alarms != null)
            {
                foreach (var newAlarm in list.Alarms)
                {
                    if (newAlarm.Code == alarm.Code)
                    {
                        //success
                        return null;
                    }
                }
            }

            return "Alarm cannot be acknowledged. It might have been already acknowledged by another user.";
        }

        /// <summary>
        /// Cancels the pending acknowledgement, if any and not already cancelled.
        /// </summary>
        public void CancelAcknowladgingAlarm()
        {
            if (_alarmCts != null && !_alarmCts.IsCancellationRequested)
            {
                _alarmCts.Cancel();
            }
        }

        public void SetState(LiveDataResult data)
        {
            // Nodes without a detailed status never blink.
            this.IsBlink = data.TurbineStatusDetailed?.IsBlink() ?? false;
            this.CurrentColor = GetColor(data);
            this.CurrentTurbineState = GetState(data);
        }

        /// <summary>
        /// Example: 3 alarms with state 1 give Error, 0 alarms with state 1 give Producing, and
        /// state 2 is Error whatever the alarm count. State 0 with alarms stays Producing because
        /// the alarm rule needs a non-zero state. Either value null, or any other state code, gives
        /// Offline.
        /// </summary>
        public static TurbineState GetState(LiveDataResult data)
        {
            // new Rule for state error alarmCount > 0
            if ((data.AlarmCount != null) && (data.TurbineState != null))
            {
                if (((data.AlarmCount > 0) && (data.TurbineState != 0)) || (data.TurbineState == 2))
                {
                    return TurbineState.Error;
                }

                if ((data.TurbineState == 0) || (data.TurbineState == 1))
                {
                    return TurbineState.Producing;
                }
            }

            return TurbineState.Offline;
        }

        /// <summary>
        /// Detailed status wins over the aggregated list, of which only the first entry's colour is
        /// used; with neither, the result is Color.Empty.
        /// </summary>
        public static Color GetColor(LiveDataResult data)
        {
            if (data.TurbineStatusDetailed != null)
            {
                return MiScoutWebColors.GetColor(data.TurbineStatusDetailed.GetColor());
            }
            else if (data.TurbineStatusDetailedAggregated?.Count > 0)
            {
                return MiScoutWebColors.GetColor(data.TurbineStatusDetailedAggregated[0].Color);
            }
            else
            {
                return Color.Empty;
            }
        }

        /// <summary>
        /// Cancels this node's own loaders, then recurses, so calling it on the root cancels every
        /// loader the tree reports.
        /// </summary>
        public void CancelLoadings()
        {
            var cancellers = new List<IRequestCanceller>();

            this.GetCancellersAbstract(cancellers);

            foreach (var item in cancellers)
            {
                item.CancelAll();
            }

            if (this.ChildHolders != null)
            {
                foreach (var sHolder in this.ChildHolders)
                {
                    sHolder.CancelLoadings();
                }
            }
        }
    }
}
