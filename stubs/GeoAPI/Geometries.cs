// Stand-in for GeoAPI.Geometries (GeoAPI 1.7): the coordinate, the envelope and the geometry
// interfaces that the map code uses.
using System;

namespace GeoAPI.Geometries
{
    [Serializable]
    public class Coordinate
    {
        /// <summary>
        /// Only X and Y: GeoAPI's Coordinate also has Z, which is NaN when unset.
        /// </summary>
        public double X;
        public double Y;

        public Coordinate()
        {
        }

        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Coordinate(Coordinate c)
            : this(c.X, c.Y)
        {
        }

        public override bool Equals(object obj) => obj is Coordinate c && c.X == X && c.Y == Y;

        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);

        public override string ToString() => "(" + X + ", " + Y + ")";
    }

    [Serializable]
    public class Envelope
    {
        /// <summary>A null envelope (holds no point).</summary>
        public Envelope()
        {
            MinX = 0;
            MaxX = -1;
            MinY = 0;
            MaxY = -1;
        }

        public Envelope(double x1, double x2, double y1, double y2)
        {
            MinX = Math.Min(x1, x2);
            MaxX = Math.Max(x1, x2);
            MinY = Math.Min(y1, y2);
            MaxY = Math.Max(y1, y2);
        }

        public Envelope(Coordinate p1, Coordinate p2)
            : this(p1.X, p2.X, p1.Y, p2.Y)
        {
        }

        public Envelope(Coordinate p)
            : this(p.X, p.X, p.Y, p.Y)
        {
        }

        public Envelope(Envelope env)
            : this(env.MinX, env.MaxX, env.MinY, env.MaxY)
        {
        }

        public double MinX { get; private set; }
        public double MaxX { get; private set; }
        public double MinY { get; private set; }
        public double MaxY { get; private set; }

        public bool IsNull => MaxX < MinX;

        public double Width => IsNull ? 0 : MaxX - MinX;

        public double Height => IsNull ? 0 : MaxY - MinY;

        public Coordinate Centre => IsNull ? null : new Coordinate((MinX + MaxX) / 2, (MinY + MaxY) / 2);

        public bool Contains(Coordinate p) => !IsNull && p.X >= MinX && p.X <= MaxX && p.Y >= MinY && p.Y <= MaxY;

        public bool Intersects(Envelope other) =>
            !IsNull && !other.IsNull && other.MinX <= MaxX && other.MaxX >= MinX && other.MinY <= MaxY && other.MaxY >= MinY;

        public void ExpandToInclude(Envelope other)
        {
            if (other.IsNull)
            {
                return;
            }

            if (IsNull)
            {
                MinX = other.MinX; MaxX = other.MaxX; MinY = other.MinY; MaxY = other.MaxY;
                return;
            }

            MinX = Math.Min(MinX, other.MinX);
            MaxX = Math.Max(MaxX, other.MaxX);
            MinY = Math.Min(MinY, other.MinY);
            MaxY = Math.Max(MaxY, other.MaxY);
        }

        public override bool Equals(object obj) =>
            obj is Envelope e && (IsNull ? e.IsNull : e.MinX == MinX && e.MaxX == MaxX && e.MinY == MinY && e.MaxY == MaxY);

        public override int GetHashCode() => MinX.GetHashCode() ^ MaxX.GetHashCode() ^ MinY.GetHashCode() ^ MaxY.GetHashCode();

        public override string ToString() => "Env[" + MinX + " : " + MaxX + ", " + MinY + " : " + MaxY + "]";
    }

    public interface IGeometry
    {
        /// <summary>The geometry's (first) coordinate.</summary>
        Coordinate Coordinate { get; }

        Envelope EnvelopeInternal { get; }

        /// <summary>Tells the geometry that its coordinates were changed in place.</summary>
        void GeometryChanged();
    }

    public interface IPoint : IGeometry
    {
    }
}

namespace GeoAPI
{
    /// <summary>The geometry services the program registers (NetTopologySuite's).</summary>
    public interface IGeometryServices
    {
    }

    public static class GeometryServiceProvider
    {
        /// <summary>
        /// Unset, this gives null; GeoAPI's getter instead looks through loaded assemblies for an
        /// implementation and throws if it finds none.
        /// </summary>
        public static IGeometryServices Instance { get; set; }
    }
}
