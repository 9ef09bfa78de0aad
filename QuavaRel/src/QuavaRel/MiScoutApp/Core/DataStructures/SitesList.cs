/*
 * Wraps a list of sites, the root of the hierarchy.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class SitesList
    {
        public List<Site> Sites { get; set; }
    }
}
