// Stand-in for Android.App notifications (NotificationManager, Notification, PendingIntent, TaskStackBuilder):
// posted notifications are kept so the host can show and open them.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4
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

        public void Notify(string tag, int id, Notification notification) => AndroidPlatform.Notified(id, notification);

        public void Cancel(int id) => AndroidPlatform.CancelNotification(id);

        public void CancelAll() => AndroidPlatform.CancelNotification(null);
    }

    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        NoCreate = 0x20000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x8000000,
        Immutable = 0x4000000
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Context context, IList<Intent> intents, bool newTask)
        {
            Context = context;
            Intents = intents;
            NewTask = newTask;
        }

        internal Context Context { get; }

        /// <summary>Stand-in: the intents it starts, the last one on top.</summary>
        public IList<Intent> Intents { get; }

        internal bool NewTask { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(context, new List<Intent> { new Intent(intent) }, false);
        }

        internal static PendingIntent FromStack(Context context, IList<Intent> intents) => new PendingIntent(context, intents, true);

        /// <summary>Starts its intents as Android does when the user taps the notification.</summary>
        public void Send()
        {
            for (int i = 0; i < Intents.Count; i++)
            {
                var intent = new Intent(Intents[i]);
                if (NewTask && i == 0)
                    intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                else if (!NewTask)
                    intent.AddFlags(ActivityFlags.NewTask);
                Application.Context.StartActivity(intent);
            }
        }
    }

    public class TaskStackBuilder : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly List<Intent> _intents = new List<Intent>();

        private TaskStackBuilder(Context context) { _context = context; }

        public static TaskStackBuilder Create(Context context) => new TaskStackBuilder(context);

        public TaskStackBuilder AddNextIntent(Intent nextIntent)
        {
            _intents.Add(new Intent(nextIntent));
            return this;
        }

        public TaskStackBuilder AddParentStack(Type sourceActivityClass) => this;

        public int IntentCount => _intents.Count;

        public PendingIntent GetPendingIntent(int requestCode, PendingIntentFlags flags) => PendingIntent.FromStack(_context, new List<Intent>(_intents));

        public void StartActivities() => PendingIntent.FromStack(_context, _intents).Send();
    }
}
