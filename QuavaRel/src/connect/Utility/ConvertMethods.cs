using System;
using connect.Fragments;
using Core.Utils;
using CoreConvert = Core.Utils.ConvertMethods;

namespace connect.Utility
{
    /// <summary>
    /// The screens' conversions: fragment types to and from bundle ints, and W/Wh values scaled
    /// to the SI prefix that puts them in [1,1000), on top of the core's Convert.
    /// </summary>
    public static class ConvertMethods
    {
        public static int FragmentTypeToInt(this FragmentType fragmentType)
        {
            return (int)fragmentType;
        }

        public static FragmentType IntToFragmentType(this int value)
        {
            return (FragmentType)value;
        }

        public static double SizeSuffixValue(this double value)
        {
            return CoreConvert.Convert(value, CoreConvert.UnitW).Value;
        }

        public static string SizeSuffixW(this double value)
        {
            return CoreConvert.Convert(value, CoreConvert.UnitW).Unit;
        }

        public static string SizeSuffixWh(this double value)
        {
            return CoreConvert.Convert(value, CoreConvert.UnitWh).Unit;
        }

        /// <summary>
        /// Also gives the prefix index (0 none, 1 K, 2 M, ...) so other values can be scaled to
        /// the same unit with SizeSuffixValueByIndex. Zero gives index 0.
        /// </summary>
        public static double SizeSuffixValueWithIndex(this double value, out int index)
        {
            ValueUnit result = CoreConvert.Convert(value, CoreConvert.UnitW);
            // value / scaled value is 1000^index.
            index = value == 0 ? 0 : (int)Math.Round(Math.Log10(value / result.Value) / 3);
            return result.Value;
        }

        public static double SizeSuffixValueByIndex(this double value, int index)
        {
            return value / Math.Pow(1000, index);
        }

        /// <summary>
        /// The kind of screen a fragment is, or null for any other fragment.
        /// </summary>
        public static FragmentType? GetCurrentFragmentType(this Android.Support.V4.App.Fragment fragment)
        {
            switch (fragment)
            {
                case StartSiteViewFragment _:
                    return FragmentType.Site;
                case ParksViewFragment _:
                    return FragmentType.Park;
                case UnitsViewFragment _:
                    return FragmentType.Unit;
                case SingleUnitFragment _:
                    return FragmentType.SingleUnit;
                default:
                    return null;
            }
        }
    }
}
