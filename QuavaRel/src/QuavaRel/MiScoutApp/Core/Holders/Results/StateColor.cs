/*
 * Four color categories, Red through None, numbered 0 to 3.
 */
namespace QuavaRel.MiScoutApp.Core.Holders.Results
{
    public enum StateColor
    {
        Red,
        Green,
        Yellow,
        None
    }
}
