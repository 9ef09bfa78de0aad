using Android.OS;
using Android.Preferences;

namespace connect.Fragments
{
    /// <summary>
    /// The app's preferences; the messaging service reads them for each notification.
    /// </summary>
    public class SettingsFragment : PreferenceFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            AddPreferencesFromResource(Resource.Xml.preferences);
        }
    }
}
