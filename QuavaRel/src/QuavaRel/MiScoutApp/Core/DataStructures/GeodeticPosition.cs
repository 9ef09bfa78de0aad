/*
 * Geographic position with longitude and latitude as doubles and height and projection as
 * integers.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class GeodeticPosition
    {
        public int Height { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public int Projection { get; set; }
    }
}
