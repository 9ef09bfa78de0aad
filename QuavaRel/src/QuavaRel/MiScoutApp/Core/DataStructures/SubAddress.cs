/*
 * Addressing details for a Controller: discriminator, node number, IP text and a composite address
 * value.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class SubAddress
    {
        public int Discriminator { get; set; }
        public int NodeNumber { get; set; }
        public string Ip { get; set; }
        public int CompositeAddress { get; set; }
    }
}
