// Stand-in for the phone: runs the app on the stand-in platform and plays its user with typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using ViewPager = Android.Support.V4.View.ViewPager;
using SupportFragment = Android.Support.V4.App.Fragment;

namespace AndroidHost
{
    /// <summary>The command interpreter: each command acts as the user would and returns what the user then sees.</summary>
    public sealed class Host
    {
        /// <summary>The commands; an ID is a Resource.Id name, "#n" for a view the app numbered itself, or a preference key.</summary>
        public const string Commands = "screen, type ID TEXT, click ID [N], check ID, item ID N, page ID N, menu [ID|home], back, "
            + "dialog positive|negative|neutral|cancel, wait SECONDS, push KEY=JSON, notification, quit";

        private readonly Assembly _app;
        private StringBuilder _out;
        private Activity _lastActivity;
        private Dialog _lastDialog;
        private Toast _lastToast;
        private DateTime _toastShown;
        private Notification _lastNotification;
        private int _errorCount;
        private int _intentCount;

        public Host(Assembly app) { _app = app; }

        /// <summary>True after "quit".</summary>
        public bool Quit { get; private set; }

        /// <summary>Starts the app as the phone does (on a fresh platform; the data folder stays) and returns the first screen.</summary>
        public string Start()
        {
            _out = new StringBuilder();
            AndroidPlatform.Reset();
            _lastActivity = null;
            _lastDialog = null;
            _lastToast = null;
            _lastNotification = null;
            _errorCount = 0;
            _intentCount = 0;
            try
            {
                AndroidPlatform.Start(_app);
            }
            catch (Exception e)
            {
                Line("crash: " + e.GetType().Name + ": " + e.Message);
            }
            ReportChanges(false);
            Screen();
            return Flush();
        }

        /// <summary>Runs one command line and returns what it printed.</summary>
        public string Execute(string commandLine)
        {
            _out = new StringBuilder();
            var line = (commandLine ?? string.Empty).Trim();
            int space = line.IndexOf(' ');
            var command = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            try
            {
                AndroidPlatform.RunPending();
                Run(command.ToLowerInvariant(), rest);
            }
            catch (HostError e)
            {
                Line("error: " + e.Message);
            }
            if (command != "screen")
                ReportChanges(true);
            return Flush();
        }

        private void Run(string command, string rest)
        {
            var args = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            switch (command)
            {
                case "":
                    return;
                case "screen":
                    ReportChanges(false);
                    Screen();
                    return;
                case "type":
                    {
                        int space = rest.IndexOf(' ');
                        var view = Find(space < 0 ? rest : rest.Substring(0, space), 0) as TextView
                            ?? throw new HostError("not a text field");
                        var text = space < 0 ? string.Empty : rest.Substring(space + 1);
                        AndroidPlatform.Invoke(() => view.Text = text);
                        return;
                    }
                case "click":
                    {
                        var view = Find(Arg(args, 0), args.Length > 1 ? Number(args[1]) : 0);
                        AndroidPlatform.Invoke(() => view.PerformClick());
                        return;
                    }
                case "check":
                    {
                        var box = Find(Arg(args, 0), 0) as CompoundButton ?? throw new HostError("not a check box or toggle");
                        AndroidPlatform.Invoke(() => box.PerformClick());
                        return;
                    }
                case "item":
                    {
                        var list = Find(Arg(args, 0), 0) as AdapterView ?? throw new HostError("not a list");
                        int n = Number(Arg(args, 1));
                        if (n < 0 || n >= list.Count)
                            throw new HostError("no row " + n + " (" + list.Count + " rows)");
                        AndroidPlatform.Invoke(() => list.PerformItemClick(RowView(list, n), n, list.RawAdapter.GetItemId(n)));
                        return;
                    }
                case "page":
                    {
                        var pager = Find(Arg(args, 0), 0) as ViewPager ?? throw new HostError("not a pager");
                        int n = Number(Arg(args, 1));
                        if (pager.Adapter == null || n < 0 || n >= pager.Adapter.Count)
                            throw new HostError("no page " + n + " (" + (pager.Adapter?.Count ?? 0) + " pages)");
                        AndroidPlatform.Invoke(() => pager.CurrentItem = n);
                        return;
                    }
                case "menu":
                    Menu(Arg(args, 0, optional: true));
                    return;
                case "back":
                    AndroidPlatform.Back();
                    return;
                case "dialog":
                    DialogCommand(Arg(args, 0));
                    return;
                case "wait":
                    {
                        if (!double.TryParse(Arg(args, 0), NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds) || seconds < 0)
                            throw new HostError("wait needs a number of seconds");
                        AndroidPlatform.RunFor(TimeSpan.FromSeconds(seconds));
                        return;
                    }
                case "push":
                    {
                        int equals = rest.IndexOf('=');
                        if (equals <= 0)
                            throw new HostError("push needs KEY=JSON");
                        var data = new Dictionary<string, string> { { rest.Substring(0, equals).Trim(), rest.Substring(equals + 1).Trim() } };
                        try
                        {
                            AndroidPlatform.DeliverPush(data);
                        }
                        catch (InvalidOperationException e)
                        {
                            throw new HostError(e.Message);
                        }
                        return;
                    }
                case "notification":
                    if (!AndroidPlatform.OpenNotification())
                        throw new HostError("no notification");
                    return;
                case "quit":
                    Quit = true;
                    Line("bye");
                    return;
                default:
                    throw new HostError("unknown command '" + command + "'; commands: " + Commands);
            }
        }

