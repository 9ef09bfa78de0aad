/*
 * Supplies pages to Android's FragmentStatePagerAdapter for two kinds of screen: the park, site
 * and unit detail screens, and the swipe-through park and unit lists. The detail adapters map a
 * position to a new fragment for one holder id. Their page set is decided by the page count passed
 * in or, for units, by the current connection permissions, and positions outside that set yield
 * null. The list adapters create one single-park or single-unit fragment per item and keep the
 * live fragments by position between GetItem and DestroyItem, so callers can reach them through
 * GetFragment. They report PositionNone, so every data-set change rebuilds the pages.
 */
using System.Collections.Generic;
using Android.Runtime;
using Android.Support.V4.App;
using Fragment = Android.Support.V4.App.Fragment;
using Java.Lang;
using Object = Java.Lang.Object;
using connect.Fragments;
using connect.Fragments.PagerFragments;
using connect.Utility;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Communication;

namespace connect.Adapters
{
    internal class ParkPagerFragmentAdapter : FragmentStatePagerAdapter
    {
        /// <summary>
        /// Also returned as Count, so it has to match the pages GetItem can build.
        /// </summary>
        private int NumItems;
        private const int FragmentCount = 3;
        private readonly int _holderId;

        public ParkPagerFragmentAdapter(FragmentManager fm, int numItems,int holderId) : base(fm) {
            _holderId = holderId;
            NumItems = numItems;
        }

        public override Fragment GetItem(int position)
        {
            Fragment fragment=null;

            // With exactly three pages the alarms page is added at position 2. Any other count
            // gives only availability and five-day production at positions 0 and 1, and null after
            // them.
            if(NumItems==FragmentCount){
                switch(position){
                    case 0:
                        fragment=AvailabilityFragment.NewInstance(FragmentType.Park, _holderId);
                        break;
                    case 1:
                        fragment=FiveDaysProductionFragment.NewInstance(FragmentType.Park, _holderId);
                        break;
                    case 2:
                        fragment = LastThreeAlarmsFragment.NewInstance(FragmentType.Park, _holderId);
                        break;
				}
                return fragment;
            }

            switch (position)
            {
                case 0:
					fragment = AvailabilityFragment.NewInstance(FragmentType.Park, _holderId);
					break;
                case 1:
					fragment = FiveDaysProductionFragment.NewInstance(FragmentType.Park, _holderId);
					break;
            }
            return fragment;
        }

        public override int Count => NumItems;
    }

    internal class SitePagerFragmentAdapter : FragmentStatePagerAdapter
    {
        private int NumItems;
        private readonly int _holderId;

        public SitePagerFragmentAdapter(FragmentManager fm, int numItems, int holderId) : base(fm)
        {
            _holderId = holderId;
            NumItems = numItems;
        }

        public override Fragment GetItem(int position)
        {
			Fragment fragment = null;

			// Four pages put the alarms page at 2 and move statistics to 3. Any other count leaves
			// out alarms, and statistics sits at 2.
			if (NumItems == 4)
			{
				switch (position)
				{
					case 0:
						fragment = GeneralInfoFragment.NewInstance(_holderId);
						break;
					case 1:
						fragment = FiveDaysProductionFragment.NewInstance(FragmentType.Site, _holderId);
						break;
					case 2:
						fragment = LastThreeAlarmsFragment.NewInstance(FragmentType.Site, _holderId);
						break;
					case 3:
						fragment = SiteStaticticsFragment.NewInstance(_holderId);
						break;
				}
				return fragment;
			}

			switch (position)
			{
				case 0:
					fragment = GeneralInfoFragment.NewInstance(_holderId);
					break;
				case 1:
					fragment = FiveDaysProductionFragment.NewInstance(FragmentType.Site, _holderId);
					break;
				case 2:
					fragment = SiteStaticticsFragment.NewInstance(_holderId);
					break;
			}
			return fragment;
        }

        public override int Count => NumItems;
    }

    /// <summary>
    /// One page per park, titled by name. _firstPosition marks the page flagged as first, and only
    /// until GetItem is next called.
    /// </summary>
    internal sealed class ParkFragmentAdapter : FragmentStatePagerAdapter
    {
        private List<PlantHolder> _parks;
        private int? _firstPosition;
        private readonly List<string> _content = new List<string>();
        private readonly Dictionary<int, SingleParkFragment> _pageReferenceMap = new Dictionary<int, SingleParkFragment>();

        public ParkFragmentAdapter(FragmentManager fragmentManager, IEnumerable<PlantHolder> parks, int firstPosition) : base(fragmentManager)
        {
            _firstPosition = firstPosition;
            // The list is copied and the titles are taken from park names once, here, so later
            // changes to the caller's sequence are not seen.
            _parks = new List<PlantHolder>(parks);
            
            foreach (var park in _parks)
            {
                _content.Add(park.PlantData.Name);
            }

            NotifyDataSetChanged();
        }

        public override int Count => _content.Count;

        public override Fragment GetItem(int position)
        {
            // The first-page flag is true only while _firstPosition is set and equal to position.
            // With firstPosition 2, GetItem(2) gets true only if no other page was created before
            // it.
            var frag = SingleParkFragment.NewInstance(_firstPosition.HasValue && _firstPosition == position, _parks[position].Id);
            // Dictionary.Add throws if a fragment is already recorded for this position, so a
            // position has to be destroyed before it is created again.
            _pageReferenceMap.Add(position, frag);
            
            _firstPosition = default(int?);
            return frag;
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // The modulo keeps the index in range for any non-negative position. An empty list
            // would divide by zero.
            return new String(_content[position % _content.Count]);
        }

