using System.Collections.Generic;
using BravoMex.PV.Main._oldStructure.Model.Consumption;
using System.Data;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Consumption
{
    /// <summary>
    /// Presenter for consumption: profile import, net metering and storing short-term profiles.
    /// </summary>
    public interface IVerbrauchPresenter
    {
        #region Methods

        /// <summary>
        /// Builds a table from a list of value arrays, with each array as one row of values.
        /// </summary>
        DataTable SetDataTable(List<double[]> werte);

        /// <summary>
        /// Startet die Auswahlanzeige und übernimmt die Ergebnisse
        /// </summary>
        /// <returns>Gibt an, ob die Auswahl von Profilen ausreichend zur
        /// Berechnung des Monatsjahrgangs war.</returns>
        bool StartImportSelectionDlg(ConsumptionSelectionDTO data);

        /// <summary>
        /// Öffnet die dialogbox für den netstromverbrauch
        /// </summary>
        bool StartConsumptionNetmeteringDlg(NetMeteringConsumptionModelData data);

        /// <summary>
        /// Returns the consumption built from the last import selection, so StartImportSelectionDlg
        /// is expected to run first.
        /// </summary>
        IConsumption ValuesFromImportSelection();

        /// <summary>
        /// Addiert zu jeden profil den spezielproduzierten strom
        /// </summary>
        void AddEqualConsumptionProfiles(List<IConsumption> list, ImportedConsumptionModelData data);

        /// <summary>
        /// Stores a short-term profile array in the database, using the import view model as
        /// context.
        /// </summary>
        void AddKurzzeitprofilToDB(double[] profil, ConsumptionImportViewModel cvm);

        #endregion
    }
}
