/*
 * Shows the units of one park as swipeable pages under a tab indicator, starting at a given unit
 * position. OnCreate resolves the park from the shared data tree, and OnCreateView binds an
 * adapter over the park's units to the pager and the indicator. The page-selected handler,
 * attached only while the fragment is resumed, moves live updates from the page left to the page
 * shown by calling Deactivate and Activate on the unit fragments.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;
using connect.Adapters;
using connect.CustomControls.CustomViewPager;
using connect.Library;
using QuavaRel.MiScoutApp.Core.Holders;
using System;

namespace connect.Fragments
{
    public class UnitsViewFragment : Android.Support.V4.App.Fragment
    {
        #region Members

        private int _unitPosition;
        private int _parkHolderId;
        private UnitFragmentAdapter _adapter;
        private SmartViewPager _pager;
        private TabPageIndicator _indicator;
        private PlantHolder _currentPark;
        /// <summary>
        /// Position of the page currently receiving live updates; it starts at the initial unit so
        /// that the first swipe deactivates that page.
        /// </summary>
        private int _previousPosition;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Opens on the first unit.
        /// </summary>
        public static UnitsViewFragment NewInstance(int parkHolderId)
        {
            UnitsViewFragment fragment = new UnitsViewFragment();
            Bundle bundle = new Bundle();

            bundle.PutInt("unitID", 0);
            bundle.PutInt("parkHolderId", parkHolderId);
            fragment.Arguments = bundle;

            return fragment;
        }

        /// <summary>
        /// unitPosition is a zero-based page index into the park's units, stored under "unitID".
        /// </summary>
        public static UnitsViewFragment NewInstance(int unitPosition, int parkHolderId)
        {
            UnitsViewFragment fragment = new UnitsViewFragment();
            Bundle bundle = new Bundle();

            bundle.PutInt("unitID", unitPosition);
            bundle.PutInt("parkHolderId", parkHolderId);
            fragment.Arguments = bundle;

            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _unitPosition = Arguments != null ? Arguments.GetInt("unitID") : 0;
            _parkHolderId = Arguments != null ? Arguments.GetInt("parkHolderId") : 0;
            // A holder of another type throws InvalidCastException here; a null lookup is handled
            // in OnCreateView.
            _currentPark = (PlantHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(_parkHolderId);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Use this to return your custom view for this Fragment
            Android.Content.Context contextThemeWrapper = new Android.Views.ContextThemeWrapper(Activity, connect.Resource.Style.CustomPageIndicator);
            // Inflating through the themed context applies the CustomPageIndicator style to the
            // views in this layout, including the tab indicator.
            View view = inflater.CloneInContext(contextThemeWrapper).Inflate(Resource.Layout.UnitFragmentViewPager, container, false);
            view.SetBackgroundColor(Resources.GetColor(Resource.Color.BBackground));

            _pager = view.FindViewById<SmartViewPager>(Resource.Id.pagerUnitFragment);
            _indicator = view.FindViewById<TabPageIndicator>(Resource.Id.indicator);

            _indicator.SetBackgroundColor(Resources.GetColor(Resource.Color.BIndicatosHeaderNavigationStripe));

            if (_currentPark != null && _currentPark.Units != null)
            {
                _previousPosition = _unitPosition;
                // The adapter also receives the starting position, and setting the indicator's
                // current item below shows that page.
                _adapter = new UnitFragmentAdapter(ChildFragmentManager, _currentPark.Units, _unitPosition);
                _pager.Adapter = _adapter;
                _indicator.SetViewPager(_pager);

                _indicator.CurrentItem = _unitPosition;
            }
            else
            {
                // With no park or no units the user is sent back to login, and the pager is
                // returned with no adapter.
                ReturnToLoginActivity();
            }

            return view;
        }

        public override void OnResume()
        {
            // The handler is attached in OnResume and detached in OnPause so it is never added
            // twice. The title is left when the park lookup failed.
            _indicator.PageSelected += indicator_PageSelected;
            if (_currentPark != null)
                Activity.ActionBar.Title = $"{Resources.GetString(Resource.String.Action_bar_title_your_park)}-{_currentPark.PlantData.Name}";
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
            // Detaching here keeps swipes made while paused from switching live updates between
            // pages.
            _indicator.PageSelected -= indicator_PageSelected;
        }

        /// <summary>
        /// On each swipe, the old page stops its live updates and the new page starts its own.
        /// Missing fragments are skipped, and _previousPosition is then left unchanged.
        /// </summary>
        private async void indicator_PageSelected(object sender, PageSelectedEventArgs args)
        {
            SingleUnitFragment prevFragment = _adapter.GetFragment(_previousPosition);
            if (prevFragment != null)
            {
                // Deactivate(false) clears the page's flag so that its own OnResume will not
                // reactivate it.
                prevFragment.Deactivate(false);
            }

            SingleUnitFragment currFragement = _adapter.GetFragment(args.Position);

            if (currFragement != null)
            {
                _previousPosition = args.Position;
                // The index is updated before awaiting, so a quick second swipe deactivates this
                // page even while its power request is still pending.
                await currFragement.Activate();
            }
        }

        private void ReturnToLoginActivity()
        {
            if (Activity is MainActivity mainActivity)
            {
                mainActivity.ReturnToLoginactivity();
            }
        }
        #endregion
    }
}
