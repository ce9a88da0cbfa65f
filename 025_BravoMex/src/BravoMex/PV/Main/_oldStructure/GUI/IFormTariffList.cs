#region
using System;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement.Interfaces.ProgramConfiguration;
using BravoMex.PV.Main.ProjectManagement.Interfaces.Projects;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using DGr = BravoMex.Infrastructure.Resources.Resources.DoNotCrowdInMain;
using DlgLang = BravoMex.Infrastructure.Resources.Resources;

#endregion

namespace BravoMex.PV.Main._oldStructure.GUI
{
    /// <summary>
    /// Tariff list form contract; the view model is set from outside and Initialize runs after
    /// that.
    /// </summary>
    public interface IFormTariffList<T> :  IWin32Window
    {
        T ViewModel { get; set; }
        void Initialize();

        event EventHandler Shown;
        event EventHandler Closed;
    }
}