        /// <summary>
        /// PositionNone tells the pager that every existing page is stale. Each
        /// NotifyDataSetChanged therefore destroys and recreates all pages through DestroyItem and
        /// GetItem.
        /// </summary>
        public override int GetItemPosition(Object ob)
        {
            return PositionNone;
        }

        public override void DestroyItem(Android.Views.ViewGroup container, int position, Object ob)
        {
            base.DestroyItem(container, position, ob);
            // Removing the entry keeps the map limited to pages the pager currently holds.
            _pageReferenceMap.Remove(position);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a position whose page is not currently created.
        /// </summary>
        public SingleParkFragment GetFragment(int key)
        {
            return _pageReferenceMap[key];
        }
    }

    /// <summary>
    /// Mirrors ParkFragmentAdapter for units. The same rules for _firstPosition and the page map hold.
    /// </summary>
    internal sealed class UnitFragmentAdapter : FragmentStatePagerAdapter
    {
        private List<UnitHolder> _units;
        private int? _firstPosition;
        private readonly List<string> _content = new List<string>();
        private readonly Dictionary<int, SingleUnitFragment> _pageReferenceMap = new Dictionary<int, SingleUnitFragment>();

        public UnitFragmentAdapter(FragmentManager fragmentManager, IEnumerable<UnitHolder> units, int firstPosition) : base(fragmentManager)
        {
            _firstPosition = firstPosition;
            _units = new List<UnitHolder>(units);

            foreach (var unit in _units)
            {
                _content.Add(unit.UnitData.Name);
            }
			
            NotifyDataSetChanged();
        }

        public override int Count => _content.Count;

        public override Fragment GetItem(int position)
        {
            // Same one-shot first-page flag as in the park adapter, keyed by the unit's Id.
            var frag = SingleUnitFragment.NewInstance(_firstPosition.HasValue && _firstPosition == position,_units[position].Id);
            _pageReferenceMap.Add(position, frag);
            _firstPosition = default(int?);
            return frag;
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return new String(_content[position % _content.Count]);
        }

        public override int GetItemPosition(Object ob)
        {
            return PositionNone;
        }

        public override void DestroyItem(Android.Views.ViewGroup container, int position, Object ob)
        {
            base.DestroyItem(container, position, ob);
            _pageReferenceMap.Remove(position);
        }

        public SingleUnitFragment GetFragment(int key)
        {
            return _pageReferenceMap[key];
        }
    }

    /// <summary>
    /// Chooses pages from the remoteCommandAllowed and alarmsAllowed permissions, which are read
    /// again on every GetItem call. Count still comes from numItems, so the caller has to pass the
    /// page count that matches the permissions.
    /// </summary>
    internal class UnitPagerFragmentAdapter : FragmentStatePagerAdapter
    {
        private int NumItems;
        private readonly int _holderId;

        public UnitPagerFragmentAdapter(FragmentManager fm, int numItems, int holderId) : base(fm)
        {
            _holderId = holderId;
            NumItems = numItems;
        }

        public override Fragment GetItem(int position)
        {
            Fragment fragment=null;

            // Both allowed: availability, five-day production, alarms and remote turbine control
            // at positions 0 to 3.
            if(ConnectionManager.Instance.Permissions.remoteCommandAllowed && ConnectionManager.Instance.Permissions.alarmsAllowed){
	            
				switch(position){
					case 0:				        
						fragment = AvailabilityFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
                    case 1:
						fragment = FiveDaysProductionFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
					case 2:
						fragment = LastThreeAlarmsFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
					case 3:
						fragment = RemoteTurbineControlFragment.NewInstance(_holderId);
						break;
				}
                return fragment;
            }

            // Alarms only: the first three pages, without remote control.
            if(!ConnectionManager.Instance.Permissions.remoteCommandAllowed && ConnectionManager.Instance.Permissions.alarmsAllowed){
                
	            switch(position){
                    case 0:
						fragment = AvailabilityFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
                    case 1:
						fragment = FiveDaysProductionFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
                    case 2:
						fragment = LastThreeAlarmsFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
				}
                return fragment;
            }

            // Remote commands only: remote control takes position 2 in place of alarms.
            if(ConnectionManager.Instance.Permissions.remoteCommandAllowed && !ConnectionManager.Instance.Permissions.alarmsAllowed){
	            switch(position){
                    case 0:
						fragment = AvailabilityFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
					case 1:
						fragment = FiveDaysProductionFragment.NewInstance(FragmentType.Unit, _holderId);
						break;
					case 2:
						fragment = RemoteTurbineControlFragment.NewInstance(_holderId);
						break;
				}
                return fragment;
            }

            if (ConnectionManager.Instance.Permissions.remoteCommandAllowed || ConnectionManager.Instance.Permissions.alarmsAllowed) return fragment;

            // Neither allowed: availability and five-day production only.
            switch (position)
            {
                case 0:
					fragment = AvailabilityFragment.NewInstance(FragmentType.Unit, _holderId);
					break;
                case 1:
					fragment = FiveDaysProductionFragment.NewInstance(FragmentType.Unit, _holderId);
					break;
            }
            return fragment;
        }

        public override int Count => NumItems;
    }
}
