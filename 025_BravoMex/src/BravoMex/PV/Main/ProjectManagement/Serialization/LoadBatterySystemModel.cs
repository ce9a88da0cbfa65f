/*
 * Restores the battery systems of a saved project into the battery system model. Load replaces the
 * model's list and fills it with one entry per saved battery system. Files that store only one
 * flat set of values instead get a single group entry. Each entry is built by
 * CreateBatterySystemModelData, which looks up the product in the database by its stored id. Timed
 * charge and discharge settings are copied only when the file carries them. The result is false as
 * soon as one product cannot be found, and entries added before that point stay in the list.
 */
using System.Collections.Generic;
using QuareTix.Common;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Serialization;

internal class LoadBatterySystemModel
{
    /// <summary>
    /// Static logger shared by all calls; it records product ids that the database lookup could not
    /// find.
    /// </summary>
    private static IAlsavexLogger mLogger = AlsavexLoggingConfiguration.GetLogger<LoadBatterySystemModel>();

    /// <summary>
    /// Loads the specified battery system into the system state and returns success.
    /// </summary>
    internal static bool Load(BatterySystemModel batterySystemModel, PVDataBatteriesystem battXML, SystemTypeInfo systemTypeInfo)
    {
        // Having nothing to load counts as success. Projects whose system type has no battery
        // system, and files without a battery section, return true and leave the model's current
        // list untouched.
        if (!systemTypeInfo.HasBatterySystem || battXML == null) return true;

        // A fresh list replaces whatever the model held, so loading never appends to systems left
        // from an earlier project.
        batterySystemModel.ListOfBatterySystems = new List<BatterySystemModelData>();

        // ältere Versionen haben keine einzelnen Batteriesysteme
        if (battXML.BatSys == null || battXML.BatSys.Length == 0)
        {
            // The single entry gets the localized group label with the suffix "1". Its id, count
            // and connection index are read from the top-level battery section.
            var list = CreateBatterySystemModelData(Resources.RS_Gruppe + "1",
                                                    battXML.BatteryDBId,
                                                    battXML.AnzahlBatterieSysteme,
                                                    battXML.ConnectedWrOrMppIndex);
            if (list == null) return false;
            batterySystemModel.ListOfBatterySystems.Add(list);
            return true;
        }

        // Each saved system becomes one list entry, in file order.
        for (var i = 0; i < battXML.BatSys.Length; i++)
        {
            var batterySystemModelData = CreateBatterySystemModelData(battXML.BatSys[i].Name,
                battXML.BatSys[i].BatteryDBId, battXML.BatSys[i].AnzahlBatterieSysteme,
                battXML.BatSys[i].ConnectedWrOrMppIndex);
            // A failed product lookup stops the whole load with false, and systems already added
            // remain in the list.
            if (batterySystemModelData == null) return false;

            #region TimeControlled Charging
            // TimeControlled Charging ist erst ab 5.3.1 gespeicherte Projekteigenschaft.
            // Davor wurde dies immer festgelegt gerechnet anhand der Vorschlagswerte.
            if (battXML.BatSys[i].TimedChargeSocTarget != null)
            {
                // The SoC target's presence decides whether the timed charge group is read. The
                // power, period count and three start/end pairs are read together with it. When
                // the target is absent, TimedChargeModel keeps whatever the new
                // BatterySystemModelData already provides.
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel = new TimedChargeModel();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.Enabled = battXML.BatSys[i].TimedChargeEnabled;
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.SocTarget = battXML.BatSys[i].TimedChargeSocTarget.Value.ToDouble();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.PowerInW = battXML.BatSys[i].TimedChargePower.Value.ToDouble();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.NrOfPeriods = battXML.BatSys[i].TimedChargeNrOfPeriods.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.StartTime1InSeconds = battXML.BatSys[i].TimedChargeStartTime1.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.EndTime1InSeconds = battXML.BatSys[i].TimedChargeEndTime1.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.StartTime2InSeconds = battXML.BatSys[i].TimedChargeStartTime2.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.EndTime2InSeconds = battXML.BatSys[i].TimedChargeEndTime2.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.StartTime3InSeconds = battXML.BatSys[i].TimedChargeStartTime3.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedChargeModel.EndTime3InSeconds = battXML.BatSys[i].TimedChargeEndTime3.Value.ToInt();
            }
            #endregion

            #region TimeControlled Discharging
            // TimeControlled Discharging ist erst ab 5.3.1 gespeicherte Projekteigenschaft.
            // Davor wurde dies immer festgelegt gerechnet anhand der Vorschlagswerte.
            if (battXML.BatSys[i].TimedDischargeSocTarget != null)
            {
                // Same scheme as the charge block, but written to a separate TimedChargeModel
                // instance, so the charge and discharge settings never share an object.
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel = new TimedChargeModel();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.Enabled = battXML.BatSys[i].TimedDischargeEnabled;
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.SocTarget = battXML.BatSys[i].TimedDischargeSocTarget.Value.ToDouble();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.PowerInW = battXML.BatSys[i].TimedDischargePower.Value.ToDouble();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.NrOfPeriods = battXML.BatSys[i].TimedDischargeNrOfPeriods.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.StartTime1InSeconds = battXML.BatSys[i].TimedDischargeStartTime1.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.EndTime1InSeconds = battXML.BatSys[i].TimedDischargeEndTime1.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.StartTime2InSeconds = battXML.BatSys[i].TimedDischargeStartTime2.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.EndTime2InSeconds = battXML.BatSys[i].TimedDischargeEndTime2.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.StartTime3InSeconds = battXML.BatSys[i].TimedDischargeStartTime3.Value.ToInt();
                batterySystemModelData.TimeControlledChargeModels.TimedDischargeModel.EndTime3InSeconds = battXML.BatSys[i].TimedDischargeEndTime3.Value.ToInt();
            }
            #endregion

            // An entry is added only after both optional blocks have run, so every entry in the
            // list has been fully read.
            batterySystemModel.ListOfBatterySystems.Add(batterySystemModelData);
        }

        return true;
    }

    /// <summary>
    /// Builds one list entry from raw saved values. It returns null when the product id is not
    /// found, and Load turns that into a false result.
    /// </summary>
    private static BatterySystemModelData CreateBatterySystemModelData(string name, string batteryDBId, WerteType numberOfBatterySystems, WerteType connectedWrOrMppIndex)
    {
        // Looks up the on-grid battery product by its stored id; the second argument is passed as
        // null.
        var batterySystem = new GetDbEntriesService().GetDbEntry<ProductsBatterySystemOngrid>(batteryDBId, null);
        if (batterySystem == null)
        {
            // The missing id is logged before returning null, so the failed lookup can be traced.
            mLogger.Error(string.Format("[LoadBatterySystemModel] ProductsBatterySystemOnGrid with Id {0} could not be found. Name: {1}"
                                        , batteryDBId, null));
            return null;
        }

        var batterySystemModelData = new BatterySystemModelData{
                                                                   Name = name,
                                                                   BatterySystem = batterySystem,
                                                                   AnzahlBatterieSysteme = numberOfBatterySystems?.Value.ToInt() ?? 1,
                                                                   ConnectedWrOrMppIndex = connectedWrOrMppIndex?.Value.ToInt() ?? 0,
                                                               };
        return batterySystemModelData;
    }
}
