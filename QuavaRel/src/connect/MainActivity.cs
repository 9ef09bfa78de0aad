/*
 * Runs the main screen: a navigation drawer whose menu tree of sites, parks and units is built
 * from DataHolderSingleton data, and a content frame where fragments are swapped. A click on a
 * site, park or unit does not act at once. It either stores a fragment in _pendingFragment or,
 * when the toggle button is unchecked, sets _startAlarmActivity and _currentNode. The drawer's
 * closed event then shows that fragment or opens AlarmActivity. ConnectionManager reports
 * connection changes through the IConnectionCallback methods, which show or hide a progress dialog
 * or send the user back to LoginActivity. Handlers and the callback are live only between OnResume
 * and OnPause, and several static members share state across instances and with other classes.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using connect.Utility;
using System.Threading.Tasks;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.Holders;
using Android.Util;
using PerpetualEngine.Storage;
using connect.Adapters;
using connect.Fragments;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using QuavaRel.MiScoutApp.Core.Exceptions;
using Firebase.Iid;
using Firebase.Messaging;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Content.Res;
using QuavaRel.MiScoutApp.Core.Utils;
using Fragment = Android.Support.V4.App.Fragment;

namespace connect
{
	/// <summary>
	/// Implements IConnectionCallback so ConnectionManager can report connection state here; it is
	/// registered in OnResume and removed in OnPause.
	/// </summary>
	[Activity(Label = "Connect")]
	public class MainActivity : FragmentActivity, IConnectionCallback
	{
		DrawerLayout _drawer;
		ActionBarDrawerToggle _drawerToggle;
		ListView _menuList;
		LinearLayout _leftPane;
		/// <summary>
		/// Static so that SwitchScrollerToCurrentPager can reach the shown fragment without an
		/// instance. SwitchScreens sets it, and OnBackPressed and site clicks call
		/// GetCurrentFragmentType on it, so a fragment must have been switched in first.
		/// </summary>
		private static Fragment _currentFragment;
		ToggleButton _sitesAlarmsToggleButton;
		/// <summary>
		/// Fragment chosen by a menu click, shown only when the drawer has finished closing and
		/// then cleared.
		/// </summary>
		private Fragment _pendingFragment;
		/// <summary>
		/// When true, the next drawer close starts AlarmActivity for _currentNode, and the pending
		/// fragment is not checked.
		/// </summary>
		private bool _startAlarmActivity;
		private bool _alarmsAllowed = true;
		private TreeNode _currentNode;
		private TreeNode _root;
		/// <summary>
		/// Time in milliseconds of the last back press on the site screen, used for the 3000 ms
		/// press-twice-to-log-out window.
		/// </summary>
		private long _lastPress;
		/// <summary>
		/// Static guard so that, of several triggers (disconnect, failed reconnect, cancel,
		/// logout), only the first starts LoginActivity; OnCreate resets it.
		/// </summary>
		private static bool _returnToLoginActivity = false;
		private ProgressDialog _progresDialog;
		private MenuAdapter _adapter;
		private const string TAG = "Connect";
		/// <summary>
		/// Static and compared with the thank_text string in OnCreate to decide whether the
		/// password-changed dialog is shown.
		/// </summary>
		public static string _location = null;

        /// <summary>
        /// Id of the notification channel created in CreateNotificationChannel.
        /// </summary>
        internal static readonly string  CHANNEL_ID = "Connect24";
        internal static readonly int NOTIFICATION_ID = 100;
        public static bool StatisticFragmentSelectedByPager {get; set;}
        /// <summary>
        /// Set to -1 in OnCreate when sites exist, then to a site's list position when a site
        /// fragment is queued from the menu or reached by going back from a park.
        /// </summary>
        public static int CurrentPosition { get; set; }
        /// <summary>
        /// OnBackPressed walks its ParentHolder chain to pick the screen one level up, so it must
        /// be set before back is pressed on a park or unit screen.
        /// </summary>
        public static TreeHolderBase CurrentItem { get; set; }

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Set our view from the "main" layout resource
			SetContentView(Resource.Layout.Main);
			_returnToLoginActivity = false;

			// Compares the runtime class name with a fixed value and only shows an informational
			// dialog on mismatch; startup carries on either way.
			if (this.ComponentName.ClassName != "md5eddfb115e4d0a0b1a7c8738dde76723a.MainActivity")
			{
				AlertDialog.Builder dialog = new AlertDialog.Builder(this);
				dialog.SetTitle("Error");
				dialog.SetMessage("Debug info: ClassName is incorrect.");
				dialog.SetCancelable(true);
				dialog.SetPositiveButton("OK", (a, b) => { });
				dialog.Show();				
			}

			// SimpleStorage is given the application context rather than this activity.
			SimpleStorage.SetContext(ApplicationContext);

			var font = FontCache.Get("fonts/calibri.otf");

			_leftPane = FindViewById<LinearLayout>(Resource.Id.drawerPane);
			_menuList = FindViewById<ListView>(Resource.Id.drawerList);
			_drawer = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
			_menuList.FastScrollEnabled = true;
			_menuList.ChoiceMode = ChoiceMode.Single;

			_sitesAlarmsToggleButton = FindViewById<ToggleButton>(Resource.Id.sitesAlarmsToggleButton);
			_sitesAlarmsToggleButton.SetTypeface(font, TypefaceStyle.Normal);

			InitActionBar();
			_drawer.SetDrawerShadow(Resource.Drawable.drawer_shadow, (int)GravityFlags.Left);
			// The custom toggle rebuilds the options menu on open and close; SyncState matches the
			// drawer icon to the current drawer state and is repeated in OnPostCreate.
			_drawerToggle = new MyActionBarDrawerToggle(this, _drawer, Resource.Drawable.ic_action_navigation_menu, Resource.String.drawer_open, Resource.String.drawer_close);
			_drawerToggle.SyncState();
			_drawer.SetDrawerListener(_drawerToggle);

			// With no sites the menu and first fragment are never built, so _root and _adapter
			// stay null; the rest of OnCreate below still runs after the return to login is
			// started.
			if (DataHolderSingleton.Instance.TreeHolderProp.Sites == null)
			{
				ReturnToLoginactivity();
			}
			else
			{
				MainMenuInit();
				// gotoNext is true, so the new fragment plays the enter animation.
				SwitchScreens(StartSiteViewFragment.NewInstance(), true);

				// Without alarm permission the toggle is disabled and _alarmsAllowed is cleared,
				// so alarm-mode clicks in HandleMenuClick only close the drawer.
				if (!ConnectionManager.Instance.Permissions.alarmsAllowed)
				{
                    _sitesAlarmsToggleButton.Enabled = false;
					_alarmsAllowed = false;
				}

				CurrentPosition = -1;
			}

			// The dialog appears only when _location holds a value other than thank_text. The
			// assignment below then sets it back to thank_text, so each such value is announced
			// once. Because _location is static, it persists across activity instances.
			if (_location != null && _location != this.Resources.GetString(Resource.String.thank_text))
			{
				AlertDialog.Builder dialog = new AlertDialog.Builder(this);
				dialog.SetTitle(this.Resources.GetString(Resource.String.pass_changed));
				dialog.SetMessage(this.Resources.GetString(Resource.String.pass_changed_message));
				dialog.SetCancelable(false);
				dialog.SetPositiveButton("OK", (a, b) => { });
				dialog.Show();
			}

			_location = this.Resources.GetString(Resource.String.thank_text);

			// IsPlayServicesAvailable may finish the activity; the channel is created only when
			// services are present.
			if (IsPlayServicesAvailable())
			{
				CreateNotificationChannel();
				Log.Debug(TAG, "==========>>>>>>>>Firebase Token available: " + (FirebaseInstanceId.Instance.Token != null));
			}
		}

        /// <summary>
        /// Returns true only for ConnectionResult.Success. On a user-resolvable error it shows the
        /// library's error text and returns false. On any other error it shows a generic toast,
        /// finishes the activity and returns false.
        /// </summary>
        public bool IsPlayServicesAvailable ()
        {
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
            if(resultCode != Android.Gms.Common.ConnectionResult.Success)
            {
                if(GoogleApiAvailability.Instance.IsUserResolvableError(resultCode))
                {
                    showErrorToast(GoogleApiAvailability.Instance.GetErrorString(resultCode));
                }
                else
                {
					showErrorToast("This device is not supported");
                    Finish();
                }
                return false;
            }

			return true;
        }

        private void CreateNotificationChannel ()
        {
            // Notification channels exist only from API 26 (Android O).
            if(Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                //NotificationChannels are not in this API level so we will do nothing. (We don't want to crash now do we?)
                return;
            }

            //Create the notification channel
            NotificationChannel channel = new NotificationChannel(CHANNEL_ID, "Connect24", NotificationImportance.Default);
            channel.Description = "Firebase Cloud Messages appear in this channel";

            // Running this on every OnCreate is harmless: creating a channel with an id that
            // already exists only updates its name and description.
            NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
            notificationManager.CreateNotificationChannel(channel);
        }

		/// <summary>
		/// Long toast centred on screen, with its view coloured with the main layout background.
		/// </summary>
		private void showErrorToast (string text)
		{
			Toast toast = Toast.MakeText(this, text, ToastLength.Long);
			toast.SetGravity(GravityFlags.Center, 0,0);
			toast.View.SetBackgroundColor(Resources.GetColor(Resource.Color.main_layout_background));
			toast.Show();
		}

		private void InitActionBar()
		{
			if (this.ActionBar != null)
			{
				this.ActionBar.SetIcon(Resource.Color.connect24);
				this.ActionBar.SetDisplayHomeAsUpEnabled(true);
				this.ActionBar.SetHomeButtonEnabled(true);
				this.ActionBar.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.action_bar)));
			}
		}

		/// <summary>
		/// Runs the action stored by HandleMenuClick once the drawer is shut. The alarm request
		/// wins over a pending fragment, and each flag is cleared after use, so a later close with
		/// no new click does nothing.
		/// </summary>
		private void _drawer_DrawerClosed(object sender, DrawerLayout.DrawerClosedEventArgs e)
		{
			if (_startAlarmActivity)
			{
				StartAlarmActivity(_currentNode);
				_currentNode = null;
				_startAlarmActivity = false;
				return;
			}

			if (_pendingFragment == null)
			{
				return;
			}

			SwitchScreens(_pendingFragment, true);
			_pendingFragment = null;
		}

		/// <summary>
		/// Only has an effect when the shown fragment is a StartSiteViewFragment; otherwise the
		/// call is ignored.
		/// </summary>
		public static void SwitchScrollerToCurrentPager(int position)
		{
			var startFragmentView = _currentFragment as StartSiteViewFragment;
			if (startFragmentView != null)
			{
				startFragmentView.SetPagerItemPosition(position);
			}
		}


        /// <summary>
        /// When alarms are allowed, it turns off Firebase auto-init and then, on a background
        /// thread, unsubscribes the token on the server and deletes it. Each step logs and swallows
        /// its own exception, so the delete is still tried if the unsubscribe fails.
        /// ConnectionManager.Logout then runs after the await, and any exception it throws goes to
        /// the caller. The returned empty string is not used by callers.
        /// </summary>
        private async Task<string> Logout()
        {
            // If alarms are allowed stop receiving push notuifications
            if (ConnectionManager.Instance.Permissions.alarmsAllowed)
            {
                FirebaseMessaging.Instance.AutoInitEnabled = false;
                await Task.Run(() =>
                {
                    try
                    {
                        if (FirebaseInstanceId.Instance.Token != null)
                        {
                            // Unsubscribe for notifications - call server side
                            ConnectionManager.Instance.UnsubscribeForNotifications(
                                FirebaseInstanceId.Instance.Token,
                                "YOUR_FIREBASE_API_KEY",
                                Constants.MobileOS);
                        }
                    } 
                    catch (Exception e)
                    {
                        Log.Error("Logout", e.Message);
                    }

                    // Remove firebase token
                    try
                    {
                        if (FirebaseInstanceId.Instance.Token != null)
                        {
                            FirebaseInstanceId.Instance.DeleteToken("YOUR_FIREBASE_SENDER_ID", "FCM");
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("Logout", e.Message);
                    }
                });
            }

			ConnectionManager.Instance.Logout();
			return string.Empty;
		}

		/// <summary>
		/// Passes the node item's Id as the "item" extra, so the node must carry an Item; site,
		/// park and unit nodes do.
		/// </summary>
		private void StartAlarmActivity(TreeNode node)
		{
			var intent = new Intent(this, typeof(AlarmActivity));
			intent.PutExtra("item", node.Item.Id);
			StartActivity(intent);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			base.OnCreateOptionsMenu(menu);
			MenuInflater.Inflate(Resource.Menu.main_menu, menu);
			return true;
		}

		/// <summary>
		/// The drawer toggle gets the first chance, so the home button opens and closes the drawer.
		/// The manual item opens the URL from the Manual string resource in an external viewer.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (_drawerToggle.OnOptionsItemSelected(item))
			{
				return true;
			}

			if (item.ItemId == Resource.Id.manual)
			{
				var uri = Android.Net.Uri.Parse(this.Resources.GetString(Resource.String.Manual));
				var intent = new Intent(Intent.ActionView, uri);
				StartActivity(intent);
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Fixed menu entries act at once and leave the drawer open. Site, park and unit entries
		/// depend on the toggle: when checked they queue a view fragment, when unchecked they queue
		/// AlarmActivity if alarms are allowed. They then close the drawer, and
		/// _drawer_DrawerClosed carries out the queued step.
		/// </summary>
		public async void HandleMenuClick(TreeNode node)
		{
			switch (node.NodeMenuType)
			{
				case MenuType.Menu:
					switch (node.Name)
					{
						case Constants.MenuItems.ParkViewMenuName:
							// Index 0 is the park-view entry because MainMenuInit adds it first.
							SharedMethods.ExpandClick(0, _root.Childs, _adapter);
							break;
						case Constants.MenuItems.SettingsMenuName:
							var intent = new Intent(this, typeof(SettingsActivity));
							StartActivity(intent);
							break;
						case Constants.MenuItems.AboutMenuName:
							var intentAbout = new Intent(this, typeof(AboutActivity));
							StartActivity(intentAbout);
							break;
						// Any of the three listed exception types still leads back to login with
						// the password cleared; other exception types are not caught here.
						case Constants.MenuItems.LogoutMenuName:
							try
							{
								await Logout();
								ReturnToLoginactivityWithCleanPass();
							}
							catch (ConnectionNotAvaible conn)
							{
								ReturnToLoginactivityWithCleanPass();
							}
							catch (DataNotAvaible dataEx)
							{
								ReturnToLoginactivityWithCleanPass();
							}
							catch (QuavaRel.MiScoutApp.Core.Exceptions.RequestIsCancelledException reqEx)
							{
								ReturnToLoginactivityWithCleanPass();
							}
							break;
					}
					break;
				case MenuType.Site:
					if (_sitesAlarmsToggleButton.Checked)
					{
						// If the site pager is already showing, it just scrolls to the chosen site
						// instead of replacing the fragment.
						if (_currentFragment.GetCurrentFragmentType() == FragmentType.Site)
						{
							SwitchScrollerToCurrentPager(node.ListPosition);
						}
						else
						{
							_pendingFragment = StartSiteViewFragment.NewInstance(node.ListPosition);
							CurrentPosition = node.ListPosition;
						}

					}
					else
					{
						if (_alarmsAllowed)
						{
							_startAlarmActivity = true;
							_currentNode = node;
						}
					}
					_drawer.CloseDrawer(_leftPane);
					break;
				case MenuType.Park:
					if (_sitesAlarmsToggleButton.Checked)
					{
						// The park fragment takes the parent site id and then the position, while
						// the unit fragment below takes the position and then the parent park id.
						_pendingFragment = ParksViewFragment.NewInstance(node.Parent.Item.Id, node.ListPosition);
					}
					else
					{
						if (_alarmsAllowed)
						{
							_startAlarmActivity = true;
							_currentNode = node;
						}
					}
					_drawer.CloseDrawer(_leftPane);
					break;
				case MenuType.Unit:
					if (_sitesAlarmsToggleButton.Checked)
					{
						_pendingFragment = UnitsViewFragment.NewInstance(node.ListPosition, node.Parent.Item.Id);
					}
					else
					{
						if (_alarmsAllowed)
						{
							_startAlarmActivity = true;
							_currentNode = node;
						}
					}
					_drawer.CloseDrawer(_leftPane);
					break;
			}
		}

		/// <summary>
		/// Records the fragment in the static field before committing. With gotoNext true the new
		/// fragment slides in; otherwise the old one plays the exit animation.
		/// </summary>
		public void SwitchScreens(Fragment fragment, bool gotoNext = false)
		{
			var transaction = SupportFragmentManager.BeginTransaction();
			_currentFragment = fragment;
			int animIn, animOut;
			GetAnimationsForFragment(out animIn,out animOut, gotoNext);
			transaction.SetCustomAnimations(animIn, animOut);
			transaction.Replace(Resource.Id.content_frame, fragment);
			transaction.Commit();
		}

		/// <summary>
		/// If the connection is already up, any progress dialog left from before is hidden, because
		/// the Connected callback is not registered while paused.
		/// </summary>
		protected override void OnResume()
		{
			base.OnResume();
			ActionBar.Title = Resources.GetString(Resource.String.app_name);
			DataHolderSingleton.Instance.Resume();
			ConnectionManager.Instance.SetConnectionCallback(this);
			_drawer.DrawerClosed += _drawer_DrawerClosed;
			_menuList.ItemClick += _menuList_ItemClick;
			DataHolderSingleton.Instance.StateReloaded += Instance_StateReloaded;

			if (ConnectionManager.Instance.CurrentConnectionState == ConnectionManager.ConnectionState.Connected)
			{
				HideProgressDialog();
			}
		}

		/// <summary>
		/// Removes exactly what OnResume added; without this, each resume would add another
		/// subscription and handlers would fire more than once.
		/// </summary>
		protected override void OnPause()
		{
			base.OnPause();
			DataHolderSingleton.Instance.StateReloaded -= Instance_StateReloaded;
			_drawer.DrawerClosed -= _drawer_DrawerClosed;
			_menuList.ItemClick -= _menuList_ItemClick;
			ConnectionManager.Instance.RemoveConnectionCallback(this);
			DataHolderSingleton.Instance.Pause();
		}

		/// <summary>
		/// The adapter was built over the same _root.Childs list, so the row position indexes it
		/// directly.
		/// </summary>
		private void _menuList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
		{
			HandleMenuClick(_root.Childs[e.Position]);
		}

		/// <summary>
		/// Example: gotoNext true gives animIn = enter and animOut = 0, so only the incoming
		/// fragment animates; false gives 0 and exit.
		/// </summary>
		private static void GetAnimationsForFragment(out int animIn, out int animOut, bool gotoNext)
		{
			if (gotoNext)
			{
				animIn = Resource.Animation.enter;
				animOut = 0;
			}
			else
			{
				animIn = 0;
				animOut = Resource.Animation.exit;
			}
		}

		#region IConnectionCallback

		public void Disconnected()
		{
            ReturnToLoginactivity();
		}

		public void ReconnectionFailed()
		{
            ReturnToLoginactivity();
		}

		/// <summary>
		/// The attempt number is appended to the message, so attempt 3 reads as the
		/// reconnection_trial text followed by 3. The dialog is cancelable, and cancelling it goes
		/// to _progresDialog_CancelEvent.
		/// </summary>
		public void Connecting(int reconnectionNumber)
		{
			ShowProgressDialog(Resources.GetString(Resource.String.connecting_to_server), Resources.GetString(Resource.String.reconnection_trial) + reconnectionNumber, true);
		}

		public void Connected()
		{
			HideProgressDialog();
		}

		#endregion IConnectionCallback

		/// <summary>
		/// The stored password and the closedFromProcess flag are reset before the guard is
		/// checked, so they are cleared even when a return to login is already under way.
		/// </summary>
		private void ReturnToLoginactivityWithCleanPass()
		{
			var pref = new SecurePreferences(this, "lpPrefernces", "SECURE_PREFS_KEY_PLACEHOLDER", true);
			pref.Put("userPass", string.Empty);
			pref.Put("closedFromProcess", "false");

			if (_returnToLoginActivity)
				return;

			_returnToLoginActivity = true;

			HideProgressDialog();
			StartLoginActivity();
			Finish();
		}

		/// <summary>
		/// The static guard makes repeated calls do nothing until a new MainActivity is created.
		/// </summary>
		public void ReturnToLoginactivity()
		{
			if (_returnToLoginActivity)
				return;

			_returnToLoginActivity = true;

			HideProgressDialog();
			StartLoginActivity();
			Finish();
		}

		private void StartLoginActivity()
		{
			Intent intent = new Intent();
			intent.SetClass(this, typeof(LoginActivity));
			// NewTask with ClearTask starts LoginActivity in a cleared task, so back from the
			// login screen does not return to this activity.
			intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
			StartActivity(intent);
		}

		/// <summary>
		/// The base method is never called, so back never simply closes this screen. On the site
		/// screen, presses more than 3000 ms apart only show a toast. Example: with _lastPress 0, a
		/// press at 10000 shows the toast and stores 10000, and a press at 11500 is 1500 ms later,
		/// so it logs out. A park screen goes back to the site pager at the park's parent position;
		/// a unit screen goes back to a parks fragment.
		/// </summary>
		public override async void OnBackPressed()
		{
			switch (_currentFragment.GetCurrentFragmentType())
			{
				case FragmentType.Site:
					var currentPress = TimeUtils.CurrentTimeMillis();
					if (currentPress - _lastPress > 3000)
					{
						Toast.MakeText(this, Resource.String.pressBack, ToastLength.Short).Show();
						_lastPress = currentPress;
					}
					else
					{
						try
						{
							await Logout();
							ReturnToLoginactivityWithCleanPass();
						}
						catch (ConnectionNotAvaible conn)
						{
							ReturnToLoginactivityWithCleanPass();
						}
						catch (DataNotAvaible dataEx)
						{
							ReturnToLoginactivityWithCleanPass();
						}
						catch (QuavaRel.MiScoutApp.Core.Exceptions.RequestIsCancelledException reqEx)
						{
							ReturnToLoginactivityWithCleanPass();
						}
					}
					break;
				case FragmentType.Park:
					// gotoNext is left false, so going back plays the exit animation.
					SwitchScreens(StartSiteViewFragment.NewInstance(CurrentItem.ParentHolder.PositionInParent));
					CurrentPosition = CurrentItem.ParentHolder.PositionInParent;
					break;
				case FragmentType.Unit:
					//if the unit does not have an ID assigned in the database it is loaded from the park's point of view 
					//so the parent's parent is the site not the park. The unit is in that case not located under a site but a park
					if (CurrentItem.ParentHolder.ParentHolder.Id != -1)
					{
						SwitchScreens(ParksViewFragment.NewInstance(CurrentItem.ParentHolder.ParentHolder.Id, CurrentItem.ParentHolder.PositionInParent));
					}
					else
					{
						SwitchScreens(ParksViewFragment.NewInstance(CurrentItem.ParentHolder.Id, CurrentItem.PositionInParent));
					}
					break;
			}
		}

		/// <summary>
		/// isNotLogout sets whether the user can cancel the dialog; cancelling triggers CancelLogin
		/// and a return to login.
		/// </summary>
		private void ShowProgressDialog(string title, string message, bool isNotLogout = true)
		{
			// The dialog is reused while shown: later calls only change the text, so
			// cancelability and the cancel handler stay as they were set at creation. After a
			// hide a new one is made.
			if (_progresDialog == null)
			{
				_progresDialog = new ProgressDialog(this);
                _progresDialog.SetTitle(title);
                _progresDialog.SetMessage(message);
                _progresDialog.SetCancelable(isNotLogout);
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

		/// <summary>
		/// Detaches the cancel handler, dismisses the dialog and clears the field so that
		/// ShowProgressDialog builds a fresh one next time; it does nothing when no dialog exists.
		/// </summary>
		private void HideProgressDialog()
		{
			if (_progresDialog != null)
			{
                _progresDialog.CancelEvent -= _progresDialog_CancelEvent;
                _progresDialog.Hide();
                _progresDialog.Dismiss();
                _progresDialog = null;
            }
		}

		/// <summary>
		/// A user cancelling the connecting dialog stops the login attempt and is sent back to the
		/// login screen.
		/// </summary>
		private void _progresDialog_CancelEvent(object sender, EventArgs e)
		{
			if (this != null)
			{
				ConnectionManager.Instance.CancelLogin(true);
				ReturnToLoginactivity();
			}
		}

		/// <summary>
		/// Builds four fixed root entries, then nests one node per site under park view, parks
		/// under each site and units under each park. Sites with null Plants and parks with null
		/// Units get no children. The adapter is built over the root's children.
		/// </summary>
		private void MainMenuInit()
		{
			//ROOT
			_root = new TreeNode("root", String.Empty, MenuType.Menu);

			//Parks view,settings,about,logout
			_root.AddChild(new TreeNode(Constants.MenuItems.ParkViewMenuName, Resources.GetString(Resource.String.parkView), MenuType.Menu));
			_root.AddChild(new TreeNode(Constants.MenuItems.SettingsMenuName, Resources.GetString(Resource.String.settings), MenuType.Menu));
			_root.AddChild(new TreeNode(Constants.MenuItems.AboutMenuName, Resources.GetString(Resource.String.About), MenuType.Menu));
			_root.AddChild(new TreeNode(Constants.MenuItems.LogoutMenuName, Resources.GetString(Resource.String.Logout), MenuType.Menu));

			//parkview
			var parkview = _root.GetChild(Constants.MenuItems.ParkViewMenuName);
			foreach (var site in DataHolderSingleton.Instance.TreeHolderProp.Sites)
			{
				TreeNode siteNode = new TreeNode(site.SiteData.Name, site.SiteData.Name, MenuType.Site, site);
				parkview.AddChild(siteNode);
				if (site.Plants != null)
				{
					foreach (var park in site.Plants)
					{
						TreeNode parkNode = new TreeNode(park.PlantData.Name, park.PlantData.Name, MenuType.Park, park);
						siteNode.AddChild(parkNode);
						if (park.Units != null)
						{
							var units = new List<TreeNode>(from unit in park.Units
                            select new TreeNode(unit.UnitData.Name, unit.UnitData.Name, MenuType.Unit, unit));
							foreach (var unit in units)
							{
								parkNode.AddChild(unit);
							}
						}
					}
				}
			}

			_adapter = new MenuAdapter(this, _root.Childs);
			_menuList.Adapter = _adapter;
		}

		/// <summary>
		/// Redraws the menu after a data reload; _adapter is null when OnCreate went back to login
		/// without building the menu.
		/// </summary>
		private void Instance_StateReloaded(object sender, EventArgs e)
		{
			if (_adapter != null)//should be notified first
			{
				_adapter.NotifyDataSetChanged();
			}
		}

		/// <summary>
		/// Syncs again after any saved state is restored so the drawer icon matches whether the
		/// drawer is open.
		/// </summary>
		protected override void OnPostCreate(Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
			_drawerToggle.SyncState();
		}

		public override void OnConfigurationChanged(Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			_drawerToggle.OnConfigurationChanged(newConfig);
		}

		/// <summary>
		/// Drawer toggle that calls InvalidateOptionsMenu on open and close, so the options menu is
		/// rebuilt through OnCreateOptionsMenu.
		/// </summary>
		internal class MyActionBarDrawerToggle : ActionBarDrawerToggle
		{
			MainActivity owner;

			public MyActionBarDrawerToggle(MainActivity activity, DrawerLayout layout, int imgRes, int openRes, int closeRes)
				: base(activity, layout, imgRes, openRes, closeRes)
			{
				owner = activity;
			}

			public override void OnDrawerClosed(View drawerView)
			{
				owner.InvalidateOptionsMenu();
			}

			public override void OnDrawerOpened(View drawerView)
			{
				owner.InvalidateOptionsMenu();
			}
		}
	}
}
