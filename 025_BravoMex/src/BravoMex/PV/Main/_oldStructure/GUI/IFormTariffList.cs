/*
 * Form contract over a view model of type T. As an IWin32Window it can own dialogs; Initialize
 * sets it up, and Shown and Closed report its lifetime.
 */
#region
using System;
using System.Windows.Forms;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

#endregion

namespace BravoMex.PV.Main._oldStructure.GUI
{
    public interface IFormTariffList<T> :  IWin32Window
    {
        T ViewModel { get; set; }
        void Initialize();

        event EventHandler Shown;
        event EventHandler Closed;
    }
}
