using System;
using System.Threading.Tasks;
using System.Timers;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Utils;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    /// <summary>
    /// Holds one fetch task for a URI and hands that task to callers while it is still running or a
    /// recent result can be reused. All task access goes under _lockObj.
    /// </summary>
    public class DataHolderJsonImmutable<T> where T : class
    {
        private readonly object _lockObj = new object();
        private Task<T> _taskDataLoading;
        private readonly URIStruct _uriStruct;
        private readonly bool _connecting;
        private long _lastTimestamp;

        public DataHolderJsonImmutable(URIStruct uri, bool connecting)
        {
            _connecting = connecting;

            if ((_uriStruct = uri) == null)
                throw new NullReferenceException("Uri not specified");
        }
        public DataHolderJsonImmutable(URIStruct uri) : this(uri, false)
        {
        }

        public bool IsLoading
        {
            get
            {
                lock (_lockObj)
                    if (_taskDataLoading != null && !_taskDataLoading.IsCompleted)
                        return true;
                    else
                        return false;
            }
        }

        public bool IsCompleted
        {
            get
            {
                lock (_lockObj)
                    if (_taskDataLoading != null && _taskDataLoading.IsCompleted)
                        return true;
                    else
                        return false;
            }
        }

        public Task<T> GetCachedData(CustomToken cts = null)
        {
            // The huge interval means a successful result is reused for roughly 31 years, until
            // Clear; a failure is fetched again on the next call.
            return GetDataAsync(TypeOfJsonRequest.GetData, 1000000000, cts);
        }

        public Task<T> GetDataWithTimestampAsync(long timeInterval,  CustomToken cts = null)
        {
            return GetDataAsync(TypeOfJsonRequest.GetData, timeInterval, cts);
        }

        public Task<T> GetNewData(bool alwaysStartNew, CustomToken cts = null)
        {
            if (alwaysStartNew)
                return GetDataAsync(TypeOfJsonRequest.GetNewData, 0, cts);
            else
                return GetDataAsync(TypeOfJsonRequest.GetData, 0, cts);
        }

        public Task<T> GetTimerData(CustomToken cts = null)
        {
            return GetDataAsync(TypeOfJsonRequest.TimerNonImportant, 0, cts);
        }

        private Task<T> GetDataAsync(TypeOfJsonRequest typeOfJsonRequest, long timeInterval, CustomToken cts)
        {
            lock (_lockObj)
            {
                switch (typeOfJsonRequest)
                {
                    case TypeOfJsonRequest.GetData:
                        long now = TimeUtils.TimeStampS;
                        long diff = now - _lastTimestamp;
                        // Reuses the task while it is still running, or while it finished
                        // successfully and fewer than timeInterval seconds have passed since the
                        // last start. A faulted or cancelled task is always replaced by a new fetch.
                        bool reuseTask = _taskDataLoading != null && (!_taskDataLoading.IsCompleted || (_taskDataLoading.Status == TaskStatus.RanToCompletion && diff < timeInterval));
                        if (!reuseTask)
                        {
                            // The timestamp moves only when a new request starts, so the reuse
                            // window counts from that start.
                            _lastTimestamp = now;
                        }
                        _taskDataLoading = reuseTask ? _taskDataLoading : ConnectionManager.Instance.GetDataAsync<T>(_uriStruct, true, cts, _connecting);
                        break;
                    case TypeOfJsonRequest.GetNewData:
                        // The leading false makes reuseRunningTask always false, so GetNewData
                        // always starts a new request even when one is running.
                        bool reuseRunningTask = false && _taskDataLoading != null && !_taskDataLoading.IsCompleted;
                        _taskDataLoading = reuseRunningTask ? _taskDataLoading : ConnectionManager.Instance.GetDataAsync<T>(_uriStruct, true, cts, _connecting);
                        break;
                    case TypeOfJsonRequest.TimerImportant:
                        throw new NotImplementedException();
                    case TypeOfJsonRequest.TimerNonImportant:
                        bool isLoading = _taskDataLoading != null && !_taskDataLoading.IsCompleted;
                        // Timer fetches join a running request and otherwise start one with the
                        // second argument set to false.
                        _taskDataLoading = isLoading ? _taskDataLoading : ConnectionManager.Instance.GetDataAsync<T>(_uriStruct, false, cts, _connecting);
                        break;
                }

                return _taskDataLoading;
            }
        }

        public T GetCurrentData()
        {
            // Returns null while loading, after a fault or cancel, or after Clear. It never blocks
            // on the task.
            lock (_lockObj)
                if (_taskDataLoading != null && _taskDataLoading.IsCompleted && _taskDataLoading.Status == TaskStatus.RanToCompletion)
                    return _taskDataLoading.Result;
                else
                    return null;
        }

        public void Clear()
        {
            lock (_lockObj)
            {
                // Only drops the reference. A running request continues but its result is no
                // longer returned.
                _taskDataLoading = null;
            }
        }
    }
}
