/*
 * Fills the AC grid model from a saved project and reports through isGesamtverlust whether total
 * loss mode is active. Files with an ACNetz section are read directly. Older files without it are
 * read from the cable section and the inverter connection limits instead. Each value is
 * overwritten only when the file contains it, so absent entries keep the model's current values,
 * while the boolean flags are always taken from the file.
 */
using System;
using QuareTix.Common;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization.ProjectXml;

internal class LoadAcGridModel
{
    /// <summary>
    /// The out value is the model's IsGesamtverlust after loading, or true for old files that have
    /// no cable section.
    /// </summary>
    public static void Load(AcGridModel acGridModel, PVData projectXmlData, out bool isGesamtverlust)
    {
        var acGrid = projectXmlData.ACNetz;

        if (acGrid == null) // Fallback für alte Version.
        {
            isGesamtverlust = LoadInverterClippingGridLossOld(projectXmlData, acGridModel);
            return;
        }

        if (acGrid.NetzSpannung != null)
        {
            LoadWerteTyp.Load(acGridModel.Data.NetzSpannung, acGrid.NetzSpannung);
            // The voltage is rounded to a whole number; for example, a stored 230.4 becomes 230.
            acGridModel.Data.NetzSpannung.Value = Math.Round(acGridModel.Data.NetzSpannung.Value, 0);
        }

        if (acGrid.PhasenAnzahl != null)
            LoadWerteTyp.Load(acGridModel.Data.AnzahlPhasen, acGrid.PhasenAnzahl);

        if (acGrid.CosPhi != null)
            LoadWerteTyp.Load(acGridModel.Data.Verschiebefaktor, acGrid.CosPhi);

        acGridModel.Data.HasAbregelung = acGrid.IstProzentualeAbregelung;
        if (acGrid.ProzentualeAbregelung != null)
            LoadWerteTyp.Load(acGridModel.Data.ProzentualeAbregelung, acGrid.ProzentualeAbregelung);
        acGridModel.Data.AbregelungAmWR = acGrid.AbregelungAmWR;

        // Read here so the out value at the end reflects the file's setting.
        acGridModel.Data.IsGesamtverlust = acGrid.IsGesamtverlust;
        acGridModel.Data.IsClippingRelativeToInstalledDCPower = acGrid.IsClippingRelativeToInstalledDCPower;

        if (acGrid.Gesamtverlust != null)
            LoadWerteTyp.Load(acGridModel.Data.Gesamtverlust, acGrid.Gesamtverlust);

        if (acGrid.CO2kWh != null)
            LoadWerteTyp.Load(acGridModel.Data.CO2kWh, acGrid.CO2kWh);

        isGesamtverlust = acGridModel.Data.IsGesamtverlust;
    }

    /// <summary>
    /// Returns true when the Kabel section is missing, so callers treat such files as total loss
    /// mode and skip per-cable data.
    /// </summary>
    private static bool LoadInverterClippingGridLossOld(PVData projectXmlData, AcGridModel acGridModel)
    {
        var cableCalculationData = projectXmlData.Kabel;
        if (cableCalculationData == null) return true;

        if (cableCalculationData.NetzSpannung != null) 
            LoadWerteTyp.Load(acGridModel.Data.NetzSpannung, cableCalculationData.NetzSpannung);

        if (cableCalculationData.PhasenAnzahl != null)
            LoadWerteTyp.Load(acGridModel.Data.AnzahlPhasen, cableCalculationData.PhasenAnzahl);

        acGridModel.Data.IsGesamtverlust = cableCalculationData.IsGesamtverlust;
        if (cableCalculationData.Gesamtverlust != null)
            LoadWerteTyp.Load(acGridModel.Data.Gesamtverlust, cableCalculationData.Gesamtverlust);

        // In old files the inverter connection limits hold cos phi and the curtailment. Without
        // them, the method returns after reading only the grid and loss values.
        var wrConnection = projectXmlData.Wechselrichter.Verschaltungsgrenzen;
        if (wrConnection == null) return acGridModel.Data.IsGesamtverlust;
        if (wrConnection.CosPhi != null) 
            LoadWerteTyp.Load(acGridModel.Data.Verschiebefaktor, wrConnection.CosPhi);

        acGridModel.Data.HasAbregelung = wrConnection.IstProzentualeAbregelung;

        if (wrConnection.ProzentualeAbregelung != null)
        {
            // Old files may hold the curtailment as a percentage. Values above 1.0 are turned into
            // a fraction, so 70 becomes 0.7 while 0.7 stays as it is. The converted value is
            // written back into the XML object before it is loaded.
            if (wrConnection.ProzentualeAbregelung.Value.ToDouble() > 1.0)
                wrConnection.ProzentualeAbregelung.Value = (wrConnection.ProzentualeAbregelung.Value.ToDouble() / 100.0).ToInvString();
            LoadWerteTyp.Load(acGridModel.Data.ProzentualeAbregelung, wrConnection.ProzentualeAbregelung);
        }

        return acGridModel.Data.IsGesamtverlust;
    }
}
