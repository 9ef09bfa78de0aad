/*
 * Builds a site node with one PlantHolder child per plant, each given its index as its position; a
 * site owns no live loader or cancellers of its own.
 */
using System.Collections.Generic;

using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
namespace QuavaRel.MiScoutApp.Core.Holders
{
    public class SiteHolder : TreeHolderBase
    {
        private PlantHolder[] _plants;

        public SiteHolder(Site siteData, TreeHolder tree, int positionInParent) : base(siteData.Id, tree, positionInParent, siteData.Name)
        {
            this.SiteData = siteData;
            int i = 0;
            // With null or empty Plants the array stays null, so Plants and ChildHolders return
            // null and tree walks treat the site as a leaf.
            if (siteData.Plants != null && siteData.Plants.Count > 0)
            {
                _plants = new PlantHolder[siteData.Plants.Count];
                foreach (var plantData in siteData.Plants)
                {
                    _plants[i] = new PlantHolder(plantData, this, i);
                    ++i;
                }
            }
        }
        public Site SiteData { get; private set; }

        public PlantHolder[] Plants
        {
            get
            {
                return _plants;
            }
        }

		public override string Title
		{
			get
			{
				return SiteData.Name;
			}
		}

		public override string ImageId
		{
			get
			{
				return "site";
			}
		}

        public override IHolder[] ChildHolders
        {
            get
            {
                return _plants;
            }
        }

        /// <summary>
        /// Empty because a site owns no loaders; CancelLoadings still descends into its plants.
        /// </summary>
        public override void GetCancellersAbstract(List<IRequestCanceller> list)
        {
        }
    }
}
