/*
 * Builds the grid side of a plant simulation, one method per variant: plain grid,
 * self-consumption, self-consumption with a thermal load, AC battery, electric car, battery plus
 * car, DC battery, and DC battery plus car. It also builds off-grid battery clusters and
 * energy-balance zones. Each method creates components through Add* helpers and wires their ports
 * with Plant.AddConnection, and AddPort attaches more ports to a connection that already exists.
 * In this way one grid voltage is shared by many inputs. Every self-consumption variant sends its
 * grid-side current through ConnectUeberschussverbrauch into the feed-in limiter, whose output
 * current feeds the grid's InInetz.
 */
using System;
using QuareTix.Common;
using BravoMex.PV.Calculation.Services;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using Connection = BravoMex.PV.Calculation.Services.Connection;

namespace QuareTix.PV.Plantbuilder
{
    public abstract partial class MainPlantBuilder
    {
        #region Build new Wrappes for every Variant of the PlantSimulation

        /// <summary>
        /// Create a new BatteryInverterBilanzzone WithBilanzzone ID.
        /// </summary>
        /// <param name="eBilanz">Energy Bilanz.</param>
        /// <param name="verschaltungNr">Verschaltung number.</param>
        /// <param name="wechselrichterTypNr">Inverter Type Number.</param>
        protected BilanzzoneWR AddEBilanzZoneWR(EnergieBilanz eBilanz, int verschaltungNr, int wechselrichterTypNr)
        {
            // The zone ID joins both numbers with an underscore, so verschaltungNr 2 and
            // wechselrichterTypNr 5 give "2_5". The same pair always yields the same ID.
            string inverterNumberString = verschaltungNr + "_" + wechselrichterTypNr;

            // The component name is SimDict.EnergieBilanzZoneWR with the ID appended, so each
            // connection/inverter-type pair gets its own name.
            BilanzzoneWR eBilanzPart = new BilanzzoneWR(eBilanz, SimDict.EnergieBilanzZoneWR + inverterNumberString);
            // The bare ID (without the prefix) is also stored on the zone's ID parameter.
            eBilanzPart.ID.Value = inverterNumberString;
            // The new zone is registered with its parent balance as a part interface and then
            // returned for further wiring by the caller.
            eBilanz.PartInterfaces.Add(eBilanzPart);

            return eBilanzPart;
        }

        #region Cluster

        /// <summary>
        /// For every cluster in the configuration, creates a lead battery, a cluster controller and
        /// a battery inverter attached to the island grid. It then connects controller to inverter
        /// and battery to controller, passing averageSoc along as a string. An empty cluster list
        /// adds nothing.
        /// </summary>
        protected void BuildClusterkonfiguration(Inselnetz inselnetz, ClusterConfigurationModel clusterConfiguration, string averageSoc, bool hasBackUpGenerator)
        {
            // Zero-based index passed to all three Add helpers, so the first cluster's battery,
            // controller and inverter all receive 0; it is incremented once at the end of each
            // iteration.
            int clusterNumber = 0;

            foreach (ClusterModel currentCluster in clusterConfiguration.Data.Clusters)
            {
                Batterie batteryComponent = AddBleiBatterieOffGrid(clusterNumber, currentCluster);
                ClusterV2 clusterComponent = AddCluster(clusterNumber, currentCluster, hasBackUpGenerator);
                // Add connection from Cluster to inselnetz
                AnschlussBatterieWechselrichter inverter = AddBatteryInverterToOffgridCluster(inselnetz, clusterNumber, currentCluster);

                // Links the cluster controller with the inverter that feeds the island grid, using
                // the same averageSoc as the battery connection below.
                ConnectClusterInselnetz(clusterComponent, inverter, averageSoc);

                // The battery side is connected at the rated input voltage of this cluster's
                // off-grid battery inverter, turned into a string with ToInvString.
                string clusterNominalVoltage = currentCluster.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.Batt_RatedInputVoltage.ToInvString();

                ConnectBatterieCluster(batteryComponent, clusterComponent, clusterNominalVoltage, averageSoc);

                clusterNumber++;
            }
        }

