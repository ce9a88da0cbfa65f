// Stand-in for NetTopologySuite 1.x: the geometry services, geometry factory, precision model
// and point that the map code creates (on GeoAPI's interfaces).
using GeoAPI;
using GeoAPI.Geometries;

namespace NetTopologySuite
{
    /// <summary>The geometry services registered with GeoAPI and SharpMap; geometries come from GeometryFactory.</summary>
    public class NtsGeometryServices : IGeometryServices
    {
    }
}

namespace NetTopologySuite.Geometries
{
    /// <summary>Floating precision: coordinates are kept as given.</summary>
    public class PrecisionModel
    {
    }

    public class GeometryFactory
    {
        public GeometryFactory(PrecisionModel precisionModel, int srid)
        {
            PrecisionModel = precisionModel;
            SRID = srid;
        }

        public PrecisionModel PrecisionModel { get; }

        public int SRID { get; }

        public IPoint CreatePoint(Coordinate coordinate) => new Point(coordinate) { SRID = SRID };
    }

    /// <summary>A point on a coordinate that stays shared with its creator; GeometryChanged drops the cached envelope.</summary>
    public class Point : IPoint
    {
        Envelope _envelope;

        public Point(Coordinate coordinate)
        {
            Coordinate = coordinate;
        }

        public Coordinate Coordinate { get; }

        public int SRID { get; set; }

        public Envelope EnvelopeInternal => _envelope ?? (_envelope = new Envelope(Coordinate));

        public void GeometryChanged()
        {
            _envelope = null;
        }
    }
}
