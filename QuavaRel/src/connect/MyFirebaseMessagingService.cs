/*
 * Receives Firebase push messages and turns each one into a notification that opens AlarmActivity.
 * A payload with a non-empty "message" entry is treated as a text message; otherwise the "alarm"
 * entry is parsed as an alarm. The raw JSON travels in the notification's intent, so AlarmActivity
 * parses it again when the user taps. Sound, vibration and light come from the default shared
 * preferences. Refreshed tokens are logged and passed to SendRegistrationToServer.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.App;
using Android.Util;
using Android.Widget;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text;
using Android.Content.Res;
using connect.Fragments;
using connect.Utility;
using Firebase.Messaging;
using Firebase.Iid;
using QuavaRel.MiScoutApp.Core.Communication;
using Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using Exception = System.Exception;
using HttpStatusCode = System.Net.HttpStatusCode;

namespace connect
{
	[Service]
	[IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
	public class MyFirebaseMessagingService : FirebaseMessagingService
	{
		const string TAG = "Connect";
		public override void OnNewToken(string token)
		{
			base.OnNewToken(token);
			// The token logged and sent comes from FirebaseInstanceId rather than the method
			// argument.
			var refreshedToken = FirebaseInstanceId.Instance.Token;
			Log.Debug(TAG, "Refreshed token: " + refreshedToken);

			SendRegistrationToServer(refreshedToken);
		}

		void SendRegistrationToServer(string token)
		{
		}



		// Any exception, such as unreadable JSON, is written to the console, and the push then
		// produces no notification.
		public override void OnMessageReceived(RemoteMessage message)
		{
			var sb = new StringBuilder();
			try
			{

				string messageString = null;
				string alarmString = null;
				if (message.Data.ContainsKey("message"))
				{
					messageString = message.Data["message"];
				}
				if (message.Data.ContainsKey("alarm"))
				{
					alarmString = message.Data["alarm"];
				}
				
				// When both keys are present, the message wins over the alarm.
				if (!string.IsNullOrEmpty(messageString))
				{
					var messageObject = JsonConvert.DeserializeObject<MessageObject>(messageString);
					sb.Append(messageObject.text);
					CreateNotification(TAG, string.Format("{0}", messageObject.text),messageString,true);
				}
				else
				{
					var alrmObject = JsonConvert.DeserializeObject<AlarmObject>(alarmString);
					sb.Append(alrmObject.text);
					// The alarm text is shown as "targetName:text".
					CreateNotification(TAG, string.Format("{0}:{1}", alrmObject.targetName, alrmObject.text), alarmString,false);
				}
				


			}
			catch (Exception e)
			{
				System.Console.WriteLine("JSONException: " + e.Message);
			}
		}

		public override void OnCreate()
		{
			base.OnCreate();

			Log.Debug(TAG, "Created Messaging Service: ");
		}

		private void CreateNotification(string title, string desc, string jsonString,bool isMessage)
		{
			var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
			var notificationManager = GetSystemService(Context.NotificationService) as NotificationManager;


			// These extras match what AlarmActivity.OnCreate reads: "message" or "alarmString",
			// plus startFromNotificationCenter set to true.
			var intent = new Intent(this, typeof(AlarmActivity));
			var bundle = new Bundle();
			if (isMessage)
			{
				bundle.PutString("message", jsonString);
			}
			else
			{
				bundle.PutString("alarmString", jsonString);
			}
			bundle.PutBoolean("startFromNotificationCenter", true);
			intent.PutExtras(bundle);
			// Request code 0 with CancelCurrent cancels the previous pending intent, so a tap
			// delivers only the newest payload.
			var stackBuilder = Android.App.TaskStackBuilder.Create(this);
			stackBuilder.AddNextIntent(intent);
			var resultPendingIntent = stackBuilder.GetPendingIntent(0, PendingIntentFlags.CancelCurrent);

			// The channel is the one MainActivity creates; Android 8 and later may drop
			// notifications on a channel that has not been created.
			var notificationCompatBuilder = new NotificationCompat.Builder(this, MainActivity.CHANNEL_ID)
				.SetSmallIcon(Resource.Drawable.app_icon)
				.SetContentTitle(title)
				.SetContentText(desc)
				.SetPriority(NotificationCompat.PriorityDefault)
				.SetAutoCancel(true).SetContentIntent(resultPendingIntent);

			// Each effect must be turned on in settings; a missing preference counts as off.
			if (prefs.GetBoolean("sound_pref", false))
			{
				notificationCompatBuilder.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification));
			}
			if (prefs.GetBoolean("vibration_pref", false))
			{
				// The first value is the delay before vibrating, then on and off times alternate:
				// 500 ms wait, 500 ms on, 500 ms off, 500 ms on, 500 ms off.
				notificationCompatBuilder.SetVibrate(new long[] { 500, 500, 500, 500, 500 });
			}
			if (prefs.GetBoolean("light_pref", false))
			{
				// The LED is on for 2000 ms and off for 2000 ms.
				notificationCompatBuilder.SetLights(System.Drawing.Color.Red.ToArgb(), 2000, 2000);
			}
			// Fixed id 1, so each new notification replaces the one before and only the latest
			// alarm or message stays visible.
			notificationManager.Notify(1, notificationCompatBuilder.Notification);
		}

	}


}