        #endregion Cluster

        #region Netz

        /// <summary>
        /// Versorger Netz für alle Verteiler und Verbraucher
        /// </summary>
        protected void BuildNetz(Verteiler gesamtverteiler, double netzSpannung)
        {
            // A grid component at the given voltage is created and connected to the main
            // distributor; no consumer or limiter is involved in this variant.
            Netz netzwerk = AddNetz(netzSpannung);

            ConnectNetzVerteiler(netzwerk, gesamtverteiler);
        }

        /// <summary>
        /// Netz mit Verbraucher1 für Eigenverbrauch. Eigenverbrauchsverlauf aus Verbraucher oder aus dem Eigenverbrauchsverlauf-Tab.
        /// </summary>
        protected void BuildNetzEigenverbrauch(ProjectModel model, Verteiler gesamtverteiler)
        {
            // Grid voltage read from the AC grid model and used for the new Netz component.
            double netzspannung = model.AcGridModel.Data.NetzSpannung.Value;

            // Only the first consumption group is used; an empty group list makes this index fail
            // before any component is added.
            ConsumptionGroupModel consumptionGroup = model.ConsumptionModel.Data.ConsumptionGroups[0];

            VerteilerNetzVerbraucher verteilerNetzverbraucher = AddVerteilerNetzVerbraucher();
            Netz netzwerk = AddNetz(netzspannung);
            // The third argument is 1 when the meteo data is in one-minute irradiance resolution
            // and 60 otherwise.
            Verbraucher verbraucher = AddVerbraucher("", consumptionGroup, model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);
            EinspeiseAbregler einspeiseAbregler = AddEinspeiseAbregler(model.AcGridModel, model.PvGeneratorModel);

            // The consumer takes its voltage from the grid-consumer distributor and returns its
            // demanded current to it.
            Plant.AddConnection(verbraucher.InU, verteilerNetzverbraucher.OutUVer);
            Plant.AddConnection(verbraucher.OutI, verteilerNetzverbraucher.InIVer_soll);
            // The main distributor gets its voltage from the grid-consumer distributor and passes
            // both its total current and its self-consumption current back to it.
            Plant.AddConnection(gesamtverteiler.InU0, verteilerNetzverbraucher.OutU);
            Plant.AddConnection(gesamtverteiler.OutI0, verteilerNetzverbraucher.InI);
            Plant.AddConnection(gesamtverteiler.OutIEigen, verteilerNetzverbraucher.InIEigen);

            // Grid voltage goes to the grid-consumer distributor; the connection is kept so the
            // feed-in limiter, and possibly a surplus consumer, read the same voltage.
            Connection connectionVversNetz = Plant.AddConnection(netzwerk.OutUnetz, verteilerNetzverbraucher.InU0);
            connectionVversNetz.AddPort(einspeiseAbregler.InUNetz);

            // The distributor's grid-side current reaches the limiter either through a surplus
            // consumer or directly, depending on the model.
            ConnectUeberschussverbrauch(model, connectionVversNetz, verteilerNetzverbraucher.OutI0, einspeiseAbregler.InI);

            // The limiter's output current is what the grid component receives as its current
            // input.
            Plant.AddConnection(netzwerk.InInetz, einspeiseAbregler.OutI);
        }

