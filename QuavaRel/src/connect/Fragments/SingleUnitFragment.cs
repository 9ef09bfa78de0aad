/*
 * Shows live readings for one turbine unit: a status text with color and blinking, power and
 * wind-speed bars, and two gauges for rotor and generator speed, above a nested pager of unit
 * pages whose count depends on the user's permissions. OnCreate resolves the unit from the shared
 * data tree and records it as MainActivity.CurrentItem, and OnCreateView builds the pager and its
 * indicator. Activate loads the unit's maximum active power and subscribes UpdateUI to the unit's
 * live-data loader, while Deactivate resets the displays and unsubscribes. OnResume and OnPause
 * call these only for the page flagged active, and UnitsViewFragment calls them directly as pages
 * are swiped.
 */
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using connect.CustomControls.CustomProgressBar;
using connect.Utility;
using GaugeLib;
using connect.CustomControls.CustomViewPager;
using connect.Adapters;
using QuavaRel.MiScoutApp.Core.Holders;
using connect.Library;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.Communication;
using System.Threading.Tasks;

namespace connect.Fragments
{
    public class SingleUnitFragment : Android.Support.V4.App.Fragment
    {
        #region Members

        /// <summary>
        /// Shared by every instance and incremented in each OnCreateView, so each nested pager
        /// built here gets a different view Id within the process.
        /// </summary>
        private static int _singleUnitFragmentId = 0;
        private int _unitHolderId;
        private UnitHolder _currentUnit;
        private ProgressBar _progressBar;
        private CustomProgressBar _windProgressBar;
        private CustomProgressBar _powerProgressBar;
        private TextView _statusCode;
        private GaugeView _gauge1;
        private GaugeView _gauge2;
        /// <summary>
        /// The unit's maximum active power, in the smaller unit that Constants.KiloWatt scales up.
        /// It stays 0 until Activate's await completes, which keeps the power bar empty.
        /// </summary>
        private double _unitMaxPower;
        private TextView _textProductionTitle;
        /// <summary>
        /// Whether this page should receive live updates; it is set from the arguments, by Activate
        /// and by Deactivate.
        /// </summary>
        private bool _isActive;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Packs the unit holder id and the active flag into the arguments bundle, which OnCreate
        /// reads back.
        /// </summary>
        public static SingleUnitFragment NewInstance(bool isActive, int unitHolderId)
        {
            SingleUnitFragment fragment = new SingleUnitFragment();
            Bundle bundle = new Bundle();
            bundle.PutInt("unitHolderID", unitHolderId);
            bundle.PutBoolean("isActive", isActive);
            fragment.Arguments = bundle;

            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _isActive = Arguments != null ? Arguments.GetBoolean("isActive") : false;
            _unitHolderId = Arguments != null ? Arguments.GetInt("unitHolderID") : 0;
            // The cast throws InvalidCastException if the id belongs to another holder type. A
            // null lookup leaves _currentUnit null, and OnCreateView then returns the user to
            // login.
            _currentUnit = (UnitHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(_unitHolderId);
            MainActivity.CurrentItem = _currentUnit;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Pager height scales with density and font scale, but the base constant switches at
            // font scale 1. Example: with a base of 300, density 2.0 and font scale 0.9, the
            // height is (int)(300 × 2.0 × 0.9) = 540 pixels.
            float density = Resources.DisplayMetrics.Density;
            float fontscale = Resources.Configuration.FontScale;
            int height = 0;
            if (fontscale <= 1)
            {
                height = (int)(Constants.LargeFragmentHeight * density * fontscale);
            }
            else
            {
                height = (int)(Constants.DefaultFragmentHeight * density * fontscale);
            }

            // Incremented before the pager Id is set below, so the first pager gets Id 1.
            _singleUnitFragmentId++;
            View view = inflater.Inflate(Resource.Layout.SingleUnitFragment, container, false);

            LinearLayout layout = view.FindViewById<LinearLayout>(Resource.Id.layout);
            SmartViewPager pager = view.FindViewById<SmartViewPager>(Resource.Id.horizontalviewpager);
            _textProductionTitle = view.FindViewById<TextView>(Resource.Id.textProductionTitle);
            TextView textView23 = view.FindViewById<TextView>(Resource.Id.textView23);
            TextView textView29 = view.FindViewById<TextView>(Resource.Id.textView29);
            _statusCode = view.FindViewById<TextView>(Resource.Id.textViewStatus);

            _windProgressBar = view.FindViewById<CustomProgressBar>(Resource.Id.progress_bar3);
            _powerProgressBar = view.FindViewById<CustomProgressBar>(Resource.Id.progress_bar2);
            _gauge1 = view.FindViewById<GaugeView>(Resource.Id.Gauge1);
            _gauge2 = view.FindViewById<GaugeView>(Resource.Id.Gauge2);

            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressbar);
            _progressBar.Visibility = ViewStates.Visible;

            _gauge1.TextLabel = Resources.GetString(Resource.String.Power_production_gauge_1_name);
            _gauge2.TextLabel = Resources.GetString(Resource.String.Power_production_gauge_2_name);
            Typeface tf = FontCache.Get("fonts/calibri.otf");
            _textProductionTitle.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            textView23.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            textView29.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            _statusCode.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            _statusCode.Text = string.Empty;
            // Bars and gauges show "-" and 0 until live data arrives; the views must be found
            // before this call.
            SetDefaultData();
            if (_currentUnit != null)
            {
                // Both permissions give 4 pages, exactly one gives 3 and neither gives 2. The
                // branches cover all four combinations, so the initial 4 is always replaced by
                // this rule.
                int pageCount = 4;
                if (ConnectionManager.Instance.Permissions.remoteCommandAllowed && ConnectionManager.Instance.Permissions.alarmsAllowed) { pageCount = 4; }
                else if (!ConnectionManager.Instance.Permissions.remoteCommandAllowed && ConnectionManager.Instance.Permissions.alarmsAllowed ||
                        ConnectionManager.Instance.Permissions.remoteCommandAllowed && !ConnectionManager.Instance.Permissions.alarmsAllowed) { pageCount = 3; }
                else if (!ConnectionManager.Instance.Permissions.remoteCommandAllowed && !ConnectionManager.Instance.Permissions.alarmsAllowed) { pageCount = 2; }

                pager.Adapter = new UnitPagerFragmentAdapter(ChildFragmentManager, pageCount, _unitHolderId);
                // Uses the process-wide counter so that two unit pages never share a pager Id.
                pager.Id = _singleUnitFragmentId;
                pager.LayoutParameters = new LinearLayout.LayoutParams(
                    LinearLayout.LayoutParams.MatchParent, height);
                CirclePageIndicator circlePageIndicator = new CirclePageIndicator(Activity, null);
                circlePageIndicator.SetRadius(3 * density);
                circlePageIndicator.SetFillColor(Resources.GetColor(Resource.Color.ASection));
                circlePageIndicator.SetStrokeWidth(1 * density);
                circlePageIndicator.SetSnap(false);
                // The top padding is one dp rounded to the nearest pixel: density 1.5 gives
                // (int)(1.5 + 0.5) = 2.
                circlePageIndicator.SetPadding(0, (int)(1 * density + .5f), 0, 0);
                circlePageIndicator.SetViewPager(pager);
                layout.AddView(circlePageIndicator);
            }
            else
            {
                // The view is still returned, without an adapter or indicator and with default
                // values.
                ReturnToLoginActivity();
            }

            return view;
        }

