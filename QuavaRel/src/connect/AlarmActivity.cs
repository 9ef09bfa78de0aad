/*
 * Hosts the alarm and message screens in one fragment container. When opened from a push
 * notification, OnCreate parses the message or alarm JSON from the intent. It logs in again with
 * stored credentials if the session is missing or not connected, then shows a MessageFragment or
 * an AcknowledgeFragment. Otherwise it looks up the unit given by the "item" id and shows its
 * AlarmFragment. While resumed it is the ConnectionManager callback: it shows a progress dialog
 * during reconnects and returns to LoginActivity on disconnect, failed reconnect, cancel or
 * missing data.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Core.DataStructures;
using connect.Fragments;
using connect.Utility;
using Newtonsoft.Json;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders;

/// <summary>
/// This class gets a unit or produces a list of units to acknowledge
/// </summary>
namespace connect
{
    /// <summary>
    /// ConnectionManager reaches the IConnectionCallback methods below through the registration
    /// made in OnResume and removed in OnPause.
    /// </summary>
    public class AlarmActivity : FragmentActivity, IConnectionCallback
    {
        /// <summary>
        /// True when launched from a notification; it also decides how the up arrow navigates in
        /// OnOptionsItemSelected.
        /// </summary>
        private bool _startFromNotificationCenter;
        /// <summary>
        /// Set only in the non-notification path, so it stays null after a notification and
        /// OnBackPressed then finishes instead of returning to the alarm list.
        /// </summary>
        private TreeHolderBase _unit;
        /// <summary>
        /// Filled only from alarm JSON; stays null when a text message was received.
        /// </summary>
        public Alarm CurrentAlarm { get; set; }
        /// <summary>
        /// Passed to every AcknowledgeFragment together with CurrentAlarm.
        /// </summary>
        public TreeHolderBase CurrentHolder { get; set; }
        private ProgressDialog _progresDialog;
        /// <summary>
        /// OnCreate is async void, so Android regains control at the first await and the rest of
        /// the login path runs later; exceptions other than those caught below have no caller to
        /// reach.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {   
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AlarmActivity);
            // Shows a generic title with a please-wait subtitle until the content is known; the
            // unit path replaces it with the parent and unit titles.
            InitActionBar(Resources.GetString(Resource.String.alarmActivityActionBarTitle),Resources.GetString(Resource.String.pleaseWaitTextMessage));
            _startFromNotificationCenter = Intent.GetBooleanExtra("startFromNotificationCenter", false);
            if (_startFromNotificationCenter)
            {
                var messageString = Intent.GetStringExtra("message");
                var alarmString = Intent.GetStringExtra("alarmString");
                // An empty message selects the alarm branch, because the later checks use
                // IsNullOrEmpty(message) to choose between MessageFragment and
                // AcknowledgeFragment.
                message = string.Empty;
                // A non-empty "message" extra wins; the "alarmString" extra is parsed only when no
                // message text was sent.
                if (!string.IsNullOrEmpty(messageString))
                {
                    var messageObject = JsonConvert.DeserializeObject<MessageObject>(messageString);
                    message = messageObject.text;
                }
                else
                {
                    // Copies the notification payload fields into an Alarm for
                    // AcknowledgeFragment.
                    var alarmObject = JsonConvert.DeserializeObject<AlarmObject>(alarmString);
                    CurrentAlarm = new Alarm
                    {
                        Text = alarmObject.text,
                        Time = alarmObject.time,
                        Code = alarmObject.code,
                        Comment = alarmObject.comment,
                        TargetName = alarmObject.targetName,
                        TargetId = alarmObject.targetId
                    };
                }
                // A login is needed when there is no session id or the state is anything other
                // than Connected; otherwise the content is shown at once.
                if (string.IsNullOrEmpty(QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.SessionId)||
                     QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.CurrentConnectionState != QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.ConnectionState.Connected)
                {
                    try
                    {
                        // This is the same encrypted preference file that AppContext writes
                        // closedFromProcess into.
                        var prefiferences = new connect.Utility.SecurePreferences(ApplicationContext, "lpPrefernces", "SECURE_PREFS_KEY_PLACEHOLDER", true);
                        var deviceId = prefiferences.GetString("deviceid");
                        var user = prefiferences.GetString("userLogin");
                        var pass = prefiferences.GetString("userPass");
                        var webservice = prefiferences.GetString("webservice");
                        // A missing user, password or webservice address sends the user to the
                        // login screen without trying to connect.
                        if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(pass) || string.IsNullOrEmpty(webservice))
                        {
                            ReturnToLoginactivity();
                            return;
                        }
                        // The dialog can be cancelled with back, which calls CancelLogin and
                        // leaves through _progresDialog_CancelEvent.
                        ShowProgressDialog(Resources.GetString(Resource.String.connectingToServerTitle), Resources.GetString(Resource.String.progressDialogConnecting));
                        var result = await ConnectionManager.Instance.ConnectAndLogin(webservice, user, pass,
                            false, true, false);
                        // The first attempt prefers SSL; only a failure that was
                        // not cancelled retries without it.
                        if (!result.Cancelled && !result.Succeeded)
                            result = await ConnectionManager.Instance.ConnectAndLogin(webservice, user, pass,
                                false, false, false);
                        // On success the fragment switch is committed before the dialog is hidden.
                        // Any other outcome, including a cancelled result, falls through to the
                        // login screen.
                        if (result.Succeeded)
                        {
                            if (!string.IsNullOrEmpty(message))
                            {
                                SwitchScreens(MessageFragment.NewInstance(message));
                            }
                            else
                            {
                                SwitchScreens(new AcknowledgeFragment(CurrentAlarm, CurrentHolder));
                            }
                            HideProgressDialog();
                            return;
                        }
                        ReturnToLoginactivity();
                    }
                    catch(ConnectionNotAvaible ex)
                    {
                        // Connection and data errors both end on the login screen; a
                        // RequestIsCancelledException is caught with no action.
                        ReturnToLoginactivity();
                    }
                    catch (DataNotAvaible ex)
                    {
                        ReturnToLoginactivity();
                    }
                    catch (RequestIsCancelledException ex)
                    {
                        
                    }
                }
                else
                {
                    // Already connected: the content is shown right away with no dialog.
                    if (!string.IsNullOrEmpty(message))
                    {
                        SwitchScreens(MessageFragment.NewInstance(message));
                    }
                    else
                    {
                        SwitchScreens(new AcknowledgeFragment(CurrentAlarm, CurrentHolder));
                    }
                }
            }
            else
            {
                // 0 is the fallback when the extra is missing. The holder is cast with as, so an
                // unknown id or a holder of another type both give null and lead to login.
                var holderId = Intent.GetIntExtra("item", 0);
                _unit = DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(holderId) as TreeHolderBase;

                if (_unit != null)
                {
                    InitActionBar(_unit.ParentHolder.Title, _unit.Title);
                    SwitchScreens(AlarmFragment.NewInstance(_unit));
                }
                else
                    ReturnToLoginactivity();
            }
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // From a notification this may be the only activity in the task, so up goes to
                    // the declared parent activity instead of just finishing.
                    if (_startFromNotificationCenter)
                    {
                        NavUtils.NavigateUpFromSameTask(this);
                    }
                    else
                    {
                        Finish();
                    }
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        #region AlarmActivity helpers
        /// <summary>
        /// Records the fragment for OnBackPressed and replaces the container content. gotoNext true
        /// animates a forward move and false the reverse.
        /// </summary>
        public void SwitchScreens(Android.Support.V4.App.Fragment fragment, bool gotoNext = true)
        {
            _currentFragment = fragment;
            var trans = SupportFragmentManager.BeginTransaction();
            int animIn, animOut;
            GetAnimationsForFragment(out animIn, out animOut, gotoNext);
            trans.SetCustomAnimations(animIn, animOut);
            trans.Replace(Resource.Id.fragment_container, fragment);
            trans.Commit();
        }
        /// <summary>
        /// If the connection came back while the screen was paused, a leftover dialog from
        /// Connecting is closed here.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            DataHolderSingleton.Instance.Resume();
            QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.SetConnectionCallback(this);
            if(QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.CurrentConnectionState==QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.ConnectionState.Connected)
            {
                HideProgressDialog();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // OnPause undoes OnResume in reverse order: it unregisters the callback first, then
            // pauses the data holder.
            QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.RemoveConnectionCallback(this);
            DataHolderSingleton.Instance.Pause();
        }
        /// <summary>
        /// SingleTop with ClearTop reuses an existing LoginActivity and removes the activities
        /// above it. The zero transition makes the switch instant, and Finish removes this activity
        /// as well.
        /// </summary>
        public void ReturnToLoginactivity()
        {
            HideProgressDialog();
            var intent = new Intent();
            intent.SetClass(this, typeof (LoginActivity));
            intent.AddFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
            StartActivity(intent);
            OverridePendingTransition(0, 0);
            Finish();

        }
        /// <summary>
        /// The title is "parent-child". An empty parent title is replaced by the application title,
        /// and nothing happens when the activity has no action bar.
        /// </summary>
        public void InitActionBar(string ParentTitle, string childTitle)
        {
            if (ActionBar!=null)
            {
                ActionBar.NavigationMode = ActionBarNavigationMode.Standard;
                ActionBar.SetDisplayShowTitleEnabled(true);
                ActionBar.SetIcon(Resource.Drawable.alarm_icon);
                ActionBar.SetHomeButtonEnabled(true);
                ActionBar.SetDisplayHomeAsUpEnabled(true);
                ActionBar.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.appBackgroundColor)));
                if (string.IsNullOrEmpty(ParentTitle))
                {
                    ActionBar.Title = string.Format("{0}-{1}", Resources.GetString(Resource.String.APPLICATION_TITLE), childTitle);    
                }
                else
                {
                    ActionBar.Title = string.Format("{0}-{1}", ParentTitle, childTitle);  
                }
                
            }
        }
        #endregion

        #region IConnectionCallback interface methods impelemenation
        /// <summary>
        /// Any disconnect while this screen is resumed goes to login, unlike SettingsActivity,
        /// which ignores Disconnected.
        /// </summary>
        public void Disconnected()
        {
            ReturnToLoginactivity();
        }

        public void ReconnectionFailed()
        {
            ReturnToLoginactivity();
        }

        /// <summary>
        /// The attempt number is appended directly to the message text, e.g. the message followed
        /// by 2 for the second attempt.
        /// </summary>
        public void Connecting(int reconnectionNumber)
        {
            ShowProgressDialog(Resources.GetString(Resource.String.progressDialogConnectingTitle), Resources.GetString(Resource.String.progressDialogConnectingMessage) + reconnectionNumber);
        }
        private void ShowProgressDialog(string title, string message)
        {
            // One dialog is reused while shown; a later call only changes its text. After a hide
            // a new one is made.
            if (_progresDialog == null)
            {
                _progresDialog = new ProgressDialog(this);
                _progresDialog.SetTitle(title);
                _progresDialog.SetMessage(message);
                // Back cancels the dialog and runs the cancel handler, but touches outside it do
                // not.
                _progresDialog.SetCancelable(true);
                _progresDialog.CancelEvent += _progresDialog_CancelEvent;
                _progresDialog.SetCanceledOnTouchOutside(false);
                _progresDialog.Indeterminate = true;
                _progresDialog.Show();
            }
            else
            {
                _progresDialog.SetTitle(title);
                _progresDialog.SetMessage(message);
                _progresDialog.Indeterminate = true;
                _progresDialog.Show();
            }
        }

        private void HideProgressDialog()
        {
            if (_progresDialog != null)
            {
                // The handler is detached before dismissing so the dismissal is not treated as a
                // user cancel. The field is cleared, so a later ShowProgressDialog makes a new
                // dialog with its cancel handler.
                _progresDialog.CancelEvent -= _progresDialog_CancelEvent;
                _progresDialog.Hide();
                _progresDialog.Dismiss();
                _progresDialog = null;
            }
        }


        /// <summary>
        /// A user cancel aborts the pending login with CancelLogin(true) and leaves for the login
        /// screen.
        /// </summary>
        void _progresDialog_CancelEvent(object sender, EventArgs e)
        {
            QuavaRel.MiScoutApp.Core.Communication.ConnectionManager.Instance.CancelLogin(true);
            ReturnToLoginactivity();
        }

        public void Connected()
        {
            HideProgressDialog();
        }

        #endregion
        /// <summary>
        /// Stays null until the first SwitchScreens and is then set by every switch.
        /// </summary>
        private Android.Support.V4.App.Fragment _currentFragment;
        /// <summary>
        /// A SingleUnit fragment goes back to the acknowledge screen. The acknowledge screen
        /// returns to the alarm list only when a unit was loaded, and anything else finishes. Back
        /// moves pass gotoNext false for the reverse animation.
        /// </summary>
        public override void OnBackPressed()
        {

			if (_currentFragment.GetCurrentFragmentType() == FragmentType.SingleUnit)
			{
			    SwitchScreens(new AcknowledgeFragment(CurrentAlarm, CurrentHolder), false);
			}
			else if (_currentFragment is AcknowledgeFragment && _unit != null)
				SwitchScreens(AlarmFragment.NewInstance(_unit), false);
			else
				Finish();
        }
        /// <summary>
        /// A forward move animates only the incoming fragment and a backward move only the outgoing
        /// one; 0 means no animation on that side.
        /// </summary>
        private static void GetAnimationsForFragment(out int animIn, out int animOut, bool gotoNext)
        {
            if (gotoNext)
            {
                animIn = Resource.Animation.slide_right_to_left_in_notranslate;
                animOut = 0;
            }
            else
            {
                animIn = 0;
                animOut = Resource.Animation.slide_left_to_right_out_notranslate;
            }
        }
		/// <summary>
		/// Text of a received push message; null or empty selects the alarm screen.
		/// </summary>
		private string message;
		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Dismisses any dialog still open so it does not outlive the activity window.
			HideProgressDialog();
		}
	}
}
