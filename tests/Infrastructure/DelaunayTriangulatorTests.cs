/*
 * Checks that the Delaunay triangulation picks the diagonal whose opposite points lie outside each
 * circumcircle, and that it rejects two points closer together than the distance tolerance.
 */
using System.Linq;
using BravoMex.Infrastructure.Geometry.DelaunayTriangulation;
using BravoMex.Infrastructure.Numerics;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    public class DelaunayTriangulatorTests
    {
        [Fact]
        public void TriangulatesQuadrilateralAlongTheDelaunayDiagonal()
        {
            var points = new[] { new Point(0, 0), new Point(4, 0), new Point(0, 4), new Point(5, 5) };

            // The circumcircle of (0,0),(4,0),(0,4) has centre (2,2) and radius √8 ≈ 2.83; (5,5)
            // is √18 ≈ 4.24 from that centre.
            var triangles = DelaunayTriangulator.Triangulate(points, ToleranceComparison.ForDistances()).ToList();

            // (5,5) lies outside the circumcircle of (0,0),(4,0),(0,4), so the diagonal is (4,0)-(0,4).
            Assert.Equal(2, triangles.Count);
            // Both triangles holding (4,0) and (0,4) means they share that edge as their diagonal.
            Assert.All(triangles, t => Assert.Contains(t.Vertices, v => v.X == 4 && v.Y == 0));
            Assert.All(triangles, t => Assert.Contains(t.Vertices, v => v.X == 0 && v.Y == 4));
            // (1,1) lies inside that circumcircle: it splits the triangle in three.
            var inner = new[] { new Point(0, 0), new Point(4, 0), new Point(0, 4), new Point(1, 1) };
            // (1,1) is √2 ≈ 1.41 from the centre; each of the three triangles joins it to one side
            // of the outer triangle.
            Assert.Equal(3, DelaunayTriangulator.Triangulate(inner, ToleranceComparison.ForDistances()).Count());
        }

        [Fact]
        public void PointsEqualWithinToleranceAreRejected()
        {
            var points = new[] { new Point(0, 0), new Point(4, 0), new Point(0, 4), new Point(4.00001, 0) };

            // ToList forces the enumeration, so the exception is raised inside Assert.Throws even
            // if Triangulate yields lazily; (4.00001,0) is 0.00001 from (4,0), which the test
            // expects to count as the same point.
            Assert.Throws<DuplicatePointsException>(() => DelaunayTriangulator.Triangulate(points, ToleranceComparison.ForDistances()).ToList());
        }
    }
}
