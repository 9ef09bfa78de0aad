/*
 * Result flag of an unsubscribe-all request, visible only inside the assembly.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    class UnsubscribeAllResult
    {
        public bool Result { get; set; }
    }
}
