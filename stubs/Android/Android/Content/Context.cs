// Stand-in for Android.Content.Context and ContextWrapper: resources, files, preferences, services and
// activity starts of the stand-in platform.
using System;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string NotificationService = "notification";
        public const string LayoutInflaterService = "layout_inflater";

        protected Context() { }

        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public virtual Resources Resources => AndroidPlatform.SharedResources;

        public virtual Context ApplicationContext => Application.Context;

        public virtual AssetManager Assets { get; } = new AssetManager();

        public virtual PackageManager PackageManager { get; } = new PackageManager();

        public virtual string PackageName => AndroidPlatform.PackageName;

        public virtual void StartActivity(Intent intent)
        {
            AndroidPlatform.StartActivity(this, intent);
        }

        /// <summary>
        /// Only the notification and layout inflater names give a service in this stub; any other
        /// name gives null, where Android returns the matching manager for each service it defines.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case NotificationService:
                    return NotificationManager.Instance;
                case LayoutInflaterService:
                    return new Views.LayoutInflater(this);
                default:
                    return null;
            }
        }

        public string GetString(int resId) => Resources.GetString(resId);

        /// <summary>
        /// Only Append changes the mode here. WorldReadable and WorldWriteable are ignored, where
        /// Android from API 24 throws SecurityException. A name with a path separator is not
        /// rejected, as Android does.
        /// </summary>
        public virtual Stream OpenFileOutput(string name, FileCreationMode mode)
        {
            var path = Path.Combine(AndroidPlatform.FolderOf("files"), name);
            return new FileStream(path, mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }

        public virtual Stream OpenFileInput(string name)
        {
            var path = Path.Combine(AndroidPlatform.FolderOf("files"), name);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(path + " (No such file or directory)");
            return new FileStream(path, FileMode.Open, FileAccess.Read);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferences.Get(name);
        }
    }

    /// <summary>
    /// Only Resources, ApplicationContext and StartActivity pass to the base context here, where
    /// Android's wrapper forwards every call.
    /// </summary>
    public class ContextWrapper : Context
    {
        private readonly Context _base;

        public ContextWrapper(Context @base) { _base = @base; }

        protected ContextWrapper() { }

        protected ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public Context BaseContext => _base;

        public override Resources Resources => _base != null ? _base.Resources : base.Resources;

        public override Context ApplicationContext => _base != null ? _base.ApplicationContext : base.ApplicationContext;

        public override void StartActivity(Intent intent)
        {
            if (_base != null)
                _base.StartActivity(intent);
            else
                base.StartActivity(intent);
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string packageName, string className)
        {
            PackageName = packageName;
            ClassName = className;
        }

        public string PackageName { get; }

        public string ClassName { get; }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }

        /// <summary>-1 positive, -2 negative, -3 neutral, else an item index.</summary>
        public int Which { get; }
    }

    public class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
    }
}
