/*
 * Builds battery components for the simulation plant from product and model data: lead-acid or
 * lithium-ion batteries, battery-system masters, battery systems with timed charge and discharge
 * schedules, electric cars modelled as battery systems, and availability controllers.
 * AddBatteryOngrid and AddBleiBatterieOffGrid each fill a BatteryZusatzparameter bundle and pass
 * it to AddBattery, which picks the battery kind from the product type. The shared Plant collects
 * components through ComponentInterfaces and wires outputs to inputs through AddConnection.
 * AddBattery, both master methods and AddAvailabilityController register what they create;
 * AddBatterySystem registers only its timed controllers, and AddBatterySystemAsCar registers
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using BravoMex.Infrastructure.Shared;

namespace QuareTix.PV.Plantbuilder
{
    public abstract partial class MainPlantBuilder
    {
        /// <summary>
        /// Models an electric car's traction battery as a plant battery. It takes the first entry
        /// of a fresh BatterySystemModel, puts the car's battery system into it, and derives a
        /// six-point capacity table from the car's capacity. It then delegates to AddBattery, named
        /// with SimDict.Auto and scaled by the vehicle count.
        /// </summary>
        public Batterie AddBatteryOngrid(ElectricCarAndStationModel bs, int index)
        {
            var batterySystemCalculator = new BatterySystemCalculator();
            var jsonBsModel = new BatterySystemModel();
            var selectedBatterySystem = jsonBsModel.ListOfBatterySystems.FirstOrDefault();
            // Runs before the initializer below, which reads strings, SOC limits and the battery
            // from the entry's BatterySystem.
            jsonBsModel.ListOfBatterySystems.FirstOrDefault().BatterySystem = bs.GetBatterySystem();

            // SocMax takes SocBoostEnd, and the SOC floor before the car leaves is SocMin raised
            // by the car's delta. AddBatterySystemAsCar derives the same value.
            var battBatteryInverterOffgrid = new BatteryZusatzparameter
            {
                NumberOfBatteriesParallel = selectedBatterySystem.BatterySystem.NumberOfBatteryStrings,
                NumberOfBatteryCellsInSeries = selectedBatterySystem.NumberOfBatteryCellsInSeries,
                SocMin = selectedBatterySystem.BatterySystem.SocMin,
                SocMax = selectedBatterySystem.BatterySystem.SocBoostEnd,
                IsOffgrid = false,
                IsElectricCar = true,
                SocAfterCarAbsence = selectedBatterySystem.BatterySystem.SocMin,
                SocMinBeforeCarAbsence = selectedBatterySystem.BatterySystem.SocMin + bs.GetDeltaSocBeforeCarAbsence(),
            };
            var battery1 = selectedBatterySystem.BatterySystem.Battery;

            // Example: capacity 50 and a calculated voltage of 400 give 50*1000/400/10 = 12.5.
            // Capacity scales this back by 10 at the 10-hour point, so CapacityAt10 becomes 125.0,
            // the undivided 50*1000/400.
            var battCapacity = bs.Data.CarAndStation.AkkuKapazitaet * 1000 / batterySystemCalculator.CalculateBatteryVoltage(selectedBatterySystem.BatterySystem) / 10;
            // Exponent of the capacity curve in Capacity. A value above 1 makes short discharge
            // times yield less capacity than long ones.
            const double beta = 1.25;
            battery1.CapacityAt0167 = Capacity(battCapacity, beta, 0.1667);
            battery1.CapacityAt05 = Capacity(battCapacity, beta, 0.5);
            battery1.CapacityAt1 = Capacity(battCapacity, beta, 1);
            battery1.CapacityAt5 = Capacity(battCapacity, beta, 5);
            battery1.CapacityAt10 = Capacity(battCapacity, beta, 10);
            battery1.CapacityAt100 = Capacity(battCapacity, beta, 100);

            // The vehicle count is passed as the system count, so every capacity and CBatRated is
            // multiplied by the number of cars.
            return AddBattery(battery1, battBatteryInverterOffgrid, index, SimDict.Auto, bs.Data.AnzahlFahrzeuge);
        }

        /// <summary>
        /// Returns nominalCapacity * 10^(1/exponent) * hours^(1 - 1/exponent), rounded to one
        /// decimal, which is a Peukert-shaped curve. With 12.5 and exponent 1.25: 10 h gives 125.0,
        /// 1 h gives 12.5*6.31 = 78.9, 100 h gives 12.5*15.85 = 198.1. Zero hours would divide by
        /// zero.
        /// </summary>
        private double Capacity(double nominalCapacity, double exponent, double hours)
        {
            return (Math.Round(Math.Pow(Math.Pow(nominalCapacity, exponent) * 10 / hours, 1 / exponent) * hours, 1));
        }


        /// <summary>
        /// Same as the full overload, with the component named from SimDict.Batterie.
        /// </summary>
        public Batterie AddBattery(ProductsBattery battery1, BatteryZusatzparameter battBatteryInverterOffgrid, int nr, int anzahlBatterieSysteme)
        {
            return AddBattery(battery1, battBatteryInverterOffgrid, nr, SimDict.Batterie, anzahlBatterieSysteme);
        }

        /// <summary>
        /// Creates a BleiBatterie when the product is lead-acid, otherwise a LiIonBatterie. It
        /// fills the type-specific and the shared parameters and adds the result to the plant.
        /// Capacities and rated capacity are multiplied by anzahlBatterieSysteme, so 0 yields zero
        /// capacity.
        /// </summary>
        public Batterie AddBattery(ProductsBattery battery1, BatteryZusatzparameter battBatteryInverterOffgrid, int nr, string batterieName, int anzahlBatterieSysteme)
        {
            var isLeadAcid = battery1.IsLeadAcid();
            // A negative nr leaves the name bare; otherwise the index is appended in invariant
            // form, e.g. "Batterie" plus 2.
            var name = nr < 0 ? batterieName : batterieName + nr.ToInvString();
            // Exactly one of these two is non-null, matching isLeadAcid, and the branches below
            // use only that one.
            var @lead = isLeadAcid ? new BleiBatterie(name, null) : null;
            var liIon = isLeadAcid ? null : new LiIonBatterie(name);

            if (isLeadAcid)
            {
                // Only these three lead-acid types set BauartId. Any other lead-acid type keeps
                // whatever BleiBatterie starts with.
                if (battery1.BatteryType == BatteryType.LeadAcidVentedType)
                {
                    @lead.BauartId.Value = DefaultGuids.Geschlossen;
                }

                if (battery1.BatteryType == BatteryType.LeadAcidEnclosedGel)
                {
                    @lead.BauartId.Value = DefaultGuids.VerschlossenGel;
                }

                if (battery1.BatteryType == BatteryType.LeadAcidEnclosedAGM)
                {
                    @lead.BauartId.Value = DefaultGuids.VerschlossenAGM;
                }

                // Capacity table, one entry per discharge time in t below, in the same order
                // (about 10 minutes, 0.5, 1, 5, 10 and 100 hours).
                @lead.C.Value = new double[] { battery1.CapacityAt0167*anzahlBatterieSysteme, battery1.CapacityAt05* anzahlBatterieSysteme, battery1.CapacityAt1* anzahlBatterieSysteme, battery1.CapacityAt5* anzahlBatterieSysteme, battery1.CapacityAt10* anzahlBatterieSysteme, battery1.CapacityAt100 * anzahlBatterieSysteme };
                @lead.t.Value = new double[] { 0.1666666667, 0.5, 1, 5, 10, 100 };
            }
            else
            {
                // Throws ArgumentOutOfRangeException for a non-lead type that
                // GetAktivMaterialSwitchForRechenkern does not map.
                liIon.ActMatSwt.Value = GetAktivMaterialSwitchForRechenkern(battery1);
                liIon.SOCmax.Value = battBatteryInverterOffgrid.SocMax;
            }

            var batterieSystem = isLeadAcid ? @lead : (Batterie)liIon;

            // The 10-hour capacity is the rated capacity for both battery kinds.
            batterieSystem.CBatRated.Value = battery1.CapacityAt10 * anzahlBatterieSysteme;
            // Allowed depth of discharge is the SOC range below 1 not reserved by SocMin; SocMin
            // 0.2 gives 0.8.
            batterieSystem.DODmax.Value = (1 - battBatteryInverterOffgrid.SocMin);
            batterieSystem.Ri.Value = battery1.InternalResistance;
            batterieSystem.Selbstentladung.Value = battery1.Selfdischarge;
            // Cycle counts pair by position with the depths 0.2, 0.4, 0.6 and 0.8 on the next
            // line.
            batterieSystem.ZyklenAnzahl.Value = new double[] { battery1.LifeCycles20, battery1.LifeCycles40, battery1.LifeCycles60, battery1.LifeCycles80 };
            batterieSystem.ZyklenDOD.Value = new double[] { 0.2, 0.4, 0.6, 0.8 };
            // The casts to int drop any fractional part of the string and cell counts.
            batterieSystem.AnzahlZellenParallel.Value = (int)battBatteryInverterOffgrid.NumberOfBatteriesParallel;
            batterieSystem.AnzahlZellenSeriell.Value = (int)battBatteryInverterOffgrid.NumberOfBatteryCellsInSeries;
            batterieSystem.IsElektroAuto.Value = battBatteryInverterOffgrid.IsElectricCar;
            batterieSystem.SocAfterCarAbsence.Value = battBatteryInverterOffgrid.SocAfterCarAbsence;
            batterieSystem.SocMinBeforeCarAbsence.Value = battBatteryInverterOffgrid.SocMinBeforeCarAbsence;

            // Registration makes the battery part of the plant; the returned reference is for the
            // caller's connections.
            Plant.ComponentInterfaces.Add(batterieSystem);

            return batterieSystem;
        }
        
        /// <summary>
        /// Maps lithium chemistries and MobileSystem to the integer codes 0 to 6 used for the
        /// active-material switch. Every other type, lead-acid included, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int GetAktivMaterialSwitchForRechenkern(ProductsBattery battery)
        {
            // Round-trips the enum through its name. If parsing fails, type is the enum's default
            // value, and the switch then decides the outcome.
            Enum.TryParse<BatteryType>(battery.BatteryType.ToString(), out var type);
            switch (type)
            {
                case BatteryType.LithiumIonsLithiumIronPhosphate:
                    return 0;

                case BatteryType.LiMnNiOx:
                    return 1;

                case BatteryType.LiNiCoAlOx:
                    return 2;

                case BatteryType.LithiumIonsLithiumNickelManganeseCobaltOxideGraphite:
                    return 3;

                case BatteryType.LiCoOx:
                    return 4;

                case BatteryType.LithiumIonsLithiumNickelOxide:
                    return 5;

                case BatteryType.MobileSystem:
                    return 6;
                
                default: throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Builds a battery for an off-grid cluster with a system count of 1, named with the
        /// cluster number. AddBattery still chooses lead-acid or lithium-ion from the cluster's
        /// battery type.
        /// </summary>
        protected Batterie AddBleiBatterieOffGrid(int clusterNr, ClusterModel cluster)
        {
            var battBatteryInverterOffgrid = new BatteryZusatzparameter();
            battBatteryInverterOffgrid.NumberOfBatteriesParallel = cluster.AnzahlBattStraenge;
            // Cells in series are rows of batteries times cells per battery; 4 rows of 6-cell
            // batteries give 24.
            var valueBatBatteryCellsInSeries = cluster.Data.AnzahlBattReihe * cluster.Data.BatteryOffGridModel.Data.Battery.NumberOfCellsSerie;
            battBatteryInverterOffgrid.NumberOfBatteryCellsInSeries = valueBatBatteryCellsInSeries;
            // The cluster stores SOC limits in percent, while the bundle uses fractions: SocMin 30
            // becomes 0.3, so DODmax becomes 0.7.
            battBatteryInverterOffgrid.SocMin = cluster.Data.BatteryOffGridModel.Data.SocMin.Value / 100;
            // SocMax reaches the simulation only for lithium-ion batteries, through SOCmax.
            battBatteryInverterOffgrid.SocMax = cluster.Data.BatteryOffGridModel.Data.SocEqualEnd.Value / 100;

            return AddBattery(cluster.Data.BatteryOffGridModel.Data.Battery, battBatteryInverterOffgrid, clusterNr, 1);
        }


        /// <summary>
        /// Creates and registers a plain battery-system master under SimDict.BatterySystemMaster.
        /// </summary>
        protected BatterySystemMaster AddBatterySystemMaster(BatterySystemModel model)
        {
            var batteryMaster = new BatterySystemMaster(SimDict.BatterySystemMaster, null);
            Plant.ComponentInterfaces.Add(batteryMaster);
            return batteryMaster;
        }

        /// <summary>
        /// Creates the master for charging stations and marks it as an electric-car master. The
        /// flags record whether an external battery storage exists and whether it is DC-coupled.
        /// </summary>
        protected BatterySystemMaster AddBatterySystemMaster(bool hasExternalBatterySystem, bool externalBatterySystemIsDcCoupled)
        {
            var batteryMaster = new BatterySystemMaster(SimDict.ChargingStationMaster, null);
            batteryMaster.IsElektroAuto.Value = true;
            batteryMaster.IsCarAndHasExternalBatteryStorage.Value = hasExternalBatterySystem;
            batteryMaster.IsExternalBatteryStorageDCCoupled.Value = externalBatterySystemIsDcCoupled;
            Plant.ComponentInterfaces.Add(batteryMaster);
            return batteryMaster;
        }

        /// <summary>
        /// Creates a stationary battery system under master b, named with "BS" and the index.
        /// Powers are scaled by the number of systems; SOC limits and durations are copied
        /// unchanged. When timed charging or discharging is enabled, it also builds and connects an
        /// hourly schedule controller.
        /// </summary>
        protected BatterySystem AddBatterySystem(BatterySystemMaster b, BatterySystemModelData bsData, ProductsBatterySystemOngrid bs, int index)
        {
            var bat = new BatterySystem(b, SimDict.BatterySystem + "BS" + index.ToString());

            // X and Y come from separate calls, so they stay aligned only if GetEfficiencyPoints
            // returns the points in the same order each time.
            bat.EfficiencyCurve_X.Value = bsData.GetEfficiencyPoints().Select(x => x.Key).ToArray();
            bat.EfficiencyCurve_Y.Value = bsData.GetEfficiencyPoints().Select(x => x.Value).ToArray();
            // Nominal, discharge and charge power are per-system values multiplied by the system
            // count; 3 kW and 2 systems give 6 kW.
            bat.P_Nenn.Value = bs.NominalPower * bsData.AnzahlBatterieSysteme;
            bat.P_entmax.Value = bs.MaxDischarge * bsData.AnzahlBatterieSysteme;
            bat.P_ladmax.Value = bs.MaxCharge * bsData.AnzahlBatterieSysteme;
            bat.SOCMin.Value = bs.SocMin;
            bat.SOCBoostStart.Value = bs.SocBoostStart;
            bat.SOCBoostEnd.Value = bs.SocBoostEnd;
            bat.SOCFloatStart.Value = bs.SocFloatStart;
            bat.SOCFullEnd.Value = bs.SocFullEnd;
            bat.SOCEqualEnd.Value = bs.SocEqualEnd;
            bat.ZyklusFull.Value = bs.CycleFull;
            bat.ZyklusEqual.Value = bs.CycleEqualisation;
            // The durations are given in hours and converted to seconds here.
            // AddBatterySystemAsCar applies the same conversion.
            bat.TLadeBoost.Value = bs.BoostDuration * 3600;
            bat.TLadeFull.Value = bs.DurationFull * 3600;
            bat.TLadeEqual.Value = bs.DurationEqualisation * 3600;
            bat.AnzahlBatterienParallel.Value = bs.NumberOfBatteryStrings;
            bat.AnzahlZellenBatteriebankSeriell.Value = bsData.NumberOfBatteryCellsInSeries;
            var timedCharge = bsData.TimeControlledChargeModels.TimedChargeModel;
            bat.TimedChargeEnabled.Value = timedCharge.Enabled;
            bat.TimedChargeSocTarget.Value = timedCharge.SocTarget;
            // Timed powers are scaled like the other powers; the SOC targets are not.
            bat.TimedChargePower.Value = timedCharge.PowerInW * bsData.AnzahlBatterieSysteme;

            var timedDischarge = bsData.TimeControlledChargeModels.TimedDischargeModel;
            bat.TimedDischargeEnabled.Value = timedDischarge.Enabled;
            bat.TimedDischargeSocTarget.Value = timedDischarge.SocTarget;
            bat.TimedDischargePower.Value = timedDischarge.PowerInW * bsData.AnzahlBatterieSysteme;

            // The schedule has 24 hourly slots, with Zeit holding each slot's start in seconds
            // from midnight. OnOff holds one flag per slot, and the controller's output drives
            // bat.InIsNowTimedCharge.
            if (timedCharge.Enabled)
            {
                var ac = new AvailabilityController(SimDict.BatterySystem + "BS" + index.ToString() + "Timed" + SimDict.Availability + "Charge", null);
                ac.Zeit.Value = new[] { 0.0d, 3600, 7200, 10800, 14400, 18000, 21600, 25200, 28800, 32400, 36000, 39600, 43200, 46800, 50400, 54000, 57600, 61200, 64800, 68400, 72000, 75600, 79200, 82800 };
                var values = new List<bool>();
                for (var i = 0; i < 24; i++)
                {
                    // Each slot is judged only at the start of its hour, with start inclusive and
                    // end exclusive. For start 7200 and end 18000, hours 2, 3 and 4 are on and
                    // hour 5 is off. A period from 5400 leaves hour 1 off. A period whose end is
                    // not after its start marks no hour.
                    var secondsFromZeroHour = i * 3600;

                    var isEnabled1 = timedCharge.StartTime1InSeconds <= secondsFromZeroHour && timedCharge.EndTime1InSeconds > secondsFromZeroHour;
                    // The second and third periods count only when NrOfPeriods is above 1 or above
                    // 2, so stale times in unused periods are ignored.
                    var isEnabled2 = timedCharge.NrOfPeriods > 1 && timedCharge.StartTime2InSeconds <= secondsFromZeroHour && timedCharge.EndTime2InSeconds > secondsFromZeroHour;
                    var isEnabled3 = timedCharge.NrOfPeriods > 2 && timedCharge.StartTime3InSeconds <= secondsFromZeroHour && timedCharge.EndTime3InSeconds > secondsFromZeroHour;

                    values.Add(isEnabled1 || isEnabled2 || isEnabled3);
                }

                ac.OnOff.Value = values.ToArray();

                Plant.ComponentInterfaces.Add(ac);
                Plant.AddConnection(bat.InIsNowTimedCharge, ac.OutOnOff);
            }
            
            // Same 24-slot schedule as for charging, built from the discharge periods and wired to
            // InIsNowTimedDischarge.
            if (timedDischarge.Enabled)
            {
                var ac = new AvailabilityController(SimDict.BatterySystem + "BS" + index.ToString() + "Timed" + SimDict.Availability + "Discharge", null);
                ac.Zeit.Value = new[] { 0.0d, 3600, 7200, 10800, 14400, 18000, 21600, 25200, 28800, 32400, 36000, 39600, 43200, 46800, 50400, 54000, 57600, 61200, 64800, 68400, 72000, 75600, 79200, 82800 };
                var values = new List<bool>();
                for (var i = 0; i < 24; i++)
                {
                    var secondsFromZeroHour = i * 3600;

                    var isEnabled1 = timedDischarge.StartTime1InSeconds <= secondsFromZeroHour && timedDischarge.EndTime1InSeconds > secondsFromZeroHour;
                    var isEnabled2 = timedDischarge.NrOfPeriods > 1 && timedDischarge.StartTime2InSeconds <= secondsFromZeroHour && timedDischarge.EndTime2InSeconds > secondsFromZeroHour;
                    var isEnabled3 = timedDischarge.NrOfPeriods > 2 && timedDischarge.StartTime3InSeconds <= secondsFromZeroHour && timedDischarge.EndTime3InSeconds > secondsFromZeroHour;

                    values.Add(isEnabled1 || isEnabled2 || isEnabled3);
                }

                ac.OnOff.Value = values.ToArray();

                Plant.ComponentInterfaces.Add(ac);
                Plant.AddConnection(bat.InIsNowTimedDischarge, ac.OutOnOff);
            }

            return bat;
        }

        /// <summary>
        /// Models a charging car as a battery system under master b, named with "CS" and the index.
        /// Powers come from the charging station times the number of vehicles. The charge and
        /// discharge SOC settings come from the car's battery system. No timed controllers are
        /// built here.
        /// </summary>
        protected BatterySystem AddBatterySystemAsCar(BatterySystemMaster b, BatterySystemModelData batterySystemModelData, ElectricCarAndStationModel cs, int index, AcGridModel acGridModel)
        {
            var batteryCar = new BatterySystem(b, SimDict.ChargingStation + "CS" + index.ToString())
            {
                EfficiencyCurve_X = { Value = batterySystemModelData.GetEfficiencyPoints().Select(x => x.Key).ToArray() },
                EfficiencyCurve_Y = { Value = batterySystemModelData.GetEfficiencyPoints().Select(x => x.Value).ToArray() },
                P_Nenn = { Value = cs.Data.CarAndStation.LadeLeistung * cs.Data.AnzahlFahrzeuge },
                P_entmax = { Value = cs.Data.CarAndStation.EntLadeLeistung * cs.Data.AnzahlFahrzeuge },
                P_ladmax = { Value = cs.Data.CarAndStation.LadeLeistung * cs.Data.AnzahlFahrzeuge },
                P_ladmin = { Value = acGridModel.GetMinimalChargingPowerForElectricCars(cs.Data.HasAutomatischePhasenumschaltung) * cs.Data.AnzahlFahrzeuge },
                SOCMin = { Value = batterySystemModelData.BatterySystem.SocMin },
                SOCBoostStart = { Value = batterySystemModelData.BatterySystem.SocBoostStart },
                SOCBoostEnd = { Value = batterySystemModelData.BatterySystem.SocBoostEnd },
                SOCFloatStart = { Value = batterySystemModelData.BatterySystem.SocFloatStart },
                SOCFullEnd = { Value = batterySystemModelData.BatterySystem.SocFullEnd },
                SOCEqualEnd = { Value = batterySystemModelData.BatterySystem.SocEqualEnd },
                ZyklusFull = { Value = batterySystemModelData.BatterySystem.CycleFull },
                ZyklusEqual = { Value = batterySystemModelData.BatterySystem.CycleEqualisation },
                TLadeBoost = { Value = batterySystemModelData.BatterySystem.BoostDuration * 3600 },
                TLadeFull = { Value = batterySystemModelData.BatterySystem.DurationFull * 3600 },
                TLadeEqual = { Value = batterySystemModelData.BatterySystem.DurationEqualisation * 3600 },
                AnzahlBatterienParallel = { Value = batterySystemModelData.BatterySystem.NumberOfBatteryStrings },
                AnzahlZellenBatteriebankSeriell = { Value = batterySystemModelData.NumberOfBatteryCellsInSeries },
                CanDischarge = { Value = cs.Data.CarAndStation.CanDischarge },
                HasToRechargeToSocMin = { Value = true },
                IsChargingBehaviourPVFriendly = { Value = cs.IsChargingModePVFriendly },
                SocMinBeforeCarAbsence = { Value = cs.GetDeltaSocBeforeCarAbsence() + batterySystemModelData.BatterySystem.SocMin },
            };

            return batteryCar;
        }
        
        /// <summary>
        /// Builds and registers a controller whose switch times and on/off states are copied
        /// directly from the car-and-station model. Nothing is connected here, so wiring its output
        /// needs the returned object.
        /// </summary>
        protected AvailabilityController AddAvailabilityController(ElectricCarAndStationModel bs, int index)
        {
            var availabilityController = new AvailabilityController(SimDict.Availability + "_" + index.ToString(), null);
            availabilityController.Zeit.Value = bs.Zeiten;
            availabilityController.OnOff.Value = bs.Data.Availability;

            Plant.ComponentInterfaces.Add(availabilityController);
            return availabilityController;
        }
    }
}
