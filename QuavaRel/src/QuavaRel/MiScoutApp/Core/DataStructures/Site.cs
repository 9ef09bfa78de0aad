/*
 * Top of the site, plant, cluster, unit, controller tree: a site with address fields, time zone
 * text, notes, position and the plants it contains.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class Site
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Country { get; set; }
        public string TimeZone { get; set; }
        public List<Plant> Plants { get; set; }
        public string Street { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Notes { get; set; }
        public GeodeticPosition GeodeticPosition { get; set; }
    }
}
