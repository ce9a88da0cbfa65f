/*
 * Marks drawn where lines connect: none, circle, inward semicircle or arrow.
 */
namespace BravoMex.PV.GUI.Compositors.Plans
{
	public enum LineMarker
	{
		None,
		Circle,
		SemiCircleIn,
		Arrow
	}
}
