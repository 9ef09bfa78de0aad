/*
 * One plant inside a Site, holding its clusters, parent id, position, notes, a ParkId string and a
 * flag for an external FTP server.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Plant
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public List<Cluster> Clusters { get; set; }
        public int ParentId { get; set; }
        public string Notes { get; set; }
        public GeodeticPosition GeodeticPosition { get; set; }
        public string ParkId { get; set; }
        public bool UseExternalFTPServer { get; set; }
    }
}
