/*
 * Builds a plant node whose children are all units of all its clusters, numbered in one running
 * sequence. The plant gets two live-data loaders, one for plain and one for aggregated data
 * classes, both on the shared live timer. Both loaders are reported as cancellers, so tree-wide
 * cancellation reaches them.
 */
using System.Collections.Generic;

using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    public class PlantHolder : TreeHolderBase
    {
        private UnitHolder[] _units;

        public PlantHolder(Plant plantData, SiteHolder parent, int positionInParent)
            : base(plantData.Id, parent, positionInParent, plantData.Name)
        {
            this.PlantData = plantData;
            var mList = new List<UnitHolder>();
            // Positions run across clusters: clusters with 2 and 3 units give positions 0 to 4,
            // not 0,1 then 0,1,2.
            int i = 0;

            // Null clusters or null unit lists are skipped, leaving an empty but non-null Units
            // array.
            if (plantData.Clusters != null)
            {
                foreach (var cluster in plantData.Clusters)
                {
                    if (cluster.Units != null)
                    {
                        foreach (var unit in cluster.Units)
                        {
                            mList.Add(new UnitHolder(unit, this, i));
                            ++i;
                        }
                    }
                }
            }

            _units = mList.ToArray();
            this.PlantLiveDataLoader = new LiveDataLoader(plantData.Id, this.PlantData.Name, DataClasses.PlantDataClassList, DataHolderSingleton.Instance.LiveTimer);
            this.PlantLiveDataLoaderAggregated = new LiveDataLoader(plantData.Id, this.PlantData.Name, DataClasses.PlantDataClassListAggregated, DataHolderSingleton.Instance.LiveTimer);
        }

        public Plant PlantData { get; private set; }

        public LiveDataLoader PlantLiveDataLoader { get; set; }

        public LiveDataLoader PlantLiveDataLoaderAggregated { get; set; }

        public UnitHolder[] Units
        {
            get
            {
                return _units;
            }
        }

        public override string Title
        {
            get
            {
                return this.PlantData.Name;
            }
        }

        public override IHolder[] ChildHolders
        {
            get
            {
                return this._units;
            }
        }

        public override string ImageId
        {
            get
            {
                return "plant";
            }
        }

        public override void GetCancellersAbstract(List<IRequestCanceller> list)
        {
            list.Add(this.PlantLiveDataLoader);
            list.Add(this.PlantLiveDataLoaderAggregated);
        }
    }
}
