/*
 * MenuType starts with Menu, while FragmentType ends with SingleUnit instead.
 */
namespace connect.Utility
{
    public enum MenuType
    {
        Menu,
        Site,
        Park,
        Unit
    }

    public enum FragmentType
    {
        Site,
        Park,
        Unit,
        SingleUnit
    }
}
