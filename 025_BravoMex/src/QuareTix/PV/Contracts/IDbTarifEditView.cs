/*
 * Generic tariff edit window that can serve as a WinForms owner through IWin32Window. It carries
 * country and utility id-to-name lookups and a ViewModel of type T. Initialize takes a title,
 * ViewStatus reports its PageStatus, and OnOkClick is raised with a payload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BravoMex.PV.Main.MVVM.Models;
#pragma warning disable 8618

namespace QuareTix.PV.Contracts
{
    public interface IDbTarifEditView<T> : IWin32Window
    {
        #region Eigenschaften

        Dictionary<Guid, string> CountryDict { get; set; }
        Dictionary<Guid, string> UtilityCompanyDict { get; set; }

        T ViewModel { get; set; }

        #endregion Eigenschaften

        #region Methoden

        void Initialize(string formTitle);

        PageStatus ViewStatus { get; }

        #endregion

        #region Ereignisse

        event EventHandler<OnOkClickPayload> OnOkClick;

        #endregion
    }
}
