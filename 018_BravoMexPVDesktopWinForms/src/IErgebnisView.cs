/*
 * A view contract with write-only lists of result strings and chart data.
 */
using System.Collections.Generic;
using QuareTix.PV.Main.GUI;

namespace BravoMex.PV.Desktop.WinForms
{
    public interface IErgebnisView
    {
        List<string> Ergebnisse { set; }
        List<ChartDTO> DiagrammResults { set; }
    }
}