        private sealed class HostError : Exception
        {
            public HostError(string message) : base(message) { }
        }

        private static string Arg(string[] args, int index, bool optional = false)
        {
            if (index < args.Length)
                return args[index];
            if (optional)
                return null;
            throw new HostError("missing argument; commands: " + Commands);
        }

        private static int Number(string text)
        {
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n))
                throw new HostError("'" + text + "' is not a number");
            return n;
        }

        private void Line(string text) => _out.Append(text).Append('\n');

        private string Flush()
        {
            var text = _out.ToString();
            _out = new StringBuilder();
            return text;
        }

        // ---- what the user sees --------------------------------------------------------------------------

        /// <summary>Prints what changed since the last command: a crash, an intent for another app, and (if all) another
        /// activity, a dialog, a toast, a notification.</summary>
        private void ReportChanges(bool all)
        {
            var errors = AndroidPlatform.Errors;
            foreach (var error in errors.Skip(_errorCount))
                Line("crash: " + error.GetType().Name + ": " + error.Message);
            _errorCount = errors.Count;
            var intents = AndroidPlatform.ExternalIntents;
            foreach (var intent in intents.Skip(_intentCount))
                Line("outside the app: " + DescribeIntent(intent));
            _intentCount = intents.Count;
            var activity = AndroidPlatform.CurrentActivity;
            if (activity != _lastActivity)
            {
                _lastActivity = activity;
                if (all)
                    Line(activity == null ? "app closed" : "-> " + Title(activity));
            }
            var dialog = AndroidPlatform.CurrentDialog;
            if (dialog != _lastDialog)
            {
                _lastDialog = dialog;
                if (dialog != null && all)
                    PrintDialog(dialog);
            }
            var toast = AndroidPlatform.LastToast;
            if (toast != null && toast != _lastToast)
            {
                _lastToast = toast;
                // The toast's display time is counted by the wall clock from when this report
                // first sees the toast, not from when the app showed it, as on a phone.
                _toastShown = DateTime.UtcNow;
                if (all)
                    Line("toast: " + toast.Text);
            }
            var notification = AndroidPlatform.LastNotification;
            if (notification != null && notification != _lastNotification)
            {
                _lastNotification = notification;
                if (all)
                    Line("notification: " + Describe(notification));
            }
        }

        /// <summary>An intent for another app (a chooser shows its title and target): action, data, type and extras.</summary>
        private static string DescribeIntent(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser && intent.GetParcelableExtra(Intent.ExtraIntent) is Intent target)
                return "chooser \"" + intent.GetStringExtra(Intent.ExtraTitle) + "\" for " + DescribeIntent(target);
            var parts = new List<string> { intent.Action ?? "(no action)" };
            if (intent.Data != null)
                parts.Add(intent.Data.ToString());
            if (intent.Type != null)
                parts.Add("type " + intent.Type);
            var extras = intent.Extras;
            if (extras != null)
            {
                foreach (var key in extras.KeySet())
                {
                    var value = extras.Get(key);
                    var text = value is string[] array ? string.Join(", ", array) : value?.ToString() ?? "null";
                    text = text.Replace("\n", " ");
                    parts.Add(key.Substring(key.LastIndexOf('.') + 1) + "=" + text);
                }
            }
            return string.Join(" ", parts);
        }

        private static string Title(Activity activity) => activity.GetType().Name + " \"" + activity.ActionBar.Title + "\"";

        private void Screen()
        {
            var activity = AndroidPlatform.CurrentActivity;
            if (activity == null)
            {
                Line("(no activity: the app is closed)");
                return;
            }
            Line("== " + Title(activity));
            var dialog = AndroidPlatform.CurrentDialog;
            if (dialog != null)
                PrintDialog(dialog);
            var toast = AndroidPlatform.LastToast;
            if (toast != null && DateTime.UtcNow - _toastShown < TimeSpan.FromSeconds(toast.Duration == ToastLength.Long ? 3.5 : 2))
                Line("toast: " + toast.Text);
            foreach (var notification in AndroidPlatform.Notifications)
                Line("notification: " + Describe(notification));
            PrintTree(activity.ContentView, 0);
        }

        private void PrintDialog(Dialog dialog)
        {
            var text = new StringBuilder("dialog");
            if (!string.IsNullOrEmpty(dialog.Title))
                text.Append(" \"").Append(dialog.Title).Append('"');
            if (dialog is AlertDialog alert)
            {
                if (!string.IsNullOrEmpty(alert.Message))
                    text.Append(": ").Append(alert.Message);
                foreach (var which in new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral })
                {
                    var caption = alert.GetButtonText(which);
                    if (caption != null)
                        text.Append(" [").Append(which.ToString().ToLowerInvariant()).Append(": ").Append(caption).Append(']');
                }
            }
            if (!dialog.Cancelable)
                text.Append(" (not cancelable)");
            Line(text.ToString());
            if (dialog.ContentView != null)
                PrintTree(dialog.ContentView, 1);
        }

        /// <summary>The visible children of a view, as a user sees them: closed drawers and the other pages of a pager are hidden.</summary>
        private static IEnumerable<View> VisibleChildren(View view)
        {
            if (view is ViewPager pager)
            {
                var page = (pager.CurrentPage as SupportFragment)?.View ?? pager.CurrentPage as View;
                return page != null && page.Visibility == ViewStates.Visible ? new[] { page } : Enumerable.Empty<View>();
            }
            if (!(view is ViewGroup group))
                return Enumerable.Empty<View>();
            var children = Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt)
                .Where(c => c != null && c.Visibility == ViewStates.Visible);
            if (group is DrawerLayout drawer)
                children = children.Where(c => !drawer.IsDrawerView(c) || drawer.IsDrawerOpen(c));
            return children.ToList();
        }

        /// <summary>The visible views under (and including) root, in tree order.</summary>
        private static IEnumerable<View> VisibleViews(View root)
        {
            if (root.Visibility != ViewStates.Visible)
                yield break;
            yield return root;
            foreach (var child in VisibleChildren(root))
            {
                foreach (var view in VisibleViews(child))
                    yield return view;
            }
        }

        private void PrintTree(View view, int depth)
        {
            var description = Describe(view);
            if (description != null)
                Line(new string(' ', depth * 2) + description);
            int childDepth = description != null ? depth + 1 : depth;
            if (view is AdapterView list)
            {
                var rows = VisibleChildren(list).ToList();
                for (int i = 0; i < rows.Count; i++)
                    Line(new string(' ', childDepth * 2) + "[" + i + "] " + string.Join(" | ", Texts(rows[i])));
                return;
            }
            foreach (var child in VisibleChildren(view))
                PrintTree(child, childDepth);
        }

        /// <summary>One line for a view that has an id, a text or rows; null for a plain container.</summary>
        private static string Describe(View view)
        {
            var name = AndroidPlatform.IdName(view.Id) ?? (view.Id > 0 && view.Id < 0x01000000 ? "#" + view.Id : null);
            var parts = new List<string>();
            if (name != null)
                parts.Add(name);
            parts.Add(view.GetType().Name);
            bool worth = name != null;
            if (view is TextView text)
            {
                // Password text shows as one asterisk per character, where a phone shows dots.
                var shown = (text.InputType & InputTypes.TextVariationPassword) == InputTypes.TextVariationPassword
                    ? new string('*', text.Text.Length) : text.Text;
                if (shown.Length > 0)
                    parts.Add("\"" + shown + "\"");
                else if (!string.IsNullOrEmpty(text.Hint))
                    parts.Add("(hint: " + text.Hint + ")");
                worth |= shown.Length > 0;
            }
            if (view is ImageView image && image.ColorFilter != null)
                parts.Add("colour " + image.ColorFilter);
            if (view is CompoundButton box)
                parts.Add(box.Checked ? "[x]" : "[ ]");
            if (view is AdapterView list)
            {
                parts.Add("(" + list.Count + " rows)");
                worth = true;
            }
            if (view is ViewPager pager && pager.Adapter != null)
            {
                var title = pager.Adapter.GetPageTitle(pager.CurrentItem);
                parts.Add("(page " + pager.CurrentItem + " of " + pager.Adapter.Count + (title != null ? ": " + title : "") + ")");
                worth = true;
            }
            // Views that only draw (gauges, charts, page dots) tell their state through their own ToString.
            var toString = view.GetType().GetMethod("ToString", Type.EmptyTypes);
            if (toString.DeclaringType.Assembly != typeof(View).Assembly && toString.DeclaringType != typeof(object))
            {
                parts.Add("{" + view.ToString().Replace(Environment.NewLine, "; ") + "}");
                worth = true;
            }
            if (view.Tag is Java.Lang.String tag && name == null)
            {
                parts.Add("tag=" + tag);
                worth = true;
            }
            if (!view.Enabled)
                parts.Add("(disabled)");
            return worth ? string.Join(" ", parts) : null;
        }

        private static string Describe(Notification notification)
        {
            return notification.ContentTitle + " - " + notification.ContentText + (notification.Sound != null ? " [sound]" : "")
                + (notification.Vibrate != null ? " [vibration]" : "") + (notification.LightArgb != null ? " [light]" : "");
        }

        private static IEnumerable<string> Texts(View row)
        {
            return VisibleViews(row).Select(v => v is TextView t ? t.Text : ((v as ImageView)?.ColorFilter?.ToString() ?? (v as ImageView)?.Image?.Name))
                .Where(t => !string.IsNullOrEmpty(t));
        }

        // ---- finding and acting ----------------------------------------------------------------------------

        /// <summary>The n-th visible view with that id name (or preference key tag) on the screen the user can touch.</summary>
        private static View Find(string name, int n)
        {
            var activity = AndroidPlatform.CurrentActivity ?? throw new HostError("the app is closed");
            View root = activity.ContentView;
            var dialog = AndroidPlatform.CurrentDialog;
            if (dialog != null)
                root = dialog.ContentView ?? throw new HostError("a dialog is open; use dialog positive|negative|neutral|cancel");
            int id = name.StartsWith("#") && int.TryParse(name.Substring(1), out var number) ? number : AndroidPlatform.IdOf(name);
            var matches = VisibleViews(root).Where(v => (id != 0 && v.Id == id) || (v.Tag is Java.Lang.String tag && tag.ToString() == name)).ToList();
            if (matches.Count == 0)
                throw new HostError(id == 0 && !VisibleViews(root).Any(v => v.Tag?.ToString() == name) ? "unknown id '" + name + "'" : "'" + name + "' is not on the screen");
            if (n < 0 || n >= matches.Count)
                throw new HostError("only " + matches.Count + " '" + name + "' on the screen");
            var view = matches[n];
            if (!view.Enabled)
                throw new HostError("'" + name + "' is disabled");
            return view;
        }

        /// <summary>
        /// A row that has no child view gets a null view in the click, where a tap on a phone
        /// always passes the tapped row's view.
        /// </summary>
        private static View RowView(AdapterView list, int position) => position < list.ChildCount ? list.GetChildAt(position) : null;

        private void Menu(string name)
        {
            var activity = AndroidPlatform.CurrentActivity ?? throw new HostError("the app is closed");
            if (name == null)
            {
                var menu = activity.OptionsMenu;
                var items = Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Where(i => i.IsVisible)
                    .Select(i => (AndroidPlatform.IdName(i.ItemId) ?? i.ItemId.ToString()) + " \"" + i.TitleFormatted + "\"").ToList();
                if (activity.ActionBar.HomeAsUp)
                    items.Insert(0, "home (up arrow)");
                Line(items.Count == 0 ? "(no menu)" : "menu: " + string.Join(", ", items));
                return;
            }
            if (AndroidPlatform.CurrentDialog != null)
                throw new HostError("a dialog is open; use dialog positive|negative|neutral|cancel");
            int id = AndroidPlatform.IdOf(name);
            if (id == 0)
                throw new HostError("unknown id '" + name + "'");
            if (id == Android.Resource.Id.Home && !activity.ActionBar.HomeAsUp)
                throw new HostError("this screen has no up arrow");
            if (!AndroidPlatform.SelectMenuItem(id))
                throw new HostError("the menu has no '" + name + "'");
        }

        private void DialogCommand(string which)
        {
            if (AndroidPlatform.CurrentDialog == null)
                throw new HostError("no dialog is open");
            switch (which)
            {
                case "positive":
                case "negative":
                case "neutral":
                    var button = which == "positive" ? DialogButtonType.Positive : which == "negative" ? DialogButtonType.Negative : DialogButtonType.Neutral;
                    if (!AndroidPlatform.PressDialogButton(button))
                        throw new HostError("the dialog has no " + which + " button");
                    return;
                case "cancel":
                    if (!AndroidPlatform.CancelDialog())
                        throw new HostError("the dialog cannot be cancelled");
                    return;
                default:
                    throw new HostError("dialog positive|negative|neutral|cancel");
            }
        }
    }
}