        /// <summary>
        /// Reads the surplus-consumption settings of the first consumption group. When enabled,
        /// adds a surplus consumer that reads grid voltage from the given connection and sits
        /// between outI0 and inI. Otherwise inI is connected straight to outI0.
        /// </summary>
        private void ConnectUeberschussverbrauch(ProjectModel model, Connection connectionVversNetz, Port<double> outI0, Port<double> inI)
        {
            UeberschussverbrauchModel ueberschussVerbrauchModel =
                model.ConsumptionModel.Data.ConsumptionGroups[0].Data.UeberschussVerbrauch;

            // Only in this branch does a surplus consumer join the voltage connection; with IsOn
            // false no extra component is added.
            if (ueberschussVerbrauchModel.IsOn)
            {
                UeberschussVerbraucher ueberschussVerbraucher = AddUeberschussverbraucher("", ueberschussVerbrauchModel);
                connectionVversNetz.AddPort(ueberschussVerbraucher.InUGrid);
                Plant.AddConnection(outI0, ueberschussVerbraucher.InIPvMinusLast);
                Plant.AddConnection(ueberschussVerbraucher.OutI, inI);
            }
            else
            {
                // Without a surplus consumer the current passes unchanged from outI0 to the
                // limiter input.
                Plant.AddConnection(inI, outI0);
            }
        }

