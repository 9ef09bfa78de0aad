/*
 * Ties a controller path and description to one Log of entries.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class FiveDaysData
    {
        public string ControllerPath { get; set; }
        public string Description { get; set; }
        public Log Log { get; set; }
    }
}
