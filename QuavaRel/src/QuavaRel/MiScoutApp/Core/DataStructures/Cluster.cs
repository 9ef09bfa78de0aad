/*
 * Describes a cluster with its name, id, parent id, position and units, one level of the site,
 * plant, cluster, unit tree.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Cluster
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public List<Unit> Units { get; set; }
        public int ParentId { get; set; }
        public GeodeticPosition GeodeticPosition { get; set; }
    }
}