        /// <summary>
        /// Netz mit Verbraucher1 für Eigenverbrauch mit thermischer Last. Eigenverbrauchsverlauf aus Verbraucher oder aus dem Eigenverbrauchsverlauf-Tab.
        /// </summary>
        protected void BuildNetzEigenverbrauchMitThermie(ProjectModel model, Verteiler gesamtverteiler)
        {
            double netzspannung = model.AcGridModel.Data.NetzSpannung.Value;

            ConsumptionGroupModel consumptionGroup = model.ConsumptionModel.Data.ConsumptionGroups[0];

            VerteilerNetzVerbraucher verteilerNetzverbraucher = AddVerteilerNetzVerbraucher();
            Netz netzwerk = AddNetz(netzspannung);
            Verbraucher verbraucher = AddVerbraucher("", consumptionGroup, model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);
            EinspeiseAbregler einspeiseAbregler = AddEinspeiseAbregler(model.AcGridModel, model.PvGeneratorModel);

            Plant.AddConnection(verbraucher.InU, verteilerNetzverbraucher.OutUVer);
            Plant.AddConnection(verbraucher.OutI, verteilerNetzverbraucher.InIVer_soll);
            Plant.AddConnection(gesamtverteiler.InU0, verteilerNetzverbraucher.OutU);
            Plant.AddConnection(gesamtverteiler.OutI0, verteilerNetzverbraucher.InI);
            Plant.AddConnection(gesamtverteiler.OutIEigen, verteilerNetzverbraucher.InIEigen);

            Connection connectionNetzwerk = Plant.AddConnection(netzwerk.OutUnetz, verteilerNetzverbraucher.InU0);
            connectionNetzwerk.AddPort(einspeiseAbregler.InUNetz);

            // The multiplier receives the distributor's grid-side current and the grid voltage, so
            // its product (current times voltage) is the power offered to the storage tank.
            Multiplikation multiplikation = new Multiplikation("multiplikation", null);
            Plant.ComponentInterfaces.Add(multiplikation);

            // The divider turns the storage tank's electrical power output back into a current by
            // dividing by the grid voltage; that quotient replaces the distributor's current on
            // the way to the limiter.
            Division divisionPlantAccess = new Division("divisionPlantAccess", null);
            Plant.ComponentInterfaces.Add(divisionPlantAccess);

            StorageTank storageTank = AddStorageTank(model.ThermalModel);
            ProfileGenerator heatingProfileGenerator = AddHeatingProfileGenerator(model.ThermalModel);

            // One parameter array per compass direction is filled from the thermal model and feeds
            // the matching irradiance input of the heating profile generator.
            AdaptiveParameterArray eGlobalNorth = new AdaptiveParameterArray("eGlobalNorth", null);
            eGlobalNorth.ArrayParameters.SetValueFromArray(model.ThermalModel.EGlobalNorth);
            Plant.ComponentInterfaces.Add(eGlobalNorth);
            AdaptiveParameterArray eGlobalEast = new AdaptiveParameterArray("eGlobalEast", null);
            eGlobalEast.ArrayParameters.SetValueFromArray(model.ThermalModel.EGlobalEast);
            Plant.ComponentInterfaces.Add(eGlobalEast);
            AdaptiveParameterArray eGlobalSouth = new AdaptiveParameterArray("eGlobalSouth", null);
            eGlobalSouth.ArrayParameters.SetValueFromArray(model.ThermalModel.EGlobalSouth);
            Plant.ComponentInterfaces.Add(eGlobalSouth);
            AdaptiveParameterArray eGlobalWest = new AdaptiveParameterArray("eGlobalWest", null);
            eGlobalWest.ArrayParameters.SetValueFromArray(model.ThermalModel.EGlobalWest);
            Plant.ComponentInterfaces.Add(eGlobalWest);
            WarmWaterProfileGenerator warmWaterProfileGenerator = AddWarmWaterProfileGenerator(model.ThermalModel);
            Boiler boiler = AddBoiler(model.ThermalModel);
            // The heat pump is only added when the thermal model has one. Without it, the storage
            // tank's heat-pump inputs get no connection here.
            if (model.ThermalModel.HasWaermepumpe)
            {
                HeatPump heatPump = AddHeatPump(model.ThermalModel);
                // Charging demand flows from the tank to the heat pump, and the pump returns
                // delivered heat, electricity use and COP to the tank.
                Plant.AddConnection(storageTank.OutEHeatPossibleCharging, heatPump.InEHeatDemandStorageTank);
                Plant.AddConnection(heatPump.OutEHeat, storageTank.InEHeatPumpDelivery);
                Plant.AddConnection(heatPump.OutEElec, storageTank.InEHeatPumpElectricityUsage);
                Plant.AddConnection(heatPump.OutCop, storageTank.InCopHeatPump);
                // The heat pump's ambient-temperature input joins _temperatureConnection, the same connection
                // used by the heating profile generator further down.
                _temperatureConnection.AddPort(heatPump.InTAmbient);
            }

            Plant.AddConnection(verteilerNetzverbraucher.OutI0, multiplikation.Faktor1);
            connectionNetzwerk.AddPort(multiplikation.Faktor2);
            Plant.AddConnection(multiplikation.Produkt, storageTank.InAvailablePvPower);
            Plant.AddConnection(heatingProfileGenerator.OutEHeat, storageTank.InHeatingEnergyDemand);
            Plant.AddConnection(eGlobalNorth.OutValue, heatingProfileGenerator.InEGlobalNorth);
            Plant.AddConnection(eGlobalEast.OutValue, heatingProfileGenerator.InEGlobalEast);
            Plant.AddConnection(eGlobalSouth.OutValue, heatingProfileGenerator.InEGlobalSouth);
            Plant.AddConnection(eGlobalWest.OutValue, heatingProfileGenerator.InEGlobalWest);
            Plant.AddConnection(warmWaterProfileGenerator.OutWarmWaterEnergyDemand, storageTank.InDrinkingWaterEnergyDemand);
            // Boiler and tank form a loop: the tank reports its boiler energy demand and the
            // boiler reports its delivery back.
            Plant.AddConnection(boiler.OutBoilerEnergyDelivery, storageTank.InBoilerEnergyDelivery);
            Plant.AddConnection(storageTank.OutBoilerEnergyDemand, boiler.InBoilerEnergyDemand);
            // Dividend is the tank's electrical output and Divisor the shared grid voltage.
            Plant.AddConnection(storageTank.OutElectricalPowerOutput, divisionPlantAccess.Dividend);
            connectionNetzwerk.AddPort(divisionPlantAccess.Divisor);
            // The heating profile generator reads ambient temperature from _temperatureConnection,
            // which must already hold a connection when this method runs.
            _temperatureConnection.AddPort(heatingProfileGenerator.InTAmbient);

            // The divider's quotient, not the distributor's OutI0 directly, is routed toward the
            // feed-in limiter.
            ConnectUeberschussverbrauch(model, connectionNetzwerk, divisionPlantAccess.Quotient, einspeiseAbregler.InI);

            Plant.AddConnection(netzwerk.InInetz, einspeiseAbregler.OutI);
        }

