/*
 * Main window settings: the stored form state from IViewSettings plus a panel height, a panel
 * width and status panel visibility.
 */
using BravoMex.PV.Main.MVVM.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IMainFormProperties : IViewSettings
    {
        int PanelMeldungenHeight { get; set; }
        int PanelProjektStatusWidth { get; set; }
        bool ShowStatusPanel { get; set; }
    }
}
