/*
 * Builds triangles for a Delaunay triangulation whose vertices are finite points or one of three
 * points at infinity (upper center, lower left, lower right), and tests whether a finite point
 * lies inside a triangle's circumcircle. The constructor counts the vertices at infinity, stores
 * the three vertices in a counterclockwise order whose layout depends on that count, and then
 * computes the circumcircle, which exists only when every vertex is finite.
 * IsPointInsideCircumcircle uses that circle directly. For triangles that touch infinity it uses a
 * half-plane test on the stored vertex layout, or answers true when all three vertices are at
 * infinity, so the ordering set up during construction is what the tests rely on. The IO
 * namespaces that follow declare interfaces for file access, attributes, access rules, change
 * events, directory deletion and a watcher factory.
 */
namespace BravoMex.Infrastructure.Geometry.DelaunayTriangulation
{
    using BravoMex.Infrastructure.Numerics;
    using System;

    /// <summary>
    /// Instances come only from the internal constructor or
    /// CreateSuperTriangleForDelaunayTriangulation, and all private state is computed once there.
    /// </summary>
    public class Triangle
    {
        /// <summary>
        /// Supplies every zero, sign and ordering test below, so collinearity and inside tests are
        /// decided within its tolerance rather than by exact comparison.
        /// </summary>
        private readonly ToleranceComparison toleranceComparison;
        /// <summary>
        /// Holds a count of 0 to 3 vertices with PointAtInfinity set; it selects the vertex layout
        /// in the constructor and the inside test in IsPointInsideCircumcircle.
        /// </summary>
        private readonly uint numVerticesAtInfinity;
        /// <summary>
        /// True only when no vertex is at infinity; in that case circumcenter and
        /// circumradiusSquared hold the circle, otherwise they are null and 0.
        /// </summary>
        private bool isCircumcircleDefined;
        private Point circumcenter;
        /// <summary>
        /// The radius is kept squared so the inside test can compare squared distances without
        /// taking a square root.
        /// </summary>
        private double circumradiusSquared;

        /// <summary>
        /// With no vertex or three vertices at infinity, point1 stays at index 0 and the rest run
        /// counterclockwise. With one, index 0 is the vertex at infinity. With two, indices 0 and 1
        /// are at infinity and index 2 is finite.
        /// </summary>
        public Point[] Vertices { get; } = new Point[3];
        /// <summary>
        /// Callers may pass the vertices in any order; the constructor reorders them and throws
        /// when they cannot form a triangle.
        /// </summary>
        internal Triangle(Point point1, Point point2, Point point3, ToleranceComparison toleranceComparison)
        {
            this.toleranceComparison = toleranceComparison;

            // In case this Triangle is to be created for a Delaunay Triangulation, it could well be the Super-Triangle (bounding others).
            // Hence we may have vertices at infinity.
            // The Super-Triangle itself will then be the only Triangle created with (all) vertices at infinity.
            // All other created Triangles, e.g. by Add Point, will have their vertices NOT at infinity and hence case 0 below.
            numVerticesAtInfinity = (uint)((point1.PointAtInfinity.HasValue ? 1 : 0)
                                         + (point2.PointAtInfinity.HasValue ? 1 : 0)
                                         + (point3.PointAtInfinity.HasValue ? 1 : 0));

            if (numVerticesAtInfinity == 0)
            {
                SetupVerticesForNoneAtInfinity(point1, point2, point3);
            }
            else
            {
                SetupVerticesForSomeAtInfinity(point1, point2, point3);
            }

            // Must run after the vertex setup, because the circumcircle formula reads Vertices in
            // their final order.
            SetupCircumcircle();
        }

        /// <summary>
        /// Thrown through ThrowCollinearVerticesException when the finite vertices, or the finite
        /// vertices together with a vertex at infinity, lie on one line within tolerance.
        /// </summary>
        internal class CollinearVerticesException : Exception
        {
            public CollinearVerticesException(string message) : base(message)
            { }
        }

