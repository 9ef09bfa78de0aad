/*
 * Process-wide hub that owns the tree holder, two System.Timers timers and a state loader, and
 * pushes loaded state into the tree. The expected order is InitTree, which loads the tree and
 * returns an int array, then InitLoaders, which builds the state loader over those ids on
 * StateTimer and forces a first load, then Resume and Pause to start and stop both timers.
 * SetNewData, also run by the constructor, tears all of this down and builds fresh timers and a
 * fresh TreeHolder while keeping the live interval. StateHandler copies each item of a finished
 * load into the matching tree holder and then raises StateReloaded.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using System.Threading;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    public sealed class DataHolderSingleton
    {
        #region Singleton

        static readonly DataHolderSingleton _instance;
        LiveDataLoader _stateLoader;

        public static DataHolderSingleton Instance => _instance;

        // Static constructor
        static DataHolderSingleton()
        {
            _instance = new DataHolderSingleton();
        }

        // Default constructor
        private DataHolderSingleton()
        {
            SetNewData();
        }

        #endregion

        #region Properties

        public TreeHolder TreeHolderProp { get; set; }

        public System.Timers.Timer LiveTimer { get; set; }

        public System.Timers.Timer StateTimer { get; private set; }

        #endregion

        #region Events

        public event EventHandler StateReloaded;

        #endregion

        //tree

        public async Task<int[]> InitTree(CustomToken cts)
        {
            int[] list = await TreeHolderProp.LoadTree(cts, LiveTimer);

            // Checked after the await, so a load that finished after cancellation was requested
            // still surfaces as RequestIsCancelledException.
            if (cts.IsCancellationRequested)
                throw new RequestIsCancelledException("Cancelled");

            return list;
        }

        //loaders

        public bool IsLoadersInitialized{ get; set;}

        public void InitLoaders(int[] ids)
        {
            _stateLoader = new LiveDataLoader(ids, "All Targets", DataClasses.StateDataClassListInitAllTargets, StateTimer);
            _stateLoader.AddHandler(StateHandler);

            // Needs InitLoaders to have set _stateLoader; SetNewData sets it back to null.
            ForceLoadState();

            IsLoadersInitialized = true;
        }

        public void ForceLoadState()
        {
            _stateLoader.ForceLoad();
        }

        public void Resume()
        {
            LiveTimer.Start();
            StateTimer.Start();
        }

        public void Pause()
        {
            LiveTimer.Stop();
            StateTimer.Stop();
        }


        public int LiveInterval {
            // Timer.Interval is a double in milliseconds; the getter truncates it to int.
            get{ return (int)LiveTimer.Interval; }
            set { LiveTimer.Interval = value;}
        }

        public void SetNewData()
        {
            IsLoadersInitialized = false;

            // Carries the live interval across resets; the first run, with no timer yet, uses 1000
            // ms.
            var interval = LiveTimer == null ? 1000 : LiveTimer.Interval;

            if (LiveTimer != null)
            {
                LiveTimer.Dispose();
                LiveTimer = null;
            }

            if(_stateLoader != null)
            {
                // Unhooks StateHandler before the old loader is dropped.
                _stateLoader.RemoveHandler(StateHandler);
                _stateLoader = null;
            }
           
            if (StateTimer != null)
            {
                StateTimer.Stop();
                StateTimer.Dispose();
            }

            // New timers start stopped; Resume starts them.
            LiveTimer = new System.Timers.Timer();
            StateTimer = new System.Timers.Timer();

            LiveTimer.Interval = interval;
            // The state timer always returns to 20000 ms (20 s), whatever it was before.
            StateTimer.Interval = 20000;

            TreeHolderProp = new TreeHolder();
        }

        public void CancelLoadings()
        {
            if (TreeHolderProp != null)
                TreeHolderProp.CancelLoadings();

            if (_stateLoader != null)
                _stateLoader.CancelAll();
        }

        #region Subscribers


        private void StateHandler (object ob, LiveDataEventArgs args)
        {
            // Only Done results update holders; any other result is ignored and raises no
            // StateReloaded.
            if (args.Result== LiveDataLoader.LiveDownloadingResult.Done)
            {
                foreach (var item in args.Data)
                {
                    // Ids with no holder in the current tree are skipped.
                    IHolder holder = TreeHolderProp.GetHolderById(item.TargetId);

                    if (holder != null)
                        holder.SetState(item);
                }

                // Raised once per Done batch, after all items are applied; with no subscribers
                // nothing is raised.
                if (StateReloaded != null)
                    StateReloaded(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