        /// <summary>
        /// Netz mit Verbraucher1 für Eigenverbrauch
        /// Eigenverbrauchsverlauf aus Verbraucher oder aus dem Eigenverbrauchsverlauf-Tab
        /// </summary>
        protected void BuildNetzEigenverbrauchMitBatterie(ProjectModel model, Verteiler gesamtverteiler)
        {
            // This variant has no grid-consumer distributor; the AC battery system handles the
            // balance between load, PV and grid.
            Netz netzwerk = AddNetz(model.AcGridModel.Data.NetzSpannung.Value);

            Verbraucher verbraucher = AddVerbraucher("", model.ConsumptionModel.Data.ConsumptionGroups[0], model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);
            BatterySystemMaster acBatterySystem = AddAndConnectAcBatterySystem(model.BatterySystemModel);
            EinspeiseAbregler einspeiseAbregler = AddEinspeiseAbregler(model.AcGridModel, model.PvGeneratorModel);

            // The consumer's power is handed to the battery system as its load, so the battery can
            // cover the consumption.
            Plant.AddConnection(verbraucher.P, acBatterySystem.P_load);
            // One voltage connection from the grid feeds the consumer, both battery inputs, the
            // main distributor and the limiter.
            Connection connectionNetzwerkVerteilerBatterieEinspeiser = Plant.AddConnection(verbraucher.InU, netzwerk.OutUnetz);
            connectionNetzwerkVerteilerBatterieEinspeiser.AddPort(acBatterySystem.U_grid);
            connectionNetzwerkVerteilerBatterieEinspeiser.AddPort(gesamtverteiler.InU0);
            connectionNetzwerkVerteilerBatterieEinspeiser.AddPort(acBatterySystem.U_pv);
            connectionNetzwerkVerteilerBatterieEinspeiser.AddPort(einspeiseAbregler.InUNetz);

            // The battery system's grid current is the value routed toward the limiter and the
            // grid.
            ConnectUeberschussverbrauch(model, connectionNetzwerkVerteilerBatterieEinspeiser, acBatterySystem.I_grid, einspeiseAbregler.InI);

            Plant.AddConnection(einspeiseAbregler.OutI, netzwerk.InInetz);
            // The main distributor's total current is given to the battery system as its PV
            // current.
            Plant.AddConnection(gesamtverteiler.OutI0, acBatterySystem.I_pv);
        }

