using QuareTix.Common;
using QuareTix.Common.Logger;
using System;
using System.Linq;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;
using WarmwaterProfile = BravoMex.PV.Models.WarmwaterProfile;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Enthält Methoden, um die Thermikdaten komplett zu laden.
    /// </summary>
    class LoadThermalModel
    {
        private static IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<LoadThermalModel>();

        /// <summary>
        /// Die gegebenen Projektdaten mit diesen Daten befüllen.
        /// </summary>
        internal static void Load(ThermalModel thermalModel, PVData xml)
        {
            // The method returns before any field is touched, so a project without a thermal
            // section keeps the model's current values.
            if (xml == null || xml.ThermalSystem == null )
            {
                return;
            }

            if (xml.ThermalSystem.SystemType != null)
            {
                // An unparsable system type yields the enum's default value, and that value is
                // still assigned.
                Enum.TryParse(xml.ThermalSystem.SystemType.Value, out ThermalSystemType val);
                thermalModel.Data.SystemType = val;
            }

            // The diameter is taken only when it is not infinite, and is then held in [0.01, 100].
            // A stored 0 becomes 0.01 and 250 becomes 100, while an infinite value leaves the
            // previous diameter in place.
            if (!double.IsInfinity(xml.ThermalSystem.StorageTankDiameter.Value.ToDouble()))
            {
                thermalModel.Data.StorageTankDiameter = Math.Min(100d, Math.Max(0.01, xml.ThermalSystem.StorageTankDiameter.Value.ToDouble()));
            }
            // The height has no infinity check but is held in [0.1, 100], so 0.05 becomes 0.1 and
            // positive infinity becomes 100.
            thermalModel.Data.StorageTankHeight = Math.Min(100d, Math.Max(0.1, xml.ThermalSystem.StorageTankHeight.Value.ToDouble()));
            // Unlike diameter and height, the remaining tank values are taken without clamping.
            thermalModel.Data.StorageTankIsolationThickness = xml.ThermalSystem.StorageTankIsolationThickness.Value.ToDouble();
            thermalModel.Data.StorageTankMeanTemperatureInHeatedSideRooms = xml.ThermalSystem.StorageTankMeanTemperatureInHeatedSideRooms.Value.ToDouble();
            thermalModel.Data.StorageTankMaxTemperatureForHeatingRod = xml.ThermalSystem.StorageTankMaxTemperatureForHeatingRod.Value.ToDouble();
            thermalModel.Data.StorageTankMaxTemperatureForBoiler = xml.ThermalSystem.StorageTankMaxTemperatureForBoiler.Value.ToDouble();
            thermalModel.Data.StorageTankHasHeatingConnected = xml.ThermalSystem.StorageTankHasHeatingConnected;
            thermalModel.Data.StorageTankHasDrinkingWaterConnected = xml.ThermalSystem.StorageTankHasDrinkingWaterConnected;
            thermalModel.Data.StorageTankHasHeatingRodSteplessPowerOutput = xml.ThermalSystem.StorageTankHasHeatingRodSteplessPowerOutput;
            // The array is sized from the XML step list and filled with each step's Power in the
            // same order; an empty list gives an empty array.
            thermalModel.Data.StorageTankHeatingRodPowerSteps = new double[xml.ThermalSystem.StorageTankHeatingRodPowerSteps.Length];
            for (int i = 0; i < thermalModel.Data.StorageTankHeatingRodPowerSteps.Length; i++)
            {
                thermalModel.Data.StorageTankHeatingRodPowerSteps[i] = xml.ThermalSystem.StorageTankHeatingRodPowerSteps[i].Power.Value.ToDouble();
            }
            thermalModel.Data.StorageTankIsLegionellaControlActive = xml.ThermalSystem.StorageTankIsLegionellaControlActive;
            thermalModel.Data.StorageTankLegionellaTargetTemperature = xml.ThermalSystem.StorageTankLegionellaTargetTemperature.Value.ToDouble();
            thermalModel.Data.StorageTankLegionellaControlStartTime = xml.ThermalSystem.StorageTankLegionellaControlStartTime.Value.ToInt();
            thermalModel.Data.StorageTankLegionellaControlInterval = xml.ThermalSystem.StorageTankLegionellaControlInterval.Value.ToInt();

            // The stored integer is cast straight to BoilerFuelType, so the saved numbering must
            // match the enum's values.
            thermalModel.Data.BoilerFuelType = (BoilerFuelType)xml.ThermalSystem.BoilerFuelType.Value.ToInt();
            thermalModel.Data.BoilerHasLimitedHeatingPower = xml.ThermalSystem.BoilerHasLimitedHeatingPower;
            thermalModel.Data.BoilerMaximumHeatingPower = xml.ThermalSystem.BoilerMaximumHeatingPower.Value.ToDouble();

            thermalModel.Data.HeatingUserInputHeatload = xml.ThermalSystem.HeatingUserInputHeatload;
            thermalModel.Data.HeatingProfileTRoomNominal = xml.ThermalSystem.HeatingProfileTRoomNominal.Value.ToDouble();
            thermalModel.Data.HeatingProfileDeltaTRoomNight = xml.ThermalSystem.HeatingProfileDeltaTRoomNight.Value.ToDouble();
            thermalModel.Data.HeatingProfileIsNightTemperatureLowered = xml.ThermalSystem.HeatingProfileIsNightTemperatureLowered;
            thermalModel.Data.HeatingProfileLoweredNightStart = xml.ThermalSystem.HeatingProfileLoweredNightStart.Value.ToInt();
            thermalModel.Data.HeatingProfileLoweredNightEnd = xml.ThermalSystem.HeatingProfileLoweredNightEnd.Value.ToInt();
            thermalModel.Data.HeatingProfileTHeatingThreshold = xml.ThermalSystem.HeatingProfileTHeatingThreshold.Value.ToDouble();
            thermalModel.Data.HeatingProfileTypeOfHeating = xml.ThermalSystem.HeatingProfileTypeOfHeating;
            thermalModel.Data.HeatingProfileAreaEffective = xml.ThermalSystem.HeatingProfileAreaEffective.Value.ToDouble();
            thermalModel.Data.HeatingProfileTAmbNominal = xml.ThermalSystem.HeatingProfileTAmbNominal.Value.ToDouble();
            thermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature = xml.ThermalSystem.HeatingProfileHeatingLoadAtNominalTemperature.Value.ToDouble();
            thermalModel.Data.HeatingProfileEHeatingTargetYear = xml.ThermalSystem.HeatingProfileEHeatingTargetYear.Value.ToDouble();
            thermalModel.Data.HeatingProfileEWarmWaterYear = xml.ThermalSystem.HeatingProfileEWarmWaterYear.Value.ToDouble();
            thermalModel.Data.HeatingInactiveStart = xml.ThermalSystem.HeatingProfileHeatingInactiveStart.Value.ToDouble();
            thermalModel.Data.HeatingInactiveEnd = xml.ThermalSystem.HeatingProfileHeatingInactiveEnd.Value.ToDouble();
            
            thermalModel.Data.WarmWaterProfileYearlyEnergyDemand = xml.ThermalSystem.WarmWaterProfileYearlyEnergyDemand.Value.ToDouble();
            // A fresh profile replaces any earlier one. Year, Week and each weekday are stored as
            // lists split on single spaces, so "3 0 2" becomes {3, 0, 2}.
            thermalModel.Data.WarmwaterProfile = new WarmwaterProfile();
            thermalModel.Data.WarmwaterProfile.Id = xml.ThermalSystem.WarmwaterProfile.Id;
            thermalModel.Data.WarmwaterProfile.Year = xml.ThermalSystem.WarmwaterProfile.Year.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Week = xml.ThermalSystem.WarmwaterProfile.Week.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Monday = xml.ThermalSystem.WarmwaterProfile.Monday.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Tuesday = xml.ThermalSystem.WarmwaterProfile.Tuesday.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Wednesday = xml.ThermalSystem.WarmwaterProfile.Wednesday.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Thursday = xml.ThermalSystem.WarmwaterProfile.Thursday.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Friday = xml.ThermalSystem.WarmwaterProfile.Friday.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Saturday = xml.ThermalSystem.WarmwaterProfile.Saturday.Split(' ').Select(x => x.ToDouble()).ToArray();
            thermalModel.Data.WarmwaterProfile.Sunday = xml.ThermalSystem.WarmwaterProfile.Sunday.Split(' ').Select(x => x.ToDouble()).ToArray();

            // This runs only after the heating profile and warm-water inputs above are in Data;
            // the heat pump values below are assigned after it.
            new ThermalSystemService().SetHeatLoadOrHeatingEnergy(thermalModel);

            thermalModel.Data.HeatPumpNominalPower = xml.ThermalSystem.HeatPumpNominalPower.Value.ToDouble();
            thermalModel.Data.HeatPumpType = xml.ThermalSystem.HeatPumpType.Value.ToInt();
            thermalModel.Data.HeatPumpNominalCOP = xml.ThermalSystem.HeatPumpNominalCOP.Value.ToDouble();
            thermalModel.Data.HeatPumpCOP_Am7_W35 = xml.ThermalSystem.HeatPumpCOP_Am7_W35.Value.ToDouble();
            thermalModel.Data.HeatPumpCOP_A10_W35 = xml.ThermalSystem.HeatPumpCOP_A10_W35.Value.ToDouble();
            thermalModel.Data.HeatPumpCOP_A7_W35 = xml.ThermalSystem.HeatPumpCOP_A7_W35.Value.ToDouble();
            // As with the boiler fuel type, the stored integer is cast directly to
            // HeatPumpOperationMode.
            thermalModel.Data.HeatPumpOperationMode = (HeatPumpOperationMode)xml.ThermalSystem.HeatPumpOperationMode.Value.ToInt();
            thermalModel.Data.HeatPumpHasSwitchOff = xml.ThermalSystem.HeatPumpHasSwitchOff;
            // All three switch-off windows are loaded whatever the stored number of phases is.
            thermalModel.Data.HeatPumpNumberOfSwitchOffPhases = xml.ThermalSystem.HeatPumpNumberOfSwitchOffPhases.Value.ToInt();
            thermalModel.Data.HeatPumpSwitchOff1Start = xml.ThermalSystem.HeatPumpSwitchOff1Start.Value.ToInt();
            thermalModel.Data.HeatPumpSwitchOff1End = xml.ThermalSystem.HeatPumpSwitchOff1End.Value.ToInt();
            thermalModel.Data.HeatPumpSwitchOff2Start = xml.ThermalSystem.HeatPumpSwitchOff2Start.Value.ToInt();
            thermalModel.Data.HeatPumpSwitchOff2End = xml.ThermalSystem.HeatPumpSwitchOff2End.Value.ToInt();
            thermalModel.Data.HeatPumpSwitchOff3Start = xml.ThermalSystem.HeatPumpSwitchOff3Start.Value.ToInt();
            thermalModel.Data.HeatPumpSwitchOff3End = xml.ThermalSystem.HeatPumpSwitchOff3End.Value.ToInt();
        }
    }
}
