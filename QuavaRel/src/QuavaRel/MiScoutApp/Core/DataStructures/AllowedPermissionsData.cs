/*
 * Carries permission flags, of which only alarmsAllowed keeps an assigned value.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class AllowedPermissionsData
    {
        public bool remoteCommandAllowed { get { return false; } set { } } 
        public bool alarmsAllowed { get; set; }
    }
}