        /// <summary>
        /// Orders three finite points counterclockwise, keeping point1 first and swapping the other
        /// two when needed.
        /// </summary>
        private void SetupVerticesForNoneAtInfinity(Point point1, Point point2, Point point3)
        {
            bool ArePointsInCounterClockwiseOrder()
            {
                // The cross product of point2 - point1 and point3 - point1. For (0,0), (1,0),
                // (0,1) it is 1*1 - 0*0 = 1, so the order stays; passing the last two the other
                // way round gives -1, and they are swapped into place.
                var determinant =
                    (point2.X - point1.X) * (point3.Y - point1.Y) - (point3.X - point1.X) * (point2.Y - point1.Y);

                // A near-zero determinant means the points are collinear or coincide, so
                // construction stops here.
                if (toleranceComparison.AreEqual(determinant, 0.0))
                {
                    ThrowCollinearVerticesException(point1, point2, point3);
                }
                return determinant > 0.0;
            }

            if (ArePointsInCounterClockwiseOrder())
            {
                Vertices[0] = point1;
                Vertices[1] = point2;
                Vertices[2] = point3;
            }
            else
            {
                Vertices[0] = point1;
                Vertices[1] = point3;
                Vertices[2] = point2;
            }
        }

        /// <summary>
        /// The constructor calls this only for counts 1 to 3, so the default branch only guards the
        /// field.
        /// </summary>
        private void SetupVerticesForSomeAtInfinity(Point point1, Point point2, Point point3)
        {
            switch (numVerticesAtInfinity)
            {
                case 1:
                    SetupVerticesFor1VertexAtInfinity(point1, point2, point3);
                    break;
                case 2:
                    SetupVerticesFor2VerticesAtInfinity(point1, point2, point3);
                    break;
                case 3:
                    SetupVerticesFor3VerticesAtInfinity(point1, point2, point3);
                    break;
                default:
                    throw new InvalidOperationException(
                        $"Expect 1, 2 or 3 vertices at infinity, but field says there are {numVerticesAtInfinity}.");
            }
        }

        /// <summary>
        /// Always throws. Vertices at infinity appear by their enum name and finite ones as (X, Y)
        /// in invariant culture, so the message reads the same under any locale.
        /// </summary>
        private void ThrowCollinearVerticesException(Point vertex1, Point vertex2, Point vertex3)
        {
            string VertexToString(Point vertex)
            {
                if (vertex.PointAtInfinity.HasValue)
                {
                    return vertex.PointAtInfinity.Value.ToString();
                }
                else
                {
                    return "(" + vertex.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
                               + vertex.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                }
            }
            throw new CollinearVerticesException(
                "Construction of Triangle with collinear points. Vertex 1: "
                + VertexToString(vertex1) + "; Vertex 2: " + VertexToString(vertex2) + "; Vertex 3: "
                + VertexToString(vertex3));
        }

