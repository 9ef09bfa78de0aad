/*
 * Carries the result flag and error text of a logged-in check.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    class CheckLoggedInData
    {
        public string Error { get; set; }
        public bool Result { get; set; }
    }

}
