// Stand-in for DotSpatial.Data's FeatureSet: reads a shape file (.shp, .dbf and .prj) with
// NetTopologySuite.IO.Esri.Shapefile and reprojects its coordinates with ProjNET.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotSpatial.Projections;
using DotSpatial.Topology;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using NetTopologySuite.IO.Esri.Shapefiles.Readers;
using ProjNet.CoordinateSystems.Transformations;

namespace DotSpatial.Data
{
    public class Feature
    {
        public readonly List<Coordinate> Coordinates;

        public Feature(IEnumerable<Coordinate> coordinates)
        {
            Coordinates = coordinates.ToList();
        }

        public int NumPoints
        {
            get { return Coordinates.Count; }
        }
    }

    public class FeatureSet : IFeatureSet
    {
        private readonly List<Feature> _features = new List<Feature>();

        public FeatureType FeatureType { get; private set; }
        public DataTable DataTable { get; } = new DataTable();
        public ProjectionInfo Projection { get; private set; }

        public bool CanReproject
        {
            get { return Projection.CoordinateSystem != null; }
        }

        public static IFeatureSet Open(string fileName)
        {
            FeatureSet fs = new FeatureSet();
            using (ShapefileReader reader = Shapefile.OpenRead(fileName))
            {
                fs.FeatureType = ToFeatureType(reader.ShapeType);
                fs.Projection = ProjectionInfo.FromEsriString(reader.Projection ?? "");
                foreach (DbfField field in reader.Fields)
                {
                    // Every column here is of type object; DotSpatial gives each column the type
                    // of its dbf field.
                    fs.DataTable.Columns.Add(new DataColumn(field.Name, typeof(object)) { Caption = field.Name });
                }
                while (reader.Read())
                {
                    // Only X and Y are kept, so Z and M values in the file are lost here, while
                    // DotSpatial keeps them.
                    fs._features.Add(new Feature(reader.Geometry.Coordinates.Select(c => new Coordinate(c.X, c.Y))));
                    fs.DataTable.Rows.Add(reader.Fields.Select(f => f.Value).ToArray());
                }
            }
            return fs;
        }

        public int NumRows()
        {
            return _features.Count;
        }

        public Feature GetFeature(int index)
        {
            return _features[index];
        }

        public void Reproject(ProjectionInfo targetProjection)
        {
            MathTransform transform = new CoordinateTransformationFactory().CreateFromCoordinateSystems(Projection.CoordinateSystem, targetProjection.CoordinateSystem).MathTransform;
            foreach (Coordinate c in _features.SelectMany(f => f.Coordinates))
            {
                transform.Transform(ref c.X, ref c.Y);
            }
            Projection = targetProjection;
        }

        private static FeatureType ToFeatureType(ShapeType shapeType)
        {
            switch (shapeType)
            {
                case ShapeType.Point:
                case ShapeType.PointM:
                case ShapeType.PointZM:
                    return FeatureType.Point;
                case ShapeType.PolyLine:
                case ShapeType.PolyLineM:
                case ShapeType.PolyLineZM:
                    return FeatureType.Line;
                case ShapeType.Polygon:
                case ShapeType.PolygonM:
                case ShapeType.PolygonZM:
                    return FeatureType.Polygon;
                case ShapeType.MultiPoint:
                case ShapeType.MultiPointM:
                case ShapeType.MultiPointZM:
                    return FeatureType.MultiPoint;
                default:
                    return FeatureType.Unspecified;
            }
        }
    }
}
