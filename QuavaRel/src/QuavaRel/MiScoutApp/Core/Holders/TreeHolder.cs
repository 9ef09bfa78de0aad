/*
 * Root of the holder tree, with id -1 and no parent. LoadTree downloads the site list, builds the
 * site, plant and unit holders beneath it and collects their ids. It then creates the all-sites
 * live loader and an alarm loader covering every site; these members stay null until it has run.
 */
using System.Threading.Tasks;
using QuavaRel.MiScoutApp.Core.Calls;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using System.Collections.Generic;
using System;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    public class TreeHolder : TreeHolderBase
    {
        private DataHolderJsonImmutable<SitesList> _treeDownloader;
        private SiteHolder[] _sites;
        private int[] _stateIdList;

        /// <summary>
        /// Id -1 keeps the base constructor from creating an alarm loader and excludes the root
        /// from id lists.
        /// </summary>
        public TreeHolder() : base(-1, null, 0, string.Empty)
        {
            _treeDownloader = new DataHolderJsonImmutable<SitesList>(WebApi.GetTreeURI(), true);
        }

        public LiveDataLoader SiteLiveDataLoader { get; private set; }

        public SiteHolder[] Sites
        {
            get
            {
                return _sites;
            }
        }

        public override void GetCancellersAbstract(List<IRequestCanceller> list)
        {
            // Null until LoadTree has run.
            if (SiteLiveDataLoader != null)
                list.Add(SiteLiveDataLoader);
        }

        public override IHolder[] ChildHolders
        {
            get
            {
                return _sites;
            }
        }

        public async Task<int[]> LoadTree(CustomToken cts, System.Timers.Timer liveTimer)
        {
            var data = await _treeDownloader.GetNewData(true, cts);
            _sites = new SiteHolder[data.Sites.Count];
            int i = 0;
            var ids = new int[data.Sites.Count];
            foreach (var siteData in data.Sites)
            {
                _sites[i] = new SiteHolder(siteData, this, i);
                ids[i] = siteData.Id;
                ++i;
            }

            var list = new List<int>();
            // Also resets every node's colour and state. The root's -1 is skipped, so the list
            // holds the positive site, plant and unit ids in depth-first order.
            this.GetIdListRecursion(list);
            _stateIdList = list.ToArray();

            this.SiteLiveDataLoader = new LiveDataLoader(ids, "All Sites", DataClasses.SiteDataClassList, liveTimer);
            var alarmIdList = new List<int>();
            var alarmTitles = new System.Text.StringBuilder();
            foreach (var child in this.ChildHolders)
            {
                alarmIdList.Add(child.Id);
                // Titles are joined with a trailing separator: sites A and B give "A, B, ".
                alarmTitles.Append(child.Title).Append(", ");
            }
            var alarmIds = alarmIdList.ToArray();
            AlarmLoader = new DataHolderJsonImmutable<AlarmList>(WebApi.GetAlarmUri(alarmIds, alarmTitles.ToString()));
            return _stateIdList;
        }
    }
}
