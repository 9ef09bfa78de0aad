// Stand-in for Android.Preferences: default shared preferences, defaults from the app's preference XML, and a
// PreferenceFragment that shows each preference as a view (a CheckBox for a check box/switch preference).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static string DefaultName => AndroidPlatform.PackageName + "_preferences";

        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => SharedPreferences.Get(DefaultName);

        /// <summary>Writes the android:defaultValue of every keyed preference in the XML that has no value yet
        /// (readAgain=false: only the first time, as Android records it).</summary>
        public static void SetDefaultValues(Context context, int resId, bool readAgain)
        {
            var done = SharedPreferences.Get("_has_set_default_values");
            if (!readAgain && done.GetBoolean("_has_set_default_values", false))
                return;
            var preferences = GetDefaultSharedPreferences(context);
            var editor = preferences.Edit();
            foreach (var element in ResourceTable.GetXml("Xml", "xml", resId).Descendants())
            {
                var key = Attr(element, "key");
                var value = Attr(element, "defaultValue");
                if (key == null || value == null || preferences.Contains(key))
                    continue;
                // Only CheckBox and Switch elements get booleans, and a @bool/ reference counts as
                // false; every other default is stored as a string, where Android resolves each
                // preference's typed default.
                if (IsBoolean(element))
                    editor.PutBoolean(key, value == "true");
                else
                    editor.PutString(key, ResourceTable.ResolveText(value));
            }
            editor.Commit();
            done.Edit().PutBoolean("_has_set_default_values", true).Commit();
        }

        internal static string Attr(XElement element, string name) => (string)element.Attribute(ResourceTable.AndroidNs + name);

        internal static bool IsBoolean(XElement element)
        {
            var name = element.Name.LocalName;
            return name.EndsWith("CheckBoxPreference") || name.EndsWith("SwitchPreference");
        }
    }

    public class PreferenceFragment : Android.App.Fragment
    {
        private readonly List<XElement> _preferences = new List<XElement>();

        public void AddPreferencesFromResource(int preferencesResId)
        {
            // Descendants flatten nested screens into one list, and a preference with no key
            // (other than a category) is dropped; Android shows both.
            _preferences.AddRange(ResourceTable.GetXml("Xml", "xml", preferencesResId).Root.Descendants()
                .Where(e => PreferenceManager.Attr(e, "key") != null || e.Name.LocalName == "PreferenceCategory"));
        }

        /// <summary>One view per preference: a CheckBox (Tag = key) for boolean ones, a TextView otherwise.</summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var list = new LinearLayout(Activity) { Orientation = Android.Widget.Orientation.Vertical };
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Activity);
            foreach (var element in _preferences)
            {
                var key = PreferenceManager.Attr(element, "key");
                var title = ResourceTable.ResolveText(PreferenceManager.Attr(element, "title"));
                if (PreferenceManager.IsBoolean(element))
                {
                    var box = new CheckBox(Activity)
                    {
                        Text = title,
                        Tag = new Java.Lang.String(key),
                        Checked = preferences.GetBoolean(key, PreferenceManager.Attr(element, "defaultValue") == "true")
                    };
                    box.CheckedChange += (s, e) => preferences.Edit().PutBoolean(key, e.IsChecked).Commit();
                    list.AddView(box);
                }
                else
                {
                    list.AddView(new TextView(Activity) { Text = title, Tag = key == null ? null : new Java.Lang.String(key) });
                }
            }
            return list;
        }
    }
}