        /// <summary>
        /// Puts the vertex at infinity at index 0 and the two finite vertices at 1 and 2 in input
        /// order, then swaps 1 and 2 unless the triple is counterclockwise.
        /// </summary>
        private void SetupVerticesFor1VertexAtInfinity(Point point1, Point point2, Point point3)
        {
            // Starts at 1 because index 0 is reserved for the single vertex at infinity; only two
            // inputs are finite, so it never exceeds 2 when used.
            int finiteIndex = 1;

            if (point1.PointAtInfinity.HasValue)
            {
                Vertices[0] = point1;
            }
            else
            {
                Vertices[finiteIndex] = point1;
                ++finiteIndex;
            }

            if (point2.PointAtInfinity.HasValue)
            {
                Vertices[0] = point2;
            }
            else
            {
                Vertices[finiteIndex] = point2;
                ++finiteIndex;
            }

            if (point3.PointAtInfinity.HasValue)
            {
                Vertices[0] = point3;
            }
            else
            {
                Vertices[finiteIndex] = point3;
            }

            if (!IsTheVertexAtInfinityBeforeTheTwoFiniteVerticesInCounterClockwiseOrder())
            {
                Point swappedVertex = Vertices[1];
                Vertices[1] = Vertices[2];
                Vertices[2] = swappedVertex;
            }

            // The determinant is the cross product of the edge from Vertices[1] to Vertices[2]
            // with a fixed direction per vertex at infinity: (0, 1), (-1, -1) or (1, -1), as the
            // coefficients in the inline comments show. A positive value keeps the order.
            bool IsTheVertexAtInfinityBeforeTheTwoFiniteVerticesInCounterClockwiseOrder()
            {
                var finiteVertexX = Vertices[2].X - Vertices[1].X;
                var finiteVertexY = Vertices[2].Y - Vertices[1].Y;

                double determinant;

                switch (Vertices[0].PointAtInfinity.Value)
                {
                    case Point.PointAtInfinityEnum.UpperCenter:
                        // Two finite vertices that both lie on x = 0 are rejected as collinear
                        // with the upper-center point.
                        if (toleranceComparison.AreEqual(Vertices[1].X, 0.0)
                            && toleranceComparison.AreEqual(Vertices[2].X, 0.0))
                        {
                            ThrowCollinearVerticesException(point1, point2, point3);
                        }

                        // A vertical finite edge gives a zero determinant, so the side of x = 0
                        // decides instead. Vertices[1] = (1, 0) and Vertices[2] = (1, 2) give X >
                        // 0 and an upward edge, so true; the same edge at x = -1 gives false, and
                        // the pair is swapped.
                        if (toleranceComparison.AreEqual(finiteVertexX, 0.0))
                        {
                            // Zero in both components means the two finite vertices coincide.
                            if (toleranceComparison.AreEqual(finiteVertexY, 0.0))
                            {
                                ThrowCollinearVerticesException(point1, point2, point3);
                            }
                            return (toleranceComparison.IsGreaterThan(Vertices[1].X, 0.0)
                                    && toleranceComparison.IsGreaterThan(finiteVertexY, 0.0))
                                   || (toleranceComparison.IsLessThan(Vertices[1].X, 0.0)
                                       && toleranceComparison.IsLessThan(finiteVertexY, 0.0));
                        }
                        else
                        {
                            // Example: an edge from (0, 0) to (3, 5) gives 3 > 0, so the order
                            // stays.
                            determinant = finiteVertexX; // = 0 + finiteVertex.X - 0;
                        }
                        break;
                    case Point.PointAtInfinityEnum.LowerLeft:
                        // An edge from (0, 0) to (1, 1) gives -1 + 1 = 0; it is parallel to the
                        // lower-left direction and therefore collinear.
                        determinant = -finiteVertexX + finiteVertexY;  // = -1 * finiteVertex.X + 1 * finiteVertex.Y;
                        if (toleranceComparison.AreEqual(determinant, 0.0))
                        {
                            ThrowCollinearVerticesException(point1, point2, point3);
                        }
                        break;
                    case Point.PointAtInfinityEnum.LowerRight:
                        // An edge from (0, 0) to (1, -1) gives -1 + 1 = 0 and is rejected the same
                        // way.
                        determinant = -finiteVertexX - finiteVertexY; // = -1 * finiteVertex.X + -1 * finiteVertex.Y;
                        if (toleranceComparison.AreEqual(determinant, 0.0))
                        {
                            ThrowCollinearVerticesException(point1, point2, point3);
                        }
                        break;
                    default:
                        // Reached only for an enum value that has no case here.
                        throw new System.ArgumentOutOfRangeException("PointAtInfinityEnum"
                            , Vertices[0].PointAtInfinity.Value, null);
                }
                return toleranceComparison.IsGreaterThan(determinant, 0.0);
            }
        }

        /// <summary>
        /// Places the two vertices at infinity at indices 0 and 1 in input order and the finite
        /// vertex at index 2.
        /// </summary>
        private void SetupVerticesFor2VerticesAtInfinity(Point point1, Point point2, Point point3)
        {
            // Advances only for vertices at infinity; with exactly two of them it takes the values
            // 0 and 1.
            int finiteIndex = 0;

            if (point1.PointAtInfinity.HasValue)
            {
                Vertices[finiteIndex] = point1;
                ++finiteIndex;
            }
            else
            {
                Vertices[2] = point1;
            }

            if (point2.PointAtInfinity.HasValue)
            {
                Vertices[finiteIndex] = point2;
                ++finiteIndex;
            }
            else
            {
                Vertices[2] = point2;
            }

            if (point3.PointAtInfinity.HasValue)
            {
                Vertices[finiteIndex] = point3;
            }
            else
            {
                Vertices[2] = point3;
            }

            // Two equal vertices at infinity cannot define an edge, so construction fails.
            if (Vertices[0].PointAtInfinity.Value == Vertices[1].PointAtInfinity.Value)
            {
                throw new InvalidOperationException(
                    $"Construction of {nameof(Triangle)} with 2 points at infinity and those being equal: {Vertices[0].PointAtInfinity.Value}.");
            }

            // The three listed pairs run against the cyclic order UpperCenter, LowerLeft,
            // LowerRight. After the swap, indices 0 and 1 hold only (UpperCenter, LowerLeft),
            // (LowerLeft, LowerRight) or (LowerRight, UpperCenter), which is the super-triangle's
            // own order.
            if ((Vertices[0].PointAtInfinity.Value == Point.PointAtInfinityEnum.LowerLeft
                 && Vertices[1].PointAtInfinity.Value == Point.PointAtInfinityEnum.UpperCenter)
                 || (Vertices[0].PointAtInfinity.Value == Point.PointAtInfinityEnum.LowerRight
                    && Vertices[1].PointAtInfinity.Value == Point.PointAtInfinityEnum.LowerLeft)
                 || (Vertices[0].PointAtInfinity.Value == Point.PointAtInfinityEnum.UpperCenter
                    && Vertices[1].PointAtInfinity.Value == Point.PointAtInfinityEnum.LowerRight))
            {
                Point swappedVertex = Vertices[0];
                Vertices[0] = Vertices[1];
                Vertices[1] = swappedVertex;
            }
        }

