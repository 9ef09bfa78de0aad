// Stand-in for Android.Content.Intent: the target activity type, action, data, flags and extras.
using System;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        ClearTask = 0x8000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        private Bundle _extras;

        public Intent() { }

        public Intent(Context packageContext, Type type) { SetClass(packageContext, type); }

        public Intent(string action) { Action = action; }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Intent other)
        {
            Action = other.Action;
            Data = other.Data;
            Type = other.Type;
            ComponentType = other.ComponentType;
            Flags = other.Flags;
            if (other._extras != null)
                _extras = new Bundle(other._extras);
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        /// <summary>The MIME type (SetType).</summary>
        public string Type { get; set; }

        public ActivityFlags Flags { get; set; }

        /// <summary>Stand-in: the class the intent names explicitly (SetClass / new Intent(ctx, type)), or null.</summary>
        public Type ComponentType { get; private set; }

        public ComponentName Component => ComponentType == null ? null : new ComponentName(Android.App.AndroidPlatform.PackageName, Android.App.AndroidPlatform.JavaClassName(ComponentType));

        /// <summary>A copy of the extras, or null when there are none.</summary>
        public Bundle Extras => _extras == null ? null : new Bundle(_extras);

        private Bundle Writable => _extras ?? (_extras = new Bundle());

        public Intent SetClass(Context packageContext, Type cls)
        {
            ComponentType = cls;
            return this;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        /// <summary>
        /// Setting the type leaves Data as it is, where Android's setType clears the data; setting
        /// Data likewise keeps the type here.
        /// </summary>
        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value) { Writable.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Writable.Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Writable.Put(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { Writable.Put(name, value); return this; }
        public Intent PutExtra(string name, Java.Lang.Object value) { Writable.Put(name, value); return this; }

        /// <summary>Merges the bundle into the extras.</summary>
        public Intent PutExtras(Bundle extras)
        {
            Writable.PutAll(extras);
            return this;
        }

        public string GetStringExtra(string name) => _extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => _extras == null ? defaultValue : _extras.GetInt(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras == null ? defaultValue : _extras.GetBoolean(name, defaultValue);
        public Java.Lang.Object GetParcelableExtra(string name) => _extras?.Get(name) as Java.Lang.Object;

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        /// <summary>
        /// Unlike Android's text, this one has no flg= or extras part, and cmp= shows the .NET full
        /// type name rather than package/class.
        /// </summary>
        public override string ToString()
        {
            return "Intent { " + (Action != null ? "act=" + Action + " " : "") + (Data != null ? "dat=" + Data + " " : "")
                + (Type != null ? "typ=" + Type + " " : "") + (ComponentType != null ? "cmp=" + ComponentType.FullName + " " : "") + "}";
        }
    }
}
