/*
 * Live data reply: a server time string plus logs each tagged with a target id.
 */
using System.Collections.Generic;

namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class LiveData
    {
        public string ServerTime { get; set; }
        public List<LiveDataLog> Lists { get; set; }
    }
}