        /// <summary>
        /// Keeps point1 first and takes point2 and point3 as given only when they follow the cycle
        /// UpperCenter, LowerLeft, LowerRight; otherwise it swaps them.
        /// </summary>
        private void SetupVerticesFor3VerticesAtInfinity(Point point1, Point point2, Point point3)
        {
            if (AreTheVerticesInCounterClockwiseOrder())
            {
                Vertices[0] = point1;
                Vertices[1] = point2;
                Vertices[2] = point3;
            }
            else
            {
                Vertices[0] = point1;
                Vertices[1] = point3;
                Vertices[2] = point2;
            }

            bool AreTheVerticesInCounterClockwiseOrder()
            {
                // Safe to read Value here because all three points are at infinity. Each case
                // accepts one counterclockwise and one clockwise continuation; anything else, such
                // as a duplicate, falls through to the throw.
                switch (point1.PointAtInfinity.Value)
                {
                    case Point.PointAtInfinityEnum.UpperCenter:
                        if (IsLowerLeftPoint(point2) && IsLowerRightPoint(point3))
                        {
                            return true;
                        }
                        else if (IsLowerRightPoint(point2) && IsLowerLeftPoint(point3))
                        {
                            return false;
                        }
                        break;
                    case Point.PointAtInfinityEnum.LowerLeft:
                        if (IsLowerRightPoint(point2) && IsUpperCenterPoint(point3))
                        {
                            return true;
                        }
                        else if (IsUpperCenterPoint(point2) && IsLowerRightPoint(point3))
                        {
                            return false;
                        }
                        break;
                    case Point.PointAtInfinityEnum.LowerRight:
                        if (IsUpperCenterPoint(point2) && IsLowerLeftPoint(point3))
                        {
                            return true;
                        }
                        else if (IsLowerLeftPoint(point2) && IsUpperCenterPoint(point3))
                        {
                            return false;
                        }
                        break;
                }
                throw new InvalidOperationException(
                    $"Construction of {nameof(Triangle)} with 3 points at infinity. Either some points are not at infinity, or we have duplicate point(s): {point1.PointAtInfinity}, {point2.PointAtInfinity}, {point3.PointAtInfinity}."
                );
            }
        }

