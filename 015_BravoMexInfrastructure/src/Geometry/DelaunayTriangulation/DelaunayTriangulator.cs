using BravoMex.Infrastructure.Internal.Geometry.DelaunayTriangulation;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Numerics;

namespace BravoMex.Infrastructure.Geometry.DelaunayTriangulation
{
	/// <summary>
	/// Creator of Delaunay triangulations.
	/// </summary>
	public class DelaunayTriangulator
	{
		/// <summary>
		/// Lists the triangles of the Delaunay triangulation of a set of points.
		/// </summary>
		/// <param name="points">The vertices to triangulate.</param>
		/// <param name="toleranceComparison">Tolerance setting for floating point comparisons.</param>
		/// <returns>The results.</returns>
		public static IEnumerable<Triangle> Triangulate(IEnumerable<Point> points,
		                                                ToleranceComparison toleranceComparison)
		{
			// Points that are equal within tolerance would leave the circumcircle test undefined,
			// so they are rejected before any work is done.
			if(ContainsDuplicates(points, toleranceComparison))
				throw new DuplicatePointsException("There are duplicate points in the points list. Triangulation " +
				                                   "cannot be determined.");

			// The super triangle uses points at infinity, so that every input point lies inside
			// it.
			var superTriangle = Triangle.CreateSuperTriangleForDelaunayTriangulation(toleranceComparison);

			var triangles = new HashSet<Triangle> {superTriangle};
			foreach(var point in points)
			{
				// Find all the triangles that are no longer valid due to the insertion.
				var badTriangles = FindBadTriangles(point, triangles);

				// Find the boundary of the polygonal hole.
				var holeBoundaries = FindHoleBoundaries(badTriangles);

				// Remove them from the data structure.
				triangles.RemoveWhere(triangle => badTriangles.Contains(triangle));

				// Re-triangulate the polygonal hole.
				foreach(var edge in holeBoundaries)
				{
					var newTriangle = new Triangle(point, edge.Point1, edge.Point2, toleranceComparison);
					triangles.Add(newTriangle);
				}
			}

			// Done inserting points, now clean up.
			triangles.RemoveWhere(o => o.Vertices.Any(v => superTriangle.Vertices.Contains(v)));
			return triangles;
		}


		/// <remarks>
		/// PERFORMANCE: This is O(n^2) instead of O(n). Doing it smarter may be worth it.
		/// </remarks>
		private static bool ContainsDuplicates(IEnumerable<Point> points, ToleranceComparison toleranceComparison)
		{
			// The input is copied into a list once, so a lazy sequence is not enumerated again for
			// each index.
			var pointsList = points.ToList();
			for(int i = 0; i < pointsList.Count; i++)
			{
				for(int j = i+1; j < pointsList.Count; j++)
				{
					var point1 = pointsList[i];
					var point2 = pointsList[j];

					if(toleranceComparison.AreEqual(point1.X, point2.X) &&
					   toleranceComparison.AreEqual(point1.Y, point2.Y))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Finds the boundary of the polygonal hole.
		/// </summary>
		private static List<Edge> FindHoleBoundaries(ISet<Triangle> badTriangles)
		{
			var uniqueEdges = new List<Edge>();
			// An edge shared by two bad triangles is inside the hole and cancels out; edges seen
			// only once form its boundary.
			void AddToUniqueEdgesOrRemoveDuplicate(Point point1, Point point2)
			{
				// Look for a duplicate.
				var foundEdge = uniqueEdges.Find(edge => (edge.Point1 == point1 && edge.Point2 == point2) || 
				                                         (edge.Point1 == point2 && edge.Point2 == point1));

				// If a duplicate was found, we can remove it and ignore these edges.
				if(foundEdge != null)
				{
					uniqueEdges.Remove(foundEdge);
					return;
				}
				// If this edge is unique, we can record it and move onto the next edge.
				uniqueEdges.Add(new Edge(point1, point2));
			}

			foreach(var triangle in badTriangles)
			{
				AddToUniqueEdgesOrRemoveDuplicate(triangle.Vertices[0], triangle.Vertices[1]);
				AddToUniqueEdgesOrRemoveDuplicate(triangle.Vertices[1], triangle.Vertices[2]);
				AddToUniqueEdgesOrRemoveDuplicate(triangle.Vertices[2], triangle.Vertices[0]);
			}

			return uniqueEdges;
		}


		/// <summary>
		/// Finds all the triangles that are no longer valid due to the insertion.
		/// </summary>
		private static ISet<Triangle> FindBadTriangles(Point point, HashSet<Triangle> triangles)
		{
			return new HashSet<Triangle>(triangles.Where(o => o.IsPointInsideCircumcircle(point)));
		}
	}
}
