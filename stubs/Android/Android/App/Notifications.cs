// Stand-in for Android.App notifications (NotificationManager, Notification, PendingIntent, TaskStackBuilder):
// posted notifications are kept so the host can show and open them.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public enum NotificationImportance
    {
        Default = 3
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        public string ChannelId { get; set; }
        public string ContentTitle { get; set; }
        public string ContentText { get; set; }
        public PendingIntent ContentIntent { get; set; }
        public bool AutoCancel { get; set; }
        public int Priority { get; set; }
        public Android.Net.Uri Sound { get; set; }
        public long[] Vibrate { get; set; }
        public int? LightArgb { get; set; }

        internal Notification Copy() => (Notification)MemberwiseClone();
    }

    public class NotificationManager : Java.Lang.Object
    {
        internal static readonly NotificationManager Instance = new NotificationManager();
        private readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();

        private NotificationManager() { }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (_channels)
                _channels[channel.Id] = channel;
        }

        public void Notify(int id, Notification notification) => AndroidPlatform.Notified(id, notification);

        public void CancelAll() => AndroidPlatform.CancelNotification(null);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        CancelCurrent = 0x10000000
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        internal PendingIntent(IList<Intent> intents) { Intents = intents; }

        /// <summary>Stand-in: the intents it starts (a task stack: the first one clears the task, the last is on top).</summary>
        public IList<Intent> Intents { get; }

        /// <summary>Starts its intents as Android does when the user taps the notification.</summary>
        public void Send()
        {
            for (int i = 0; i < Intents.Count; i++)
            {
                var intent = new Intent(Intents[i]);
                if (i == 0)
                    intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                Application.Context.StartActivity(intent);
            }
        }
    }

    public class TaskStackBuilder : Java.Lang.Object
    {
        private readonly List<Intent> _intents = new List<Intent>();

        private TaskStackBuilder() { }

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder();

        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            _intents.Add(new Intent(nextIntent));
            return this;
        }

        /// <summary>
        /// The request code and flags are ignored, so each call gives a new PendingIntent, while on
        /// Android CancelCurrent cancels an existing equal one first.
        /// </summary>
        public PendingIntent GetPendingIntent(int requestCode, PendingIntentFlags flags) => new PendingIntent(new List<Intent>(_intents));
    }
}
