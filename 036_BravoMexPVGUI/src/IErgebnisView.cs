/*
 * A view that callers only write to, pushing chart data and string lines into it.
 */
using System.Collections.Generic;

using QuareTix.PV.Main.GUI;

namespace BravoMex.PV.GUI
{
	public interface IErgebnisView
	{
		List<ChartDTO> DiagrammResults { set; }

		List<string> Ergebnisse { set; }
	}
}
