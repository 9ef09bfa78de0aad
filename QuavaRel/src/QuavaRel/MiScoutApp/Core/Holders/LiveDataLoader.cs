/*
 * Keeps a server-side live-data subscription for a set of target ids and delivers its readings to
 * listeners on each tick of a shared timer. The first handler added attaches the timer and loads
 * at once. Each tick subscribes or reuses the cached subscription, reads its tid, downloads live
 * data for that tid and filters it to Ids. Every outcome, success or failure, is raised through
 * RefreshData on the main thread as a LiveDownloadingResult. Removing the last handler sends an
 * unsubscribe for the current tid, clears the subscription and detaches from the timer.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using QuavaRel.MiScoutApp.Core.Calls;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders.Results;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    public class LiveDataLoader : IRequestCanceller
    {
        /// <summary>
        /// Holds the subscribe response; its tid selects the live-data URL and is reused when
        /// unsubscribing.
        /// </summary>
        private readonly DataHolderJsonImmutable<ResultParent> _liveDataSubscriber;
        private readonly System.Timers.Timer _timer;
        private readonly object _lockLiveLoaderObject = new object();
        /// <summary>
        /// Replaced whenever the subscription tid changes, so its URL follows the tid last seen.
        /// </summary>
        private DataHolderJsonImmutable<LiveData> _liveDataDownloader;
        private CustomToken _cts;
        /// <summary>
        /// Last tid seen, compared on each call to decide whether the live downloader must be
        /// rebuilt; the null check on the downloader covers the very first call.
        /// </summary>
        private int _lastTid = -2;
        private string _targetNames;

        public event System.EventHandler<LiveDataEventArgs> RefreshData;

        public LiveDataLoader(int[] ids, string targetNames, DataClassStructure[] dataClasses, System.Timers.Timer liveTimer)
        {
            Ids = ids;
            DataClasses = dataClasses;
            _timer = liveTimer;
            // Null target names become empty, so the subscribe and unsubscribe URIs are always
            // built from a string.
            _targetNames = targetNames ?? string.Empty;
            _liveDataSubscriber = new DataHolderJsonImmutable<ResultParent>(
                WebApi.GetSubscribeURI(ids, _targetNames, DataClasses), false);
            _cts = new CustomToken();
        }

        public LiveDataLoader(int id, string targetName, DataClassStructure[] dataClasses, System.Timers.Timer liveTimer)
            : this(new int[] { id }, targetName, dataClasses, liveTimer)
        {
        }

        public int[] Ids { get; private set; }

        public DataClassStructure[] DataClasses { get; private set; }

        /// <summary>
        /// Runs on each timer tick and from ForceLoad; as an async void handler it returns at its
        /// first await, and results reach listeners only through FireEvent. Each exception type
        /// maps to a result code: DataNotAvaible and any unexpected exception give DataNotAvaible,
        /// cancellation gives RequestIsCancelled, ConnectionNotAvaible gives ConnectionLost.
        /// </summary>
        private async void LiveTimerHandler(object ob, EventArgs args)
        {
            LiveDataResult[] data = null;
            try
            {
                data = await this.GetLiveData(_cts, true).ConfigureAwait(false);
                // An empty array counts as missing data, so Done is raised only with at least one
                // result.
                if (data == null || data.Length == 0)
                {
                    throw new DataNotAvaible("data is null");
                }
            }
            catch (DataNotAvaible)
            {
                CommonSingleton.Instance.CommonInterface.InvokeOnMainThread(() =>
                {
                    this.FireEvent(new LiveDataEventArgs(LiveDownloadingResult.DataNotAvaible, data));
                });
                return;
            }
            catch (RequestIsCancelledException)
            {
                CommonSingleton.Instance.CommonInterface.InvokeOnMainThread(() =>
                {
                    this.FireEvent(new LiveDataEventArgs(LiveDownloadingResult.RequestIsCancelled, data));
                });
                return;
            }
            catch (ConnectionNotAvaible)
            {
                CommonSingleton.Instance.CommonInterface.InvokeOnMainThread(() =>
                {
                    this.FireEvent(new LiveDataEventArgs(LiveDownloadingResult.ConnectionLost, data));
                });
                return;
            }
            catch (Exception)
            {
                CommonSingleton.Instance.CommonInterface.InvokeOnMainThread(() =>
                {
                    this.FireEvent(new LiveDataEventArgs(LiveDownloadingResult.DataNotAvaible, data));
                });
                return;
            }
            CommonSingleton.Instance.CommonInterface.InvokeOnMainThread(() =>
            {
                this.FireEvent(new LiveDataEventArgs(LiveDownloadingResult.Done, data));
            });
        }

        /// <summary>
        /// Remove-then-add keeps one registration per handler and one timer subscription however
        /// often this is called. Only when there were no listeners before does it load immediately,
        /// so the first listener doesn't wait for the next tick.
        /// </summary>
        public void AddHandler(System.EventHandler<LiveDataEventArgs> handler)
        {
            var wasEmpty = this.RefreshData == null;
            this.RefreshData -= handler;
            this.RefreshData += handler;
            _timer.Elapsed -= LiveTimerHandler;
            _timer.Elapsed += LiveTimerHandler;
            if (wasEmpty)
            {
                this.ForceLoad();
            }
        }

        /// <summary>
        /// When the last listener leaves, the server subscription is released, the cached
        /// subscription cleared and the timer detached, so ticks stop hitting the network.
        /// </summary>
        public void RemoveHandler(System.EventHandler<LiveDataEventArgs> handler)
        {
            this.RefreshData -= handler;
            if (this.RefreshData == null)
            {
                // Must run before CancelAll clears the subscriber: it reads the current
                // subscription synchronously, before its first await, to get the tid it
                // unsubscribes.
                this.UnsubscribeAndClear();
                this.CancelAll();
                _timer.Elapsed -= LiveTimerHandler;
            }
        }

        /// <summary>
        /// Starts a load outside the timer; it returns before the load finishes.
        /// </summary>
        public void ForceLoad()
        {
            this.LiveTimerHandler(null, null);
        }

        public void CancelAll()
        {
            if (_liveDataSubscriber != null)
            {
                _liveDataSubscriber.Clear();
            }
        }

        /// <summary>
        /// Outcome codes carried in LiveDataEventArgs for every load.
        /// </summary>
        public enum LiveDownloadingResult
        {
            Done,
            DataNotAvaible,
            ConnectionLost,
            RequestIsCancelled,
        }

        private void FireEvent(LiveDataEventArgs args)
        {
            // Copying the delegate first keeps a listener removed on another thread from nulling
            // it between the check and the call.
            var handler = this.RefreshData;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// The first flag allows one resubscribe when the live response has too few lists; the
        /// recursive call passes false, so a second short response throws instead of looping.
        /// </summary>
        private async Task<LiveDataResult[]> GetLiveData(CustomToken cts, bool first)
        {
            // A subscribe request still in flight is reported as cancelled rather than waited for.
            if (_liveDataSubscriber.IsLoading)
            {
                throw new RequestIsCancelledException("Subscriber is not subscribed yet");
            }

            var result = await _liveDataSubscriber.GetCachedData(cts).ConfigureAwait(false);
            if (result.Error != null)
            {
                _liveDataSubscriber.Clear();
                throw new DataNotAvaible(result.Error);
            }

            try
            {
                if (result.Result == null || !result.Result.success)
                {
                    throw new DataNotAvaible("Can not subscribe to data");
                }
            }
            catch (OperationCanceledException)
            {
                throw new RequestIsCancelledException("Can not retrieve result from subscriber");
            }

            // The tid is formatted with the invariant culture so the live URL has plain digits in
            // any locale.
            int tid = result.Result.tid;
            var liveUrl = WebApi.GetLiveDataURI(tid.ToString(CultureInfo.InvariantCulture));
            var tidWasSame = _lastTid == tid;
            bool firtsLiveRequest = false;
            // Updating _lastTid and replacing the downloader happen under one lock so overlapping
            // ticks see them change together.
            lock (_lockLiveLoaderObject)
            {
                _lastTid = tid;

                if (!tidWasSame || _liveDataDownloader == null)
                {
                    _liveDataDownloader = new DataHolderJsonImmutable<LiveData>(liveUrl, false);
                    // Marks that this call created the downloader; an empty result is then
                    // reported as cancelled instead of missing data.
                    firtsLiveRequest = true;
                }
            }

            var liveData = await _liveDataDownloader.GetTimerData(cts).ConfigureAwait(false);
            // A non-null list count of 0 or 1 is treated as a stale subscription: the first
            // attempt clears the subscriber and calls itself once with first=false, whose own
            // short result throws DataNotAvaible.
            if (liveData.Lists != null && liveData.Lists.Count <= 1)
            {
                if (!first)
                {
                    throw new DataNotAvaible("Can not subscribe to data1");
                }

                // re subscrbe with new tid
                _liveDataSubscriber.Clear();
                return await this.GetLiveData(cts, false).ConfigureAwait(false);
            }

            // Keeps only the results for this loader's Ids.
            var liveResults = ResultUtils.GetLiveResult(liveData, this.Ids);

            if (liveResults.Length == 0)
            {
                // use this only for first request liveData might not contain any data due to some latency in server to read them
                if (firtsLiveRequest)
                {
                    throw new RequestIsCancelledException("First live request cancelled");
                }

                throw new DataNotAvaible("Server returned no data for request");
            }

            // check first to satisfy first containes tid's id
            if (this.Ids.Length == 0 && this.Ids[0] != liveResults[0].TargetId)
            {
                if (firtsLiveRequest)
                {
                    throw new RequestIsCancelledException("First live request cancelled");
                }

                throw new DataNotAvaible("Server returned no data for request");
            }

            return liveResults;
        }

        /// <summary>
        /// Fire-and-forget: RemoveHandler continues while the unsubscribe request runs. The current
        /// subscription is read before Clear so its tid can still be sent, and the unsubscribe is
        /// requested only when that subscription succeeded. Every exception, including a missing
        /// Result, is swallowed, so nothing from it reaches RemoveHandler.
        /// </summary>
        private async void UnsubscribeAndClear()
        {
            try
            {
                var resultParent = _liveDataSubscriber.GetCurrentData();
                _liveDataSubscriber.Clear();
                if (resultParent != null)
                {
                    if (resultParent.Result == null)
                    {
                        throw new NullReferenceException();
                    }
                    var result = resultParent.Result;
                    if (result.success)
                    {
                        try
                        {
                            var dataHolder = new DataHolderJsonImmutable<UnsubscirbeData>(WebApi.GetUnsubscribeUri(this.Ids, _targetNames ?? string.Empty, this.DataClasses, result.tid.ToString(CultureInfo.InvariantCulture)));
                            await dataHolder.GetNewData(true, null);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
