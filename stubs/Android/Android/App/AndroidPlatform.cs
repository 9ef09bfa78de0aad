// Stand-in for the Android OS itself: the main-thread queue, the activity stack, dialogs, toasts, notifications and
// push delivery, as one static class the host program and the tests drive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Firebase.Messaging;

namespace Android.App
{
    public static class AndroidPlatform
    {
        private static readonly object _lock = new object();
        private static readonly Queue<Action> _queue = new Queue<Action>();
        private static readonly AutoResetEvent _signal = new AutoResetEvent(false);
        private static readonly List<Activity> _activities = new List<Activity>();
        private static readonly List<Dialog> _dialogs = new List<Dialog>();
        private static readonly List<(int Id, Notification Notification)> _notifications = new List<(int, Notification)>();
        private static readonly List<Intent> _externalIntents = new List<Intent>();
        private static readonly List<Exception> _errors = new List<Exception>();
        private static readonly Dictionary<Type, Service> _services = new Dictionary<Type, Service>();
        private static readonly MainSynchronizationContext _context = new MainSynchronizationContext();
        private static Thread _mainThread;
        private static Resources _resources;
        private static string _packageName;

        /// <summary>The app assembly (its resources and Resource classes); found by its [Application] class if not set.</summary>
        public static Assembly AppAssembly
        {
            get => ResourceTable.AppAssembly;
            set => ResourceTable.AppAssembly = value;
        }

        /// <summary>The app's package name (default: the manifest's package, else the app assembly's name in lower case).</summary>
        public static string PackageName
        {
            get => _packageName ?? (string)ResourceTable.Manifest?.Attribute("package") ?? AppAssembly?.GetName().Name.ToLowerInvariant() ?? "app";
            set => _packageName = value;
        }

        internal static Resources SharedResources
        {
            get
            {
                lock (_lock)
                    return _resources ?? (_resources = new Resources());
            }
        }

        public static Application App => Application.Context as Application;

        /// <summary>The app's name for a view id (its Resource.Id field; "home" for the up arrow), or null.</summary>
        public static string IdName(int id) => ResourceTable.GetIdName(id);

        /// <summary>The view id the app's Resource.Id gives a name ("home" = Android.Resource.Id.Home), or 0.</summary>
        public static int IdOf(string name) => name == "home" ? Android.Resource.Id.Home : ResourceTable.GetId("Id", name);

        public static bool IsMainThread => _mainThread == null || Thread.CurrentThread == _mainThread;

        // ---- start ----------------------------------------------------------------------------------------

