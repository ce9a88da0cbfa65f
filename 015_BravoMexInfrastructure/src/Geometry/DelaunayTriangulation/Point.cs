using System;

namespace BravoMex.Infrastructure.Geometry.DelaunayTriangulation
{
	/// <summary>
	/// A 2D point.
	/// </summary>
	public class Point
	{
		#region X and Y
		private double x;
		private double y;

		/// <summary>
		/// The x-coordinate, if the point doesn't lie at infinity.
		/// </summary>
		/// <exception cref="InvalidOperationException">Thrown if the point lies at infinity.</exception>
		public double X
		{
			get
			{
				if(PointAtInfinity != null)
					throw new InvalidOperationException("Point lies at infinity, so its coordinates are not defined.");
				return x;
			}
			// The setter writes only the backing field and never clears PointAtInfinity.
			internal set => x = value;
		}

		/// <summary>
		/// The y-coordinate, if the point doesn't lie at infinity.
		/// </summary>
		/// <exception cref="InvalidOperationException">Thrown if the point lies at infinity.</exception>
		public double Y
		{
			get
			{
				if(PointAtInfinity != null)
					throw new InvalidOperationException("Point lies at infinity, so its coordinates are not defined.");
				return y;
			}
			internal set => y = value;
		}
		#endregion

		internal PointAtInfinityEnum? PointAtInfinity{ get; private set; }
		internal enum PointAtInfinityEnum
		{
			UpperCenter,
			LowerLeft,
			LowerRight
		}

		internal static Point CreatePointAtInfinity(PointAtInfinityEnum pointAtInfinityEnum)
		{
			// Supplying 0, 0 here because x and y shouldn't be used anywhere, because a point that lies at
			// infinity doesn't have coordinates.
			return new Point(0, 0) {PointAtInfinity = pointAtInfinityEnum};
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public Point(double x, double y)
		{
			PointAtInfinity = null;
			// Use backing field here and below so PointAtInfinity remains null.
			this.x = x;
			this.y = y;
		}
	}
}