      /// <summary>
      /// Netz mit Verbraucher1 für Eigenverbrauch mit Elektroauto.
      /// Eigenverbrauchsverlauf aus Verbraucher oder aus dem Eigenverbrauchsverlauf-Tab.
      /// </summary>
      protected void BuildNetzEigenverbrauchMitAuto(ProjectModel model, Verteiler gesamtverteiler)
        {
            Netz netzwerk = AddNetz(model.AcGridModel.Data.NetzSpannung.Value);

            Verbraucher verbraucher = AddVerbraucher("", model.ConsumptionModel.Data.ConsumptionGroups[0], model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);
            EinspeiseAbregler einspeiseAbregler = AddEinspeiseAbregler(model.AcGridModel, model.PvGeneratorModel);

            // The car's two boolean arguments are false here, whereas the battery-plus-car variant
            // passes true, false and the DC-plus-car variant passes true, true.
            BatterySystemMaster electricCar = AddAndConnectElectricCar(model, false, false);

            // The car system takes the place of the AC battery: it receives the consumer's load
            // and PV current and provides the grid current.
            Plant.AddConnection(verbraucher.P, electricCar.P_load);
            Connection connectionNetzwerkVerteilerautoEinspeiser =
                Plant.AddConnection(verbraucher.InU, netzwerk.OutUnetz);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(electricCar.U_grid);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(electricCar.U_pv);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(gesamtverteiler.InU0);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(einspeiseAbregler.InUNetz);

            ConnectUeberschussverbrauch(model, connectionNetzwerkVerteilerautoEinspeiser, electricCar.I_grid, einspeiseAbregler.InI);

            Plant.AddConnection(einspeiseAbregler.OutI, netzwerk.InInetz);
            Plant.AddConnection(gesamtverteiler.OutI0, electricCar.I_pv);
        }
        /// <summary>
      /// Netz mit Verbraucher1&Batterie für Eigenverbrauch mit Elektroauto.
      /// Eigenverbrauchsverlauf aus Verbraucher oder aus dem Eigenverbrauchsverlauf-Tab.
      /// </summary>
      protected void BuildNetzEigenverbrauchMitBatterieUndAuto(ProjectModel model, Verteiler gesamtverteiler)
        {
            Netz netzwerk = AddNetz(model.AcGridModel.Data.NetzSpannung.Value);

            Verbraucher verbraucher = AddVerbraucher("", model.ConsumptionModel.Data.ConsumptionGroups[0], model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);

            // The car is created first because the AC battery system is built from it.
            BatterySystemMaster electricCar = AddAndConnectElectricCar(model, true, false);
            BatterySystemMaster acBatterySystem = AddAndConnectAcBatterySystemForCar(model.BatterySystemModel, electricCar);
            EinspeiseAbregler einspeiseAbregler = AddEinspeiseAbregler(model.AcGridModel, model.PvGeneratorModel);

            Plant.AddConnection(verbraucher.P, electricCar.P_load);
            Connection connectionNetzwerkVerteilerautoEinspeiser =
                Plant.AddConnection(verbraucher.InU, netzwerk.OutUnetz);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(electricCar.U_grid);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(electricCar.U_pv);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(acBatterySystem.U_grid);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(acBatterySystem.U_pv);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(gesamtverteiler.InU0);
            connectionNetzwerkVerteilerautoEinspeiser.AddPort(einspeiseAbregler.InUNetz);
            // The battery receives the car's virtual PV current and virtual load power rather than
            // the distributor's current and the consumer's power directly.
            Plant.AddConnection(electricCar.I_pvVirtuell, acBatterySystem.I_pv);
            Plant.AddConnection(electricCar.P_lastVirtuell, acBatterySystem.P_load);

            // In this variant the grid current toward the limiter comes from the AC battery, not
            // from the car.
            ConnectUeberschussverbrauch(model, connectionNetzwerkVerteilerautoEinspeiser, acBatterySystem.I_grid, einspeiseAbregler.InI);

            Plant.AddConnection(einspeiseAbregler.OutI, netzwerk.InInetz);
            // The main distributor's total current enters the car system, which passes it on to
            // the battery through I_pvVirtuell.
            Plant.AddConnection(gesamtverteiler.OutI0, electricCar.I_pv);
        }
        /// <summary>
        /// Grid side is wired as in BuildNetzEigenverbrauch, with a DC battery system added that is
        /// built from the inverter connections and receives the consumer's power as its load.
        /// </summary>
        protected void BuildNetzEigenverbrauchMitBatterieDc(ProjectModel model, Verteiler gesamtverteiler)
        {
            ValueForGui<double> netzspannung = model.AcGridModel.Data.NetzSpannung ;

            ConsumptionGroupModel consumptionGroup = model.ConsumptionModel.Data.ConsumptionGroups[0];

            VerteilerNetzVerbraucher verteilerNetzverbraucher = AddVerteilerNetzVerbraucher();
            Netz netzwerk = AddNetz(netzspannung.Value);
            Verbraucher verbraucher = AddVerbraucher("", consumptionGroup, model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);
            EinspeiseAbregler einspeiseAbregler = AddEinspeiseAbregler(model.AcGridModel, model.PvGeneratorModel);
            // The DC battery is set up from the battery model and the configured inverter
            // connections (Verschaltungen).
            DCBatterySystemMaster dcBatterySystem = AddAndConnectDcBatterySystem(model.BatterySystemModel, model.AllInverterModel.Data.Verschaltungen);
            Plant.AddConnection(verbraucher.P, dcBatterySystem.InPLoad);
            Plant.AddConnection(verbraucher.InU, verteilerNetzverbraucher.OutUVer);
            Plant.AddConnection(verbraucher.OutI, verteilerNetzverbraucher.InIVer_soll);
            Plant.AddConnection(gesamtverteiler.InU0, verteilerNetzverbraucher.OutU);
            Plant.AddConnection(gesamtverteiler.OutI0, verteilerNetzverbraucher.InI);
            Plant.AddConnection(gesamtverteiler.OutIEigen, verteilerNetzverbraucher.InIEigen);

            Connection connectionVversNetz = Plant.AddConnection(netzwerk.OutUnetz, verteilerNetzverbraucher.InU0);
            connectionVversNetz.AddPort(einspeiseAbregler.InUNetz);

            // Here the limiter-to-grid link is made before the surplus routing; the resulting
            // connections are the same as in the other variants.
            Plant.AddConnection(netzwerk.InInetz, einspeiseAbregler.OutI);

            ConnectUeberschussverbrauch(model, connectionVversNetz, verteilerNetzverbraucher.OutI0, einspeiseAbregler.InI);
        }

