/*
 * Shared contract for any plan part that returns its drawing as an SvgGroup.
 */
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans
{
	public interface ISvgGetGroup
	{
		SvgGroup GetSvgGroup();
	}
}
