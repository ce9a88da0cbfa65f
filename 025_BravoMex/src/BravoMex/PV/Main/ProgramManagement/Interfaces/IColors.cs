/*
 * Extends IAlsavexColors with two chart palette builders. The on-grid array depends on four flags
 * and the off-grid array on one.
 */
using BravoMex.Infrastructure.Common.Interfaces;
using System.Drawing;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IColors : IAlsavexColors
    {
        Color[] GetColorsForOnGridOverviewChart(bool hasConsumption, bool hasBattery, bool hasEinspeiseAbregelung, bool isAbregelungAmWr); 
        Color[] GetColorsForOffGridOverviewChart(bool hasBackUpGenerator);
    }
}
