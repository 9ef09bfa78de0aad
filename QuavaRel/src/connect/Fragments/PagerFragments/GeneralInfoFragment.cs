/*
 * Shows live status for one site: a coloured status dot, today's production, and current power and
 * wind speed on two progress bars. OnCreate looks the site up in the shared DataHolderSingleton
 * tree and publishes it as MainActivity.CurrentItem. OnResume fetches the site's maximum active
 * power and hooks the box click, state reload and live-data handlers; OnPause unhooks the same
 * three. Live results reach UpdateUI from the parent tree's SiteLiveDataLoader, and failures reset
 * the displays to placeholders.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using connect.CustomControls.CustomProgressBar;
using connect.Utility;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using QuavaRel.MiScoutApp.Core.Exceptions;

namespace connect.Fragments.PagerFragments
{
    public class GeneralInfoFragment : Android.Support.V4.App.Fragment
    {
        private int _siteHolderId;
        private SiteHolder _currentSite;

        private ImageView _siteStatusImage;
        private ProgressBar _progressBar;

        /// <summary>
        /// Fetched on each resume and used by UpdateUI as the full-scale point of the power bar; it
        /// is multiplied by Constants.KiloWatt to compare with the live Power value, and while it
        /// is 0 the bar stays at 0.
        /// </summary>
        private double _maxActivePower;

        private TextView _textTotalProduction;

        private CustomProgressBar _windProgressBar;
        private CustomProgressBar _powerProgressBar;

        private RelativeLayout _box;
        private TextView _textSite;

        private TextView _textTotalProductionTitle;
        private TextView _textPowerTitle;

        public static GeneralInfoFragment NewInstance(int siteHolderId)
        {
            GeneralInfoFragment fragment = new GeneralInfoFragment();
            Bundle b = new Bundle();
            // The key's exact casing must match the read in OnCreate.
            b.PutInt("siteHolderID", siteHolderId);
            fragment.Arguments = b;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            _siteHolderId = Arguments != null ? Arguments.GetInt("siteHolderID") : 0;
            // Id 0 is used when there are no arguments; the cast throws InvalidCastException if
            // the holder found is not a SiteHolder.
            _currentSite = (SiteHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(_siteHolderId);

            // CurrentItem is a static on MainActivity, so the most recently created instance of
            // this fragment sets it.
            MainActivity.CurrentItem = _currentSite;
        }

        private void ReturnToLoginActivity()
        {
            MainActivity parentActivity = Activity as MainActivity;

            if (parentActivity != null)
            {
                parentActivity.ReturnToLoginactivity();
            }
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Android.Views.View view = inflater.Inflate(Resource.Layout.fragment_general_park_info, container, false);
            Android.Graphics.Typeface tf = FontCache.Get("fonts/calibri.otf");

            _textTotalProductionTitle = view.FindViewById<TextView>(Resource.Id.textTotalProductionTitle);
            _textPowerTitle = view.FindViewById<TextView>(Resource.Id.textPowerTitle);
            TextView textChargeTitle = view.FindViewById<TextView>(Resource.Id.textChargeTitle);

            _textTotalProduction = view.FindViewById<TextView>(Resource.Id.textTotalProduction);

            _textSite = view.FindViewById<TextView>(Resource.Id.textSite);

            _windProgressBar = view.FindViewById<CustomProgressBar>(Resource.Id.windProgressBar);
            _siteStatusImage = view.FindViewById<ImageView>(Resource.Id.siteStatusImage);
            _powerProgressBar = view.FindViewById<CustomProgressBar>(Resource.Id.powerProgressBar);
            _box = view.FindViewById<RelativeLayout>(Resource.Id.box);

            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressbar);

            _progressBar.Visibility = ViewStates.Visible;

            _textSite.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            _textTotalProduction.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            _textTotalProductionTitle.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);
            _textPowerTitle.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            textChargeTitle.SetTypeface(tf, Android.Graphics.TypefaceStyle.Normal);

            // An unknown site id sends the user back to login; OnResume and OnPause then do
            // nothing.
            if (_currentSite == null)
            {
                ReturnToLoginActivity();
            }
            else
            {
                _textSite.Text = _currentSite.SiteData.Name;

                // Placeholders are shown until the first live result arrives.
                SetDefaultData();
            }

            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            if (_currentSite == null)
                return;

            // Every handler added here is removed in OnPause, so a paused page receives no clicks,
            // state reloads or live updates, and each resume attaches them only once.
            _box.Click += _box_Click;
            // Passing true shows the colour without clearing the data, even when the colour is
            // Empty.
            SetParkStatusIcons(_currentSite, _siteStatusImage, true);
            DataHolderSingleton.Instance.StateReloaded += UpdateSiteStatusImage;

            try
            {
                EnableProgressBar();

                // Values from before the pause are replaced by placeholders until fresh live data
                // arrives.
                SetDefaultData();

                // If this throws, the live handler is not added for this resume, and the
                // placeholders stay.
                _maxActivePower = await _currentSite.GetMaxActivePower();

                // Paused while awaiting: OnPause has already run, so the next OnResume adds it.
                if (IsAdded && IsResumed)
                {
                    ((TreeHolder)_currentSite.ParentHolder).SiteLiveDataLoader.AddHandler(UpdateUI);
                }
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
            }
        }

        public override void OnPause()
        {
            base.OnPause();
            if (_currentSite == null)
                return;

            _box.Click -= _box_Click;
            DataHolderSingleton.Instance.StateReloaded -= UpdateSiteStatusImage;
            ((TreeHolder)_currentSite.ParentHolder).SiteLiveDataLoader.RemoveHandler(UpdateUI);
        }

        private void _box_Click(object sender, EventArgs e)
        {
            MainActivity parentActivity = Activity as MainActivity;

            // Sites without plants do not open the parks screen.
            if (parentActivity == null || _currentSite.Plants == null)
            {
                return;
            }

            parentActivity.SwitchScreens(ParksViewFragment.NewInstance(_siteHolderId), true);
        }

        private void UpdateUI(object sender, LiveDataEventArgs e)
        {
            // Looked up before the switch, but only the Done case reads it.
            LiveDataResult result = e.GetResultByTarget(_currentSite.Id);

            switch (e.Result)
            {
                case LiveDataLoader.LiveDownloadingResult.Done:
                    // A finished batch without an entry for this site leaves the display
                    // untouched.
                    if (result == null)
                    {
                        return;
                    }

                    bool hasData = false;

                    if (result.ProductionToday != null)
                    {
                        // The title carries the unit from SizeSuffixWh, while the large number
                        // shows only the scaled value with two decimals.
                        _textTotalProductionTitle.Text = string.Format("{0}, {1}", Resources.GetString(Resource.String.Production),
                            (result.ProductionToday ?? 0).SizeSuffixWh());
                        _textTotalProduction.Text = (result.ProductionToday ?? 0).SizeSuffixValue().ToString("N2");
                        hasData = true;
                    }
                    else
                    {
                        // Without a production value, the title falls back to the YearlyTotal
                        // label and the number keeps its current text.
                        _textTotalProductionTitle.Text = string.Format("{0}", Resources.GetString(Resource.String.YearlyTotal));
                    }

                    // Power is shown only when Power divided by KiloWatt is below int.MaxValue.
                    if (result.Power != null && (result.Power / Constants.KiloWatt < int.MaxValue))
                    {
                        _textPowerTitle.Text = string.Format("{0}, {1}", Resources.GetString(Resource.String.Power),
                            (result.Power ?? 0).SizeSuffixW());
                        // Progress is the percentage of maximum power: a Power equal to 0.75 ×
                        // _maxActivePower × KiloWatt gives 75. A maximum of 0 gives 0, and
                        // Convert.ToInt32 rounds to the nearest integer.
                        _powerProgressBar.Progress = _maxActivePower > 0 ? Convert.ToInt32(((result.Power ?? 0) / (_maxActivePower * Constants.KiloWatt)) * 100) : 0;
                        _powerProgressBar.ProgressBarText = (result.Power ?? 0).SizeSuffixValue().ToString("N2");
                        hasData = true;
                    }
                    else
                    {
                        _textPowerTitle.Text = string.Format("{0}", Resources.GetString(Resource.String.MomentPower));
                    }

                    if (result.WindSpeed != null && result.WindSpeed < int.MaxValue)
                    {
                        // Progress is the percentage of Constants.MaxWindSpeed: half of it gives
                        // 50, and speeds above it give more than 100.
                        _windProgressBar.Progress = Convert.ToInt32(((result.WindSpeed ?? 0) / Constants.MaxWindSpeed) * 100);
                        _windProgressBar.ProgressBarText = (result.WindSpeed ?? 0).ToString("N2");
                        hasData = true;
                    }

                    // The spinner is hidden once any of the three values has arrived; if none
                    // arrived, it keeps spinning.
                    if (hasData)
                    {
                        DisableProgreBar();
                    }
                    break;
                case LiveDataLoader.LiveDownloadingResult.ConnectionLost:
                    if (IsAdded)
                    {
                        UpdateUIwithDataNotAvailable();
                    }
                    break;
                case LiveDataLoader.LiveDownloadingResult.DataNotAvaible:
                    if (IsAdded)
                    {
                        UpdateUIwithDataNotAvailable();
                    }
                    break;
                // A cancelled load changes nothing on screen.
                case LiveDataLoader.LiveDownloadingResult.RequestIsCancelled:
                    break;
            }
        }

        /// <summary>
        /// Unlike DisableProgreBar, this also resets every value to its placeholder.
        /// </summary>
        private void UpdateUIwithDataNotAvailable()
        {
            SetDefaultData();

            _progressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The title labels are left as they are; only the values and both bars are reset.
        /// </summary>
        private void SetDefaultData()
        {
            _textTotalProduction.Text = Resources.GetString(Resource.String.NoValue);

            _powerProgressBar.ProgressBarText = "-";
            _windProgressBar.ProgressBarText = "-";

            _windProgressBar.Progress = 0;
            _powerProgressBar.Progress = 0;
        }

        /// <summary>
        /// Runs on DataHolderSingleton.StateReloaded with isResuming false, so an Empty colour
        /// clears the data.
        /// </summary>
        private void UpdateSiteStatusImage(object sender, EventArgs e)
        {
            SetParkStatusIcons(_currentSite, _siteStatusImage, false);
        }

        /// <summary>
        /// isResuming is true for the first call from OnResume; only later state reloads reset
        /// the data when the site colour is Empty.
        /// </summary>
        private void SetParkStatusIcons(SiteHolder site, ImageView siteStatusImage, bool isResuming)
        {
            // The same dot bitmap is tinted with the site's current colour through a colour
            // filter.
            siteStatusImage.SetImageBitmap(BitmapCache.DecodeResource(Resource.Drawable.colorDot));
            siteStatusImage.SetColorFilter(site.CurrentColor.CreateColorFromDrawingsColor());

            if (!isResuming && site.CurrentColor == System.Drawing.Color.Empty)
            {
                UpdateUIwithDataNotAvailable();
            }
        }

        private void DisableProgreBar()
        {
            _progressBar.Visibility = ViewStates.Gone;
        }

        private void EnableProgressBar()
        {
            _progressBar.Visibility = ViewStates.Visible;
        }
    }
}
