/*
 * Four request kinds, numbered 0 to 3 in declaration order, GetData through TimerNonImportant.
 */
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.DataStructures;

namespace QuavaRel.MiScoutApp.Core.Holders
{
    public enum TypeOfJsonRequest
    {
        GetData,
        GetNewData,
        TimerImportant,
        TimerNonImportant
    }
}
