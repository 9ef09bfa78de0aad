/*
 * One unit in a Cluster, listing its controllers along with type, model id, data directory text,
 * parent id and position.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Unit
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public int Type { get; set; }
        public List<Controller> Controllers { get; set; }
        public int ParentId { get; set; }
        public GeodeticPosition GeodeticPosition { get; set; }
        public int ModelId { get; set; }
        public string DataDir { get; set; }
    }
}
