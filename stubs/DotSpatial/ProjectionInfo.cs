// Stand-in for DotSpatial.Projections' ProjectionInfo: the ESRI (.prj) text of a coordinate system,
// read by ProjNET.
using ProjNet.CoordinateSystems;

namespace DotSpatial.Projections
{
    public class GeographicInfo
    {
        public string Name { get; internal set; }
    }

    public class ProjectionInfo
    {
        private string _esriString = "";
        // Null when there is no .prj text or ProjNET can't read it; then nothing is reprojected.
        internal CoordinateSystem CoordinateSystem;

        public string Name { get; private set; }
        public GeographicInfo GeographicInfo { get; } = new GeographicInfo();

        public static ProjectionInfo FromEsriString(string esriString)
        {
            ProjectionInfo info = new ProjectionInfo { _esriString = esriString };
            try
            {
                info.CoordinateSystem = new CoordinateSystemFactory().CreateFromWkt(esriString);
                info.Name = info.CoordinateSystem.Name;
                ProjectedCoordinateSystem projected = info.CoordinateSystem as ProjectedCoordinateSystem;
                info.GeographicInfo.Name = projected != null ? projected.GeographicCoordinateSystem.Name : info.CoordinateSystem.Name;
            }
            catch
            {
                info.CoordinateSystem = null;
            }
            return info;
        }

        public string ToEsriString()
        {
            return _esriString;
        }
    }
}