        /// <summary>
        /// Leaves the circle undefined for triangles that touch infinity, which sends
        /// IsPointInsideCircumcircle to its half-plane branches.
        /// </summary>
        private void SetupCircumcircle()
        {
            if (numVerticesAtInfinity != 0)
            {
                circumcenter = null;
                circumradiusSquared = 0.0;
                isCircumcircleDefined = false;
            }
            else
            {
                var point1 = Vertices[0];
                var point2 = Vertices[1];
                var point3 = Vertices[2];

                double vertex1NormSquare = point1.X * point1.X + point1.Y * point1.Y;
                double vertex2NormSquare = point2.X * point2.X + point2.Y * point2.Y;
                double vertex3NormSquare = point3.X * point3.X + point3.Y * point3.Y;

                // denominatorX and denominatorY are the numerators of the center's coordinates;
                // each is divided by denominator.
                double denominatorX = vertex1NormSquare * (point3.Y - point2.Y)
                                      + vertex2NormSquare * (point1.Y - point3.Y)
                                      + vertex3NormSquare * (point2.Y - point1.Y);

                double denominatorY = -(vertex1NormSquare * (point3.X - point2.X)
                                       + vertex2NormSquare * (point1.X - point3.X)
                                       + vertex3NormSquare * (point2.X - point1.X));

                // Equals -2 times the orientation determinant, so it is negative for
                // counterclockwise vertices. Example: (0, 0), (2, 0), (0, 2) give norms 0, 4, 4,
                // numerators -8 and -8 and denominator -8, hence the center (1, 1).
                double denominator = 2.0 * (point1.X * (point3.Y - point2.Y)
                                          + point2.X * (point1.Y - point3.Y)
                                          + point3.X * (point2.Y - point1.Y));

                // Collinear input already threw in SetupVerticesForNoneAtInfinity; this check
                // guards the division.
                if (toleranceComparison.AreEqual(denominator, 0.0))
                {
                    throw new InvalidOperationException(
                        "Construction of Triangle with collinear points (none at infinity, i.e. all having finite coordinates). This case should have been caught earlier!");
                }

                var center = new Point(denominatorX / denominator, denominatorY / denominator);

                circumcenter = center;
                // The squared distance to any vertex; in the example above it is (1-0)^2 + (1-0)^2
                // = 2.
                circumradiusSquared = (center.X - point1.X) * (center.X - point1.X)
                                      + (center.Y - point1.Y) * (center.Y - point1.Y);

                isCircumcircleDefined = true;
            }
        }

        /// <summary>
        /// Its vertices UpperCenter, LowerLeft, LowerRight already follow the counterclockwise
        /// cycle, so they are stored unchanged, and every finite point counts as inside its
        /// circumcircle.
        /// </summary>
        internal static Triangle CreateSuperTriangleForDelaunayTriangulation(ToleranceComparison toleranceComparison)
        {
            return new Triangle(Point.CreatePointAtInfinity(Point.PointAtInfinityEnum.UpperCenter),
                                Point.CreatePointAtInfinity(Point.PointAtInfinityEnum.LowerLeft),
                                Point.CreatePointAtInfinity(Point.PointAtInfinityEnum.LowerRight),
                                toleranceComparison);
        }

        /// <summary>
        /// Returns whether a finite point lies strictly inside; a point on the circle, within
        /// tolerance, counts as outside.
        /// </summary>
        internal bool IsPointInsideCircumcircle(Point point)
        {
            // Only triangle vertices may be at infinity; query points must have coordinates.
            if (point.PointAtInfinity.HasValue)
            {
                throw new InvalidOperationException(
                    "Expect to process only actual points with coordinates. Points at infinity should only be used for initial bounding triangle.");
            }

            if (isCircumcircleDefined)
            {
                double distanceSquared = (point.X - circumcenter.X) * (point.X - circumcenter.X)
                                         + (point.Y - circumcenter.Y) * (point.Y - circumcenter.Y);
                return toleranceComparison.IsLessThan(distanceSquared, circumradiusSquared);
            }

            // A count of 0 never reaches this point, because the circle is then defined.
            switch (numVerticesAtInfinity)
            {
                case 1:
                    return IsPointInsideCircumcircleFor1VertexAtInfinity(point);
                case 2:
                    return IsPointInsideCircumcircleFor2VerticesAtInfinity(point);
                case 3:
                    // With all three vertices at infinity, every finite point is treated as
                    // inside.
                    return true;
                default:
                    throw new InvalidOperationException(
                        $"Found {numVerticesAtInfinity} vertices at infinity for this triangle. Expect either 1, 2 or 3.");
            }
        }

