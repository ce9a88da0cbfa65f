using System;

namespace BravoMex.Infrastructure.Geometry.DelaunayTriangulation
{
	/// <summary>
	/// The exception that is thrown if duplicate points are found.
	/// </summary>
	public class DuplicatePointsException : Exception
	{
		public DuplicatePointsException(string message)
			: base(message)
		{
		}
	}
}
