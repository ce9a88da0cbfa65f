/*
 * Registers, for an on-grid PV plant, which simulated signals feed which result fields, and then
 * fills the results that no signal gives directly. The constructor looks up plant components by
 * name and builds groups. Each group pairs result fields with an aggregation delegate (sum,
 * average, end state of charge, cycle load, lifetime) and a logged signal, and is appended to the
 * shared resultGroups list. Which groups are added depends on the system-type flags of the project
 * model. Battery and car helpers append per-unit ResultsBattery entries to GroupResults, and the
 * state-of-charge helpers later read those entries by position, so the helpers run in a fixed
 * order. CalculateDerivedResults works on the aggregated results to derive area-weighted
 * irradiance, per-inverter performance figures, and the coverage, battery and excess ratios for
 * each system type.
 */
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Main.Simulation
{
    using Properties = BravoMex.Infrastructure.Resources.Properties;
    /// <summary>
    /// This class manages the simulation of the plant and derives the results.
    /// </summary>
    public class OnGridResultsManager : FullPlantResultManager
    {
        /// <summary>
        /// Converts each configured battery system into its energy content in Ws.
        /// CalculateDerivedResults uses this to set the starting charge of the battery balance for
        /// the battery branches.
        /// </summary>
        private readonly BatterySystemCalculator batterySystemCalculator;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model">Model of the plant being simulated</param>
        /// <param name="simulateWithoutShadow">Create simulation model for initial simulation (true) or only shadow simulation (false)</param>
        /// <param name="plant">Simulation model of the plant</param>
        public OnGridResultsManager(ProjectModel model, bool simulateWithoutShadow, Plant plant, string visu3DAbschGradeDirPath) :
            base(model, simulateWithoutShadow, visu3DAbschGradeDirPath)
        {
            this.batterySystemCalculator = new BatterySystemCalculator();
            // Plant is assigned before PrepareCommonSimulationResults and before every
            // GetPlantComponentByName lookup below. Keep new steps after this assignment.
            this.Plant = plant;

            this.PrepareCommonSimulationResults(model);

            // Each SimulationManagerResult is one group. DirectResultsList maps a result field to
            // the delegate that aggregates the group's logged signal, and Loggings holds that
            // signal with its label, which ends with UnitWs. The as-cast yields null if the
            // component under SimDict.Netz is not a Netz, and the member access would then throw,
            // so the plant must hold that component.
            var feedIn = new SimulationManagerResult();
            feedIn.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.GridFeedIn, this.CalculateSum);
            feedIn.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.Netz) as Netz).ZaehlerEinspeisung, Properties.Resources.RS_Netzeinspeisung + this.UnitWs));
            this.resultGroups.Add(feedIn);

            // Grid supply mirrors feed-in, read from the supply meter of the same Netz component.
            // Both grid groups are added for every on-grid configuration, with or without
            // consumption.
            var supply = new SimulationManagerResult();
            supply.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.GridSupply, this.CalculateSum);
            supply.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.Netz) as Netz).ZaehlerNetzBezug, Properties.Resources.RS_Netzbezug + this.UnitWs));
            this.resultGroups.Add(supply);

            // The consumption, excess-consumer and feed-in clipping groups exist only when the
            // project has consumption. Otherwise ResultsConsumption.Consumption, Ueberschuss and
            // FeedInClipping get no signal from this constructor.
            if (model.SystemHasConsumption)
            {
                var consumption = new SimulationManagerResult();
                consumption.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.Consumption, this.CalculateSum);
                consumption.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.Verbraucher) as Verbraucher).E, Properties.Resources.RS_Verbrauch + this.UnitWs));
                this.resultGroups.Add(consumption);

                // The excess-consumer group depends on a second flag, HasUeberschuss, nested
                // inside the consumption check, so it never appears without consumption.
                if (model.ConsumptionModel.HasUeberschuss)
                {
                    var excessConsumption = new SimulationManagerResult();
                    excessConsumption.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.Ueberschuss, this.CalculateSum);
                    var excessConsumer = this.GetPlantComponentByName(SimDict.Ueberschussverbraucher) as UeberschussVerbraucher;
                    excessConsumption.Loggings.Add(new SimulationManagerLogging(excessConsumer.E, Properties.Resources.RS_Ueberschussverbrauch + this.UnitWs));
                    this.resultGroups.Add(excessConsumption);
                }

                // Clipping energy from the EinspeiseAbregler is summed into FeedInClipping.
                // CalculateDerivedResults later subtracts it from PV energy in the own-consumption
                // ratio and in the excess-energy figures.
                var clipping = new SimulationManagerResult();
                clipping.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.FeedInClipping, this.CalculateSum);
                clipping.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.EinspeiseAbregler) as EinspeiseAbregler).EinspeiseAbregelung, Properties.Resources.RS_EinspeiseAbregelung + this.UnitWs));
                this.resultGroups.Add(clipping);
            }

            bool consumptionResultsBattery = false;
            // The system-type checks are separate if statements, not else-if, so each flag that is
            // true adds its groups, and the order below is the order of the groups in
            // resultGroups. In the DC battery case, own consumption comes from the distributor
            // through PvAndConsumptionResults. In the AC battery and car cases it comes from the
            // battery or charging-station master.
            if (model.SystemHasOnlyPvAndConsumption)
            {
                // Without battery, car or thermal parts, own consumption is read from the
                // VerteilerNetzVerbraucher component.
                PvAndConsumptionResults();
            }
            if (model.SystemHasPvConsumptionAndThermal)
            {
                PvConsumptionAndThermalResults();

            }

            if (model.SystemHasOnlyPvConsumptionAndAcBattery)
            {
                PvConsumptionAndAcBatteryResults();
                // BatteryResults calls BatteryLikeResults(true) first. With more than one battery
                // system, that call appends the per-system ResultsBattery entries that
                // BatterySystemAmountOfBatteries then reads by index.
                BatteryResults(model);
            }

            if (model.SystemHasOnlyPvConsumptionAndDcBattery)
            {
                PvAndConsumptionResults();
                // DCBatteryResults adds the DC loss groups and, for several systems, its own
                // per-system GroupResults entries before the state-of-charge groups.
                DCBatteryResults(model);
            }

            if (model.SystemHasOnlyPvConsumptionAndElectricCar)
            {
                PvConsumptionAndElectricCarResults();
                // CarResults adds charge, discharge and loss groups for the charging-station
                // master, then a state-of-charge and cycle-load pair per car, or one pair for a
                // single car.
                CarResults(model);
            }

            if (model.SystemHasPvConsumptionElectricCarAndAcBattery)
            {
                // For a car with an AC battery, own consumption comes only from the
                // charging-station master. The car groups then come before the battery groups in
                // resultGroups.
                PvConsumptionAndElectricCarResults();
                CarResults(model);
                BatteryResults(model);
            }

            if (model.SystemHasPvConsumptionElectricCarAndDcBattery)
            {
                // With a DC battery, the car path still supplies own consumption. The DC battery
                // adds its loss and state-of-charge groups after the car groups.
                PvConsumptionAndElectricCarResults();
                CarResults(model);
                DCBatteryResults(model);
            }

            consumptionResultsBattery = true;
            this.AddEnergyBalanceToSimulationResults(consumptionResultsBattery, model);

            // Every result field in a group takes the signal name of the group's first logging,
            // and groups without loggings leave their fields' names untouched. For example, the
            // GridFeedIn field gets the signal name of the feed-in meter logging.
            foreach (var simResultGroup in this.resultGroups)
            {
                foreach (var simulationResult in simResultGroup.DirectResultsList.Keys)
                {
                    if (simResultGroup.Loggings.Count > 0)
                    {
                        simulationResult.SignalName = simResultGroup.Loggings[0].SignalName;
                    }
                }
            }            
        }

        /// <summary>
        /// Results of self consumption system with only pv generator and consumption no battery, electric car, thermal
        /// </summary>
        private void PvAndConsumptionResults()
        {
            // DirectOwnConsumption and OwnConsumption are both summed from the same distributor
            // signal, OutEEigenverbrauch, so the two fields come out equal in this configuration.
            var ownConsumption = new SimulationManagerResult();
            ownConsumption.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.DirectOwnConsumption, this.CalculateSum);
            ownConsumption.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.OwnConsumption, this.CalculateSum);
            ownConsumption.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.VerteilerNetzVerbraucher) as VerteilerNetzVerbraucher).OutEEigenverbrauch, Properties.Resources.RS_Eigenverbrauch + this.UnitWs));
            this.resultGroups.Add(ownConsumption);
        }

        /// <summary>
        /// Results of self consumption system with pv, thermal and consumption
        /// </summary>
        private void PvConsumptionAndThermalResults()
        {
            // Only DirectOwnConsumption is logged here. CalculateDerivedResults later sets
            // OwnConsumption to heating-rod energy plus direct own consumption. The thermal
            // figures below are sums of StorageTank outputs, except boiler fuel use, which is read
            // from the Boiler component in m³ instead of Ws.
            var ownConsumption = new SimulationManagerResult();
            ownConsumption.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.DirectOwnConsumption, this.CalculateSum);
            ownConsumption.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.VerteilerNetzVerbraucher) as VerteilerNetzVerbraucher).OutEEigenverbrauch, Properties.Resources.RS_Eigenverbrauch + this.UnitWs));
            this.resultGroups.Add(ownConsumption);

            var heatingResults = new SimulationManagerResult();
            // EnergyUsedInHeatingRod is the value that CalculateDerivedResults adds to direct own
            // consumption to form OwnConsumption in the thermal case.
            heatingResults.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.EnergyUsedInHeatingRod, this.CalculateSum);
            heatingResults.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.StorageTank) as StorageTank).OutHeatingRodEnergy, Properties.Resources.RS_Heizstab + this.UnitWs));
            this.resultGroups.Add(heatingResults);

            var heatingDemand = new SimulationManagerResult();
            heatingDemand.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.HeatingEnergyDemand, this.CalculateSum);
            heatingDemand.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.StorageTank) as StorageTank).OutHeatingEnergy, Properties.Resources.RS_Heizbedarf + this.UnitWs));
            this.resultGroups.Add(heatingDemand);

            var drinkingWaterDemand = new SimulationManagerResult();
            drinkingWaterDemand.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.WarmWaterEnergyDemand, this.CalculateSum);
            drinkingWaterDemand.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.StorageTank) as StorageTank).OutDrinkingWaterEnergy, Properties.Resources.RS_Warmwasserbedarf + this.UnitWs));
            this.resultGroups.Add(drinkingWaterDemand);

            var bolierDemand = new SimulationManagerResult();
            // Boiler demand and boiler delivery are logged from two separate StorageTank outputs,
            // so the two sums can differ.
            bolierDemand.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.BoilerEnergyDemand, this.CalculateSum);
            bolierDemand.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.StorageTank) as StorageTank).OutBoilerEnergyDemand, Properties.Resources.RS_WaermedeckungKesselSoll + this.UnitWs));
            this.resultGroups.Add(bolierDemand);

            var boilerDelivery = new SimulationManagerResult();
            boilerDelivery.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.BoilerEnergyDelivery, this.CalculateSum);
            boilerDelivery.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.StorageTank) as StorageTank).OutBoilerEnergy, Properties.Resources.RS_WaermedeckungKesselIst + this.UnitWs));
            this.resultGroups.Add(boilerDelivery);

            var boilerFuelConsumption = new SimulationManagerResult();
            boilerFuelConsumption.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.BoilerFuelConsumption, this.CalculateSum);
            boilerFuelConsumption.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.Boiler) as Boiler).OutBoilerFuelConsumption, Properties.Resources.RS_Brennstoffverbrauch + this.UnitM3));
            this.resultGroups.Add(boilerFuelConsumption);


            var losses = new SimulationManagerResult();
            // Storage losses are the summed thermal loss output of the StorageTank.
            losses.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.StorageLosses, this.CalculateSum);
            losses.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.StorageTank) as StorageTank).OutThermalLossEnergy, Properties.Resources.RS_Verluste + this.UnitWs));
            this.resultGroups.Add(losses);

            // Heat-pump groups are added only when the thermal model has a heat pump. Three of
            // them are sums and the COP is an average.
            if (ProjectController.ProjectModel.ThermalModel.HasWaermepumpe)
            {
                var deliverdEnergyHeatPump = new SimulationManagerResult();
                deliverdEnergyHeatPump.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.HeatpumpThermalEnergyDelivery, this.CalculateSum);
                deliverdEnergyHeatPump.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.HeatPump) as HeatPump).OutEHeat, Properties.Resources.RS_WaermedeckungWaermepumpe + this.UnitWs));
                this.resultGroups.Add(deliverdEnergyHeatPump);

                var electricalEnergyHeatPump = new SimulationManagerResult();
                electricalEnergyHeatPump.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption, this.CalculateSum);
                electricalEnergyHeatPump.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.HeatPump) as HeatPump).OutEElec, Properties.Resources.RS_ElektrischerEnergieverbrauchWaermepumpe + this.UnitWs));
                this.resultGroups.Add(electricalEnergyHeatPump);

                var electricalSolarEnergyHeatPump = new SimulationManagerResult();
                // The solar electrical energy used by the heat pump is read from the StorageTank.
                // Heat delivered and total electricity come from the HeatPump component itself.
                electricalSolarEnergyHeatPump.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption, this.CalculateSum);
                electricalSolarEnergyHeatPump.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.StorageTank) as StorageTank).OutHeatPumpElectricaSolarEnergyUsage, Properties.Resources.RS_ElektrischerEnergieverbrauchWaermepumpeSolar + this.UnitWs));
                this.resultGroups.Add(electricalSolarEnergyHeatPump);


                var heatPumpCop = new SimulationManagerResult();
                // COP is a ratio, so CalculateAverage averages it instead of summing it, and its
                // label carries no energy unit.
                heatPumpCop.DirectResultsList.Add(this.ResultsModel.Data.ResultsThermal.HeatpumpCop, this.CalculateAverage);
                heatPumpCop.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.HeatPump) as HeatPump).Cop, Properties.Resources.RS_Cop, 2));
                this.resultGroups.Add(heatPumpCop);

            }


        }

        /// <summary>
        /// Results of self consumption system with pv, consumption and ac battery
        /// </summary>
        private void PvConsumptionAndAcBatteryResults()
        {
            // With an AC battery, the own-consumption signals come from the battery-system master.
            this.CarAndBatteryOwnConsumptionResults(true);
        }

        /// <summary>
        /// Results of self consumption system with pv, consumption and electric car
        /// </summary>
        private void PvConsumptionAndElectricCarResults()
        {
            // With an electric car, the same two own-consumption groups are read from the
            // charging-station master.
            this.CarAndBatteryOwnConsumptionResults(false);
        }

        /// <summary>
        /// Adds direct own consumption from E_PVzuLast and total own consumption from
        /// E_PVEigenverbrauch of the selected master. Both masters are cast to BatterySystemMaster,
        /// so the component under SimDict.ChargingStationMaster must be of that type or derive from
        /// it. Otherwise the as-cast gives null and the member access throws.
        /// </summary>
        private void CarAndBatteryOwnConsumptionResults(bool incorperateAcBattery)
        {
            string component = incorperateAcBattery ? SimDict.BatterySystemMaster : SimDict.ChargingStationMaster;
            var ownConsumption = new SimulationManagerResult();
            ownConsumption.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.DirectOwnConsumption, this.CalculateSum);
            ownConsumption.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(component) as BatterySystemMaster).E_PVzuLast, Properties.Resources.RS_Direkter_Eigenverbrauch + this.UnitWs));
            this.resultGroups.Add(ownConsumption);

            var ownConsumptionByPv = new SimulationManagerResult();
            ownConsumptionByPv.DirectResultsList.Add(this.ResultsModel.Data.ResultsConsumption.OwnConsumption, this.CalculateSum);
            ownConsumptionByPv.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(component) as BatterySystemMaster).E_PVEigenverbrauch, Properties.Resources.RS_Eigenverbrauch + this.UnitWs));
            this.resultGroups.Add(ownConsumptionByPv);
        }

        /// <summary>
        /// Order matters here. With more than one car, BatteryLikeResults(false) appends one
        /// ResultsElectricCar group entry per car, and ElectricCarAmountOfCars indexes
        /// GroupResults[i] right after.
        /// </summary>
        private void CarResults(ProjectModel model)
        {
            this.BatteryLikeResults(false);
            this.ElectricCarAmountOfCars(model);
        }

        /// <summary>
        /// The order is the same as for cars: the per-system entries in
        /// ResultsBatterySystem.GroupResults are created before BatterySystemAmountOfBatteries
        /// reads them by index.
        /// </summary>
        private void BatteryResults(ProjectModel model)
        {
            this.BatteryLikeResults(true);
            this.BatterySystemAmountOfBatteries(model);
        }

        /// <summary>
        /// Overall DC losses come from the DC battery-system master. PV charge and discharge are
        /// not logged here. CalculateDerivedResults sets them from energy-balance entries,
        /// depending on the coupling type of the first battery system.
        /// </summary>
        private void DCBatteryResults(ProjectModel model)
        {
            var losses = new SimulationManagerResult();
            losses.DirectResultsList.Add(this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses, this.CalculateSum);
            losses.Loggings.Add(new SimulationManagerLogging((this.GetPlantComponentByName(SimDict.DCBatterySystemMaster) as DCBatterySystemMaster).E_BatterieVerluste, Properties.Resources.RS_BatterieVerluste + this.UnitWs));
            this.resultGroups.Add(losses);
            // Per-system loss groups and GroupResults entries exist only for two or more systems;
            // with one system, the overall results stand for it. Entries are appended in list
            // order, which BatterySystemAmountOfBatteries relies on.
            if (model.BatterySystemModel.ListOfBatterySystems.Count > 1)
            {
                for (int p = 0; p < model.BatterySystemModel.ListOfBatterySystems.Count; p++)
                {
                    ResultsBattery battery = new ResultsBattery();
                    // DC charge controllers are named base, underscore, zero-based index, so the
                    // second system's controller is SimDict.DCLaderegler + "_1". This differs from
                    // the "BS" pattern used for AC battery subcomponents in BatteryLikeResults.
                    string dcLaderegler = SimDict.DCLaderegler + "_" + p.ToString();
                    var child = (DCLaderegler)this.GetSubcomponentByName(dcLaderegler);
                    var batteryLosses = new SimulationManagerResult();
                    batteryLosses.DirectResultsList.Add(battery.BatteryLosses, this.CalculateSum);
                    batteryLosses.Loggings.Add(new SimulationManagerLogging(child.E_BatterieVerluste, Properties.Resources.RS_BatterieVerluste + " " + model.BatterySystemModel.ListOfBatterySystems[p].Name + this.UnitWs));
                    this.resultGroups.Add(batteryLosses);
                    this.ResultsModel.Data.ResultsBatterySystem.GroupResults.Add(battery);
                }
            }

            // The state-of-charge and cycle-load groups are added after the loss groups and read
            // the GroupResults entries appended above.
            BatterySystemAmountOfBatteries(model);
        }

        /// <summary>
        /// Results for car and battery
        /// </summary>
        private void BatteryLikeResults(bool incorperateAcBattery)
        {
            // One method serves both battery and car. The flag chooses the master component, the
            // labels, and whether results go to ResultsBatterySystem or ResultsElectricCar. Label
            // parts are resource strings joined with single spaces, and each label ends with
            // UnitWs.
            string component = incorperateAcBattery ? SimDict.BatterySystemMaster : SimDict.ChargingStationMaster;
            string loggingName = incorperateAcBattery ? Properties.Resources.RS_Batterieladung : Properties.Resources.RS_Autoladung;
            string loggingDischarge = incorperateAcBattery ? Properties.Resources.RS_Batterieenergie_zur_Verbrauchsdeckung : Properties.Resources.RS_AutoentladungZurVerbrauchsdeckung;
            string loggingnDischargeToGrid = incorperateAcBattery ? Properties.Resources.RS_BatterieEntladungInsNetz : Properties.Resources.RS_AutoentladungInsNetz;
            // This direct cast throws InvalidCastException if the named component has another
            // type. On the car path, the charging-station master is also read through the
            // BatterySystemMaster members.
            BatterySystemMaster subcomponent = (BatterySystemMaster)GetPlantComponentByName(component);

            var results = incorperateAcBattery ? this.ResultsModel.Data.ResultsBatterySystem.OverallResults : this.ResultsModel.Data.ResultsElectricCar.OverallResults;
            // The overall figures are PV charge, grid charge, discharge to load, discharge to grid
            // and losses, each a sum over the run of one master signal. The variables pv and grid
            // are reused for later groups, so their names do not match every group they hold.
            var pv = new SimulationManagerResult();
            pv.DirectResultsList.Add(results.BatteryPVCharge, this.CalculateSum);
            pv.Loggings.Add(new SimulationManagerLogging(subcomponent.E_PVInBatterie, loggingName + " " + Properties.Resources.RS_PVAnlage + this.UnitWs));
            this.resultGroups.Add(pv);

            pv = new SimulationManagerResult();
            pv.DirectResultsList.Add(results.BatteryGridCharge, this.CalculateSum);
            pv.Loggings.Add(new SimulationManagerLogging(subcomponent.E_NetzZuBatterie, loggingName + " " + Properties.Resources.RS_Netz + this.UnitWs));
            this.resultGroups.Add(pv);

            var grid = new SimulationManagerResult();
            grid.DirectResultsList.Add(results.BatteryDischarge, this.CalculateSum);
            grid.Loggings.Add(new SimulationManagerLogging(subcomponent.E_BatterieZuLast, loggingDischarge + this.UnitWs));
            this.resultGroups.Add(grid);

            var toGrid = new SimulationManagerResult();
            toGrid.DirectResultsList.Add(results.BatteryDischargeToGrid, this.CalculateSum);
            toGrid.Loggings.Add(new SimulationManagerLogging(subcomponent.E_BatterieZuNetz, loggingnDischargeToGrid + this.UnitWs));
            this.resultGroups.Add(toGrid);

            var losses = new SimulationManagerResult();
            losses.DirectResultsList.Add(results.BatteryLosses, this.CalculateSum);
            // Only the car's loss label gets the extra electric-car word. The battery label stays
            // RS_BatterieVerluste plus unit.
            losses.Loggings.Add(new SimulationManagerLogging(subcomponent.E_BatterieVerluste, Properties.Resources.RS_BatterieVerluste + (incorperateAcBattery ? string.Empty : " " + Properties.Resources.RS_ElektroAuto) + this.UnitWs));
            this.resultGroups.Add(losses);

            // Per-unit groups are added only for two or more units. A single battery or car is
            // described by the overall results alone.
            var amount = incorperateAcBattery ? ProjectController.ProjectModel.BatterySystemModel.ListOfBatterySystems.Count : ProjectController.ProjectModel.ElectricVehiclesModel.ListOfCars.Count;
            if (amount > 1)
            {
                // Names are taken in list order, so names[i] belongs to the unit with subcomponent
                // index i. Battery systems use their Name and cars use Data.Name.
                var names = incorperateAcBattery ? ProjectController.ProjectModel.BatterySystemModel.ListOfBatterySystems.Select(x => x.Name).ToList() : ProjectController.ProjectModel.ElectricVehiclesModel.ListOfCars.Select(x => x.Data.Name).ToList();

                for (int i = 0; i < amount; i++)
                {
                    // Each unit gets a fresh ResultsBattery that receives its five sums. It is
                    // appended to GroupResults at the end of the iteration, which keeps
                    // GroupResults in the same order as the units.
                    ResultsBattery battery = new ResultsBattery();
                    // Subcomponent names are the base name, "BS" or "CS" and the zero-based
                    // index, as the plant builder names them.
                    string subcompName = incorperateAcBattery ? SimDict.BatterySystem + "BS" + i.ToString() : SimDict.ChargingStation + "CS" + i.ToString();
                    // Per-unit subcomponents are read through GetSubcomponentByName, unlike the
                    // master above, and cast to BatterySystem. For i = 2 on the battery path, the
                    // name is SimDict.BatterySystem + "BS2".
                    var child = (BatterySystem)this.GetSubcomponentByName(subcompName);

                    pv = new SimulationManagerResult();
                    pv.DirectResultsList.Add(battery.BatteryPVCharge, this.CalculateSum);
                    pv.Loggings.Add(new SimulationManagerLogging(child.E_PVInBatterie, loggingName + " " + names[i] + " " + Properties.Resources.RS_PVAnlage + this.UnitWs));
                    this.resultGroups.Add(pv);

                    pv = new SimulationManagerResult();
                    pv.DirectResultsList.Add(battery.BatteryGridCharge, this.CalculateSum);
                    pv.Loggings.Add(new SimulationManagerLogging(child.E_NetzZuBatterie, loggingName + " " + names[i] + " " + Properties.Resources.RS_Netz + this.UnitWs));
                    this.resultGroups.Add(pv);

                    grid = new SimulationManagerResult();
                    grid.DirectResultsList.Add(battery.BatteryDischarge, this.CalculateSum);
                    grid.Loggings.Add(new SimulationManagerLogging(child.E_BatterieZuLast, loggingDischarge + " " + names[i] + this.UnitWs));
                    this.resultGroups.Add(grid);

                    toGrid = new SimulationManagerResult();
                    toGrid.DirectResultsList.Add(battery.BatteryDischargeToGrid, this.CalculateSum);
                    toGrid.Loggings.Add(new SimulationManagerLogging(child.E_BatterieZuNetz, loggingnDischargeToGrid + " " + names[i] + this.UnitWs));
                    this.resultGroups.Add(toGrid);

                    losses = new SimulationManagerResult();
                    losses.DirectResultsList.Add(battery.BatteryLosses, this.CalculateSum);
                    losses.Loggings.Add(new SimulationManagerLogging(child.E_BatterieVerluste, Properties.Resources.RS_BatterieVerluste + " " + names[i] + this.UnitWs));
                    this.resultGroups.Add(losses);

                    // These are the only places where AC battery and car group entries are
                    // created. BatterySystemAmountOfBatteries and ElectricCarAmountOfCars index
                    // them afterwards.
                    if (incorperateAcBattery)
                        this.ResultsModel.Data.ResultsBatterySystem.GroupResults.Add(battery);
                    else
                        this.ResultsModel.Data.ResultsElectricCar.GroupResults.Add(battery);
                }
            }
        }


        /// <summary>
        /// Adds a state-of-charge group and a cycle-load group per battery, looking up each
        /// component as SimDict.Batterie plus its zero-based index. With several batteries, each
        /// group's fields point to GroupResults[index]. ResultsBatterySystem.GroupResults must
        /// therefore already hold at least one entry per battery, in list order; the callers fill
        /// it beforehand.
        /// </summary>
        private void BatterySystemAmountOfBatteries(ProjectModel model)
        {
            var batteries = model.BatterySystemModel.ListOfBatterySystems;
            var batteryResults = this.ResultsModel.Data.ResultsBatterySystem;
            if (batteries.Count > 1)
            {
                int index = 0;
                foreach (var battery in batteries)
                {
                    string batteryComponent = SimDict.Batterie + index.ToString();
                    var childBattery = (Batterie)this.GetPlantComponentByName(batteryComponent);
                    var soc10 = new SimulationManagerResult();
                    // One logged signal feeds two aggregations in the same group: Soc10 through
                    // CalculateAverage and SocEnd through CalculateSocEnde.
                    soc10.DirectResultsList.Add(batteryResults.GroupResults[index].Soc10, this.CalculateAverage);
                    soc10.DirectResultsList.Add(batteryResults.GroupResults[index].SocEnd, this.CalculateSocEnde);

                    // The overall SOC, end SOC, cycle load and lifetime are bound only to the
                    // first battery's signals. With several batteries, the overall figures are
                    // therefore those of battery 0.
                    if (index == 0)
                    {
                        soc10.DirectResultsList.Add(batteryResults.OverallResults.Soc10, this.CalculateAverage);
                        soc10.DirectResultsList.Add(batteryResults.OverallResults.SocEnd, this.CalculateSocEnde);
                    }
                    soc10.Loggings.Add(new SimulationManagerLogging(childBattery.SOCOut, Properties.Resources.RS_Ladezustand_C10 + " " + battery.Name + " - " + this.UnitSoc, 5));
                    this.resultGroups.Add(soc10);

                    var zyklenbelastung = new SimulationManagerResult();
                    // Cycle load and lifetime are both derived from the Zyklenbelastung signal,
                    // through CalculateZyklenbelastung and CalculateBatterieLebensdauer.
                    zyklenbelastung.DirectResultsList.Add(batteryResults.GroupResults[index].CycleLoad, this.CalculateZyklenbelastung);
                    zyklenbelastung.DirectResultsList.Add(batteryResults.GroupResults[index].LifeTime, this.CalculateBatterieLebensdauer);
                    if (index == 0)
                    {
                        zyklenbelastung.DirectResultsList.Add(batteryResults.OverallResults.CycleLoad, this.CalculateZyklenbelastung);
                        zyklenbelastung.DirectResultsList.Add(batteryResults.OverallResults.LifeTime, this.CalculateBatterieLebensdauer);
                    }
                    zyklenbelastung.Loggings.Add(new SimulationManagerLogging(childBattery.Zyklenbelastung, Properties.Resources.RS_Zyklenbelastung + " " + battery.Name + " - " + this.UnitGG, 5));
                    this.resultGroups.Add(zyklenbelastung);

                    index++;
                }
            }
            else
            {
                // With one battery, the component is SimDict.Batterie + "0". It feeds the overall
                // results directly, and the labels carry no battery name.
                string batteryComponent = SimDict.Batterie + 0.ToString();
                var childBattery = (Batterie)this.GetPlantComponentByName(batteryComponent);
                var soc10 = new SimulationManagerResult();
                soc10.DirectResultsList.Add(batteryResults.OverallResults.Soc10, this.CalculateAverage);
                soc10.DirectResultsList.Add(batteryResults.OverallResults.SocEnd, this.CalculateSocEnde);
                soc10.Loggings.Add(new SimulationManagerLogging(childBattery.SOCOut, Properties.Resources.RS_Ladezustand_C10 + " - " + this.UnitSoc, 5));
                this.resultGroups.Add(soc10);

                var zyklenbelastung = new SimulationManagerResult();
                zyklenbelastung.DirectResultsList.Add(batteryResults.OverallResults.CycleLoad, this.CalculateZyklenbelastung);
                zyklenbelastung.DirectResultsList.Add(batteryResults.OverallResults.LifeTime, this.CalculateBatterieLebensdauer);
                zyklenbelastung.Loggings.Add(new SimulationManagerLogging(childBattery.Zyklenbelastung, Properties.Resources.RS_Zyklenbelastung + " - " + this.UnitGG, 5));
                this.resultGroups.Add(zyklenbelastung);

            }
        }


        /// <summary>
        /// This mirrors BatterySystemAmountOfBatteries for cars. Components are SimDict.Auto plus
        /// the zero-based index, cast to Batterie. Per-car fields come from
        /// ResultsElectricCar.GroupResults, which BatteryLikeResults(false) fills before this runs.
        /// </summary>
        private void ElectricCarAmountOfCars(ProjectModel model)
        {
            var cars = model.ElectricVehiclesModel.ListOfCars;

            if (cars.Count > 1)
            {
                for (int i = 0; i < model.ElectricVehiclesModel.ListOfCars.Count; i++)
                {
                    var carComponent = SimDict.Auto + i.ToString();
                    var carResults = this.ResultsModel.Data.ResultsElectricCar.GroupResults[i];
                    var childCar = (Batterie)this.GetPlantComponentByName(carComponent);
                    var soc10 = new SimulationManagerResult();
                    soc10.DirectResultsList.Add(carResults.Soc10, this.CalculateAverage);
                    soc10.DirectResultsList.Add(carResults.SocEnd, this.CalculateSocEnde);

                    // As with batteries, the overall car figures are tied to the signals of car 0.
                    if (i == 0)
                    {
                        soc10.DirectResultsList.Add(this.ResultsModel.Data.ResultsElectricCar.OverallResults.Soc10, this.CalculateAverage);
                        soc10.DirectResultsList.Add(this.ResultsModel.Data.ResultsElectricCar.OverallResults.SocEnd, this.CalculateSocEnde);
                    }
                    // Labels number cars from one, while component names count from zero. For i =
                    // 0, the component is SimDict.Auto + "0" and the label reads
                    // RS_Ladezustand_C10_Auto, a space, 1, then the unit.
                    soc10.Loggings.Add(new SimulationManagerLogging(childCar.SOCOut, Properties.Resources.RS_Ladezustand_C10_Auto + " " + (i + 1) + " - " + this.UnitSoc, 5));
                    this.resultGroups.Add(soc10);

                    var zyklenbelastung = new SimulationManagerResult();
                    zyklenbelastung.DirectResultsList.Add(carResults.CycleLoad, this.CalculateZyklenbelastung);
                    zyklenbelastung.DirectResultsList.Add(carResults.LifeTime, this.CalculateBatterieLebensdauer);
                    if (i == 0)
                    {
                        zyklenbelastung.DirectResultsList.Add(this.ResultsModel.Data.ResultsElectricCar.OverallResults.CycleLoad, this.CalculateZyklenbelastung);
                        zyklenbelastung.DirectResultsList.Add(this.ResultsModel.Data.ResultsElectricCar.OverallResults.LifeTime, this.CalculateBatterieLebensdauer);
                    }
                    zyklenbelastung.Loggings.Add(new SimulationManagerLogging(childCar.Zyklenbelastung, Properties.Resources.RS_Zyklenbelastung + " " + Properties.Resources.RS_ElektroAuto + " "+ (i + 1) +" - " + this.UnitGG, 5));
                    this.resultGroups.Add(zyklenbelastung);
                }
            }
            else
            {
                // For a single car, the overall results come straight from SimDict.Auto + "0". No
                // group entry is read, since none was created for one car.
                string carComponent = SimDict.Auto + 0.ToString();
                var carResults = this.ResultsModel.Data.ResultsElectricCar.OverallResults;
                var childCar = (Batterie)this.GetPlantComponentByName(carComponent);
                var soc10 = new SimulationManagerResult();
                soc10.DirectResultsList.Add(carResults.Soc10, this.CalculateAverage);
                soc10.DirectResultsList.Add(carResults.SocEnd, this.CalculateSocEnde);
                soc10.Loggings.Add(new SimulationManagerLogging(childCar.SOCOut, Properties.Resources.RS_Ladezustand_C10_Auto + " - " + this.UnitSoc, 5));
                this.resultGroups.Add(soc10);

                var zyklenbelastung = new SimulationManagerResult();
                zyklenbelastung.DirectResultsList.Add(carResults.CycleLoad, this.CalculateZyklenbelastung);
                zyklenbelastung.DirectResultsList.Add(carResults.LifeTime, this.CalculateBatterieLebensdauer);
                zyklenbelastung.Loggings.Add(new SimulationManagerLogging(childCar.Zyklenbelastung, Properties.Resources.RS_Zyklenbelastung + " " + Properties.Resources.RS_ElektroAuto + " - " + this.UnitGG, 5));
                this.resultGroups.Add(zyklenbelastung);

            }
        }

        /// <summary>
        /// Calculate results of the plant configuration (inverter and strings), that are not directly simulated
        /// </summary>
        /// <param name="model">Model of the plant being simulated</param>
        public override void CalculateDerivedResults(ProjectModel model)
        {
            // Derives figures that no signal gives directly. The first pass goes over each MPP
            // configuration of each inverter connection and weights irradiance, reflection and
            // module efficiency by the generator area each string takes from its module area. The
            // second pass computes performance ratio and specific yield per inverter. Then come
            // the ratios for the active system types, the excess-energy figures, the module-area
            // results and the EnEV results. The lists below are filled in connection order and
            // read by inverter position, so they must line up with ResultsInverter.
            List<double> anteiligeFlaeche = new List<double>();
            List<double> modulflaechenInverter = new List<double>();
            List<Guid> calculatedModuleAreas = new List<Guid>();
            List<SimulationResult> reflexion = new List<SimulationResult>();
            List<SimulationResult> globalstrahlgunÜberÖfnungswinkel = new List<SimulationResult>();

            // Without an ini, the getter uses the passed model and sets no result limits. With an
            // ini, it uses ProjectController.ProjectModel and caps inverters and MPPs at the
            // configured maxima.
            VerschaltungsGetter verschaltungGetter = ProgramManagement.Ini == null ? new VerschaltungsGetter(model) : new VerschaltungsGetter(ProjectController.ProjectModel, ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults, ProgramManagement.Ini.Results.MaxNumberOfMppsForResults);
            // The connection set depends on SimulateWithoutShadow, the flag given to the
            // constructor.
            WRVerschaltungen verschaltungen = verschaltungGetter.GetVerschaltung(this.SimulateWithoutShadow);

            foreach (WRVerschaltung wrVerschaltung in verschaltungen)
            {
                foreach (var mpp in wrVerschaltung)
                {
                    // Each MPP configuration gets fresh accumulators holding sums of value × area.
                    // They become area-weighted means after the string loop.
                    SimulationResult reflexionMean = new SimulationResult();
                    SimulationResult globalstrahlungMean = new SimulationResult();
                    double generatorflächeInverter = 0;
                    double modulWirkungsgrad = 0;

                    foreach (MPPTrackerConfiguration tracker in mpp.Data.ListOfMppTrackers)
                    {
                        foreach (SingleConfiguration singleConfig in tracker.Data.Strings)
                        {
                            Guid modulAreaID = singleConfig.Data.ModuleAreaID;
                            var modulArea = model.PvGeneratorModel.Data.ModuleAreaList.Area(modulAreaID);

                            // Picks the meteo energy-balance entry for this module area: its
                            // position in the area list plus one, clamped to the last entry. For
                            // example, the third area (position 2) with five entries reads entry
                            // 3; with only two entries it reads entry 1.
                            int index = Math.Min(model.PvGeneratorModel.Data.ModuleAreaList.IndexOf(modulArea) + 1, model.ResultModel.SimulationResultsModel.Data.ResultsEnergyBalanceMeteo.Count - 1);

                            var step4 = model.ResultModel.SimulationResultsModel.Data.ResultsEnergyBalanceMeteo[index].EB_Meteo4_Reflexion;
                            var step5 = model.ResultModel.SimulationResultsModel.Data.ResultsEnergyBalanceMeteo[index].EB_Meteo5_GlobalstrahlungAufModul;


                            // Modules this string contributes: the MPP configuration's Quantity
                            // times the modules per string, for example 2 × 10 = 20.
                            double anzahlModuleString = mpp.Data.Quantity * singleConfig.AnzahlModule;
                            double anzahlModuleModulflaeche = modulArea.UsedModulAnzahl;

                            //wird in anteilsgewichtung berücksichtigt
                            if (!(calculatedModuleAreas.Contains(modulAreaID) && Math.Abs(anzahlModuleString - anzahlModuleModulflaeche) < 1E-06))
                            {
                                // This string's share of the area's generator surface is modules
                                // in string ÷ modules used on the area × area. With 5 of 20
                                // modules on an area of 40, the share is 0.25 × 40 = 10.
                                double anteiligeGeneratorflaecheModulareaStringInverter = (anzahlModuleString / anzahlModuleModulflaeche) * modulArea.Generatorflaeche;
                                generatorflächeInverter += anteiligeGeneratorflaecheModulareaStringInverter;
                                // Efficiency is summed weighted by area, so dividing by the total
                                // area later gives the area-weighted mean efficiency.
                                modulWirkungsgrad += anteiligeGeneratorflaecheModulareaStringInverter * modulArea.Data.PvModuleModel.Data.CalculateModuleEfficiency();

                                // reflexionMean gathers the step5 values and globalstrahlungMean
                                // gathers the step4 values, both yearly and monthly, each weighted
                                // by the share's area.
                                reflexionMean.YearlyValueSI += step5.YearlyValueSI * anteiligeGeneratorflaecheModulareaStringInverter;

                                for (int i = 0; i < reflexionMean.MonthlyValuesSI.Length; i++)
                                {
                                    reflexionMean.MonthlyValuesSI[i] += step5.MonthlyValuesSI[i] * anteiligeGeneratorflaecheModulareaStringInverter;
                                }

                                globalstrahlungMean.YearlyValueSI += step4.YearlyValueSI * anteiligeGeneratorflaecheModulareaStringInverter;

                                for (int i = 0; i < globalstrahlungMean.MonthlyValuesSI.Length; i++)
                                {
                                    globalstrahlungMean.MonthlyValuesSI[i] += step4.MonthlyValuesSI[i] * anteiligeGeneratorflaecheModulareaStringInverter;
                                }
                                calculatedModuleAreas.Add(modulAreaID);
                            }

                        }
                    }
                    // modulflaechenInverter receives the total area and anteiligeFlaeche the mean
                    // efficiency, one entry per MPP configuration, in the order the connections
                    // are walked.
                    modulflaechenInverter.Add(generatorflächeInverter);
                    // With areas of 10 at 0.20 and 30 at 0.18, the weighted sum is 2 + 5.4 = 7.4
                    // over a total area of 40, giving 0.185.
                    anteiligeFlaeche.Add(modulWirkungsgrad / generatorflächeInverter);

                    //mittelung für verschaltung
                    reflexionMean.YearlyValueSI /= generatorflächeInverter;
                    for (int i = 0; i < reflexionMean.MonthlyValuesSI.Length; i++)
                    {
                        reflexionMean.MonthlyValuesSI[i] /= generatorflächeInverter;
                    }

                    reflexion.Add(reflexionMean);


                    globalstrahlungMean.YearlyValueSI /= generatorflächeInverter;
                    for (int i = 0; i < globalstrahlungMean.MonthlyValuesSI.Length; i++)
                    {
                        globalstrahlungMean.MonthlyValuesSI[i] /= generatorflächeInverter;
                    }

                    globalstrahlgunÜberÖfnungswinkel.Add(globalstrahlungMean);
                }
            }


            // An inverter's position maps to the energy-balance entry at position plus one. Entry
            // 0 of these lists is read separately in the DC-battery branches below.
            foreach (var inverter in this.ResultsModel.Data.ResultsInverter)
            {
                int index = this.ResultsModel.Data.ResultsInverter.IndexOf(inverter);
                // DC-coupling energy is summed once as seen by the generator configuration (PV
                // into battery plus battery to load) and once as seen by the inverter. The result
                // with the smaller yearly value is used: with 400 and 380, the inverter-side
                // result is taken.
                SimulationResult enegryToInverter = this.ResultsModel.Data.ResultsEnergyBalanceConfiguration[index + 1].EB_PV12a_DcKopplungPvInBatt + this.ResultsModel.Data.ResultsEnergyBalanceConfiguration[index + 1].EB_PV12b_DcKopplungBattZuLast;
                SimulationResult energyFromInverter = this.ResultsModel.Data.ResultsEnergyBalanceInverter[index + 1].EB_WR1a_DcKopplungPvInBatt + this.ResultsModel.Data.ResultsEnergyBalanceInverter[index + 1].EB_WR1b_DcKopplungBattZuLast;
                SimulationResult energyInverter = enegryToInverter.YearlyValueSI < energyFromInverter.YearlyValueSI ? enegryToInverter : energyFromInverter;
                // Performance ratio is computed from AC energy, standby losses, the chosen
                // DC-coupling energy, and this position's weighted irradiance, reflection, mean
                // efficiency and generator area. All four lists are read at the inverter's
                // position.
                inverter.PR = SimulationResultsModel.CalculatePr(inverter.PVEnergyAC, inverter.InverterStandbyLosses, energyInverter, globalstrahlgunÜberÖfnungswinkel[index], reflexion[index], anteiligeFlaeche[this.ResultsModel.Data.ResultsInverter.IndexOf(inverter)], modulflaechenInverter[this.ResultsModel.Data.ResultsInverter.IndexOf(inverter)]);
                // DCPower is in kW; the calculation takes W, as the plant-wide specific yield gives it.
                inverter.SpecificAnnualEnergyYield = SimulationResultsModel.CalculateSpezJahresErtrag(inverter.PVEnergyAC, energyInverter, inverter.DCPower * 1000);
            }


            // Each system-type branch sets solar coverage and own-consumption ratio in its own
            // way. Solar coverage = (consumption − grid supply) ÷ consumption, so 5000 and 3000
            // give 0.4. Own-consumption ratio = (PV AC energy − feed-in − clipping) ÷ PV AC
            // energy, so 8000, 5000 and 200 give 0.35.
            if (model.SystemHasOnlyPvAndConsumption)
            {
                this.ResultsModel.Data.ResultsConsumption.SolarCoverageRatio = (this.ResultsModel.VerbrauchInclWrStandByAndUeberschuss(model) - this.ResultsModel.Data.ResultsConsumption.GridSupply) / this.ResultsModel.VerbrauchInclWrStandByAndUeberschuss(model);
                this.ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio = (this.ResultsModel.PVGeneratorenergieAC - this.ResultsModel.Data.ResultsConsumption.GridFeedIn - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / this.ResultsModel.PVGeneratorenergieAC;
            }
            if (model.SystemHasPvConsumptionAndThermal)
            {
                // In the thermal case, OwnConsumption is derived here rather than logged:
                // heating-rod energy plus direct own consumption. Coverage uses consumption
                // including thermal demand.
                this.ResultsModel.Data.ResultsConsumption.OwnConsumption = this.ResultsModel.Data.ResultsThermal.EnergyUsedInHeatingRod + this.ResultsModel.Data.ResultsConsumption.DirectOwnConsumption;
                this.ResultsModel.Data.ResultsConsumption.SolarCoverageRatio = (this.ResultsModel.VerbrauchInclWrStandByUeberschussAndThermal(model) - this.ResultsModel.Data.ResultsConsumption.GridSupply) / this.ResultsModel.VerbrauchInclWrStandByUeberschussAndThermal(model);
                this.ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio = (this.ResultsModel.PVGeneratorenergieAC - this.ResultsModel.Data.ResultsConsumption.GridFeedIn - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / this.ResultsModel.PVGeneratorenergieAC;
            }

            if (model.SystemHasOnlyPvConsumptionAndAcBattery)
            {

                // Starting charge = Σ count × energy per system in Ws. Two identical systems of 10
                // kWh give 2 × 3.6e7 = 7.2e7 Ws.
                var batteryCapacity = model.BatterySystemModel.ListOfBatterySystems.Sum(a => a.AnzahlBatterieSysteme * this.batterySystemCalculator.CalculateBatteryEnergyInWs(a.BatterySystem));
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI = batteryCapacity;
                // Total charge is PV charge plus grid charge. It must be set before
                // BatteryLossesAh, which starts from it.
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge + this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge;
                this.ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio = (this.ResultsModel.PVGeneratorenergieAC - this.ResultsModel.Data.ResultsConsumption.GridFeedIn - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / this.ResultsModel.PVGeneratorenergieAC;
                this.ResultsModel.Data.ResultsConsumption.SolarCoverageRatio = (this.ResultsModel.VerbrauchInclWrStandByAndUeberschuss(model) - this.ResultsModel.Data.ResultsConsumption.GridSupply) / this.ResultsModel.VerbrauchInclWrStandByAndUeberschuss(model);
                // Grid supply without battery charging removes the energy the battery drew from
                // the grid.
                this.ResultsModel.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge = this.ResultsModel.Data.ResultsConsumption.GridSupply - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge;
                // Remaining balance is total charge minus discharge to load, discharge to grid and
                // losses; the starting charge is then added to the yearly value only. With 1000,
                // 850, 0 and 100, the balance is 50 plus the starting charge.
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh.YearlyValueSI += this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI;
            }

            if (model.SystemHasOnlyPvConsumptionAndDcBattery)
            {
                var batteryCapacity = model.BatterySystemModel.ListOfBatterySystems.Sum(a => a.AnzahlBatterieSysteme * this.batterySystemCalculator.CalculateBatteryEnergyInWs(a.BatterySystem));
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI = batteryCapacity;
                // The first battery system decides the coupling type, so at least one system is
                // expected here. Generator coupling takes PV charge and discharge from
                // configuration balance entry 0, and intermediate-circuit coupling takes them from
                // inverter balance entry 0. If both flags were true, the second block's values
                // remain.
                if (model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingGenerator)
                {
                    // The PV-into-battery entry goes through MakeResultNegative, while the
                    // discharge entry is used unchanged.
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge = SimulationResultsModel.MakeResultNegative(this.ResultsModel.Data.ResultsEnergyBalanceConfiguration[0].EB_PV12a_DcKopplungPvInBatt);
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge = this.ResultsModel.Data.ResultsEnergyBalanceConfiguration[0].EB_PV12b_DcKopplungBattZuLast;
                }
                if (model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingIntermediateCircuit)
                {
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge = SimulationResultsModel.MakeResultNegative(this.ResultsModel.Data.ResultsEnergyBalanceInverter[0].EB_WR1a_DcKopplungPvInBatt);
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge = this.ResultsModel.Data.ResultsEnergyBalanceInverter[0].EB_WR1b_DcKopplungBattZuLast;
                }
                // Total charge is computed after the coupling blocks so that it uses the PV charge
                // just set.
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge + this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge;
                this.ResultsModel.Data.ResultsConsumption.SolarCoverageRatio = (this.ResultsModel.VerbrauchInclWrStandByAndUeberschuss(model) - this.ResultsModel.Data.ResultsConsumption.GridSupply) / this.ResultsModel.VerbrauchInclWrStandByAndUeberschuss(model);
                this.ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio = (this.ResultsModel.PVGeneratorenergieAC - this.ResultsModel.Data.ResultsConsumption.GridFeedIn - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / this.ResultsModel.PVGeneratorenergieAC;
                this.ResultsModel.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge = this.ResultsModel.Data.ResultsConsumption.GridSupply - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh.YearlyValueSI += this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI;
            }
            if (model.SystemHasOnlyPvConsumptionAndElectricCar)
            {
                // In the car balance, the starting charge comes from the vehicles model.
                // BatteryLossesAh is rebuilt as a new energy result rather than a result
                // difference, because the driving consumption is subtracted as a plain number.
                var results = this.ResultsModel.Data.ResultsElectricCar.OverallResults;
                results.BatteryChargeAtBeginning.YearlyValueSI = model.ElectricVehiclesModel.GetBatteryChargeAtBeginningInSI();
                results.BatteryTotalCharge = results.BatteryPVCharge + results.BatteryGridCharge;
                this.ResultsModel.Data.ResultsConsumption.SolarCoverageRatio = (this.ResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss() - this.ResultsModel.Data.ResultsConsumption.GridSupply) / this.ResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss();
                this.ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio = (this.ResultsModel.PVGeneratorenergieAC - this.ResultsModel.Data.ResultsConsumption.GridFeedIn - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / this.ResultsModel.PVGeneratorenergieAC;
                this.ResultsModel.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge = this.ResultsModel.Data.ResultsConsumption.GridSupply - results.BatteryGridCharge;
                results.BatteryLossesAh = new SimulationResult(BravoMex.Common.UnitConversion.Quantity.Energie);
                // Terms are taken with ValueInCurrentUnitAsDouble(1) and the driven-distance
                // consumption is subtracted. Then 3.6e6, the number of Ws in a kWh, scales the
                // difference to SI before the starting charge, already in SI, is added. For
                // example, 1200 − 900 − 50 − 100 = 150, times 3.6e6 gives 5.4e8.
                results.BatteryLossesAh.YearlyValueSI = results.BatteryTotalCharge.ValueInCurrentUnitAsDouble(1) - model.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance() - results.BatteryLosses.ValueInCurrentUnitAsDouble(1) - results.BatteryDischarge.ValueInCurrentUnitAsDouble(1);
                results.BatteryLossesAh.YearlyValueSI *= 3.6e6;
                results.BatteryLossesAh.YearlyValueSI += results.BatteryChargeAtBeginning.YearlyValueSI;
            }
            if (model.SystemHasPvConsumptionElectricCarAndAcBattery)
            {
                var results = this.ResultsModel.Data.ResultsElectricCar.OverallResults;
                // For a car with an AC battery, the battery balance is done first, as in the
                // AC-only branch, and the car balance follows.
                this.ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio = (this.ResultsModel.PVGeneratorenergieAC - this.ResultsModel.Data.ResultsConsumption.GridFeedIn - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / this.ResultsModel.PVGeneratorenergieAC;
                var batteryCapacity = model.BatterySystemModel.ListOfBatterySystems.Sum(a => a.AnzahlBatterieSysteme * this.batterySystemCalculator.CalculateBatteryEnergyInWs(a.BatterySystem));
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI = batteryCapacity;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge + this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh.YearlyValueSI += this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI;
                results.BatteryChargeAtBeginning.YearlyValueSI = model.ElectricVehiclesModel.GetBatteryChargeAtBeginningInSI();
                results.BatteryTotalCharge = results.BatteryPVCharge + results.BatteryGridCharge;
                results.BatteryLossesAh = new SimulationResult(BravoMex.Common.UnitConversion.Quantity.Energie);
                results.BatteryLossesAh.YearlyValueSI = results.BatteryTotalCharge.ValueInCurrentUnitAsDouble(1) - model.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance() - results.BatteryLosses.ValueInCurrentUnitAsDouble(1) - results.BatteryDischarge.ValueInCurrentUnitAsDouble(1);
                results.BatteryLossesAh.YearlyValueSI *= 3.6e6;
                results.BatteryLossesAh.YearlyValueSI += results.BatteryChargeAtBeginning.YearlyValueSI;
                // Car charge drawn from the battery is computed from the hourly results path and
                // the one-minute resolution flag. It is then subtracted from the car's grid charge
                // with DifferenzMitStunden. Grid supply without battery charge is set after that,
                // so it uses the reduced car grid charge plus the battery's grid charge.
                var stunden = ProgramManagement.Paths.SimResultsHourlyPath;
                bool minuten = model.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
                results.BatteryBatteryCharge = SimulationResultsModel.CalculateCarChargeFromBattery(this.ResultsModel, stunden, minuten);
                results.BatteryGridCharge = SimulationResult.DifferenzMitStunden(results.BatteryGridCharge, results.BatteryBatteryCharge, stunden, minuten);
                this.ResultsModel.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge = this.ResultsModel.Data.ResultsConsumption.GridSupply - (results.BatteryGridCharge + this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge);
                this.ResultsModel.Data.ResultsConsumption.SolarCoverageRatio = (this.ResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss() - this.ResultsModel.Data.ResultsConsumption.GridSupply) / this.ResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss();

            }

            if (model.SystemHasPvConsumptionElectricCarAndDcBattery)
            {
                // For a car with a DC battery, the battery balance uses the coupling-dependent
                // charge and discharge and is followed by the car balance. Grid supply without
                // battery charge subtracts only the car's grid charge here.
                var electricCar = this.ResultsModel.Data.ResultsElectricCar.OverallResults;

                var batteryCapacity = model.BatterySystemModel.ListOfBatterySystems.Sum(a => a.AnzahlBatterieSysteme * this.batterySystemCalculator.CalculateBatteryEnergyInWs(a.BatterySystem));
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI = batteryCapacity;
                if (model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingGenerator)
                {
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge = SimulationResultsModel.MakeResultNegative(this.ResultsModel.Data.ResultsEnergyBalanceConfiguration[0].EB_PV12a_DcKopplungPvInBatt);
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge = this.ResultsModel.Data.ResultsEnergyBalanceConfiguration[0].EB_PV12b_DcKopplungBattZuLast;
                }
                if (model.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsDcCouplingIntermediateCircuit)
                {
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge = SimulationResultsModel.MakeResultNegative(this.ResultsModel.Data.ResultsEnergyBalanceInverter[0].EB_WR1a_DcKopplungPvInBatt);
                    this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge = this.ResultsModel.Data.ResultsEnergyBalanceInverter[0].EB_WR1b_DcKopplungBattZuLast;
                }
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge + this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh = this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid - this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses;
                this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh.YearlyValueSI += this.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.YearlyValueSI;

                this.ResultsModel.Data.ResultsConsumption.OwnConsumptionRatio = (this.ResultsModel.PVGeneratorenergieAC - this.ResultsModel.Data.ResultsConsumption.GridFeedIn - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / this.ResultsModel.PVGeneratorenergieAC;
                this.ResultsModel.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge = this.ResultsModel.Data.ResultsConsumption.GridSupply - electricCar.BatteryGridCharge;
                electricCar.BatteryChargeAtBeginning.YearlyValueSI = model.ElectricVehiclesModel.GetBatteryChargeAtBeginningInSI();
                electricCar.BatteryTotalCharge = electricCar.BatteryPVCharge + electricCar.BatteryGridCharge;
                electricCar.BatteryLossesAh = new SimulationResult(BravoMex.Common.UnitConversion.Quantity.Energie);
                electricCar.BatteryLossesAh.YearlyValueSI = electricCar.BatteryTotalCharge.ValueInCurrentUnitAsDouble(1) - model.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance() - electricCar.BatteryLosses.ValueInCurrentUnitAsDouble(1) - electricCar.BatteryDischarge.ValueInCurrentUnitAsDouble(1);
                electricCar.BatteryLossesAh.YearlyValueSI *= 3.6e6;
                electricCar.BatteryLossesAh.YearlyValueSI += electricCar.BatteryChargeAtBeginning.YearlyValueSI;
                this.ResultsModel.Data.ResultsConsumption.SolarCoverageRatio = (this.ResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss() - this.ResultsModel.Data.ResultsConsumption.GridSupply) / this.ResultsModel.VerbrauchInclWrStandByCarChargeAndUeberschuss();
            }

            // Excess energy compares PV AC energy without standby, minus clipping, with
            // consumption that includes standby, excess consumer and thermal demand. With an
            // electric car, the car's total charge is added to that consumption.
            if (model.SystemHasConsumption)
            {
                var verbrauch = this.ResultsModel.VerbrauchInclWrStandByUeberschussAndThermal(model);
                if (model.SystemHasElectricCar)
                {
                    verbrauch = this.ResultsModel.VerbrauchInclWrStandByUeberschussAndThermal(model) + this.ResultsModel.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge;
                }
                // ExcessEnergyInKWh is the difference and ExcessEnergyInPercent the ratio. For
                // example, 9000 − 200 against a consumption of 8000 gives 800 and 1.1.
                this.ResultsModel.Data.ResultsConsumption.ExcessEnergyInKWh = this.ResultsModel.PVGeneratorenergieACOhneStandby - this.ResultsModel.Data.ResultsConsumption.FeedInClipping - verbrauch;
                this.ResultsModel.Data.ResultsConsumption.ExcessEnergyInPercent = (this.ResultsModel.PVGeneratorenergieACOhneStandby - this.ResultsModel.Data.ResultsConsumption.FeedInClipping) / verbrauch;
                this.ResultsModel.Data.ResultsConsumption.ExcessEnergyBalance = SimulationResultsModel.CalculateUeberschussbilanz(this.ResultsModel.PVGeneratorenergieACOhneStandby, this.ResultsModel.Data.ResultsConsumption.FeedInClipping, verbrauch);
            }

            // Module-area results are capped by the ini limit. Without an ini, int.MaxValue leaves
            // them uncapped.
            this.ResultsModel.CalculatePVGridModulflaechen(this.ResultsModel, model, this.SimulateWithShadowsAndShadingAvailable, ProgramManagement.Ini == null ? int.MaxValue : ProgramManagement.Ini.Results.MaxNumberOfModuleAreasForResults);

            // EnEV results are computed last, after every derived figure above has been set.
            new EnEvResultsCalculator().CalculateEnEVResults(model);
        }
    }
}