        /// <summary>
        /// Treats the circle through a vertex at infinity as the half-plane to the left of the
        /// directed finite edge from Vertices[1] to Vertices[2].
        /// </summary>
        private bool IsPointInsideCircumcircleFor1VertexAtInfinity(Point point)
        {
            var p1 = Vertices[1];
            var p2 = Vertices[2];
            if (p1.PointAtInfinity.HasValue || p2.PointAtInfinity.HasValue)
            {
                throw new InvalidOperationException(
                    "Expect to be called for two of the vertices not being at infinity (but at least one more is at infinity).");
            }

            double AMx = point.X - p1.X;
            double AMy = point.Y - p1.Y;
            double BCy = p1.Y - p2.Y;
            double BCx = p2.X - p1.X;
            // This is the cross product of (p2 - p1) and (point - p1). With p1 = (0, 0) and p2 =
            // (2, 0), the point (1, 1) gives 1*0 + 1*2 = 2, so it is inside; (1, -1) gives -2, so
            // it is outside.
            double determinant = AMx * BCy + AMy * BCx;

            if (toleranceComparison.AreEqual(determinant, 0.0))
            {
                // is laying on the triangle's edge?
                double BCNorm = p2.X - p1.X;
                double BCNormy = p2.Y - p1.Y;
                // dot1 > 0 means the point lies past p1 toward p2, and dot2 > 0 means it lies past
                // p2 toward p1; both hold only strictly between them. With p1 = (0, 0) and p2 =
                // (2, 0), the point (1, 0) gives 2 and 2, inside; (3, 0) gives 6 and -2, outside.
                double dot1 = BCNorm * AMx + BCNormy * AMy;

                double CMx = point.X - p2.X;
                double CMy = point.Y - p2.Y;
                double dot2 = -BCNorm * CMx + -BCNormy * CMy;

                // inside the circumcircle (considered so if the dot products are positive)?
                return toleranceComparison.IsGreaterThan(dot1, 0.0) && toleranceComparison.IsGreaterThan(dot2, 0.0);
            }
            return toleranceComparison.IsGreaterThan(determinant, 0.0);
        }

        /// <summary>
        /// Treats the circle as the half-plane bounded by a line through the finite vertex, with a
        /// slope fixed by which edge lies at infinity.
        /// </summary>
        private bool IsPointInsideCircumcircleFor2VerticesAtInfinity(Point point)
        {
            // The matcher below ignores the order within this pair.
            var knownPointAtInfinityPair = new Point.PointAtInfinityEnum[] {
                Vertices[0].PointAtInfinity.Value, Vertices[1].PointAtInfinity.Value };

            bool IsEdgeAtInfinityDefinedBy(Point.PointAtInfinityEnum pointAtInfinity1
                , Point.PointAtInfinityEnum pointAtInfinity2)
            {
                return (knownPointAtInfinityPair[0] == pointAtInfinity1
                         && knownPointAtInfinityPair[1] == pointAtInfinity2) ||
                       (knownPointAtInfinityPair[0] == pointAtInfinity2
                         && knownPointAtInfinityPair[1] == pointAtInfinity1);
            }

            var finitePoint = Vertices[2];
            if (IsEdgeAtInfinityDefinedBy(Point.PointAtInfinityEnum.UpperCenter
                , Point.PointAtInfinityEnum.LowerLeft))
            {
                // Inside means above the line of slope 2 through the finite vertex. With that
                // vertex at (0, 0), the point (0, 1) gives 1 > 0, inside; (1, 1) gives 1 > 2,
                // outside.
                double freeLhsValue = ((2.0 * point.X) - (2.0 * finitePoint.X)) + finitePoint.Y;
                return toleranceComparison.IsGreaterThan(point.Y, freeLhsValue);
            }
            else if (IsEdgeAtInfinityDefinedBy(Point.PointAtInfinityEnum.LowerLeft
                , Point.PointAtInfinityEnum.LowerRight))
            {
                // Inside means strictly below the horizontal line through the finite vertex.
                return toleranceComparison.IsLessThan(point.Y, finitePoint.Y);
            }
            else if (IsEdgeAtInfinityDefinedBy(Point.PointAtInfinityEnum.LowerRight
                , Point.PointAtInfinityEnum.UpperCenter))
            {
                // Mirrors the first case with slope -2. With the finite vertex at (0, 0), the
                // point (-1, 1) gives 1 > 2, outside; (0, 1) gives 1 > 0, inside.
                double freeLhsValue = ((-2.0 * point.X) + (2.0 * finitePoint.X)) + finitePoint.Y;
                return toleranceComparison.IsGreaterThan(point.Y, freeLhsValue);
            }
            // Reached only when the pair matches none of the three edges, for example equal
            // values, which the constructor already rejects.
            throw new InvalidOperationException($"Expect to have one of the known edges at infinity. Instead, the two vertices at infinity are {knownPointAtInfinityPair[0]} and {knownPointAtInfinityPair[1]}.");
        }

