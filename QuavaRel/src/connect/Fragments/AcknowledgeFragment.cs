/*
 * Shows one alarm's target, time, code and text with an editable comment, and sends the
 * acknowledge through the alarm's tree holder. The button handler copies the comment into the
 * alarm, disables the button while the holder works, and goes back on a null result or shows the
 * returned message otherwise. Pausing asks the holder to cancel a pending acknowledge; if that
 * surfaces in the handler as RequestIsCancelledException, the handler ends without touching the
 * screen.
 */
using System;
using System.Globalization;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Utils;

namespace connect.Fragments
{
    /// <summary>
    /// One alarm with a comment box; a successful acknowledge goes back, as the back key does.
    /// </summary>
    public class AcknowledgeFragment : Fragment
    {
        private readonly Alarm _alarm;
        private TreeHolderBase _holder;
        private EditText _comment;
        private TextView _ackLabel;
        private Button _acknowledgeButton;

        public AcknowledgeFragment()
        {
        }

        /// <summary>
        /// A null holder (an alarm opened from a notification) is looked up by the alarm's target.
        /// </summary>
        public AcknowledgeFragment(Alarm alarm, TreeHolderBase holder)
        {
            _alarm = alarm;
            // A lookup result that is not a TreeHolderBase leaves _holder null through the
            // as-cast, and the click handler then reports AlarmNotFound.
            _holder = holder ?? DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(alarm.TargetId) as TreeHolderBase;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.AcknowledgeViewLayout, container, false);
            view.FindViewById<TextView>(Resource.Id.unitName).Text = _alarm.TargetName;
            // Time is in milliseconds and is divided down to seconds for TimeUtils, e.g.
            // 1500000000000 becomes 1500000000.
            view.FindViewById<TextView>(Resource.Id.alarmTime).Text = TimeUtils.SecondsToDateTime(_alarm.Time / 1000).ToString("yyyy-MM-dd HH:mm:ss");
            view.FindViewById<TextView>(Resource.Id.alarmCode).Text = _alarm.Code.ToString(CultureInfo.InvariantCulture);
            view.FindViewById<TextView>(Resource.Id.alarmText).Text = _alarm.Text;
            _comment = view.FindViewById<EditText>(Resource.Id.textArea);
            _comment.Text = _alarm.Comment;
            _ackLabel = view.FindViewById<TextView>(Resource.Id.ackLabel);
            _acknowledgeButton = view.FindViewById<Button>(Resource.Id.AcknowledgeBtn);
            _acknowledgeButton.Click += AcknowledgeButton_Click;
            return view;
        }

        private async void AcknowledgeButton_Click(object sender, EventArgs e)
        {
            if (_holder == null)
            {
                _ackLabel.Text = Resources.GetString(Resource.String.AlarmNotFound);
                return;
            }
            _alarm.Comment = _comment.Text;
            _acknowledgeButton.Enabled = false;
            _ackLabel.Text = Resources.GetString(Resource.String.Acknowledging_dots);
            string message;
            try
            {
                message = await _holder.AcknowlageAlarm(_alarm);
            }
            catch (ConnectionNotAvaible)
            {
                message = Resources.GetString(Resource.String.ErrorConnectionNotAvaible);
            }
            catch (RequestIsCancelledException)
            {
                return;
            }
            // The fragment may have been detached during the await; Resources and Activity below
            // need an attached activity.
            if (!IsAdded)
                return;
            // Reached only after a result or a connection error, so a cancelled request returns
            // above and leaves the button disabled.
            _acknowledgeButton.Enabled = true;
            if (message == null)
                Activity.OnBackPressed();
            else
                _ackLabel.Text = message;
        }

        public override void OnPause()
        {
            base.OnPause();
            _holder?.CancelAcknowladgingAlarm();
        }
    }
}
