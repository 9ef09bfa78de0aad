/*
 * Leaf node for one unit. It owns a live loader for the unit's data classes and three command
 * downloaders, built once from the unit id, for start, stop and reset. Each command sends a fresh
 * request and reports true only when the response lists this unit with a successful result.
 * ChildHolders is null, which ends every recursive tree walk here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuavaRel.MiScoutApp.Core.Calls;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScout.iOs;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    public class UnitHolder : TreeHolderBase
    {
        private readonly DataHolderJsonImmutable<CommandResult> _startHolder;
        private readonly DataHolderJsonImmutable<CommandResult> _stopHolder;
        private readonly DataHolderJsonImmutable<CommandResult> _resetHolder;

        public UnitHolder(Unit unitData, PlantHolder parent, int positionInParent)
            : base(unitData.Id, parent, positionInParent, unitData.Name)
        {
            this.UnitData = unitData;
            // Relies on UnitData being set on the line above, since Title reads UnitData.Name.
            this.UnitLiveDataLoader = new LiveDataLoader(this.Id, this.Title, DataClasses.UnitDataClassList, DataHolderSingleton.Instance.LiveTimer);
            _startHolder = new DataHolderJsonImmutable<CommandResult>(WebApi.GetUnitStartURI(unitData.Id));
            _stopHolder = new DataHolderJsonImmutable<CommandResult>(WebApi.GetUnitStopURI(unitData.Id));
            _resetHolder = new DataHolderJsonImmutable<CommandResult>(WebApi.GetUnitResetURI(unitData.Id));
        }

        /// <summary>
        /// Replacing this changes Title, but the loader and command URIs keep the values from
        /// construction.
        /// </summary>
        public Unit UnitData { get; set; }

        public LiveDataLoader UnitLiveDataLoader { get; private set; }

        public override string ImageId
        {
            get
            {
                return "unit";
            }
        }

        /// <summary>
        /// Any failure to send gives false, as does a response that lacks an entry for this unit or
        /// reports failure for it. Only the first entry matching this id is used.
        /// </summary>
        public async Task<bool> StartCommand()
        {
            CommandResult data;
            try
            {
                data = await _startHolder.GetNewData(true, null);
            }
            catch (System.Exception)
            {
                return false;
            }

            if (data.Entries != null && data.Entries.Count > 0)
            {
                foreach (var item in data.Entries)
                {
                    if (item.TargetId == this.Id)
                    {
                        return item.Result;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same result rules as StartCommand, for the stop request.
        /// </summary>
        public async Task<bool> StopCommand()
        {
            CommandResult data;
            try
            {
                data = await _stopHolder.GetNewData(true, null);
            }
            catch (System.Exception)
            {
                return false;
            }

            if (data.Entries != null && data.Entries.Count > 0)
            {
                foreach (var item in data.Entries)
                {
                    if (item.TargetId == this.Id)
                    {
                        return item.Result;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same result rules as StartCommand, for the reset request.
        /// </summary>
        public async Task<bool> ResetCommand()
        {
            CommandResult data;
            try
            {
                data = await _resetHolder.GetNewData(true, null);
            }
            catch (System.Exception)
            {
                return false;
            }

            if (data.Entries != null && data.Entries.Count > 0)
            {
                foreach (var item in data.Entries)
                {
                    if (item.TargetId == this.Id)
                    {
                        return item.Result;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Null marks a leaf; GetIdListRecursion, GetHolderById and CancelLoadings stop here.
        /// </summary>
        public override IHolder[] ChildHolders
        {
            get
            {
                return null;
            }
        }

        public override void GetCancellersAbstract(List<IRequestCanceller> list)
        {
            list.Add(this.UnitLiveDataLoader);
        }

        public override string Title
        {
            get
            {
                return this.UnitData.Name;
            }
        }
    }
}