        /// <summary>
        /// Uses lifted nullable equality, so the result is false for finite points, whose
        /// PointAtInfinity is null.
        /// </summary>
        internal static bool IsUpperCenterPoint(Point point)
        {
            return point.PointAtInfinity == Point.PointAtInfinityEnum.UpperCenter;
        }

        /// <summary>
        /// Gives false for finite points in the same way as IsUpperCenterPoint.
        /// </summary>
        internal static bool IsLowerLeftPoint(Point point)
        {
            return point.PointAtInfinity == Point.PointAtInfinityEnum.LowerLeft;
        }

        internal static bool IsLowerRightPoint(Point point)
        {
            return point.PointAtInfinity == Point.PointAtInfinityEnum.LowerRight;
        }
    }
}

namespace BravoMex.Infrastructure.IO
{
    using Microsoft.Extensions.Logging;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.AccessControl;
    using System.Security.Principal;

    /// <summary>
    /// Binds one file path to read, write, attribute, access-rule and change-event operations;
    /// IFileServiceFactory is one source of instances.
    /// </summary>
    public interface IFileService
    {
        string FilePath { get; }
        bool FileExists();
        DateTime LastWriteTimeUtc();
        void CreateDirectoryIfNotExistent();
        /// <summary>
        /// Tries to read all text from the file. See also ReadAllText.
        /// Allows additionally to inspect if file itself does exist.
        /// </summary>
        void TryReadAllText(out bool fileExists, out string fileContent);
        /// <summary>
        /// Like TryReadAllText, it reports through fileExists whether the file exists, alongside
        /// the lines.
        /// </summary>
        void TryReadAllLines(out bool fileExists, out IEnumerable<string> fileContent);
        /// <summary>
        /// Overwrites existing file or creates new one.
        /// </summary>
        void WriteAllText(string fileContent);
        void WriteAllLines(IEnumerable<string> fileContent);
        void TryReadAllBytes(out bool fileExists, out byte[] fileContent);
        void WriteAllBytes(byte[] fileContent);
        void DeleteFile();
        bool IsFileHidden();
        bool IsFileReadOnly();
        bool HasAttributes(FileAttributes attributes);
        void AddAttributes(FileAttributes attributes);
        void RemoveAttributes(FileAttributes attributes);
        /// <summary>
        /// Returns whether writing is denied and passes back the denying rules through the out
        /// collection.
        /// </summary>
        bool IsWriteAccessDenied(out ICollection<FileSystemAccessRule> accessDenyRules);
        void RemoveWriteAccessDenial(IdentityReference identityReference);
        /// <summary>
        /// mode selects the containing folder, the file, or both.
        /// </summary>
        void AllowFullControlAccessForUserGroupEveryone(FileAllowFullControlAccessMode mode);

        /// <summary>
        /// Determines whether Created, Changed and Deleted are raised.
        /// </summary>
        bool EnableRaisingEvents { get; set; }
        event EventHandler<FileCreatedEventArgs> Created;
        event EventHandler<FileChangedEventArgs> Changed;
        event EventHandler<FileDeletedEventArgs> Deleted;
    }

    public interface IFileServiceFactory
    {
        /// <summary>
        /// loggerProvider is optional and defaults to null.
        /// </summary>
        IFileService Create(string filePath, ILoggerProvider loggerProvider = null);
    }

    public enum FileAllowFullControlAccessMode
    {
        /// <summary>Containing folder means directory of file - if this service is tied to a file. Otherwise it means the directory containing the affected object itself.</summary>
        ContainingFolder = 1,
        File = 2,
        /// <summary>
        /// The value 3 is the bitwise OR of ContainingFolder (1) and File (2).
        /// </summary>
        ContainingFolderAndFile = 3
    }

    public interface IDirectoryService
    {
        /// <summary>
        /// By default the deletion is non-recursive with a timeout of 5000 ms.
        /// </summary>
        void DeleteSynchronously(bool recursive = false, int timeoutInMs = 5000);
    }
}

namespace BravoMex.Infrastructure.Internal.IO
{
    using BravoMex.Infrastructure.IO;
    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Unlike IFileServiceFactory, loggerProvider has no default here and must be passed.
    /// </summary>
    internal interface IFileWatcherFactory
    {
        IFileWatcher Create(string filePath, ILoggerProvider loggerProvider);
    }
}
