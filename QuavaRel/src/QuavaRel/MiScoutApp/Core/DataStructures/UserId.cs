/*
 * User name plus numeric id and discriminator attached to a Controller.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class UserId
    {
        public string userName { get; set; }
        public int userId { get; set; }
        public int discriminator { get; set; }
    }
}
