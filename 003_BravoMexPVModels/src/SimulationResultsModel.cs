/*
 * Evaluates the results of a PV system simulation held in Data. It aggregates module results and
 * energy-balance entries into key figures: averaged irradiation and temperature, AC energy,
 * performance ratio, specific yield, emission savings and consumption sums. It also builds the
 * string tables for the energy-balance charts. The energy-balance lists in Data share one index
 * layout, set up by InitializeEnergieBilanzresultTypes: entry 0 is the overall total, and later
 * entries follow module areas, used MPP trackers or inverters in the order the wiring enumerates
 * them. Getters such as PR, DcBatteryLosses and WrStandBy read entry 0, while
 * CalculateModulflaechenErtraege and CalculatePVGridModulflaechen walk the later entries in that
 * same order. GenerateEnergieBilanzTable creates the entries if the meteo list is empty, then
 * formats the meteo, PV and inverter blocks, whose row positions must match the label lists and
 * the sum-row index helpers.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV;
using QuareTix.PV.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Dieses Modell kann Resultate enthalten. Es bakeiert besitzt die Simulationen und wertet diese aus.
    /// Es wird vom ProjectModel gerufen, die Resultate werden einem Projekt zugeordnet.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class SimulationResultsModel
    {
        /// <summary>
        /// Die Resultate mit denen weiter gearbeitet wird.
        /// </summary>
        [JsonProperty]
        public SimulationResultsModelData Data;

        /// <summary>
        /// Monatsendzeitpunkte im Jahr (in Sekunden)
        /// </summary>
        public static double[] MonthEndTimes = { 0, 2.6784E+06, 5.0976E+06, 7.776E+06, 1.0368E+07, 1.30464E+07, 1.56384E+07, 1.83168E+07, 2.09952E+07, 2.35872E+07, 2.62656E+07, 2.88576E+07, 3.1536E+07 };

        /// <summary>
        /// Table-type keys passed to AddResultForEnergieBilanz and ShowBothResultState, where they
        /// select which row indices count as sum rows; any other string makes every row a sum row.
        /// </summary>
        private const string EnergieBilanzTypeMeteo = "Meteo";
        private const string EnergieBilanzTypePv = "PV";
        private const string EnergieBilanzTypeWr = "WR";

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public SimulationResultsModel()
        {
            // Data is the only member taken part in opt-in JSON serialization, so a new model
            // starts with an empty data object and the getters below read from it rather than from
            // null.
            Data = new SimulationResultsModelData();
        }
        #region gleiche Resultate für Unabhängigkeit

        /// <summary>
        /// gemittelte Einstrahlung auf Modulfläche
        /// </summary>
        public SimulationResult IrradiationOnTiltedPlane
        {
            get
            {
                // Collects the tilted-plane irradiation of every PV module entry;
                // CalculateMittelwertResult then averages the yearly value and each monthly value
                // separately.
                List<SimulationResult> modulStrahlungsResults = Data.ResultsPVModule.Select(p => p.IrradiationOnTiltedPlane).ToList();

                SimulationResult res = CalculateMittelwertResult(modulStrahlungsResults);

                // The averaged result is created without a quantity, so the area-related energy
                // quantity is set here before returning.
                res.Quantity = Quantity.FlaechenbezogeneEnergie;
                return res;
            }
        }


        /// <summary>
        /// Einstrahlung auf Modulfläche (ohne Abschattung + Reflexion)
        /// </summary>
        public SimulationResult IrradiationOnTiltedPlaneWithoutShadingAndReflection
        {
            get
            {
                // Same averaging as IrradiationOnTiltedPlane, but over each module's irradiation
                // before shading and reflection losses.
                List<SimulationResult> modulStrahlungsResults = Data.ResultsPVModule.Select(p => p.IrradiationOnTiltedPlaneWithoutShadingAndReflection).ToList();

                SimulationResult res = CalculateMittelwertResult(modulStrahlungsResults);

                res.Quantity = Quantity.FlaechenbezogeneEnergie;
                return res;
            }
        }


        /// <summary>
        /// Yearly CO2 saving from electricity. Off-grid systems count grid feed-in plus the
        /// load-shedding consumption not covered by the backup generator; all other systems count
        /// the generator's AC energy minus feed-in clipping, and minus both battery loss terms when
        /// a battery system exists. The SI energy is multiplied by the grid factor CO2kWh and
        /// divided by 3600, 1000 and 1000 in turn; elsewhere in this class dividing by 3600 and
        /// 1000 turns an SI energy into kWh.
        /// </summary>
        public double Emissionseinsparung(ProjectModel model)
        {

            if (model.SystemTypeInfo.HasOffGrid)
            {
                // Example: load-shedding consumption of 5 and backup generator energy of 2 leave 3
                // supplied without the generator, which is then added to the feed-in.
                var verbrauchEnergie = Data.ResultsConsumption.ConsumptionLoadShedding.YearlyValueSI - Data.ResultsOffGrid.BackupGeneratorEnergy.YearlyValueSI;
                return (Data.ResultsConsumption.GridFeedIn.YearlyValueSI + verbrauchEnergie) * model.AcGridModel.Data.CO2kWh.Value / 3600 / 1000 / 1000;

            }
            // PVGeneratorenergieAC returns an empty energy result when no inverter entries exist,
            // so this branch still computes with the clipping term alone.
            double pvEinspeisung = PVGeneratorenergieAC.YearlyValueSI - Data.ResultsConsumption.FeedInClipping.YearlyValueSI;
            if (model.SystemTypeInfo.HasBatterySystem)
            {
                // Both the energy-based and the Ah-based battery loss are subtracted, each as a
                // yearly SI value.
                pvEinspeisung -= Data.ResultsBatterySystem.OverallResults.BatteryLosses.YearlyValueSI + Data.ResultsBatterySystem.OverallResults.BatteryLossesAh.YearlyValueSI;
            }

            return (pvEinspeisung) * model.AcGridModel.Data.CO2kWh.Value / 3600 / 1000 / 1000;
        }


        /// <summary>
        /// Emissionseinsparung im thermischen Teil gegenüber Heizungskessel mit Erdgas
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public double EmissionseinsparungThermisch(ProjectModel model)
        {
            // Fuel emission factor of the boiler, used both for the reference heat demand and for
            // the boiler's actual delivery below.
            double specificEmissions = model.ThermalModel.SpecificEmissionsOfBoilerFuel;
            // With a heating rod only the rod's energy counts, valued at the boiler fuel factor;
            // the boiler and heat-pump comparison below is skipped entirely.
            if (model.ThermalModel.HasHeizstab)
            {
                return Data.ResultsThermal.EnergyUsedInHeatingRod.YearlyValueCurrentUnitSystem(1) * specificEmissions;
            }

            // Emissions a fuel boiler would cause for the whole heat demand: space heating plus
            // warm water plus storage losses, all read with the same unit argument.
            double emissionsSave = (Data.ResultsThermal.HeatingEnergyDemand.YearlyValueCurrentUnitSystem(1) + Data.ResultsThermal.WarmWaterEnergyDemand.YearlyValueCurrentUnitSystem(1) + Data.ResultsThermal.StorageLosses.YearlyValueCurrentUnitSystem(1)) * specificEmissions;

            // Emissions actually caused: the boiler's delivered energy at the fuel factor, plus
            // the heat-pump electricity not drawn from solar, valued at the grid factor divided by
            // 1000.
            double emissionsCompare = Data.ResultsThermal.BoilerEnergyDelivery.YearlyValueCurrentUnitSystem(1) * specificEmissions;

            emissionsCompare += (Data.ResultsThermal.HeatpumpElectricalEnergyConsumption.YearlyValueCurrentUnitSystem(1) - Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption.YearlyValueCurrentUnitSystem(1)) * model.AcGridModel.Data.CO2kWh.Value / 1000;

            // The saving is reference minus caused emissions and turns negative when boiler and
            // grid-fed heat pump emit more than the reference.
            return emissionsSave - emissionsCompare;

        }


        /// <summary>
        /// Ertragsminderung durch Abschattung gegenüber PVSyst-Abschätzung
        /// </summary>
        public SimulationResult ErtragsminderungDurchAbschattung
        {
            get
            {
                // Loss fraction of the year against the unshaded energy estimate; only the yearly
                // value of the Prozent result is set.
                SimulationResult res = new SimulationResult(Quantity.Prozent);
                if (Data.AvailablePVEnergyWithoutShadow > 0)
                {
                    // Example: 10,000 available without shadow and 9,200 of AC energy after
                    // clipping give 1 - 9,200 / 10,000 = 0.08.
                    res.YearlyValueSI = 1 - (PVGeneratorenergieAC.YearlyValueSI - Data.ResultsConsumption.FeedInClipping.YearlyValueSI) / Data.AvailablePVEnergyWithoutShadow;
                }
                else
                {
                    // A zero or negative reference energy yields 0 instead of a division.
                    res.YearlyValueSI = 0;
                }

                return res;
            }
        }

        /// <summary>
        /// Modultemperatur
        /// </summary>
        public SimulationResult Modultemperatur
        {
            get
            {
                // Averages the module temperature over all module entries in the same way as the
                // irradiation getters.
                List<SimulationResult> modulTemperaturResults = Data.ResultsPVModule.Select(p => p.ModuleTemperature).ToList();

                SimulationResult res = CalculateMittelwertResult(modulTemperaturResults);
                res.Quantity = Quantity.Temperatur;
                return res;
            }
        }



        /// <summary>
        /// Performance Ratio
        /// </summary>
        public SimulationResult PR(ProjectModel model)
        {
            // Without inverter energy-balance entries no ratio is computed and a default result is
            // returned.
            if (Data.ResultsEnergyBalanceInverter.Count == 0)
            {
                return new SimulationResult();
            }
            // All inputs come from entry 0, the overall total of the inverter and meteo lists.
            SimulationResult pvGain = Data.ResultsEnergyBalanceInverter.First().EB_WR5_PVEnergieAC;
            // Stand-by is passed as a new result, so WrStandBy is not subtracted in this ratio;
            // only DcBatteryLosses reduces the AC energy.
            SimulationResult standBy = new SimulationResult();
            SimulationResult meteoReflexion = Data.ResultsEnergyBalanceMeteo.First().EB_Meteo4_Reflexion;
            SimulationResult pvGlobalAufModul = Data.ResultsEnergyBalanceMeteo.First().EB_Meteo5_GlobalstrahlungAufModul;
            // Efficiency and generator area of the module list scale the net incident irradiation
            // into the denominator of CalculatePr.
            ModuleAreaList modulflaechenListe = model.PvGeneratorModel.Data.ModuleAreaList;
            return CalculatePr(pvGain, standBy, DcBatteryLosses, meteoReflexion, pvGlobalAufModul,
                modulflaechenListe.WirkungsgradUi, modulflaechenListe.Generatorflaeche);
        }
        /// <summary>
        /// DC battery losses of entry 0, computed two ways: from the PV configuration balance (PV
        /// into battery plus battery to load) and from the inverter balance (the same two
        /// couplings). The sum with the smaller yearly SI value is returned whole, monthly values
        /// included; First() throws when either list is empty.
        /// </summary>
        public SimulationResult DcBatteryLosses
        {
            get
            {
                // Batterieverluste für erste Alternative = DC-Kopplung(Speicher => Last) + DC-Konvertierung zwischen Speicher und Last
                SimulationResult b1 = Data.ResultsEnergyBalanceConfiguration.First().EB_PV12a_DcKopplungPvInBatt + Data.ResultsEnergyBalanceConfiguration.First().EB_PV12b_DcKopplungBattZuLast;
                // Batterieverluste für zweite Alternative = Zuk.Ges.-verlust DC-Kopplung (Speicher <=> WR) + DC-Kopplung (WR => Speicher) + DC-Kopplung (Speicher => WR) + DC-Verluste (Speicher <=> Last)
                SimulationResult b2 = Data.ResultsEnergyBalanceInverter.First().EB_WR1a_DcKopplungPvInBatt + Data.ResultsEnergyBalanceInverter.First().EB_WR1b_DcKopplungBattZuLast;
                // Nehme den kleineren der beiden Werte
                return b1.YearlyValueSI < b2.YearlyValueSI ? b1 : b2;
            }
        }

        /// <summary>
        /// AC energy of the PV generator from the overall inverter entry; a null or empty inverter
        /// list gives an empty energy result instead of throwing.
        /// </summary>
        public SimulationResult PVGeneratorenergieAC
        {
            get
            {
                if (Data.ResultsEnergyBalanceInverter != null && Data.ResultsEnergyBalanceInverter.Count > 0)
                {
                    return Data.ResultsEnergyBalanceInverter.First().EB_WR5_PVEnergieAC;
                }
                else
                {
                    return new SimulationResult(Quantity.Energie);
                }

            }
        }


        public SimulationResult PVGeneratorenergieACOhneStandby
        {
            get
            {
                // WrStandBy is the negated EB_WR3_Eigenverbrauch, so this sum equals EB_WR5 AC
                // energy minus EB_WR3, the same net value CalculateModulflaechenErtraege uses per
                // inverter.
                return PVGeneratorenergieAC + WrStandBy;
            }
        }


        /// <summary>
        /// spezifischer Jahresertrag (kWh/kWp)
        /// </summary>
        public SimulationResult SpezJahresErtrag(ProjectModel model)
        {
            // Generatorleistung is multiplied by 1000 here and divided by 1000 again in
            // CalculateSpezJahresErtrag, so the yield is (AC energy minus DC battery losses) per
            // unit of Generatorleistung.
            return CalculateSpezJahresErtrag(PVGeneratorenergieAC, DcBatteryLosses, model.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung * 1000);
        }





        /// <summary>
        /// Wechselrichter-Standby-Verbrauch
        /// </summary>
        public SimulationResult WrStandBy
        {
            get
            {
                // Returns a sign-flipped copy of the overall inverter self-consumption, so adding
                // it to a sum subtracts EB_WR3; First() throws when the inverter list is empty.
                return MakeResultNegative(Data.ResultsEnergyBalanceInverter.First().EB_WR3_Eigenverbrauch);
            }
        }
        #endregion

        #region Calculate-Methods

        /// <summary>
        /// Performance Ratio
        /// </summary>
        public static SimulationResult CalculatePr(SimulationResult pvGain, SimulationResult standBy, SimulationResult batteryLosses, double meteoReflexion, double meteoGlobalAufModul, double eta, double a)
        {
            // Overload for plain irradiation numbers: only one yearly ratio is computed, (gain -
            // stand-by - battery losses) / ((global on module - reflection) * eta * a).
            SimulationResult res = new SimulationResult(Quantity.Prozent) { YearlyValueSI = (pvGain.YearlyValueSI - standBy.YearlyValueSI - batteryLosses.YearlyValueSI) / ((meteoGlobalAufModul - meteoReflexion) * eta * a), };
            // Every month receives the yearly ratio because no monthly irradiation is given; the
            // loop length follows pvGain, so res must have at least that many months.
            for (int i = 0; i < pvGain.MonthlyValuesSI.Length; i++)
            {
                res.MonthlyValuesSI[i] = res.YearlyValueSI;
            }
            return res;
        }

        /// <summary>
        /// Performance Ratio
        /// </summary>
        public static SimulationResult CalculatePr(SimulationResult pvGain, SimulationResult standBy, SimulationResult batteryLosses, SimulationResult meteoReflexion, SimulationResult pvGlobalAufModul, double eta, double a)
        {
            // Yearly ratio from the yearly SI values; the loop below applies the same formula
            // month by month.
            SimulationResult res = new SimulationResult(Quantity.Prozent) { YearlyValueSI = (pvGain.YearlyValueSI - standBy.YearlyValueSI - batteryLosses.YearlyValueSI) / ((pvGlobalAufModul.YearlyValueSI - meteoReflexion.YearlyValueSI) * eta * a), };
            for (int i = 0; i < pvGain.MonthlyValuesSI.Length; i++)
            {
                // Months with a denominator below 1e-6 in magnitude, for example months without
                // irradiation, get 0 instead of an infinite ratio. Every input needs at least as
                // many monthly values as pvGain.
                if (Math.Abs((pvGlobalAufModul.MonthlyValuesSI[i] - meteoReflexion.MonthlyValuesSI[i]) * eta * a) < 0.000001)
                {
                    res.MonthlyValuesSI[i] = 0;
                }
                else
                {
                    res.MonthlyValuesSI[i] = (pvGain.MonthlyValuesSI[i] - standBy.MonthlyValuesSI[i] - batteryLosses.MonthlyValuesSI[i]) / ((pvGlobalAufModul.MonthlyValuesSI[i] - meteoReflexion.MonthlyValuesSI[i]) * eta * a);
                }
            }
            return res;
        }

        /// <summary>
        /// spezifischer Jahresertrag (kWh/kWp)
        /// </summary>
        public static SimulationResult CalculateSpezJahresErtrag(SimulationResult pvGain, SimulationResult dcBatteryLosses, double dcPowerInW)
        {
            // Divides by the power in kW (dcPowerInW / 1000). Example: a net energy of 9e6 at
            // 10,000 W gives 9e6 / 10 = 9e5. Only the yearly value is set.
            SimulationResult res = new SimulationResult(Quantity.Energie) { YearlyValueSI = (pvGain.YearlyValueSI - dcBatteryLosses.YearlyValueSI) / (dcPowerInW / 1000) };
            return res;
        }

        /// <summary>
        /// Berechnet die Überschussbilanz basierend auf Erzeugung, Abregelung und Verbrauch
        /// </summary>
        /// <param name="Erzeugung">Die Energieerzeugung</param>
        /// <param name="Abregelung">Die Energieabregelung</param>
        /// <param name="Verbrauch">Der Energieverbrauch</param>
        /// <returns>Die Überschussbilanz</returns>
        public static SimulationResult CalculateUeberschussbilanz(SimulationResult Erzeugung, SimulationResult Abregelung, SimulationResult Verbrauch)
        {
            // The yearly value is the plain balance of the whole year: generation minus
            // curtailment minus consumption.
            SimulationResult ueberschussbilanz = new SimulationResult(Quantity.Energie) { YearlyValueSI = Erzeugung.YearlyValueSI - Abregelung.YearlyValueSI - Verbrauch.YearlyValueSI };
            // Monthly values are cumulative: month 0 holds its own balance and each later month
            // adds its balance to the previous month's total. Example: monthly balances 5, -2 and
            // 3 give 5, 3 and 6.
            ueberschussbilanz.MonthlyValuesSI[0] = Erzeugung.MonthlyValuesSI[0] - Abregelung.MonthlyValuesSI[0] - Verbrauch.MonthlyValuesSI[0];

            // The loop length follows Erzeugung; the other inputs and the new result need at least
            // as many monthly values.
            for (int i = 1; i < Erzeugung.MonthlyValuesSI.Length; i++)
            {
                ueberschussbilanz.MonthlyValuesSI[i] = ueberschussbilanz.MonthlyValuesSI[i - 1] + Erzeugung.MonthlyValuesSI[i] - Abregelung.MonthlyValuesSI[i] - Verbrauch.MonthlyValuesSI[i];
            }

            return ueberschussbilanz;
        }

        public static SimulationResult MakeResultNegative(SimulationResult simResIn)
        {
            // Builds a new result with the same quantity and negated yearly value; the input
            // result is left unchanged.
            SimulationResult simResOut = new SimulationResult(simResIn.Quantity) { YearlyValueSI = -simResIn.YearlyValueSI };

            // Each monthly value is negated as well; hourly values are not set here.
            for (int i = 0; i < simResIn.MonthlyValuesSI.Length; i++)
            {
                simResOut.MonthlyValuesSI[i] = -simResIn.MonthlyValuesSI[i];
            }

            return simResOut;
        }

        /// <summary>
        /// Berechnet den Ladevorgang eines Autos aus der Batterie basierend auf der Berechnung der Simulationsergebnisse.
        /// </summary>
        /// <param name="simResultsModel">Das Simulationsergebnismodell.</param>
        /// <returns>Das Simulationsergebnismodell mit aktualisierten Ladewerten.</returns>
        public static SimulationResult CalculateCarChargeFromBattery(SimulationResultsModel simResultsModel, string simResultsHourlyPath, bool isIrradianceInOneMinuteResolution)
        {
            // When ResultsToFileWriteController has no log names, the hourly series are not read
            // and an empty energy result is returned.
            if (ResultsToFileWriteController.LogNames == null)
            {
                var sim = new SimulationResult(Quantity.Energie);
                return sim;
            }
            SimulationResult sumEnergyFomstorage = new SimulationResult(Quantity.Energie);
            SimulationResult sumEnergyFomstorageUsableForCar = new SimulationResult(Quantity.Energie);

            // Annahmen treffen
            // PDC coupling = 0
            // AC coupling --> Teil der elektrischen Last schon aus Speicher
            var netzbezugLastUndAcCharge = simResultsModel.Data.ResultsConsumption.GridSupply.HourlyValuesInSI(2, simResultsHourlyPath, isIrradianceInOneMinuteResolution);
            // Grid supply, battery discharge and car grid charge are read as hourly SI series with
            // the same arguments; the loop walks the grid-supply series and expects the other two
            // to be at least as long.
            var dischargeEnergie = simResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.HourlyValuesInSI(2, simResultsHourlyPath, isIrradianceInOneMinuteResolution);
            var chargeEnergyToTheCar = simResultsModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesInSI(2, simResultsHourlyPath, isIrradianceInOneMinuteResolution);
            sumEnergyFomstorage.HourlyValuesSI = new List<double>();
            sumEnergyFomstorageUsableForCar.HourlyValuesSI = new List<double>();
            for (int i = 0; i < netzbezugLastUndAcCharge.Count; i++)
            {
                // res is the hour's grid supply plus battery discharge minus the car's grid
                // charge; a positive res bounds the part of the discharge assigned to the house.
                double res = netzbezugLastUndAcCharge[i] + dischargeEnergie[i] - chargeEnergyToTheCar[i];
                sumEnergyFomstorage.HourlyValuesSI.Add(res);

                double energyUsedForHome = res > 0 ? Math.Min(res, dischargeEnergie[i]) : 0; // Annahme was der Speicher liefert wird zuerst für das Haus benutzt
                double energyUsedForCarChar = chargeEnergyToTheCar[i] > 0 ? Math.Min((dischargeEnergie[i]) - energyUsedForHome, chargeEnergyToTheCar[i]) : 0; // Annahme was im Speicher noch übrig ist geht in das Auto

                // Only the car's share is returned, as hourly values and summed into the yearly
                // value. Example: grid 1, discharge 3 and car charge 2.5 give res 1.5; the house
                // takes min(1.5, 3) = 1.5 and the car min(3 - 1.5, 2.5) = 1.5.
                sumEnergyFomstorageUsableForCar.HourlyValuesSI.Add(energyUsedForCarChar);
                sumEnergyFomstorageUsableForCar.YearlyValueSI += energyUsedForCarChar;
            }
            //Hourly values to SUM Values
            for (int i = 0; i < sumEnergyFomstorageUsableForCar.HourlyValuesSI.Count; i++)
            {
                // Hour i ends at (i + 1) * 3600 s (the results file marks each hour's end) and is
                // counted in month y when MonthEndTimes[y] < time <= MonthEndTimes[y + 1]. For
                // example, i = 743 ends at 2,678,400 s and still falls in January.
                int timeInSec = (i + 1) * 3600;
                // Each hour falls into at most one month; an hour ending after the last month end
                // adds to the yearly value only.
                for (int y = 0; y < 12; y++)
                {
                    if (timeInSec > MonthEndTimes[y] && timeInSec <= MonthEndTimes[y + 1])
                    {
                        sumEnergyFomstorageUsableForCar.MonthlyValuesSI[y] += sumEnergyFomstorageUsableForCar.HourlyValuesSI[i];
                    }
                }
            }
            return sumEnergyFomstorageUsableForCar;
        }

        /// <summary>
        /// Berechnet die Erträge für die Modulflächen basierend auf den Simulationsergebnissen.
        /// </summary>
        /// <param name="simResultsModel">Das Simulationsergebnismodell.</param>
        /// <param name="model">Das Projektmodell.</param>
        /// <param name="simulateWithShadowsAndShadingAvailable">Ein boolescher Wert, der angibt, ob Schatten und Abschattung simuliert werden sollen.</param>
        /// <returns>Ein ConcurrentDictionary, das die Modulflächen-IDs und ihre zugehörigen Erträge enthält.</returns>
        public ConcurrentDictionary<Guid, double> CalculateModulflaechenErtraege(SimulationResultsModel simResultsModel, ProjectModel model, bool simulateWithShadowsAndShadingAvailable)
        {
            // Index 0 of both energy-balance lists is the overall entry created by
            // InitializeEnergieBilanzresultTypes. The configuration index therefore starts at 1,
            // and the inverter index starts at 0 but is incremented before its first use, so both
            // walk the per-MPP and per-inverter entries in wiring order.
            int energyBalanceConfigurationIndex = 1;
            int energyBalanceInverterIndex = 0;
            double sumPVEnergieAufStrang = 0;
            ConcurrentDictionary<Guid, double> ModulflaechenErtraege = new ConcurrentDictionary<Guid, double>();
            ConcurrentDictionary<Guid, double> ModulflaechenErtraegeUeberWrAusgang = new ConcurrentDictionary<Guid, double>();
            // The wiring is fetched for the shaded or unshaded case according to the flag; its
            // enumeration order has to match the order in which the energy-balance entries were
            // created.
            VerschaltungsGetter verschaltungsGetter = new VerschaltungsGetter(model);
            WRVerschaltungen allVerschaltungen = verschaltungsGetter.GetVerschaltung(!simulateWithShadowsAndShadingAvailable);


            // If any inverter with a poly-string connection has a used MPP tracker, the method
            // returns an empty dictionary, and CalculatePVGridModulflaechen then stores no area
            // results.
            bool isBifacialandSharedWpString = false;
            foreach (WRVerschaltung wrEntryVerschaltung in allVerschaltungen)
            {
                foreach (WrModel wr in wrEntryVerschaltung)
                {
                    foreach (var mppTracker in wr.Data.ListOfMppTrackers)
                    {
                        if (!mppTracker.Data.Strings.IsFree && wr.WithPolyStringConnection)
                        {
                            isBifacialandSharedWpString = true;
                            break;
                        }
                    }
                }
            }
            if (isBifacialandSharedWpString)
            {
                return ModulflaechenErtraegeUeberWrAusgang;
            }

            // Wenn kein Polystring dann 1 WR = 1 MPP = 1 String bzw AC-Modulanschluss

            foreach (WRVerschaltung wRVerschaltung in allVerschaltungen)
            {
                foreach (WrModel wr in wRVerschaltung)
                {
                    // Per inverter, ModulflaechenErtraege is cleared and collects the DC energy of
                    // each area fed by its MPP trackers, while sumPVEnergieAufStrang holds their
                    // total.
                    double verschaltungsStringEnergie = 0;
                    sumPVEnergieAufStrang = 0;
                    ModulflaechenErtraege.Clear();
                    energyBalanceInverterIndex++;
                    // For a plant inverter, each used MPP tracker consumes the next configuration
                    // entry. Its generated PV energy in kWh (SI / 3600 / 1000) is credited to the
                    // area of the tracker's first string.
                    if (wr.IsAnlagenWr)
                    {
                        foreach (var mpp in wr.Data.ListOfMppTrackers)
                        {
                            if (!mpp.Data.Strings.IsFree)
                            {
                                double ebvalue = simResultsModel.Data.ResultsEnergyBalanceConfiguration[energyBalanceConfigurationIndex].EB_PV17_ErzeugtePVEnergie.YearlyValueSI / 3600 / 1000;

                                ModulflaechenErtraege.AddOrUpdate(mpp.Data.Strings[0].Data.ModuleAreaID, ebvalue, (key, oldValue) => oldValue + ebvalue);

                                sumPVEnergieAufStrang += ebvalue;
                                energyBalanceConfigurationIndex++;
                            }
                        }
                    }
                    else
                    {
                        // Other inverters still skip the configuration entries of their used MPP
                        // trackers, so that later inverters read the entries that belong to them.
                        energyBalanceConfigurationIndex += wr.MppCountWithoutFreeMpp;

                    }

                    // Net AC energy of this inverter in kWh: EB_WR5 AC energy minus EB_WR3
                    // self-consumption.
                    verschaltungsStringEnergie = simResultsModel.Data.ResultsEnergyBalanceInverter[energyBalanceInverterIndex].EB_WR5_PVEnergieAC.YearlyValueSI / 3600 / 1000;

                    var eigenverbrauch = simResultsModel.Data.ResultsEnergyBalanceInverter[energyBalanceInverterIndex].EB_WR3_Eigenverbrauch.YearlyValueSI / 3600 / 1000;
                    verschaltungsStringEnergie = verschaltungsStringEnergie - eigenverbrauch;


                    // A plant inverter's net AC energy is split across its areas in proportion to
                    // their DC energy. Example: areas with 600 and 400 kWh DC and 950 kWh net AC
                    // receive 570 and 380 kWh.
                    if (wr.IsAnlagenWr)
                    {
                        foreach (Guid modulflaechenid in ModulflaechenErtraege.Keys)
                        {
                            double valueOld = ModulflaechenErtraege[modulflaechenid];
                            double verschaltungsstringEnergieanMPP = verschaltungsStringEnergie * valueOld / sumPVEnergieAufStrang;

                            ModulflaechenErtraegeUeberWrAusgang.AddOrUpdate(modulflaechenid, verschaltungsstringEnergieanMPP, (key, oldValue) => oldValue + verschaltungsstringEnergieanMPP);
                        }
                    }
                    else
                    {
                        // Any other inverter gives its whole net AC energy to its first connected
                        // area; AddOrUpdate adds up the energies when several inverters feed the
                        // same area.
                        ModulflaechenErtraegeUeberWrAusgang.AddOrUpdate(wr.ConnectedModulAreaIDs[0], verschaltungsStringEnergie, (key, oldValue) => oldValue + verschaltungsStringEnergie);
                    }
                }
            }

            return ModulflaechenErtraegeUeberWrAusgang;
        }


        /// <summary>
        /// Berechnet die PV-Grid-Modulflächen basierend auf den Simulationsergebnissemodellen.
        /// </summary>
        /// <param name="simResultsModel">Das Simulationsergebnismodell.</param>
        /// <param name="model">Das Projektmodell.</param>
        /// <param name="simulateWithShadowsAndShadingAvailable">Gibt an, ob die Simulation mit Schatten und Verschattung durchgeführt wird.</param>
        /// <param name="maxNumberOfModuleAreas">Die maximale Anzahl von Modulflächen.</param>
        public void CalculatePVGridModulflaechen(SimulationResultsModel simResultsModel, ProjectModel model, bool simulateWithShadowsAndShadingAvailable, int maxNumberOfModuleAreas)
        {
            try
            {
                // Meteo index 0 is the overall entry and the index is incremented before use, so
                // area k of the list reads entry k + 1, matching the order in which
                // InitializeEnergieBilanzresultTypes adds them.
                int energyBalanceMeteoIndex = 0;
                // Projects with more module areas than maxNumberOfModuleAreas get no per-area
                // results at all.
                if (model.PvGeneratorModel.Data.ModuleAreaList.Count <= maxNumberOfModuleAreas)
                {
                    ConcurrentDictionary<Guid, double> ModulflaechenErtraege = CalculateModulflaechenErtraege(simResultsModel, model, simulateWithShadowsAndShadingAvailable);


                    // An empty dictionary, for example from a poly-string wiring, leaves
                    // ResultsModuleAreas unchanged.
                    if (ModulflaechenErtraege.Count == 0)
                    {
                        return;
                    }
                    foreach (var modulfläche in model.PvGeneratorModel.Data.ModuleAreaList)
                    {
                        energyBalanceMeteoIndex++;
                        // Incident energy on this area in kWh, reduced by the reflection and then
                        // passed through Round(1).
                        double globalAufModul = simResultsModel.Data.ResultsEnergyBalanceMeteo[energyBalanceMeteoIndex].EB_Meteo5_GlobalstrahlungAufModul.YearlyValueSI / 3600 / 1000;
                        double reflexion = simResultsModel.Data.ResultsEnergyBalanceMeteo[energyBalanceMeteoIndex].EB_Meteo4_Reflexion.YearlyValueSI / 3600 / 1000;
                        globalAufModul = (globalAufModul - reflexion).Round(1);

                        // Areas without a computed yield count as 0 kWh.
                        double pvErtrag = ModulflaechenErtraege.ContainsKey(modulfläche.Data.Id) ? ModulflaechenErtraege[modulfläche.Data.Id] : 0;
                        double spezAnnualEnergyYield = pvErtrag / modulfläche.Generatorleistung;
                        // PR divides the area's yield by incident energy times module efficiency
                        // times 100 times generator area, then multiplies by 100.
                        double pr = (pvErtrag / (globalAufModul * modulfläche.Data.PvModuleModel.Data.CalculateModuleEfficiency() * 100 * modulfläche.Generatorflaeche)) * 100;

                        var resModul = new ResultsModuleArea
                        {
                            PVEnergyAC = new SimulationResult(Quantity.Energie) { YearlyValueSI = pvErtrag },
                            PR = new SimulationResult(Quantity.Prozent) { YearlyValueSI = pr },
                            SpecificAnnualEnergyYield = new SimulationResult(Quantity.FlaechenbezogeneEnergie) { YearlyValueSI = spezAnnualEnergyYield }
                        };
                        // Each area's results are stored in Data under the module area Id, holding
                        // only yearly values.
                        simResultsModel.Data.ResultsModuleAreas.Add(modulfläche.Data.Id, resModul);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the generic error text and then rethrown unchanged to the
                // caller.
                AlsavexLoggingConfiguration.GetLogger<SimulationResultsModel>().Error(Resources.RS_Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Mittelwert über mehrere Resultate (jährlich und monatlich)
        /// </summary>
        private SimulationResult CalculateMittelwertResult(List<SimulationResult> results)
        {
            // Sums the yearly and monthly values of all inputs into a new result and then divides
            // each by the count. No input may have more monthly values than the new result.
            // Example: yearly values 1,000 and 1,200 average to 1,100. An empty list leaves the
            // sums at 0, and 0 / 0 makes every value NaN.
            SimulationResult mittelwert = new SimulationResult();
            foreach (SimulationResult result in results)
            {
                mittelwert.YearlyValueSI += result.YearlyValueSI;
                for (int i = 0; i < result.MonthlyValuesSI.Length; i++)
                {
                    mittelwert.MonthlyValuesSI[i] += result.MonthlyValuesSI[i];
                }
            }

            mittelwert.YearlyValueSI /= results.Count;
            for (int i = 0; i < mittelwert.MonthlyValuesSI.Length; i++)
            {
                mittelwert.MonthlyValuesSI[i] /= results.Count;
            }

            return mittelwert;
        }

        #endregion

        #region Verbrauch
        /// <summary>
        /// Verbrauch exclusive WR-Standby
        /// </summary>
        public SimulationResult VerbrauchInclWrStandBy(ProjectModel model)
        {
            // Projects with load-shedding groups use the consumption after load shedding, others
            // the plain consumption; WrStandBy is added in both cases, which subtracts EB_WR3.
            if (model.ConsumptionModel.AnzahlGruppenMitAbwurf > 0)
            {
                return Data.ResultsConsumption.ConsumptionLoadShedding + WrStandBy;
            }
            else
            {
                return Data.ResultsConsumption.Consumption + WrStandBy;
            }

        }
        /// <summary>
        /// Verbrauch exclusive WR-Standby und Batteriespeicherladung
        /// </summary>
        public SimulationResult VerbrauchInclWrStandByAndBatteryCharge
        {
            get
            {
                // Adds the stationary battery's total charge to consumption and stand-by, combined
                // with the + operator of SimulationResult.
                return Data.ResultsConsumption.Consumption + WrStandBy + Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge;
            }
        }

        public SimulationResult VerbrauchInclWrStandByAndCarCharge
        {
            get
            {
                // Same sum with the electric car's total charge instead of the stationary battery.
                return Data.ResultsConsumption.Consumption + WrStandBy + Data.ResultsElectricCar.OverallResults.BatteryTotalCharge;
            }
        }
        public SimulationResult VerbrauchInclWrStandByAndUeberschuss(ProjectModel model)
        {
            // Consumption with stand-by, chosen as in VerbrauchInclWrStandBy, plus the surplus
            // from the consumption results.
            return VerbrauchInclWrStandBy(model) + Data.ResultsConsumption.Ueberschuss;
        }

        public SimulationResult VerbrauchInclWrStandByUeberschussAndThermal(ProjectModel model)
        {
            // Adds the electric uses of the thermal part, heating-rod energy and heat-pump
            // electricity, to the sum above.
            return VerbrauchInclWrStandByAndUeberschuss(model) + Data.ResultsThermal.EnergyUsedInHeatingRod + Data.ResultsThermal.HeatpumpElectricalEnergyConsumption;
        }


        /// <summary>
        /// Verbrauch exclusive WR-Standby, Batteriespeicherladung und Ueberschuss
        /// </summary>
        public SimulationResult VerbrauchInclWrStandByBatteryChargeAndUeberschuss()
        {
            // Battery-charge variant of the consumption sum plus the surplus.
            return VerbrauchInclWrStandByAndBatteryCharge + Data.ResultsConsumption.Ueberschuss;
        }

        public SimulationResult VerbrauchInclWrStandByCarChargeAndUeberschuss()
        {
            // Car-charge variant of the consumption sum plus the surplus.
            return VerbrauchInclWrStandByAndCarCharge + Data.ResultsConsumption.Ueberschuss;
        }

        /// <summary>
        /// Verbrauch inclusive WR-Standby und CarCharge (ohne Überschuss).
        /// </summary>
        public SimulationResult VerbrauchExcl_WrStandBPlusCarCharge
        {
            get
            {
                // Plain consumption plus the car's total charge; no stand-by term is added here.
                return Data.ResultsConsumption.Consumption + Data.ResultsElectricCar.OverallResults.BatteryTotalCharge;
            }
        }

        /// <summary>
        /// Verbrauch inclusive WR-Standby und Kabelverlusten
        /// </summary>
        public SimulationResult VerbrauchInclWrStandByAndCableLosses
        {
            get
            {
                // Off-grid variant: load-shedding consumption plus off-grid system losses plus
                // stand-by.
                return Data.ResultsConsumption.ConsumptionLoadShedding + Data.ResultsOffGrid.SystemLosses + WrStandBy;
            }
        }

        #endregion

        #region ResultFiles
        /// <summary>
        /// Erstelle die Daten für die Energiebilanz-Balkendiagramme
        /// </summary>
        /// <returns>Asumme aus Balkendiagramm und Energiebilanztabelle</returns>

        public List<List<List<string[]>>> GenerateEnergieBilanzTable(bool isResultLogger, ProjectModel model)
        {
            // Both are passed on as the yearly and the monthly time resolution of
            // AddResultForEnergieBilanz and are 2 here.
            int linescalculatedMonthPV = 2;
            int linescalculatedMonthWR = 2;

            // The result holds three blocks (meteo, PV, inverter); each block holds one row list
            // per energy-balance entry, and each row is {label, value, unit, loss}.
            List<List<List<string[]>>> outList = new List<List<List<string[]>>>();

            if (Data.ResultsEnergyBalanceMeteo.Count.Equals(0))
            {
                // Without meteo entries, the three lists are first filled with new entries in the
                // layout of the current project, so the blocks can be built.
                InitializeEnergieBilanzresultTypes(false, model);
            }
            var verschaltungsGetter = new VerschaltungsGetter(model);
            // When the wiring exceeds the inverter or MPP-tracker maximum, each block keeps only
            // entry 0, the overall balance.
            bool moreThanMaxInverterOrMppTracker = verschaltungsGetter.MoreThanMaxInvertersOrMppTrackers(false);

            // Meteo Daten
            var energiebilanzResultMeteoData = CalculateSimResForEnergieBilanzResultMeteo(linescalculatedMonthPV, linescalculatedMonthWR, isResultLogger, model);
            outList.Add(moreThanMaxInverterOrMppTracker ? energiebilanzResultMeteoData.GetRange(0, 1) : energiebilanzResultMeteoData);

            // PV Daten
            var energiebilanzResultPvData = CalculateSimResForEnergieBilanzResultPv(linescalculatedMonthPV, linescalculatedMonthWR, isResultLogger, model);
            outList.Add(moreThanMaxInverterOrMppTracker ? energiebilanzResultPvData.GetRange(0, 1) : energiebilanzResultPvData);

            // Wechselrichter Daten
            var energiebilanzResultWrData = CalculateSimResForEnergieBilanzResultWr(linescalculatedMonthPV, linescalculatedMonthWR, isResultLogger, model);
            outList.Add(moreThanMaxInverterOrMppTracker ? energiebilanzResultWrData.GetRange(0, 1) : energiebilanzResultWrData);

            return outList;
        }

        private double AddResultForEnergieBilanz(string verschaltunggesagt, List<string[]> output, List<List<SimulationResult>> simResultsEnergieBilanz, List<String> resultstype, int index, int configIndex, double lastGridValue, int timeResolutionYearly, int timeResolutionMonthly, string numberformat, bool showLossValues)
        {
            // Sum rows use the yearly resolution and show no loss; other rows use the monthly
            // resolution and a loss relative to lastGridValue, the running total of the rows
            // before them.
            bool calculatedForAllState = ShowBothResultState(verschaltunggesagt, index);
            int timeResolution = calculatedForAllState ? timeResolutionYearly : timeResolutionMonthly;
            double lastValue = simResultsEnergieBilanz[index][configIndex].ValueInCurrentUnitAsDouble(timeResolution);
            var val = simResultsEnergieBilanz[index][configIndex].ValueInCurrentUnit(timeResolution, false);
            string resType = resultstype[index];
            // Example: a row of -20 after a running total of 1,000 gives -0.02, shown with two
            // decimals as -2.00%.
            string lossValue = calculatedForAllState ? string.Empty : TransformLossValue(lastValue, lastGridValue, timeResolution);
            // When loss values are hidden, the zero text from the resources is shown with its "0,"
            // replaced by "x,".
            if (!calculatedForAllState && !showLossValues)
            {
                lossValue = Resources.RS_ZeroValue.Replace("0,", "x,");
            }

            output.Add(new string[] { resType, val, numberformat, lossValue });
            // The returned number uses resolution argument 6 rather than the display resolution;
            // callers add it to their running total.
            return simResultsEnergieBilanz[index][configIndex].ValueInCurrentUnitAsDouble(6);
        }

        private double AddResultForEnergieBilanzVoltage(string verschaltunggesagt, List<string[]> output, double[] simResultsEngBilanzconfigIndex, List<String> resultstype, int index, double lastGridValue, int timeResolution, int timeResolutionMonthly, string numberformat)
        {
            // Variant for a plain array of values: the value is rounded with the chosen resolution
            // and formatted with FormatValue instead of the result's own unit formatting.
            bool calculatedForAllState = ShowBothResultState(verschaltunggesagt, index);
            int timeResolutionRes = calculatedForAllState ? timeResolution : timeResolutionMonthly;
            double value = (simResultsEngBilanzconfigIndex[index]).Round(timeResolutionRes);
            string resType = resultstype[index];

            // For row 2 of the PV table, the SEKEP placeholder in the label becomes 1 plus the
            // fraction against lastGridValue, converted to the percent unit and passed through
            // Round(2).
            if (verschaltunggesagt.Equals(EnergieBilanzTypePv) && index == 2)
            {
                resType = resType.Replace("SEKEP", $"{UnitExtension.ConvertSIValueToCustomValue(1 + CalculateValueFraction(value, lastGridValue, timeResolutionRes), Unit.Prozent).Round(2)}");
            }

            string lossValue = calculatedForAllState ? string.Empty : TransformLossValue(value, lastGridValue, timeResolutionRes);

            output.Add(new string[] { resType, FormatValue(value, timeResolutionRes), numberformat, lossValue });
            // The unrounded input value is returned, not the rounded value that is displayed.
            return simResultsEngBilanzconfigIndex[index];
        }

        private string FormatValue(double value, int decimals)
        {
            // Example: decimals 3 gives the format {0:0.000}, so 1.23456 prints as 1.235 with the
            // current culture's separator.
            string formattedValue = $"0.{new string('0', decimals)}";
            string formattedText = "{0:" + formattedValue + "}";
            return string.Format(formattedText, value);
        }

        private double CalculateValueFraction(double a, double b, int values)
        {
            // With a zero base the fraction is the sign of a, that is 1, -1 or 0, shown as 100%,
            // -100% or 0%.
            if (b == 0)
            {
                return a != 0 ? a / Math.Abs(a) : 0; // Sign of 'a'
            }
            // Rounding keeps two more places than displayed because the percent format multiplies
            // by 100; with values 2 the fraction is rounded at 4 places and shows 2 decimals as a
            // percentage.
            return (a / b).Round(values + 2);
        }


        /// <summary>
        /// For example, values = 2 builds the format string "{0:0.00%}".
        /// </summary>
        private string TransformLossValue(double a, double b, int values)
        {
            // The fraction is printed with the percent custom format, which multiplies by 100:
            // -0.0215 with values 2 prints as -2.15%.
            double valueFraction = CalculateValueFraction(a, b, values);
            string format = "{0:0.";
            for (int i = 0; i < values; i++)
            {
                format += "0";
            }

            format += "%}";

            return string.Format(format, valueFraction);
        }


        /// <summary>
        /// True marks a sum row of the given table, shown with the yearly resolution and without
        /// loss; the other rows are losses or gains relative to the rows above them.
        /// </summary>
        private bool ShowBothResultState(string verschaltung, int index)
        {
            if (verschaltung == EnergieBilanzTypeMeteo)
            {
                return IsMeteoSumIndex(index);
            }

            if (verschaltung == EnergieBilanzTypePv)
            {
                return IsPvSumIndex(index);
            }

            if (verschaltung == EnergieBilanzTypeWr)
            {
                return IsWrSumIndex(index);
            }

            return true;
        }

        private bool IsMeteoSumIndex(int index)
        {
            // Meteo rows 0 and 7 are horizontal global irradiation and global irradiation on the
            // module, in the row order of CalculateSimResForEnergieBilanzResultMeteo.
            return index == 0 || index == 7;
        }

        private bool IsPvSumIndex(int index)
        {
            // PV rows 0, 4, 14 and 23 are PV global irradiation, nominal PV energy, possible PV
            // energy and generated PV energy; reordering the PV row lists requires changing these
            // indices.
            switch (index)
            {
                case 0:
                case 4:
                case 14:
                    return true;
            }
            return index == 23;
        }

        private bool IsWrSumIndex(int index)
        {
            // Inverter rows 0, 7 and 9 are input energy, AC PV energy and fed-in energy.
            switch (index)
            {
                case 0:
                case 7:
                    return true;
            }
            return index == 9;
        }

        private List<List<SimulationResult>> CalculateSimResForEnergieBilanzResultMeteo()
        {
            // One list per balance quantity (the table rows), each with one result per meteo
            // entry: entry 0 is the total, then one entry per module area. The row order must
            // match GetEnergieBilanzResultTypesString and IsMeteoSumIndex.
            return new List<List<SimulationResult>>()
            {
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo0_GlobalstrahlungHorizontal).ToList(),
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo1_AbweichungVomStandardspektrum).ToList(),
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo2_a_Bodenreflexion).ToList(),
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo2_Aufständerung).ToList(),
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo3_Verschattung).ToList(),
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo4_Reflexion).ToList(),
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo4a_BacksideIrradiance).ToList(),
                Data.ResultsEnergyBalanceMeteo.Select(p=>p.EB_Meteo5_GlobalstrahlungAufModul).ToList(),

            };
        }

        private List<List<string[]>> CalculateSimResForEnergieBilanzResultMeteo(int linescalculatedMonthPV, int linescalculatedMonthWR, bool isResultLogger, ProjectModel model)
        {
            List<List<string[]>> meteoOutput = new List<List<string[]>>();
            List<List<string[]>> outputHorizontal = new List<List<string[]>>();
            List<List<SimulationResult>> simResultsEnergieBilanz = CalculateSimResForEnergieBilanzResultMeteo();

            // Labels are resources for display or fixed keys for the result logger; both lists
            // have the same eight rows.
            List<String> resultsType = GetEnergieBilanzResultTypesString(isResultLogger, model);
            // The unit text of the first result is used for every row of the block.
            string numberformat = simResultsEnergieBilanz[0][0].Unit;
            double[] lastGridValueEnergieBilanz = new double[simResultsEnergieBilanz.Count];
            lastGridValueEnergieBilanz.Initialize();
            var module = model.PvGeneratorModel.Data.ModuleAreaList;
            bool hasBifacial = module.HasBifacial;
            double lastValue = 0.0;

            var length = simResultsEnergieBilanz[0].Count;
            // One output list per meteo entry; lastValue accumulates the values of the rows
            // already added and is reset for each entry.
            for (int j = 0; j < length; j++)
            {
                List<string[]> outputS = new List<string[]>();

                for (int i = 0; i < simResultsEnergieBilanz.Count; i++)
                {
                    if ((i != resultsType.IndexOf(Resources.RS_EB_Meteo4a_BacksideIrradiance)) || hasBifacial) // damit die Rückseitenstrahlungsbilanz bei nicht bifazialen Modulen nicht angezeigt wird.
                    {
                        lastGridValueEnergieBilanz[i] = AddResultForEnergieBilanz(EnergieBilanzTypeMeteo, outputS, simResultsEnergieBilanz, resultsType, i, j, lastValue, linescalculatedMonthPV, linescalculatedMonthWR, numberformat, true);
                        // Each later row's loss is relative to the sum of all earlier rows of this
                        // entry, sum rows included; a row skipped by the bifacial check adds
                        // nothing.
                        lastValue += lastGridValueEnergieBilanz[i];
                    }
                }
                lastValue = 0;
                outputHorizontal.Add(outputS);
            }

            // The per-entry lists are copied into the returned list in the same order.
            foreach (var output in outputHorizontal)
            {
                meteoOutput.Add(output);
            }

            return meteoOutput;
        }

        private List<List<SimulationResult>> CalculateSimResForEnergieBilanzResultPv()
        {
            return new List<List<SimulationResult>>()
            {
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV0_PVGlobalstrahlung).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV1a_Bifaciality).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV1_Verschmutzung).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV2_STCKonversion).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV3_PVNennenergie).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV4_3D_Modulabschattung).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV4_Teillast).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV5_Temperatur).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV6_DiodenVerluste).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV7_MismatchUser).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV8_MismatchVerschaltung).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV8a_PowerOptimizerVerluste).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV9_Stringverkabelung).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV10_VerkabelungDC).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV11_MöglichePVEnergie).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV12a_DcKopplungPvInBatt).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV12b_DcKopplungBattZuLast).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV12c_AbregelungPDcStart).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV12_AbregelungU).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV13_AbregelungI).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV14_AbregelungPDC).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV15_AbregelungPAC).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV16_MPPAnpassung).ToList(),
                Data.ResultsEnergyBalanceConfiguration.Select(p=>p.EB_PV17_ErzeugtePVEnergie).ToList(),
            };
        }


        private List<List<string[]>> CalculateSimResForEnergieBilanzResultPv(int linescalculatedMonthPV, int linescalculatedMonthWR, bool isResultLogger, ProjectModel model)
        {
            List<List<string[]>> outputHorizontalMenue = new List<List<string[]>>();
            List<List<string[]>> outputFinal = new List<List<string[]>>();
            // Twenty-four PV rows, each with one result per configuration entry: entry 0 is the
            // total, then one entry per used MPP tracker.
            List<List<SimulationResult>> simResultsEnergieBilanz = CalculateSimResForEnergieBilanzResultPv();

            List<String> resultsType = GetEnergieBilanzResultTypesPvString(isResultLogger);
            double[] lastGridValueEnergieBilanz = new double[simResultsEnergieBilanz.Count];
            lastGridValueEnergieBilanz.Initialize();
            double lastValue = 0.0;
            double[] sumGridValueEnergieBilanz = new double[simResultsEnergieBilanz.Count];
            sumGridValueEnergieBilanz.Initialize();
            string numberformat = simResultsEnergieBilanz[0][0].Unit;
            var length = simResultsEnergieBilanz[0].Count;

            // The optimizer-loss row is kept when the inverter wiring lists a power optimizer or
            // any module area's module has one.
            bool iswattConnector = model.AllInverterModel.GetUsedPowerOptimizerWithCount(model.AllInverterModel.Data.Verschaltungen).Count != 0;
            bool hasPowerOptimizer = model.PvGeneratorModel.Data.ModuleAreaList.Any(modularea => modularea.Data.PvModuleModel.Data.PowerOptimizer != null);
            bool hasBifacial = model.PvGeneratorModel.Data.ModuleAreaList.HasBifacial;
            // Mean bifaciality factor over all module areas, shown in the bifaciality label; it is
            // 0 without bifacial modules.
            double? averagebifacility = hasBifacial
                ? model.PvGeneratorModel.Data.ModuleAreaList.Average(x => x.Data.PvModuleModel.Data.BifacialityFactor)
                : 0;
            // The position of the STC-conversion label is found before the loop rewrites that
            // label's text.
            int stcIndex = resultsType.IndexOf(Resources.RS_EB_PV2_STCKonversion);

            for (int j = 0; j < length; j++)
            {
                List<string[]> outputS = new List<string[]>();

                for (int i = 0; i < simResultsEnergieBilanz.Count; i++)
                {
                    // At a sum row the running total restarts, so the sum row becomes the base for
                    // the loss rows after it. Example: PV irradiation of 1,000 at row 0 followed
                    // by soiling of -20 gives a soiling loss of -20 / 1,000.
                    if (ShowBothResultState(EnergieBilanzTypePv, i))
                    {
                        lastValue = 0;
                    }

                    // The bifaciality row is hidden without bifacial modules; otherwise its label
                    // gets the mean bifaciality factor as a percent of rear irradiance, rounded to
                    // one decimal.
                    if (i == resultsType.IndexOf(Resources.RS_EB_PV1a_Bifaciality))
                    {
                        if (!hasBifacial)
                        {
                            continue;
                        }
                        else
                        {
                            resultsType[i] = resultsType[i] + " " + $"({string.Format(Resources.RS_XProzentDerRückseitenstrahlung, Math.Round(averagebifacility.Value * 100, 1))})";
                        }
                    }
                    // For the STC row, the SEKEP placeholder becomes 1 plus this row's fraction of
                    // the running total, in percent. Example: a total of 980 and a value of -833
                    // give 1 + (-0.85) = 0.15 before the percent conversion.
                    if (i == stcIndex)
                    {
                        var value = simResultsEnergieBilanz[i][j].ValueInCurrentUnitAsDouble(linescalculatedMonthWR);
                        resultsType[i] = Resources.RS_EB_PV2_STCKonversion.Replace("SEKEP", $"{UnitExtension.ConvertSIValueToCustomValue(1 + CalculateValueFraction(value, lastValue, linescalculatedMonthWR), Unit.Prozent).Round(2)}");
                    }
                    // The 3D module-shading row is hidden for systems without 3D; a hidden row
                    // adds nothing to the running total.
                    if (i == resultsType.IndexOf(Resources.RS_EB_PV4_3D_Modulabschattung) && !model.SystemTypeInfo.Has3D)
                    {
                        continue;
                    }

                    // Also hidden: optimizer losses when neither optimizer source exists, string
                    // and DC cabling when cable losses are given as a total, and DC cabling when
                    // no DC connector is set.
                    if ((i == resultsType.IndexOf(Resources.RS_EB_PV8a_PowerOptimizerVerluste) && (!iswattConnector && !hasPowerOptimizer)) || (i == resultsType.IndexOf(Resources.RS_Strangleitung) && model.AcGridModel.Data.IsGesamtverlust) || (i == resultsType.IndexOf(Resources.RS_DC_Leitung) && !model.AllCablesModel.DcConnectorSet) || (i == resultsType.IndexOf(Resources.RS_DC_Leitung) && model.AcGridModel.Data.IsGesamtverlust))
                    {
                        continue;
                    }

                    // The two DC-coupling rows show only when a battery exists and the first
                    // battery system is DC-coupled at the generator; when shown, their loss column
                    // is the placeholder because showLossValues is false.
                    bool isDcCoupling = (i == resultsType.IndexOf(Resources.RS_EB_PV12a_DcKopplungPvInBatt) || i == resultsType.IndexOf(Resources.RS_EB_PV12b_DcKopplungBattZuLast));
                    if (isDcCoupling && !model.SystemTypeInfo.HasBatterySystem || (isDcCoupling && model.SystemTypeInfo.HasBatterySystem && model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingGenerator == false))
                    {
                        continue;
                    }

                    lastGridValueEnergieBilanz[i] = AddResultForEnergieBilanz(EnergieBilanzTypePv, outputS, simResultsEnergieBilanz, resultsType, i, j, lastValue, linescalculatedMonthPV, linescalculatedMonthWR, numberformat, !isDcCoupling);
                    lastValue += lastGridValueEnergieBilanz[i];
                    sumGridValueEnergieBilanz[i] += lastGridValueEnergieBilanz[i];
                }

                outputHorizontalMenue.Add(outputS);
            }

            foreach (var output in outputHorizontalMenue)
            {
                outputFinal.Add(output);
            }

            return outputFinal;
        }

        private List<List<SimulationResult>> CalculateSimResForEnergieBilanzResultWr()
        {
            return new List<List<SimulationResult>>()
            {
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR0_EingangsEnergie).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR1a_DcKopplungPvInBatt).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR1b_DcKopplungBattZuLast).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR1_AbweichungUzuUnenn).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR2_DCAC).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR3_Eigenverbrauch).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR4_VerkabelungAC).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR5_PVEnergieAC).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR5a_EigenverbrauchAusDemNetzGedeckt).ToList(),
                 Data.ResultsEnergyBalanceInverter.Select(p=>p.EB_WR6_EingespeisteEnergie).ToList()
            };
        }

        private List<List<string[]>> CalculateSimResForEnergieBilanzResultWr(int linescalculatedMonthPV, int linescalculatedMonthWR, bool isResultLogger, ProjectModel model)
        {
            List<List<string[]>> outputHorizontal = new List<List<string[]>>();
            List<List<string[]>> outputSum = new List<List<string[]>>();
            // Ten inverter rows, each with one result per inverter entry: entry 0 is the total,
            // then one entry per inverter.
            List<List<SimulationResult>> simResultsEnergieBilanz = CalculateSimResForEnergieBilanzResultWr();

            List<String> resultsType = GetEnergieBilanzResultTypesWrString(isResultLogger, model);

            double[] lastGridValueEnergieBilanz = new double[simResultsEnergieBilanz.Count];
            lastGridValueEnergieBilanz.Initialize();

            double[] sumGridValueEnergieBilanz = new double[simResultsEnergieBilanz.Count];
            sumGridValueEnergieBilanz.Initialize();
            string numberformat = simResultsEnergieBilanz[0][0].Unit;

            var length = simResultsEnergieBilanz[0].Count;
            for (int j = 0; j < length; j++)
            {
                List<string[]> outputS = new List<string[]>();
                // Here the running total restarts only per entry, not at sum rows.
                double lastValue = 0;

                for (int i = 0; i < simResultsEnergieBilanz.Count; i++)
                {
                    // The inverter label list names the DC-coupling rows with the PV resource
                    // labels; they show only with a battery that is DC-coupled in the intermediate
                    // circuit.
                    bool isDcCoupling = (i == resultsType.IndexOf(Resources.RS_EB_PV12a_DcKopplungPvInBatt) || i == resultsType.IndexOf(Resources.RS_EB_PV12b_DcKopplungBattZuLast));
                    if (isDcCoupling && !model.SystemTypeInfo.HasBatterySystem || (isDcCoupling && model.SystemTypeInfo.HasBatterySystem && model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingIntermediateCircuit == false))
                    {
                        continue;
                    }

                    // The row for self-consumption covered from the grid is never shown in this
                    // table.
                    if (i == resultsType.IndexOf(Resources.RS_EB_WR_5a_EigenverbrauchAusNetzGedeckt))
                    {
                        continue;
                    }

                    lastGridValueEnergieBilanz[i] = AddResultForEnergieBilanz(EnergieBilanzTypeWr, outputS, simResultsEnergieBilanz, resultsType, i, j, lastValue, linescalculatedMonthPV, linescalculatedMonthWR, numberformat, !isDcCoupling);
                    lastValue += lastGridValueEnergieBilanz[i];
                    sumGridValueEnergieBilanz[i] += lastGridValueEnergieBilanz[i];
                }
                outputHorizontal.Add(outputS);
            }

            foreach (var output in outputHorizontal)
            {
                outputSum.Add(output);
            }

            return outputSum;
        }

        #endregion

        /// <summary>
        /// Display mode returns localized labels and logger mode fixed keys. Each has eight entries
        /// in the row order of CalculateSimResForEnergieBilanzResultMeteo, and the shading label
        /// depends on whether the system has 3D.
        /// </summary>
        private List<string> GetEnergieBilanzResultTypesString(bool isResultLogger, ProjectModel model)
        {
            if (!isResultLogger)
            {
                return new List<String>
                {

                   Resources.RS_EB_Meteo0_GlobalstrahlungHorizontal,
                   Resources.RS_EB_Meteo1_AbweichungVomStandardspektrum,
                   Resources.RS_Albedo,
                   Resources.RS_EB_Meteo2_Aufständerung,
                   model.SystemTypeInfo.Has3D ? Resources.RS_EB_Meteo3A_AbschattungDiffus : Resources.RS_EB_Meteo3_Verschattung,
                   Resources.RS_EB_Meteo4_Reflexion,
                   Resources.RS_EB_Meteo4a_BacksideIrradiance,
                   Resources.RS_EB_Meteo5_GlobalstrahlungAufModul
                };
            }

            string verschattungString = model.SystemTypeInfo.Has3D ? "EB_Meteo3A_AbschattungDiffus" : "EB_Meteo3_Verschattung";

            return new List<String>
            {
                   "EB_Meteo0_GlobalstrahlungHorizontal",
                   "EB_Meteo1_AbweichungVomStandardspektrum",
                   "EB_Meteo2_a_Bodenreflexion",
                   "EB_Meteo2_Aufstaenderung",
                   verschattungString,
                   "EB_Meteo4_Reflexion",
                   "EB_Meteo4a_BacksideIrradiance",
                   "EB_Meteo5_GlobalstrahlungAufModul"
            };
        }

        /// <summary>
        /// Twenty-four labels in the row order of CalculateSimResForEnergieBilanzResultPv. The PV
        /// table finds rows to hide by IndexOf on the resource texts; logger mode uses fixed keys
        /// instead.
        /// </summary>
        private List<string> GetEnergieBilanzResultTypesPvString(bool isResultLogger)
        {
            if (!isResultLogger)
            {
                return new List<String>
                {
                    Resources.RS_EB_PV0_PVGlobalstrahlung,
                    Resources.RS_EB_PV1a_Bifaciality,
                    Resources.RS_EB_PV1_Verschmutzung,
                    Resources.RS_EB_PV2_STCKonversion,
                    Resources.RS_EB_PV3_PVNennenergie,
                    Resources.RS_EB_PV4_3D_Modulabschattung,
                    Resources.RS_EB_PV4_Teillast,
                    Resources.RS_EB_PV5_Temperatur,
                    Resources.RS_EB_PV6_DiodenVerluste,
                    Resources.RS_EB_PV7_MismatchUser,
                    Resources.RS_EB_PV8_MismatchVerschaltung,
                    Resources.RS_EB_PV8a_PowerOptimizerVerluste,
                    Resources.RS_Strangleitung,
                    Resources.RS_DC_Leitung,
                    Resources.RS_EB_PV11_MöglichePVEnergie,
                    Resources.RS_EB_PV12a_DcKopplungPvInBatt,
                    Resources.RS_EB_PV12b_DcKopplungBattZuLast,
                    Resources.RS_EB_PV12c_AbregelungPdcStart,
                    Resources.RS_EB_PV12_AbregelungU,
                    Resources.RS_EB_PV13_AbregelungI,
                    Resources.RS_EB_PV14_AbregelungPDC,
                    Resources.RS_EB_PV15_AbregelungPAC,
                    Resources.RS_EB_PV16_MPPAnpassung,
                    Resources.RS_EB_PV17_ErzeugtePVEnergie,
                };
            }

            return new List<String>
            {
                    "EB_PV0_PVGlobalstrahlung",
                    "EB_PV1a_Bifaciality",
                    "EB_PV1_Verschmutzung",
                    "EB_PV2_STCKonversion",
                    "EB_PV3_PVNennenergie",
                    "EB_PV4_3D_Modulabschattung",
                    "EB_PV4_Teillast",
                    "EB_PV5_Temperatur",
                    "EB_PV6_DiodenVerluste",
                    "EB_PV7_MismatchUser",
                    "EB_PV8_MismatchVerschaltung",
                    "EB_PV8a_PowerOptimizerVerluste",
                    "EB_PV9_Stringverkabelung",
                    "EB_PV10_VerkabelungDC",
                    "EB_PV11_MoeglichePVEnergie",
                    "EB_PV12a_DcKopplungPvInBatt",
                    "EB_PV12b_DcKopplungBattZuLast",
                    "EB_PV12c_AbregelungPDcStart",
                    "EB_PV12_AbregelungU",
                    "EB_PV13_AbregelungI",
                    "EB_PV14_AbregelungPDC",
                    "EB_PV15_AbregelungPAC",
                    "EB_PV16_MPPAnpassung",
                    "EB_PV17_ErzeugtePVEnergie",
            };
        }

        /// <summary>
        /// Ten labels in the row order of CalculateSimResForEnergieBilanzResultWr; IsGesamtverlust
        /// selects the total-cabling label for row 6 instead of the AC cable label.
        /// </summary>
        private List<string> GetEnergieBilanzResultTypesWrString(bool isResultLogger, ProjectModel model)
        {
            if (!isResultLogger)
            {
                // Hauslast + Eigenverbrauch Wechselrichter
                string consumptionNetzString = Resources.RS_PVGeneratorEnergie;

                if (model.AcGridModel.Data.IsGesamtverlust)
                {
                    return new List<String>
                    {
                        Resources.RS_EB_WR0_EingangsEnergie,
                        Resources.RS_EB_PV12a_DcKopplungPvInBatt,
                        Resources.RS_EB_PV12b_DcKopplungBattZuLast,
                        Resources.RS_EB_WR1_AbweichungUzuUnenn,
                        Resources.RS_EB_WR2_DCAC,
                        Resources.RS_StandbyVerbrauch + " (" + Resources.RS_Wechselrichter + ")",
                        Resources.RS_EB_WR4_Alternativ_VerkabelungGesamt,
                        Resources.RS_EB_WR5_AcEnergie,
                        Resources.RS_EB_WR_5a_EigenverbrauchAusNetzGedeckt,
                        consumptionNetzString
                    };
                }

                return new List<String>
                {
                    Resources.RS_EB_WR0_EingangsEnergie,
                    Resources.RS_EB_PV12a_DcKopplungPvInBatt,
                    Resources.RS_EB_PV12b_DcKopplungBattZuLast,
                    Resources.RS_EB_WR1_AbweichungUzuUnenn,
                    Resources.RS_EB_WR2_DCAC,
                    Resources.RS_StandbyVerbrauch + " (" + Resources.RS_Wechselrichter + ")",
                    Resources.RS_ACKabel,
                    Resources.RS_EB_WR5_AcEnergie,
                    Resources.RS_EB_WR_5a_EigenverbrauchAusNetzGedeckt,
                    consumptionNetzString
                };
            }

            // In logger mode the last key is EB_PVGeneratorEnergie for systems with consumption or
            // storage and EB_Netzeinspeisung otherwise.
            string netzString = model.SystemTypeInfo.HasConsumption || model.SystemTypeInfo.HasStorage ? "EB_PVGeneratorEnergie" : "EB_Netzeinspeisung";

            if (model.AcGridModel.Data.IsGesamtverlust)
            {
                return new List<String>
                {
                    "EB_WR0_EingangsEnergie",
                    "EB_PV12a_DcKopplungPvInBatt",
                    "EB_PV12b_DcKopplungBattZuLast",
                    "EB_WR1_AbweichungUzuUnenn",
                    "EB_WR2_DCAC",
                    "EB_WR3_StandbyVerbrauch",
                    "EB_WR4_Alternativ_VerkabelungGesamt",
                    "EB_WR5_AcEnergie",
                    "EB_WR5a_EigenverbrauchAusNetzGedeckt",
                    netzString
                };
            }

            return new List<String>
            {
                    "EB_WR0_EingangsEnergie",
                    "EB_PV12a_DcKopplungPvInBatt",
                    "EB_PV12b_DcKopplungBattZuLast",
                    "EB_WR1_AbweichungUzuUnenn",
                    "EB_WR2_DCAC",
                    "EB_WR3_StandbyVerbrauch",
                    "EB_WR4_ACKabel",
                    "EB_WR5_AcEnergie",
                    "EB_WR5a_EigenverbrauchAusNetzGedeckt",
                    netzString
            };
        }

        /// <summary>
        /// Rebuilds the three energy-balance lists with new entries in the layout the rest of the
        /// class indexes. Entry 0 is the overall balance; after it, meteo gets one entry per module
        /// area, configuration one per used MPP tracker and inverter one per inverter, in wiring
        /// order.
        /// </summary>
        public void InitializeEnergieBilanzresultTypes(bool simulateWithoutShadow, ProjectModel model)
        {
            var verschaltungsGetter = new VerschaltungsGetter(model);
            verschaltungsGetter.MoreThanMaxInvertersOrMppTrackers(simulateWithoutShadow);

            WRVerschaltungen allVerschaltungen = verschaltungsGetter.GetVerschaltung();

            // Clearing first drops the entries of an earlier run, so the counts match the current
            // project.
            this.Data.ResultsEnergyBalanceMeteo.Clear();
            Data.ResultsEnergyBalanceMeteo.Add(new EnergiebilanzResultsPVFeld());

            foreach (var modularea in model.PvGeneratorModel.Data.ModuleAreaList)
            {
                Data.ResultsEnergyBalanceMeteo.Add(new EnergiebilanzResultsPVFeld());
            }

            Data.ResultsEnergyBalanceConfiguration.Clear();
            Data.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());

            foreach (WRVerschaltung wRVerschaltung in allVerschaltungen)
            {
                foreach (WrModel mpp in wRVerschaltung)
                {
                    foreach (var item in mpp.Data.ListOfMppTrackers)
                    {
                        // Free MPP trackers get no configuration entry;
                        // CalculateModulflaechenErtraege likewise consumes entries only for used
                        // trackers.
                        if (!item.Data.Strings.IsFree)
                        {
                            Data.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                        }
                    }
                }
            }
            Data.ResultsEnergyBalanceInverter.Clear();
            Data.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
            foreach (WRVerschaltung wRVerschaltung in allVerschaltungen)
            {
                foreach (WrModel wrModel in wRVerschaltung)
                {
                    // Every inverter gets an entry, plant inverter or not, matching the
                    // per-inverter index in CalculateModulflaechenErtraege.
                    Data.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
                }
            }
        }
    }
}
