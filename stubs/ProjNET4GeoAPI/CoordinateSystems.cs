// Stand-in for ProjNET4GeoAPI's ProjNet.CoordinateSystems: coordinate systems on GeoAPI's
// interfaces, each wrapping the served ProjNET 2.0 coordinate system that does the work.
extern alias ProjNet2;
using GeoAPI.CoordinateSystems;
using P2 = ProjNet2::ProjNet.CoordinateSystems;

namespace ProjNet.CoordinateSystems
{
    /// <summary>
    /// Only DefaultEnvelope is exposed, unlike ProjNET4GeoAPI's coordinate systems, which also give
    /// name, authority, axes and WKT.
    /// </summary>
    public abstract class CoordinateSystem : ICoordinateSystem
    {
        internal readonly P2.CoordinateSystem Inner;

        internal CoordinateSystem(P2.CoordinateSystem inner)
        {
            Inner = inner;
        }

        /// <summary>The default envelope (min x, min y, max x, max y).</summary>
        public double[] DefaultEnvelope
        {
            get => Inner.DefaultEnvelope;
            set => Inner.DefaultEnvelope = value;
        }

        internal static CoordinateSystem Wrap(P2.CoordinateSystem inner)
        {
            switch (inner)
            {
                case P2.ProjectedCoordinateSystem projected:
                    return new ProjectedCoordinateSystem(projected);
                case P2.GeographicCoordinateSystem geographic:
                    return new GeographicCoordinateSystem(geographic);
                default:
                    // Geocentric and other systems throw here, though ProjNET4GeoAPI's factory
                    // creates them from WKT.
                    throw new System.NotSupportedException("Coordinate system " + inner.Name);
            }
        }
    }

    public class GeographicCoordinateSystem : CoordinateSystem, IGeographicCoordinateSystem
    {
        internal GeographicCoordinateSystem(P2.GeographicCoordinateSystem inner)
            : base(inner)
        {
        }
    }

    public class ProjectedCoordinateSystem : CoordinateSystem, IProjectedCoordinateSystem
    {
        internal ProjectedCoordinateSystem(P2.ProjectedCoordinateSystem inner)
            : base(inner)
        {
        }
    }

    public class CoordinateSystemFactory : ICoordinateSystemFactory
    {
        readonly P2.CoordinateSystemFactory _inner = new P2.CoordinateSystemFactory();

        public ICoordinateSystem CreateFromWkt(string wkt) => CoordinateSystem.Wrap(_inner.CreateFromWkt(wkt));
    }
}
