/*
 * Login reply carrying an association id, the user name and an error text.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class LoginData
    {
        public string AssocID { get; set; }
        public string UserName { get; set; }
        public string Error { get; set; }
    }
}
