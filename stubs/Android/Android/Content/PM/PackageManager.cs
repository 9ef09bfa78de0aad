// Stand-in for Android.Content.PM: package info of the app (its version comes from the app assembly).
using System;
using System.Reflection;
using Android.App;

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }

        public int VersionCode { get; set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Any package name gives the app's own info here, and flags are ignored; Android throws
        /// NameNotFoundException for a package not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var assembly = AndroidPlatform.AppAssembly;
            var version = assembly?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
                ?? assembly?.GetName().Version?.ToString() ?? "1.0";
            int plus = version.IndexOf('+');
            var manifest = Res.ResourceTable.Manifest;
            var android = Res.ResourceTable.AndroidNs;
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = (string)manifest?.Attribute(android + "versionName") ?? (plus > 0 ? version.Substring(0, plus) : version),
                VersionCode = (int?)manifest?.Attribute(android + "versionCode") ?? assembly?.GetName().Version?.Major ?? 1
            };
        }
    }
}
