/*
 * Shows up to three alarms for one site, park or unit holder in a fixed three-row layout. OnCreate
 * resolves the holder from the id and fragment type that NewInstance stored, and OnCreateView
 * binds the row views. Each OnResume and each ConnectionEstablished event reloads data through
 * SetControlsData. SetControlsData filters and orders the alarms, then fills the rows in order
 * through the InitFirst/Second/ThirdAlarm helpers, while EnableProgreBar, DisableProgreBar and
 * UpdateUiWithDataNotAvailable switch between the progress, no-data and row states. OnPause undoes
 * the subscriptions OnResume makes, and tapping the box under MainActivity opens AlarmActivity for
 * the holder.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using connect.Utility;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Utils;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace connect.Fragments.PagerFragments
{
    public class LastThreeAlarmsFragment : Fragment
    {
        private ProgressBar _progressBar;
        private TextView _txtNoData;
        /// <summary>
        /// Row slots: slot 1 shows the first entry of the filtered list and slots 2 and 3 the next
        /// ones; each row has an icon, time, code, text and a line view that is made visible when
        /// the row is filled.
        /// </summary>
        private ImageView _imageAcn1;
        private View _line1;
        private LinearLayout _box;
        private LinearLayout _wrapper;
        private TextView _alarmCode1;
        private TextView _alarmText1;
        private TextView _alarmTime1;
        private View _line2;
        private ImageView _imageAcn2;
        private TextView _alarmTime2;
        private TextView _alarmCode2;
        private TextView _alarmText2;
        private View _line3;
        private ImageView _imageAcn3;
        private TextView _alarmTime3;
        private TextView _alarmCode3;
        private TextView _alarmText3;
        /// <summary>
        /// Holder resolved in OnCreate; it stays null when the lookup finds nothing or the fragment
        /// type has no case in SelectCurrentFragmentTypeItem, and SetControlsData then shows only
        /// the no-data text.
        /// </summary>
        private TreeHolderBase _item;
        private TextView _textSite;
        private View _line0;

        /// <summary>
        /// Stores the holder id and the fragment type, converted to an int, in Arguments so that
        /// OnCreate can read them back when the fragment is recreated.
        /// </summary>
        public static LastThreeAlarmsFragment NewInstance(FragmentType fragmentType, int holderId)
        {
            var lastThreeAlarmsFragment = new LastThreeAlarmsFragment();
            var args = new Bundle();
            args.PutInt("holderId", holderId);
            args.PutInt("fragmentType", ConvertMethods.FragmentTypeToInt(fragmentType));
            lastThreeAlarmsFragment.Arguments = args;
            return lastThreeAlarmsFragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without Arguments the id falls back to 0 and the type to whatever ConvertMethods
            // maps 1 to.
            var holderId = Arguments != null ? Arguments.GetInt("holderId") : 0;
            var fragmentType = ConvertMethods.IntToFragmentType(Arguments != null ? Arguments.GetInt("fragmentType") : 1);
            _item = SelectCurrentFragmentTypeItem(fragmentType, holderId);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view is inflated without attaching it to container, because the fragment manager
            // adds the returned view itself.
            var view = inflater.Inflate(Resource.Layout.AlarmFragment, container, false);
            _alarmTime1 = view.FindViewById<TextView>(Resource.Id.txtTime);
            _alarmCode1 = view.FindViewById<TextView>(Resource.Id.txtCode);
            _alarmText1 = view.FindViewById<TextView>(Resource.Id.txtText);
            _imageAcn1 = view.FindViewById<ImageView>(Resource.Id.alarmImage);
            _line0 = view.FindViewById<View>(Resource.Id.Line0);
            _line1 = view.FindViewById<View>(Resource.Id.line1);

            _box = view.FindViewById<LinearLayout>(Resource.Id.LinearLayoutSiteFindingWrapper);
            _wrapper = view.FindViewById<LinearLayout>(Resource.Id.linearLayoutAlarmWrapper);

            _alarmTime2 = view.FindViewById<TextView>(Resource.Id.txtTime2);
            _alarmCode2 = view.FindViewById<TextView>(Resource.Id.txtCode2);
            _alarmText2 = view.FindViewById<TextView>(Resource.Id.txtText2);
            _line2 = view.FindViewById<View>(Resource.Id.Line2);
            _imageAcn2 = view.FindViewById<ImageView>(Resource.Id.alarmImage2);

            _alarmTime3 = view.FindViewById<TextView>(Resource.Id.txtTime3);
            _alarmCode3 = view.FindViewById<TextView>(Resource.Id.txtCode3);
            _alarmText3 = view.FindViewById<TextView>(Resource.Id.txtText3);
            _line3 = view.FindViewById<View>(Resource.Id.line3);
            _imageAcn3 = view.FindViewById<ImageView>(Resource.Id.alarmImage3);

            _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressbar);
            _txtNoData = view.FindViewById<TextView>(Resource.Id.txtNoData);
            _textSite = view.FindViewById<TextView>(Resource.Id.txtSiteName);
            // The progress bar starts visible; the first SetControlsData call in OnResume replaces
            // it with rows or with the no-data text.
            _progressBar.Visibility = ViewStates.Visible;
            Typeface fontType = FontCache.Get("fonts/calibri.otf");
            _txtNoData.SetTypeface(fontType, TypefaceStyle.Normal);

            _alarmText1.SetTypeface(fontType, TypefaceStyle.Normal);
            _alarmTime1.SetTypeface(fontType, TypefaceStyle.Normal);
            _alarmCode1.SetTypeface(fontType, TypefaceStyle.Normal);

            _alarmText2.SetTypeface(fontType, TypefaceStyle.Normal);
            _alarmTime2.SetTypeface(fontType, TypefaceStyle.Normal);
            _alarmCode2.SetTypeface(fontType, TypefaceStyle.Normal);

            _alarmText3.SetTypeface(fontType, TypefaceStyle.Normal);
            _alarmTime3.SetTypeface(fontType, TypefaceStyle.Normal);
            _alarmCode3.SetTypeface(fontType, TypefaceStyle.Normal);

            _textSite.SetTypeface(fontType, TypefaceStyle.Normal);
            return view;
        }

        public async override void OnResume()
        {
            base.OnResume();
            // The click handler is attached only under MainActivity, and _box_Click checks the
            // same condition again before acting.
            if (Activity is MainActivity)
            {
                _box.Click += _box_Click;
            }
            // The subscription happens before the first load, so a reconnect during that load
            // starts a second SetControlsData run.
            ConnectionManager.Instance.ConnectionEstablished += ConnectionEstablished;
            await SetControlsData();
        }

        private async void ConnectionEstablished(object sender, EventArgs e)
        {
            await SetControlsData();
        }

        private async Task SetControlsData()
        {
            // This is the default message for the null-holder path and the empty-filter path; the
            // exception paths and the null-data path overwrite it with NoAlarmsFound.
            _txtNoData.Text = Resources.GetString(Resource.String.DataNotAvailable);
            try
            {
                if (_item == null)
                {
                    DisableProgreBar();
                    _txtNoData.Visibility = ViewStates.Visible;
                    return;
                }
                EnableProgreBar();
                AlarmList data = await _item.AlarmLoader.GetNewData(true);
                // The fragment may have been detached during the await; reading Resources then
                // would fail, so the result is dropped.
                if (!IsAdded)
                {
                    return;
                }
                if (data == null || data.Alarms == null)
                {
                    DisableProgreBar();
                    _txtNoData.Text = Resources.GetString(Resource.String.NoAlarmsFound);
                    _txtNoData.Visibility = ViewStates.Visible;
                    return;
                }
                // Keeps every unacknowledged alarm, plus acknowledged alarms whose Time in
                // milliseconds is later than the cutoff from TimeUtils. Ordering by Acknowledged
                // puts false first, then newest first. For example, two open alarms and four
                // recent acknowledged ones yield both open alarms, newest first, followed by the
                // newest acknowledged one.
                List<Alarm> lastThreeAlarms =
                    (from k in data.Alarms
                     where (k.Acknowledged && k.Time > TimeUtils.GetLastTwoWeakDateMillis()) || k.Acknowledged == false
                     orderby k.Acknowledged, k.Time descending
                     select k).Take(3).ToList();

                DisableProgreBar();
                // Count can only be 0 here, and that case shows the no-data text with the
                // DataNotAvailable message still set.
                if (lastThreeAlarms.Count <= 0)
                {
                    DisableProgreBar();
                    _txtNoData.Visibility = ViewStates.Visible;
                    return;
                }

                DisableProgreBar();
                // The header joins the holder title with the localized last-three-alarms caption.
                _textSite.Text = $"{_item.Title} - {Resources.GetString(Resource.String.LastThreeAlarms)}";
                _txtNoData.Visibility = ViewStates.Gone;
                _wrapper.Visibility = ViewStates.Visible;
                _line0.Visibility = ViewStates.Visible;

                // Take(3) caps the count at three and an empty list returned above, so only these
                // cases occur; slots are always filled in order from index 0, and the rows of an
                // earlier, longer load are hidden first.
                _line2.Visibility = _line3.Visibility = ViewStates.Gone;
                switch (lastThreeAlarms.Count)
                {
                    case 1:
                        InitFirstAlarm(_imageAcn1, lastThreeAlarms, _alarmText1, _alarmTime1, _alarmCode1, _line1);
                        break;

                    case 2:
                        InitFirstAlarm(_imageAcn1, lastThreeAlarms, _alarmText1, _alarmTime1, _alarmCode1, _line1);
                        InitSecondAlarm(_imageAcn2, lastThreeAlarms, _alarmText2, _alarmTime2, _alarmCode2, _line2);
                        break;

                    case 3:
                        InitFirstAlarm(_imageAcn1, lastThreeAlarms, _alarmText1, _alarmTime1, _alarmCode1, _line1);
                        InitSecondAlarm(_imageAcn2, lastThreeAlarms, _alarmText2, _alarmTime2, _alarmCode2, _line2);
                        InitThirdAlarm(_imageAcn3, lastThreeAlarms, _alarmText3, _alarmTime3, _alarmCode3, _line3);
                        break;
                }
            }
            catch (ConnectionNotAvaible)
            {
                // Each of the three handled exceptions leads to the same no-alarms state, but only
                // while the fragment is still attached; any other exception is not caught here.
                if (IsAdded)
                {
                    _txtNoData.Text = Resources.GetString(Resource.String.NoAlarmsFound);
                    UpdateUiWithDataNotAvailable();
                }
            }
            catch (DataNotAvaible)
            {
                if (IsAdded)
                {
                    _txtNoData.Text = Resources.GetString(Resource.String.NoAlarmsFound);
                    UpdateUiWithDataNotAvailable();
                }
            }
            catch (RequestIsCancelledException)
            {
                if (IsAdded)
                {
                    _txtNoData.Text = Resources.GetString(Resource.String.NoAlarmsFound);
                    UpdateUiWithDataNotAvailable();
                }
            }
        }

        /// <summary>
        /// The wrapper is set to Invisible rather than Gone, so it keeps its layout space while the
        /// NoAlarmsFound text shows.
        /// </summary>
        private void UpdateUiWithDataNotAvailable()
        {
            DisableProgreBar();
            _wrapper.Visibility = ViewStates.Invisible;
            _txtNoData.Text = Resources.GetString(Resource.String.NoAlarmsFound);
            _txtNoData.Visibility = ViewStates.Visible;
        }

        public override void OnPause()
        {
            base.OnPause();
            // After a pause the rows stay hidden until the next SetControlsData run shows them
            // again.
            _wrapper.Visibility = ViewStates.Invisible;
            _box.Click -= _box_Click;
            // Unsubscribing here means no reload runs while the fragment is paused.
            ConnectionManager.Instance.ConnectionEstablished -= ConnectionEstablished;
        }

        private void _box_Click(object sender, EventArgs e)
        {
            var main = Activity as MainActivity;
            if (main == null)
            {
                return;
            }
            if (_item == null)
            {
                return;
            }
            // AlarmActivity receives the holder Id under the extra key "item".
            var intent = new Intent(Activity, typeof(AlarmActivity));
            intent.PutExtra("item", _item.Id);
            main.StartActivity(intent);
        }

        /// <summary>
        /// Casts the looked-up holder to the class that matches the fragment type. A holder of
        /// another class makes the cast throw InvalidCastException, a null lookup result stays
        /// null, and types without a case return null.
        /// </summary>
        private TreeHolderBase SelectCurrentFragmentTypeItem(FragmentType fragmentType, int holderId)
        {
            TreeHolderBase item = null;
            switch (fragmentType)
            {
                case FragmentType.Site:
                    item = (SiteHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;

                case FragmentType.Park:
                    item = (PlantHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;

                case FragmentType.Unit:
                    item = (UnitHolder)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId);
                    break;
            }

            return item;
        }

        /// <summary>
        /// Fills the third row from index 2, with the same steps as InitFirstAlarm.
        /// </summary>
        private void InitThirdAlarm(ImageView imageAcn3, IReadOnlyList<Alarm> lastThreeAlarms, TextView alarmText3,
            TextView alarmTime3, TextView alarmCode3, View line3)
        {
            imageAcn3.SetImageBitmap(lastThreeAlarms[2].Acknowledged
                ? BitmapCache.DecodeResource(Resource.Drawable.pfeil_checked)
                : BitmapCache.DecodeResource(Resource.Drawable.triangle));
            alarmText3.Text = lastThreeAlarms[2].Text;

            var holder = (TreeHolderBase)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(lastThreeAlarms[2].TargetId);
            var controller = holder is UnitHolder ? ((UnitHolder)holder).UnitData.Controllers.FirstOrDefault() : null;

            // Time is in milliseconds, and integer division by 1000 gives whole seconds; for
            // example, 90500 becomes 90.
            alarmTime3.Text = TimeUtils.SecondsToDateTime(lastThreeAlarms[2].Time/1000, controller?.TimeZoneId).ToString("yyyy-MM-dd HH:mm:ss");
            alarmCode3.Text = lastThreeAlarms[2].Code.ToString(CultureInfo.InvariantCulture);
            line3.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Fills the second row from index 1, with the same steps as InitFirstAlarm.
        /// </summary>
        private void InitSecondAlarm(ImageView imageAcn2, List<Alarm> lastThreeAlarms, TextView alarmText2,
            TextView alarmTime2, TextView alarmCode2, View line2)
        {
            imageAcn2.SetImageBitmap(lastThreeAlarms[1].Acknowledged
                ? BitmapCache.DecodeResource(Resource.Drawable.pfeil_checked)
                : BitmapCache.DecodeResource(Resource.Drawable.triangle));
            alarmText2.Text = lastThreeAlarms[1].Text;

            var holder = (TreeHolderBase)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(lastThreeAlarms[1].TargetId);
            var controller = holder is UnitHolder ? ((UnitHolder)holder).UnitData.Controllers.FirstOrDefault() : null;

            alarmTime2.Text = TimeUtils.SecondsToDateTime(lastThreeAlarms[1].Time / 1000, controller?.TimeZoneId).ToString("yyyy-MM-dd HH:mm:ss");
            alarmCode2.Text = lastThreeAlarms[1].Code.ToString(CultureInfo.InvariantCulture);
            line2.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Fills the first row from index 0: the icon by acknowledged state, then the text, the
        /// time in the target's zone and the code, and finally it makes the row's line visible. The
        /// switch in SetControlsData calls it only when the list has at least one entry.
        /// </summary>
        private void InitFirstAlarm(ImageView imageAcn1, List<Alarm> lastThreeAlarms, TextView alarmText1,
            TextView alarmTime1, TextView alarmCode1, View line1)
        {
            // pfeil_checked marks acknowledged alarms and triangle marks open ones.
            imageAcn1.SetImageBitmap(lastThreeAlarms[0].Acknowledged
                ? BitmapCache.DecodeResource(Resource.Drawable.pfeil_checked)
                : BitmapCache.DecodeResource(Resource.Drawable.triangle));
            alarmText1.Text = lastThreeAlarms[0].Text;

            var holder = (TreeHolderBase)DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(lastThreeAlarms[0].TargetId);
            // The zone comes from the first controller only when the alarm's target is a
            // UnitHolder; for a missing or non-unit target, or a unit without controllers, null is
            // passed on.
            var controller = holder is UnitHolder ? ((UnitHolder) holder).UnitData.Controllers.FirstOrDefault() : null;

            alarmTime1.Text = TimeUtils.SecondsToDateTime(lastThreeAlarms[0].Time / 1000, controller?.TimeZoneId).ToString("yyyy-MM-dd HH:mm:ss");
            // Invariant culture keeps locale-specific formatting out of the code text.
            alarmCode1.Text = lastThreeAlarms[0].Code.ToString(CultureInfo.InvariantCulture);

            line1.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Hides only the progress bar; each caller decides whether the rows or the no-data text
        /// show.
        /// </summary>
        private void DisableProgreBar()
        {
            _progressBar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Loading state: hides both the rows and the no-data text while the progress bar shows.
        /// </summary>
        private void EnableProgreBar()
        {
            _wrapper.Visibility = ViewStates.Invisible;
            _progressBar.Visibility = ViewStates.Visible;
            _txtNoData.Visibility = ViewStates.Invisible;
        }
    }
}
