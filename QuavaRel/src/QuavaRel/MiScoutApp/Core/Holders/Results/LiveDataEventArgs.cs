/*
 * Event payload pairing a download outcome with the per-target results that GetLiveResult builds,
 * with a lookup by target id.
 */
using QuavaRel.MiScoutApp.Core.DataStructures;
using System;
using System.Linq;

namespace QuavaRel.MiScoutApp.Core.Holders.Results
{
    public class LiveDataEventArgs : EventArgs
    {
        public LiveDataEventArgs(LiveDataLoader.LiveDownloadingResult result, LiveDataResult[] data)
        {
            Result = result;
            Data = data;
        }

        public LiveDataResult[] Data { get; private set; }
        public LiveDataLoader.LiveDownloadingResult Result { get; private set; }
        /// <summary>
        /// Returns null when Data is null or no result matches; if a target appears twice, the
        /// first one wins.
        /// </summary>
        public LiveDataResult GetResultByTarget(int target)
        {
            if (Data == null)
                return null;
            return Data.FirstOrDefault(data => data.TargetId == target);
        }
    }
}
