/*
 * Wraps a list of plants in a single object.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class PlantList
    {
        public List<Plant> Plants { get; set; }
    }
}