        /// <summary>Starts the app as Android does: the application class (the manifest's, else the one marked
        /// [Application]; constructor, OnCreate), then the launcher activity (the manifest's MAIN/LAUNCHER one, else the
        /// one marked MainLauncher); runs the queue until idle. The calling thread becomes the main thread.</summary>
        public static void Start(Assembly app)
        {
            AppAssembly = app;
            BecomeMainThread();
            var types = ResourceTable.SafeTypes(app).Where(t => !t.IsAbstract).ToList();
            var appType = ResourceTable.ManifestType(ResourceTable.ManifestAttribute(null, "name"))
                ?? types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.IsDefined(typeof(ApplicationAttribute), false));
            var application = appType != null ? CreateApplication(appType) : new DefaultApplication();
            Application.Context = application;
            application.OnCreate();
            var launcherElement = ResourceTable.Manifest?.Element("application")?.Elements("activity")
                .FirstOrDefault(a => a.Descendants("category").Any(c => (string)c.Attribute(ResourceTable.AndroidNs + "name") == Intent.CategoryLauncher));
            var launcher = ResourceTable.ManifestType((string)launcherElement?.Attribute(ResourceTable.AndroidNs + "name"))
                ?? types.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && (t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher ?? false));
            if (launcher != null)
                application.StartActivity(new Intent(application, launcher).SetAction(Intent.ActionMain).AddFlags(ActivityFlags.NewTask));
            RunPending();
        }

        private sealed class DefaultApplication : Application
        {
        }

        private static Application CreateApplication(Type type)
        {
            var withHandle = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            try
            {
                return withHandle != null
                    ? (Application)withHandle.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
                    : (Application)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Clears everything the platform holds (activities are destroyed, queue, dialogs, toasts,
        /// notifications, errors), so a test can start the app again. The app's own statics are left alone.</summary>
        public static void Reset()
        {
            foreach (var activity in Activities.Reverse())
            {
                try
                {
                    Destroy(activity);
                }
                catch (Exception)
                {
                    // The app's OnPause/OnDestroy failing must not stop the reset.
                }
            }
            lock (_lock)
            {
                _queue.Clear();
                _activities.Clear();
                _dialogs.Clear();
                _notifications.Clear();
                _externalIntents.Clear();
                _errors.Clear();
                _services.Clear();
                _resources = null;
                _mainThread = null;
                LastToast = null;
            }
            SharedPreferences.Forget();
            Application.Context = null;
            AndroidEnvironment.Reset();
            if (SynchronizationContext.Current == _context)
                SynchronizationContext.SetSynchronizationContext(null);
        }

        // ---- main thread --------------------------------------------------------------------------------

        private static void BecomeMainThread()
        {
            lock (_lock)
            {
                if (_mainThread == null)
                    _mainThread = Thread.CurrentThread;
            }
            if (Thread.CurrentThread == _mainThread && SynchronizationContext.Current != _context)
                SynchronizationContext.SetSynchronizationContext(_context);
        }

        /// <summary>Queues an action for the main thread (any thread may call it).</summary>
        public static void Post(Action action)
        {
            lock (_lock)
                _queue.Enqueue(action);
            _signal.Set();
        }

        /// <summary>Runs queued actions until the queue is empty; returns how many ran.</summary>
        public static int RunPending()
        {
            BecomeMainThread();
            if (Thread.CurrentThread != _mainThread)
                throw new InvalidOperationException("RunPending must be called on the main thread");
            int count = 0;
            while (true)
            {
                Action next;
                lock (_lock)
                {
                    if (_queue.Count == 0)
                        return count;
                    next = _queue.Dequeue();
                }
                Execute(next);
                count++;
            }
        }

        /// <summary>Runs the queue (and what timers and background work post to it) for the given time.</summary>
        public static void RunFor(TimeSpan duration) => RunUntil(() => false, duration);

        /// <summary>Runs the queue until the condition holds (checked after each idle point) or the time is up.</summary>
        public static bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (true)
            {
                RunPending();
                if (condition())
                    return true;
                var wait = end - DateTime.UtcNow;
                if (wait <= TimeSpan.Zero)
                    return false;
                _signal.WaitOne(wait);
            }
        }

        /// <summary>Runs an action on the main thread as a user event (a crash is recorded, not thrown), then the queue.</summary>
        public static void Invoke(Action action)
        {
            BecomeMainThread();
            Execute(action);
            RunPending();
        }

        private static void Execute(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Crash(e);
            }
        }

        private static void Crash(Exception e)
        {
            while ((e is TargetInvocationException || e is AggregateException) && e.InnerException != null)
                e = e.InnerException;
            lock (_lock)
                _errors.Add(e);
            Util.Log.Error("AndroidRuntime", "FATAL EXCEPTION: " + e);
            try
            {
                AndroidEnvironment.Raise(e);
            }
            catch (Exception handlerError)
            {
                lock (_lock)
                    _errors.Add(handlerError);
            }
        }

        /// <summary>Exceptions that reached the main loop unhandled (an app crash on a phone), oldest first.</summary>
        public static IReadOnlyList<Exception> Errors
        {
            get { lock (_lock) return _errors.ToList(); }
        }

        private sealed class MainSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => AndroidPlatform.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread)
                {
                    d(state);
                    return;
                }
                Exception error = null;
                using (var done = new ManualResetEventSlim())
                {
                    AndroidPlatform.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        catch (Exception e)
                        {
                            error = e;
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
            }

            public override SynchronizationContext CreateCopy() => this;
        }

        // ---- activities ---------------------------------------------------------------------------------

        /// <summary>The activity stack, bottom first.</summary>
        public static IReadOnlyList<Activity> Activities
        {
            get { lock (_lock) return _activities.ToList(); }
        }

        /// <summary>The top activity, or null when the app has no activity left.</summary>
        public static Activity CurrentActivity
        {
            get { lock (_lock) return _activities.LastOrDefault(); }
        }

        /// <summary>Intents that named no activity (a chooser, ACTION_VIEW, ACTION_SEND ...), oldest first.</summary>
        public static IReadOnlyList<Intent> ExternalIntents
        {
            get { lock (_lock) return _externalIntents.ToList(); }
        }

        public static Intent LastExternalIntent
        {
            get { lock (_lock) return _externalIntents.LastOrDefault(); }
        }

        /// <summary>Xamarin's Java name of an activity class: "md5" + MD5("namespace:Assembly") + "." + class name.</summary>
        public static string JavaClassName(Type type)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(type.Namespace + ":" + type.Assembly.GetName().Name));
                return "md5" + string.Concat(hash.Select(b => b.ToString("x2"))) + "." + type.Name;
            }
        }

        internal static void StartActivity(Context from, Intent intent)
        {
            var type = intent.ComponentType;
            if (type == null)
            {
                lock (_lock)
                    _externalIntents.Add(intent);
                return;
            }
            if (!typeof(Activity).IsAssignableFrom(type))
                throw new ActivityNotFoundException("Unable to find explicit activity class " + type.FullName);
            if (!(from is Activity) && (intent.Flags & ActivityFlags.NewTask) == 0)
                throw new Util.AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            var copy = new Intent(intent);
            Post(() => Launch(copy));
        }

        private static Activity Top => _activities.LastOrDefault();

        private static void Launch(Intent intent)
        {
            var type = intent.ComponentType;
            var flags = intent.Flags;
            if ((flags & ActivityFlags.NewTask) != 0 && (flags & ActivityFlags.ClearTask) != 0)
            {
                foreach (var old in Activities.Reverse())
                    Destroy(old);
            }
            else if ((flags & ActivityFlags.ClearTop) != 0)
            {
                int index = _activities.FindLastIndex(a => a.GetType() == type && !a.IsFinishing);
                if (index >= 0)
                {
                    foreach (var above in _activities.Skip(index + 1).Reverse().ToList())
                        Destroy(above);
                    var existing = _activities[index];
                    if ((flags & ActivityFlags.SingleTop) != 0)
                    {
                        existing.PerformNewIntent(intent);
                        BringUp(existing);
                        return;
                    }
                    Destroy(existing);
                }
            }
            else if ((flags & ActivityFlags.SingleTop) != 0 && Top != null && Top.GetType() == type && !Top.IsFinishing)
            {
                Top.PerformNewIntent(intent);
                return;
            }
            var previous = Top;
            if (previous != null && previous.State == Activity.LifeState.Resumed)
                previous.PerformPause();
            Activity activity;
            try
            {
                activity = (Activity)Activator.CreateInstance(type, true);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            activity.Intent = intent;
            lock (_lock)
                _activities.Add(activity);
            activity.PerformCreate();
            if (!activity.IsFinishing)
            {
                activity.PerformStart();
                activity.PerformPostCreate();
                activity.PerformResume();
            }
            if (previous != null && previous.State == Activity.LifeState.Paused && _activities.Contains(previous))
                previous.PerformStop();
        }

        private static void BringUp(Activity activity)
        {
            if (activity != Top || activity.State == Activity.LifeState.Resumed || activity.IsFinishing)
                return;
            if (activity.State == Activity.LifeState.Stopped)
                activity.PerformStart();
            activity.PerformResume();
        }

        private static void Destroy(Activity activity)
        {
            activity.IsFinishing = true;
            if (activity.State == Activity.LifeState.Resumed)
                activity.PerformPause();
            if (activity.State == Activity.LifeState.Started || activity.State == Activity.LifeState.Paused)
                activity.PerformStop();
            lock (_lock)
                _activities.Remove(activity);
            foreach (var dialog in Dialogs.Where(d => d.Context == activity))
                dialog.Hide();
            if (activity.State != Activity.LifeState.Destroyed)
                activity.PerformDestroy();
        }

        internal static void FinishActivity(Activity activity)
        {
            Post(() =>
            {
                if (!_activities.Contains(activity))
                    return;
                bool wasTop = activity == Top;
                Destroy(activity);
                if (wasTop && Top != null)
                    BringUp(Top);
            });
        }

        /// <summary>Presses Back: cancels a showing cancelable dialog, else calls the current activity's OnBackPressed; runs the queue.</summary>
        public static void Back()
        {
            Invoke(() =>
            {
                var dialog = CurrentDialog;
                if (dialog != null)
                {
                    if (dialog.Cancelable)
                        dialog.Cancel();
                    return;
                }
                CurrentActivity?.OnBackPressed();
            });
        }

        /// <summary>Selects an options-menu item of the current activity (Android.Resource.Id.Home for the up arrow);
        /// false if the menu has no such item.</summary>
        public static bool SelectMenuItem(int itemId)
        {
            var activity = CurrentActivity;
            if (activity == null)
                return false;
            IMenuItem item = itemId == Android.Resource.Id.Home ? new MenuItem(itemId, activity.Title) : activity.OptionsMenu.FindItem(itemId);
            if (item == null || !item.IsEnabled)
                return false;
            Invoke(() => activity.OnOptionsItemSelected(item));
            return true;
        }

        internal static string FolderOf(string name)
        {
            var path = Path.Combine(Application.DataDirectory, name);
            Directory.CreateDirectory(path);
            return path;
        }

        // ---- dialogs and toasts -------------------------------------------------------------------------

        /// <summary>The showing dialogs, oldest first.</summary>
        public static IReadOnlyList<Dialog> Dialogs
        {
            get { lock (_lock) return _dialogs.ToList(); }
        }

        /// <summary>The dialog on top, or null.</summary>
        public static Dialog CurrentDialog
        {
            get { lock (_lock) return _dialogs.LastOrDefault(); }
        }

        internal static void DialogShown(Dialog dialog)
        {
            lock (_lock)
            {
                _dialogs.Remove(dialog);
                _dialogs.Add(dialog);
            }
        }

        internal static void DialogHidden(Dialog dialog)
        {
            lock (_lock)
                _dialogs.Remove(dialog);
        }

        /// <summary>Presses a button of the current dialog (its handler runs); false if there is no dialog or no such button.</summary>
        public static bool PressDialogButton(DialogButtonType which)
        {
            if (!(CurrentDialog is AlertDialog dialog) || dialog.GetButtonText(which) == null)
                return false;
            Invoke(() => dialog.PressButton(which));
            return true;
        }

        /// <summary>Cancels the current dialog as Back does (CancelEvent, then dismissal); false if none or not cancelable.</summary>
        public static bool CancelDialog()
        {
            var dialog = CurrentDialog;
            if (dialog == null || !dialog.Cancelable)
                return false;
            Invoke(dialog.Cancel);
            return true;
        }

        /// <summary>The last toast shown, or null.</summary>
        public static Toast LastToast { get; private set; }

        internal static void Toasted(Toast toast)
        {
            lock (_lock)
                LastToast = toast;
        }

        // ---- notifications and push ---------------------------------------------------------------------

        /// <summary>The posted notifications, oldest first.</summary>
        public static IReadOnlyList<Notification> Notifications
        {
            get { lock (_lock) return _notifications.Select(n => n.Notification).ToList(); }
        }

        public static Notification LastNotification
        {
            get { lock (_lock) return _notifications.LastOrDefault().Notification; }
        }

        internal static void Notified(int id, Notification notification)
        {
            lock (_lock)
            {
                _notifications.RemoveAll(n => n.Id == id);
                _notifications.Add((id, notification));
            }
        }

        internal static void CancelNotification(int? id)
        {
            lock (_lock)
                _notifications.RemoveAll(n => id == null || n.Id == id);
        }

        /// <summary>Taps the last notification: starts its content intent (and removes it if auto-cancel); false if none.</summary>
        public static bool OpenNotification()
        {
            var notification = LastNotification;
            if (notification == null)
                return false;
            if (notification.AutoCancel)
            {
                lock (_lock)
                    _notifications.RemoveAll(n => n.Notification == notification);
            }
            if (notification.ContentIntent != null)
                Invoke(notification.ContentIntent.Send);
            return true;
        }

        /// <summary>Delivers a push message (its data) to the app's FirebaseMessagingService, on a worker thread as
        /// Firebase does, then runs the queue. Throws if the app declares no messaging service.</summary>
        public static void DeliverPush(IDictionary<string, string> data)
        {
            var type = ResourceTable.SafeTypes(AppAssembly)
                .FirstOrDefault(t => typeof(FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract)
                ?? throw new InvalidOperationException("The app declares no FirebaseMessagingService");
            Service service = null;
            Invoke(() =>
            {
                lock (_lock)
                    _services.TryGetValue(type, out service);
                if (service == null)
                {
                    service = (Service)Activator.CreateInstance(type, true);
                    lock (_lock)
                        _services[type] = service;
                    service.OnCreate();
                }
            });
            if (service == null)
                return;
            var message = new RemoteMessage(data);
            try
            {
                Task.Run(() => ((FirebaseMessagingService)service).OnMessageReceived(message)).Wait();
            }
            catch (Exception e)
            {
                Crash(e);
            }
            RunPending();
        }
    }
}
