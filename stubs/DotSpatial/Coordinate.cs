// Stand-in for DotSpatial.Topology's Coordinate: one vertex of a feature.
namespace DotSpatial.Topology
{
    public class Coordinate
    {
        public double X;
        public double Y;

        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
