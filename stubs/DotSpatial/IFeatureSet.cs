// Stand-in for DotSpatial.Data's feature set interfaces: the shape type, attribute table, features
// and projection of a shape file.
using System.Data;
using DotSpatial.Projections;

namespace DotSpatial.Data
{
    public enum FeatureType
    {
        Unspecified,
        Point,
        Line,
        Polygon,
        MultiPoint
    }

    public interface IReproject
    {
        ProjectionInfo Projection { get; }
        bool CanReproject { get; }
        void Reproject(ProjectionInfo targetProjection);
    }

    public interface IFeatureSet : IReproject
    {
        FeatureType FeatureType { get; }
        DataTable DataTable { get; }
        int NumRows();
        Feature GetFeature(int index);
    }
}
