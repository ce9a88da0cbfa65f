/*
 * Kinds of path segments, matching the SVG path commands move, line, close, cubic, quadratic and
 * arc.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
	internal enum PathSegmentType
	{
		Move,
		Line,
		ClosePath,
		CubicCurve,
		QuadraticCurve,
		Arc
	}
}