        /// <summary>
        /// Because this is async void, the lifecycle call returns at the first await inside
        /// Activate, before the handler is subscribed.
        /// </summary>
        public async override void OnResume()
        {
            base.OnResume();

            if (_isActive && _currentUnit != null)
            {
                await Activate();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            if (_isActive && _currentUnit != null)
            {
                // Passes true so _isActive stays set and the next OnResume reactivates this page;
                // UnitsViewFragment passes false for pages swiped away.
                Deactivate(true);
            }
        }

        /// <summary>
        /// Reads the unit's current color, so the text reflects whatever state SetState last
        /// stored.
        /// </summary>
        private void ChangeStatusTextColor()
        {
            _statusCode.SetTextColor(DrawingUtils.CreateColorFromDrawingsColor(_currentUnit.CurrentColor));
        }

        /// <summary>
        /// Handles each live-data event for this unit, but only while the fragment is attached,
        /// since it uses Resources and views. A Done result without an entry for this unit is
        /// ignored.
        /// </summary>
        private void UpdateUI(object sender, LiveDataEventArgs e)
        {
            LiveDataResult unitResult = e.GetResultByTarget(_currentUnit.Id);

            if (IsAdded)
            {
                switch (e.Result)
                {
                    case QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader.LiveDownloadingResult.Done:
                        if (unitResult == null)
                            return;
                        // Blinking follows the detailed status; a null detailed status stops any
                        // blink.
                        _statusCode.Text = unitResult.TurbineStatus;
                        if (unitResult.TurbineStatusDetailed?.IsBlink() == true)
                        {
                            AnimationHelpers.Blink(_statusCode);
                        }
                        else
                        {
                            AnimationHelpers.Stop(_statusCode);
                        }
                        // The state is stored before the color is applied so that the text color
                        // matches this result.
                        _currentUnit.SetState(unitResult);
                        ChangeStatusTextColor();
                        // A non-empty status on its own counts as shown data for hiding the
                        // spinner.
                        var isAtLeastOneValueDone = !string.IsNullOrEmpty(unitResult.TurbineStatus);
                        if (unitResult.Power.HasValue)
                        {
                            if (unitResult.Power.Value.SizeSuffixValue() < int.MaxValue)
                            {
                                _textProductionTitle.Text = $"{Resources.GetString(Resource.String.Power_production_group)}, {unitResult.Power.Value.SizeSuffixW()}";
                                // _unitMaxPower is multiplied by 1000 to match the unit of Power,
                                // which has the greater scale. For example, power 1,500,000
                                // against a max of 2000 gives 1,500,000 / 2,000,000 = 75 percent.
                                // A max power of 0 leaves the bar empty.
                                _powerProgressBar.Progress = _unitMaxPower > 0 ? Convert.ToInt32((unitResult.Power.Value / (_unitMaxPower * Constants.KiloWatt)) * 100) : 0;
                                _powerProgressBar.ProgressBarText = unitResult.Power.Value.SizeSuffixValue().ToString("N2");
                                isAtLeastOneValueDone = true;
                            }
                        }
                        else
                        {
                            // A missing power value resets every bar and gauge, not just this one,
                            // and hides the spinner. Readings set earlier in the same call are
                            // cleared, and later ones are set again. For example, if power is
                            // present but wind is missing, the call ends with power and wind
                            // showing "-" and the gauges set from their own values.
                            UpdateUIwithDataNotAvailable();
                        }
                        if (unitResult.WindSpeed.HasValue)
                        {
                            if (unitResult.WindSpeed.Value < int.MaxValue)
                            {
                                // The wind bar is a percentage of Constants.MaxWindSpeed: with a
                                // maximum of 25, a wind speed of 12.5 gives (12.5 / 25) × 100 =
                                // 50.
                                _windProgressBar.Progress = Convert.ToInt32((unitResult.WindSpeed.Value / Constants.MaxWindSpeed) * 100);
                                _windProgressBar.ProgressBarText = unitResult.WindSpeed.Value.ToString("N2");
                                isAtLeastOneValueDone = true;
                            }
                        }
                        else
                        {
                            UpdateUIwithDataNotAvailable();
                        }
                        if (unitResult.RotorSpeed.HasValue)
                        {
                            if (unitResult.RotorSpeed.Value < int.MaxValue)
                            {
                                // The gauges take the raw value as a float, with no scaling.
                                _gauge1.SetTargetValue(Convert.ToSingle(unitResult.RotorSpeed.Value));
                                isAtLeastOneValueDone = true;
                            }
                        }
                        else
                        {
                            UpdateUIwithDataNotAvailable();
                        }
                        if (unitResult.GeneratorSpeed.HasValue)
                        {
                            if (unitResult.GeneratorSpeed.Value < int.MaxValue)
                            {
                                _gauge2.SetTargetValue(Convert.ToSingle(unitResult.GeneratorSpeed.Value));
                                isAtLeastOneValueDone = true;
                            }
                        }
                        else
                        {
                            UpdateUIwithDataNotAvailable();
                        }
                        // Nothing was shown: the spinner stays unless a missing value above has
                        // already hidden it.
                        if (!isAtLeastOneValueDone)
                        {
                            return;
                        }
                        DisableProgreBar();
                        return;
                    case QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader.LiveDownloadingResult.ConnectionLost:
                        {
                            if (!IsAdded)
                            {
                                return;
                            }
                            UpdateUIwithDataNotAvailable();
                            break;
                        }
                    case QuavaRel.MiScoutApp.Core.Holders.LiveDataLoader.LiveDownloadingResult.DataNotAvaible:
                        if (IsAdded)
                        {
                            // TurbineState.None is treated as offline, so the status shows the
                            // offline text instead of only clearing the readings.
                            if (_currentUnit.CurrentTurbineState == TurbineState.None)
                            {
                                UpdateUIWithDataOffline();
                            }
                            else
                            {
                                UpdateUIwithDataNotAvailable();
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the loading spinner; EnableProgressBar shows it again during Activate.
        /// </summary>
        private void DisableProgreBar()
        {
            _progressBar.Visibility = ViewStates.Gone;
        }

        private void UpdateUIwithDataNotAvailable()
        {
            SetDefaultData();
            DisableProgreBar();
        }

        /// <summary>
        /// Resets the bars and gauges but leaves the status text and the spinner untouched.
        /// </summary>
        private void SetDefaultData()
        {
            _powerProgressBar.ProgressBarText = "-";
            _windProgressBar.ProgressBarText = "-";
            _windProgressBar.Progress = 0;
            _powerProgressBar.Progress = 0;
            _gauge1.SetTargetValue(0);
            _gauge2.SetTargetValue(0);
        }

        /// <summary>
        /// Sets the active flag, shows the spinner with default readings, loads the maximum active
        /// power and then subscribes UpdateUI. Connection or data failures reset the readings and
        /// hide the spinner if the fragment is still attached, while a cancelled request leaves the
        /// spinner showing. On any of these failures no handler is added and _unitMaxPower keeps
        /// its previous value.
        /// </summary>
        public async Task Activate()
        {
            _isActive = true;
            ChangeStatusTextColor();
            try
            {
                EnableProgressBar();

                SetDefaultData();
                _unitMaxPower = await _currentUnit.GetMaxActivePower();

                // Adding the handler again without a matching RemoveHandler may deliver updates
                // twice; whether it does depends on the loader. A page paused or deactivated
                // while awaiting is not subscribed; its next Activate subscribes it.
                if (IsResumed && _isActive)
                    _currentUnit.UnitLiveDataLoader.AddHandler(UpdateUI);
            }
            catch (ConnectionNotAvaible)
            {
                if (IsAdded)
                {
                    UpdateUIwithDataNotAvailable();
                }
            }
            catch (DataNotAvaible)
            {
                if (IsAdded)
                {
                    UpdateUIwithDataNotAvailable();
                }
            }
            catch (RequestIsCancelledException)
            {
                //If the downloading is cancelled then do nothing.
            }
        }

        /// <summary>
        /// Resets the readings and detaches UpdateUI. Passing false, the default, marks the page
        /// inactive so OnResume will not reactivate it; the spinner is left as it is.
        /// </summary>
        public void Deactivate(bool isActive = false)
        {
            _isActive = isActive;
            SetDefaultData();
            _currentUnit.UnitLiveDataLoader.RemoveHandler(UpdateUI);
        }

        /// <summary>
        /// Replaces the status with the offline text in the ASection color; a later Done result
        /// overwrites both.
        /// </summary>
        private void UpdateUIWithDataOffline()
        {
            _statusCode.Text = Resources.GetString(Resource.String.Global_Connection_Status_Offline);
            _statusCode.SetTextColor(Resources.GetColor(Resource.Color.ASection));
            SetDefaultData();
            DisableProgreBar();
        }

        private void EnableProgressBar()
        {
            _progressBar.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Acts only when the host activity is MainActivity.
        /// </summary>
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
