/*
 * App-wide constants for the Android client: layout heights and a font size, a wind speed ceiling,
 * a kilowatt factor, application and sender identifiers, cache capacity, log tag and file name,
 * and the MobileOS value. MenuItems pairs each menu name with a drawable resource id.
 */
using System.Collections.Generic;

namespace connect.Utility
{
    public static class Constants
    {
        public const int MaxWindSpeed = 35;
        public const int DefaultFragmentHeight = 125;
        public const int LargeFragmentHeight = 140;
        public const int KiloWatt = 1000;
        public const string ApplicationId = "YOUR_API_KEY";
        public const string SenderId = "YOUR_SENDER_ID";
        public const int CasheMaxCapacity = 10;
        public const int FiveDaysProductionFontSize = 11;
        public const string Tag = "Connect";
        public const string LogFilePath = "CaldazaLog.txt";
        public const string MobileOS = "Android";

        internal static class MenuItems
        {
            public const string ParkViewMenuName = "Park View";
            public const string SettingsMenuName = "Settings";
            public const string AboutMenuName = "About";
            public const string LogoutMenuName = "Logout";
            /// <summary>
            /// Keys are the name constants above, so a menu entry needs both a name constant and a
            /// line here. Keys must be unique, or the initializer throws when the class is first
            /// used.
            /// </summary>
            public static readonly Dictionary<string, int> Map = new Dictionary<string, int>
                {
                    {ParkViewMenuName, Resource.Drawable.MenuParkView},          // 2130837561,
                    {SettingsMenuName, Resource.Drawable.MenuSettings},          // 2130837570,
                    {AboutMenuName, Resource.Drawable.MenuAbout},                // 2130837560,
                    {LogoutMenuName, Resource.Drawable.MenuLogout},              // 2130837567,
                };
        }
    }
}
