using BravoMex.Infrastructure.Geometry.DelaunayTriangulation;

namespace BravoMex.Infrastructure.Internal.Geometry.DelaunayTriangulation
{
    /// <summary>
    /// A 2D edge of a triangle.
    /// </summary>
    internal class Edge
    {
        /// <summary>
        /// One of the two vertices of the edge.
        /// </summary>
        public Point Point1 { get; }
        /// <summary>
        /// One of the two vertices of the edge.
        /// </summary>
        public Point Point2 { get; }

        /// <summary>
        /// Initializes an instance.
        /// </summary>
        public Edge(Point point1, Point point2)
        {
            // The order of the two points does not matter for hole detection, which matches edges
            // in either direction.
            Point1 = point1;
            Point2 = point2;
        }
    }
}