        /// <summary>
        /// Car and DC battery combination. The DC battery's load is the sum of the household load
        /// and the car's battery information, added by an Addition component.
        /// </summary>
        protected void BuildNetzEigenverbrauchMitBatterieDcUndAuto(ProjectModel model, Verteiler gesamtverteiler)
        {
            Netz netzwerk =  AddNetz(model.AcGridModel.Data.NetzSpannung.Value);
            Verbraucher verbraucher = AddVerbraucher("", model.ConsumptionModel.Data.ConsumptionGroups[0], model.MeteoModel.Data.IsIrradianceInOneMinuteResolution ? 1 : 60);
            BatterySystemMaster electricCar = AddAndConnectElectricCar(model, true, true);
            EinspeiseAbregler einspeiseAbregler = AddEinspeiseAbregler(model.AcGridModel, model.PvGeneratorModel);

            // The DC battery system is built from the car system and the inverter connections.
            DCBatterySystemMaster dcBatterySystem = AddAndConnectDcBatterySystemForCar(model.BatterySystemModel, electricCar, model.AllInverterModel.Data.Verschaltungen);

            // The adder combines consumer power and car battery information into the DC battery's
            // load input.
            Addition addition = AddAddition();

            Connection connectionNetzwerkVerteilerauto = Plant.AddConnection(verbraucher.InU, netzwerk.OutUnetz);
            connectionNetzwerkVerteilerauto.AddPort(electricCar.U_grid);
            connectionNetzwerkVerteilerauto.AddPort(electricCar.U_pv);
            connectionNetzwerkVerteilerauto.AddPort(gesamtverteiler.InU0);
            connectionNetzwerkVerteilerauto.AddPort(einspeiseAbregler.InUNetz);

            // The grid current toward the limiter comes from the car system's I_grid.
            ConnectUeberschussverbrauch(model, connectionNetzwerkVerteilerauto, electricCar.I_grid, einspeiseAbregler.InI);

            Plant.AddConnection(einspeiseAbregler.OutI, netzwerk.InInetz);
            Plant.AddConnection(gesamtverteiler.OutI0, electricCar.I_pv);
            // The connection returned by AddConnection gets Summand1 added, so the consumer's
            // power feeds both the car's P_load and the adder.
            Plant.AddConnection(verbraucher.P, electricCar.P_load).AddPort(addition.Summand1);
            // Summand2 carries the car's P_battInfoForDCBattery, and the sum becomes the DC
            // battery's InPLoad.
            Plant.AddConnection(electricCar.P_battInfoForDCBattery, addition.Summand2);
            Plant.AddConnection(addition.Summe, dcBatterySystem.InPLoad);
        }
        #endregion Netz
        #endregion Build new Wrappes for every Variant of the PlantSimulation
    }
}
