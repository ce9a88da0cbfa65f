/*
 * Builds the component graph for a photovoltaic plant simulation. It covers off-grid battery
 * clusters, an island grid with consumer groups and load shedding, SOC-driven on/off controllers,
 * backup generators, inverters and MPP trackers. Each Add or Make method creates a component named
 * from a SimDict prefix plus an index, fills its parameters from the model data and registers it
 * in Plant.ComponentInterfaces. It then wires ports through Plant.AddConnection or through
 * Connection fields kept on the builder. Plant starts as null, so these methods can only run once
 * a derived BuildPlant has assigned it. AddInselnetz must run before
 * AddBackUpGeneratorToInselnetz, because it sets the island output connection that the generator
 * controller reads.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using QuareTix.Common.Logger;
using QuareTix.PV.Common;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;
using Connection = BravoMex.PV.Calculation.Services.Connection;
using BravoMex.Common.UnitConversion;
using static QuareTix.Common.AlsavexExtensionMethods;
using Unit = BravoMex.Common.UnitConversion.Unit;

namespace QuareTix.PV.Plantbuilder
{
    public abstract partial class MainPlantBuilder
    {
        /// <summary>
        ///     If true, simulates using shadow data (if exists) and Shading Model. Else, simulates without shadow data
        /// </summary>
        public bool SimulateWithShadowsAndShadingAvailable => !SimulateWithoutShadow && ShadingAvailableIn3D;

        /// <summary>
        /// Read together with SimulateWithoutShadow by SimulateWithShadowsAndShadingAvailable:
        /// shading is used only when this is true and SimulateWithoutShadow is false.
        /// </summary>
        public bool ShadingAvailableIn3D = true;
        public bool SimulateWithoutShadow;
        public bool WithWindow = true;
        /// <summary>
        /// Shared load-fraction grid (0 % to 100 %) for every efficiency curve built here. Its
        /// eight points line up with the E0, E5, E10, E20, E30, E50, E75 and E100 columns, so any Y
        /// array paired with it must have exactly eight entries in the same order.
        /// </summary>
        private static readonly double[] CalculationRateAcSimulationX = { 0d, 0.05, 0.1, 0.2, 0.3, 0.5, 0.75, 1d };

        private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<MainPlantBuilder>();

        private static Dictionary<string, List<List<ShadingRate>>> _shadingModels;
        
        public CancellationToken CancellationToken;

        private static Dictionary<string, string> _moduleModelOrientation;

        private Connection _anschlussBackupGenerator;
        private Connection _anschlussAusgangGleichRichter;
        private Connection _anschlussEingangWr;
        private Connection _anschlussAusgangWrAcDurchfluss;
        private Connection _anschlussAusgangWrAcNetz;
        private Connection _anschlussAusgangWrDurchfluss;
        private Connection _anschlussEingangGrundlastGleich;
        private Connection _anschlussEingangGrundlastWechsel;
        /// <summary>
        /// Set by AddInselnetz to the island grid's OldSocOut connection. Each SOC controller adds
        /// its input port to this connection, so controllers cannot be added before it exists.
        /// </summary>
        private Connection _anschlussVerteilerInselnetz;
        private Connection _anschlussVerteilerInselnetzAusgang;
        protected MeteoBlock Meteo;
        private Connection _anschlussAustauschenergieBlock;

        // Outputs of the meteo block and the module surfaces, kept so later blocks add their ports
        // to the same connections.
        private Connection _temperatureConnection, _irradianceGlobalConnection, _sunElevationConnection, _sunAzimuthConnection, _irradianceClearSkyConnection, _irradianceDiffuseConnection, _irradianceDirectConnection;
        private Connection _irradianceRearConnection, _irradianceAfterReflexionConnection, _irradianceAfterSpectralLossesConnection;

        /// <summary>
        /// Target of every Add method; each one dereferences it. It stays null until a derived
        /// builder assigns it in BuildPlant.
        /// </summary>
        protected Plant Plant;

        /// <summary>
        /// Implemented by derived builders, which create Plant and then call the protected Add
        /// methods in the order their wiring requires.
        /// </summary>
        public abstract Plant BuildPlant();

        protected MainPlantBuilder()
        {
            Plant = null;
        }


        #region Batterie Wr der offGrid-Anlagen

        private AnschlussBatterieWechselrichter AddBatteryInverterToOffgridCluster(
            Inselnetz verteilerInselnetzAnschlTOREMOVE, int batterieWrNr, ClusterModel clusterModel)
        {
            // The cluster's rated power is that of all its parallel inverters; the Inselnetz splits
            // the load between the clusters by it.
            double pWREnn =
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_RatedPower_25C *
                clusterModel.Data.AnzahlWR.Value;
            // The component name is the prefix followed by the inverter number, for example number
            // 2 gives SimDict.AnschlussBatterieWechselrichter + "2", so each number must be unique
            // within the plant.
            return new AnschlussBatterieWechselrichter(verteilerInselnetzAnschlTOREMOVE, SimDict.AnschlussBatterieWechselrichter + batterieWrNr)
            {
                Pnenn = { Value = pWREnn }
            };
        }

        #endregion

        #region Inselnetz Control

        /// <summary>
        /// Verbraucher
        /// </summary>
        private AnschlussVerbraucher AddConsumerToInselnetz(Inselnetz inselnetz, int consumptionNr)
        {
            // One consumer port is attached to the Inselnetz per call; the number only makes the
            // component name unique.
            return new AnschlussVerbraucher(inselnetz, SimDict.AnschlussVerbraucher + consumptionNr);
        }
        #endregion

        #region Clustern

        /// <summary>
        /// Translates one cluster model into a ClusterV2 component: battery constant, current
        /// limits, standby figures, the efficiency curve and the SOC charge and boost schedule. It
        /// registers the component and leaves all wiring to the caller.
        /// </summary>
        protected ClusterV2 AddCluster(int clusterNr, ClusterModel clusterModel, bool hasBackUpGenerator)
        {
            ClusterV2 cluster = new ClusterV2(SimDict.ClusterV2 + clusterNr, null);

            // Battery constant is the number of parallel battery strings times the per-battery
            // CapacityAt10 value, for example 2 strings × 200 gives 400.
            double k1 = clusterModel.AnzahlBattStraenge *
                        clusterModel.Data.BatteryOffGridModel.Data.Battery.CapacityAt10;
            // Rated AC current derived from power over voltage, for example 4600 / 230 = 20; the
            // 30-minute limit below uses the same division with the 30-minute power.
            double i1 =
                clusterModel
                        .Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid
                        .AC_RatedPower_25C /
                    clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid
                        .AC_RatedVoltage;
            double i30 = clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_30MinPower /
                         clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.AC_RatedVoltage;

            cluster.KpBatterie.Value = k1;

            var bi_yValues = new List<double>
            {
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E0,
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E5,
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E10,
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E20,
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E30,
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E50,
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E75,
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid.E100
            };
            // Unlike AddWr, the cluster takes the datasheet efficiencies unchanged against the
            // shared X grid.
            cluster.EfficiencyCurve_X.Value = CalculationRateAcSimulationX;
            cluster.EfficiencyCurve_Y.Value = bi_yValues.ToArray();

            cluster.P_StandBy.Value =
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid
                    .Consumption_Standby;
            cluster.P_OhneLast.Value =
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid
                    .Consumption_WithoutLoad;
            cluster.Imax.Value = i1;
            cluster.Imax30.Value = i30;
            // Fixed at 15 regardless of the model data.
            cluster.Erholungszeit.Value = 15;
            cluster.AnzahlWR.Value = (double)clusterModel.Data.AnzahlWR.Value; //Anzahl parallel geschalteter Wr
            cluster.ILadeMax.Value =
                clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid
                    .Batt_MaxCurrent;
            // SOC values are stored as percentages in the model and passed to the simulation as
            // fractions, for example 30 becomes 0.3; the same conversion applies to every SOC
            // field below.
            cluster.SOCMin.Value = clusterModel.Data.BatteryOffGridModel.Data.SocMin.Value / 100.0;
            cluster.SOCBoostStart.Value = clusterModel.Data.BatteryOffGridModel.Data.SocBoostStart.Value / 100.0;
            cluster.SOCBoostEnd.Value = clusterModel.Data.BatteryOffGridModel.Data.SocBoostEnd.Value / 100.0;
            cluster.SOCFloatStart.Value = clusterModel.Data.BatteryOffGridModel.Data.SocFloatStart.Value / 100.0;
            cluster.SOCFullEnd.Value = clusterModel.Data.BatteryOffGridModel.Data.SocFullEnd.Value / 100.0;
            cluster.SOCEqualEnd.Value = clusterModel.Data.BatteryOffGridModel.Data.SocEqualEnd.Value / 100.0;
            cluster.ZyklusFull.Value = clusterModel.Data.BatteryOffGridModel.Data.ZyklusFull.Value;
            cluster.ZyklusEqual.Value = clusterModel.Data.BatteryOffGridModel.Data.ZyklusEqual.Value;
            // Charge durations are multiplied by 3600, so a model value of 2 becomes 7200 seconds.
            cluster.TLadeBoost.Value =
                clusterModel.Data.BatteryOffGridModel.Data.TLadeBoost.Value * 3600;
            cluster.TLadeFull.Value = clusterModel.Data.BatteryOffGridModel.Data.TLadeFull.Value * 3600;
            cluster.TLadeEqual.Value =
                clusterModel.Data.BatteryOffGridModel.Data.TLadeEqual.Value * 3600;
            // The stage times are truncated to int by the cast, so any fractional part is dropped.
            cluster.T1Stufe1.Value = (int)clusterModel.Data.BatteryInverterOffGridModel.T1Stufe1;
            cluster.T2Stufe1.Value = (int)clusterModel.Data.BatteryInverterOffGridModel.T2Stufe1;
            cluster.T1Stufe2.Value = (int)clusterModel.Data.BatteryInverterOffGridModel.T1Stufe2;
            cluster.T2Stufe2.Value = (int)clusterModel.Data.BatteryInverterOffGridModel.T2Stufe2;
            cluster.SOCStufe1.Value = clusterModel.Data.BatteryInverterOffGridModel.Data.SocStufe1.Value / 100.0;
            cluster.SOCStufe2.Value = clusterModel.Data.BatteryInverterOffGridModel.Data.SocStufe2.Value / 100.0;
            cluster.SOCStufe3.Value = clusterModel.Data.BatteryInverterOffGridModel.Data.SocStufe3.Value / 100.0;
            cluster.GeneratorVorhanden.Value = hasBackUpGenerator;
            Plant.ComponentInterfaces.Add(cluster);
            return cluster;
        }

        #endregion

        #region Inselnetz Control

        /// <summary>
        /// Creates the single island grid and attaches one consumer per consumption group. Groups
        /// flagged for load shedding also get a SOC controller whose output drives that consumer's
        /// LastAbwurf port. The grid is then wired to the overall distributor's voltage and current
        /// ports.
        /// </summary>
        protected Inselnetz AddInselnetz(Verteiler gesamtverteiler, ConsumptionModel consumption,
            double iMax, double netzSpannung, double kabelverluste)
        {
            Inselnetz inselnetz = new Inselnetz(SimDict.Inselnetz, null);
            inselnetz.Unetz.Value = netzSpannung;
            inselnetz.Imax_AC.Value = iMax;
            inselnetz.Kabelverluste.Value = kabelverluste;
            // Must be assigned before the loop, because AddSocControlForControllableConsumers adds
            // each controller's Regelgroesse port to this connection.
            _anschlussVerteilerInselnetzAusgang = Plant.AddConnection(inselnetz.OldSocOut);
            for (int i = 0; i < consumption.Data.ConsumptionGroups.Count; i++)
            {
                AnschlussVerbraucher anschlussVerbraucher = AddConsumerToInselnetz(inselnetz, i);

                //OnOffController for LastAbwurf
                if (consumption.Data.ConsumptionGroups[i].Data.HasLastabwurf)
                {
                    ConsumptionGroupModel modelAbwurfgruppen = consumption.Data.ConsumptionGroups[i];
                    // The loop index doubles as the controller suffix, so groups 0, 1, 2 produce
                    // controller names ending in "0", "1", "2".
                    AddSocControlForControllableConsumers(_anschlussVerteilerInselnetzAusgang,
                        modelAbwurfgruppen.Data.SocSwitchModel, anschlussVerbraucher.LastAbwurf, i.ToString());
                }
            }

            Plant.ComponentInterfaces.Add(inselnetz);
            Plant.AddConnection(gesamtverteiler.InU0, inselnetz.OutUpv);
            Plant.AddConnection(gesamtverteiler.OutI0, inselnetz.InIpv_soll);

            return inselnetz;
        }

        protected void AddNoBackUpGeneratorToInselnetz(Inselnetz inselnetz)
        {
            inselnetz.GeneratorVorhanden.Value = false;
        }

        /// <summary>
        /// Marks the generator as present and drives GeneratorAnWegenSoc from a SOC controller that
        /// reads the same island output connection as the load-shedding controllers.
        /// </summary>
        protected void AddBackUpGeneratorToInselnetz(BackupGeneratorModel zusatzGenerator, Inselnetz inselnetz)
        {
            inselnetz.GeneratorVorhanden.Value = true;

            //OnOffcontroller zusatzGenerator
            AddSocControlForControllableConsumers(_anschlussVerteilerInselnetzAusgang, zusatzGenerator.Data.SocSwitchModel,
                inselnetz.GeneratorAnWegenSoc, SimDict.GeneratorControl);

            inselnetz.Gen_Last.Value = zusatzGenerator.Data.SocSwitchModel.Data.LastStart.Value;
            // The start and stop load thresholds are scaled by 1000 before use, for example 5
            // becomes 5000; LastStart above is copied without scaling.
            inselnetz.Gen_Last_obere.Value =
                zusatzGenerator.Data.SocSwitchModel.Data.StartLastschwelle.Value * 1000;
            inselnetz.Gen_Last_untere.Value =
                zusatzGenerator.Data.SocSwitchModel.Data.StoppLastschwelle.Value * 1000;
            inselnetz.Igen.Value = zusatzGenerator.Data.GeneratorCurrent;
        }

        /// <summary>
        /// Shared by load shedding and generator control: the controller reads the SOC through the
        /// given connection, and its on/off output is connected straight to the target port.
        /// </summary>
        private void AddSocControlForControllableConsumers(Connection anschlussAusgang, SocSwitchModel model,
            Port port,
            string nr)
        {
            OnOffController control = MakeSocControl(nr, model);
            anschlussAusgang.AddPort(control.Regelgroesse);
            Plant.AddConnection(control.OnOffOut, port);
        }

        /// <summary>
        /// Builds a year-long threshold schedule for an OnOffController. Each day is split into a
        /// window [Time1, Time2) that uses the SOC1/SOC2 pair and the remaining hours that use the
        /// SOC3/SOC4 pair. An entry is written only when the day switches between the two, so the
        /// arrays hold switch points rather than one value per step.
        /// </summary>
        protected OnOffController MakeSocControl(string verbraucherNr, SocSwitchModel model)
        {
            int time = 0;
            int time1 = model.Time1Secs.ToInt();
            int time2 = model.Time2Secs.ToInt();
            // Starts false so that, when t = 0 falls outside the window, the first step records an
            // entry at time 0; when it falls inside (Time1 00:00), the step at t = 0 records one too.
            bool stateOn = false;
            // Percent thresholds become fractions rounded to five decimals, for example 45 becomes
            // 0.45.
            double upper1 = (model.Data.SOC2.Value / 100).Round(5);
            double lower1 = (model.Data.SOC1.Value / 100).Round(5);
            double upper2 = (model.Data.SOC4.Value / 100).Round(5);
            double lower2 = (model.Data.SOC3.Value / 100).Round(5);
            List<double> timeValues = new List<double>();
            List<double> lowerThresholds = new List<double>();
            List<double> upperThresholds = new List<double>();
            OnOffController onOffController =
                new OnOffController(SimDict.SocController + verbraucherNr, null);

            // Steps through 31,536,000 seconds (365 days of 86,400 s) in 900-second steps, which
            // is 35,040 steps, while time tracks the position within the current day.
            for (int t = 0; t < 31536000; t += 900)
            {
                // Wraps the time of day at midnight so the same window repeats every day.
                if (time >= 86400)
                {
                    time = 0;
                }

                // Outside the window. With Time1 = 21600 (06:00) and Time2 = 64800 (18:00), t = 0
                // writes an entry at 0 with the SOC3/SOC4 pair, t = 21600 switches to the
                // SOC1/SOC2 pair and t = 64800 switches back. That gives two entries per day after
                // the first.
                if (time < time1 || time >= time2)
                {
                    if (stateOn == false)
                    {
                        timeValues.Add(t);
                        lowerThresholds.Add(upper2);
                        upperThresholds.Add(lower2);
                    }

                    stateOn = true;
                }
                else
                {
                    // The t == 0 check covers a window starting at 00:00, where the first step is
                    // inside the window although no switch has happened.
                    if (stateOn == true || t == 0)
                    {
                        timeValues.Add(t);
                        lowerThresholds.Add(upper1);
                        upperThresholds.Add(lower1);
                    }

                    stateOn = false;
                }

                time += 900;
            }

            onOffController.ZeitReihe.Value = timeValues.ToArray();
            onOffController.UntereSchwelle.Value = lowerThresholds.ToArray();
            onOffController.ObereSchwelle.Value = upperThresholds.ToArray();
            Plant.ComponentInterfaces.Add(onOffController);
            return onOffController;
        }

        #endregion

        #region Zusatzgeneratoren

        /// <summary>
        /// Creates the generator component with its rated power. When the model supplies fuel
        /// consumption points, it fills the consumption curve against a utilisation axis; with no
        /// points, both arrays are left unassigned.
        /// </summary>
        private Zusatzgenerator AddZusatzgenerator(BackupGeneratorModel zusatzGeneratorModel)
        {
            Zusatzgenerator zusatzgenerator = new Zusatzgenerator(SimDict.Zusatzgenerator, null);
            zusatzgenerator.Pnenn.Value = zusatzGeneratorModel.Data.ProductsGenerator.AC_RatedPower;
            List<double> yValuesInLiterPerKWh = new List<double>();
            List<double> yValues = new List<double>();
            Dictionary<int, double> fuelConsumptionValues = zusatzGeneratorModel.GetGeneratorFuelConsumptions();
            if (fuelConsumptionValues.Any())
            {
                foreach (KeyValuePair<int, double> fuelConsumption in fuelConsumptionValues)
                {
                    // Keys are load percentages turned into fractions with two decimals, for
                    // example 50 becomes 0.5. The matching value is divided by 1000 and rounded to
                    // five decimals, for example 350 becomes 0.35, so both arrays keep the
                    // dictionary's enumeration order.
                    yValuesInLiterPerKWh.Add((fuelConsumption.Key / 100d).Round(2));
                    yValues.Add((fuelConsumption.Value / 1000).Round(5));
                }

                zusatzgenerator.Verbrauch.Value = yValues.ToArray();
                zusatzgenerator.Auslastung.Value = yValuesInLiterPerKWh.ToArray();
            }

            Plant.ComponentInterfaces.Add(zusatzgenerator);
            return zusatzgenerator;
        }

        #endregion

        #region Connect Main Elements

        /// <summary>
        /// Connects a PV field to an MPP tracker with no effective limits: voltage, power and
        /// current caps of 1,000,000 and matching efficiencies of 1.
        /// </summary>
        protected void AddIdealenMppTrackerPVFeld(PVGenerator pvGen, PVFeld pvFeld)
        {
            AusgangGleichEingang ausgangGleich = new AusgangGleichEingang(SimDict.AusgangGleichEingang, null);
            Plant.ComponentInterfaces.Add(ausgangGleich);
            MPPTracker mppTracker = new MPPTracker(SimDict.MPPTracker, null);
            double maxValue = 1000 * 1000;
            mppTracker.WRcheck.Value = true;
            mppTracker.Uwr_min.Value = 0;
            mppTracker.Uwr_max.Value = maxValue;
            mppTracker.P_DC_Nenn.Value = 1;
            mppTracker.P_DC_max.Value = maxValue;
            mppTracker.I_DC_max.Value = maxValue;
            mppTracker.ETA_Mpp_20.Value = 1;
            mppTracker.ETA_Mpp_100.Value = 1;
            Plant.ComponentInterfaces.Add(mppTracker);
            Plant.AddConnection(mppTracker.OutIFeld, pvFeld.InIFeldTracker);
            Plant.AddConnection(mppTracker.InKennlinie, pvFeld.OutKennlinie);
            Plant.AddConnection(mppTracker.InSTCPower, pvFeld.STCPower);
            // The tracker's test power output passes through an AusgangGleichEingang component and
            // comes back as its curtailment input, so the curtailment limit always equals that
            // output.
            Plant.AddConnection(mppTracker.OutPDCTest, ausgangGleich.wertIn);
            Plant.AddConnection(mppTracker.InPDCmaxACAbregelung, ausgangGleich.wertOut);
        }

        #endregion

        #region Add WR with MPP Tracker

        /// <summary>
        ///     Adds a wr
        /// </summary>
        private Wechselrichter AddWr(int mppTrackerListIndex, int serialMPPTrackerIndex, WrModel wr,
            double cosPhi, double powerRatingCurveLimit, AcGridModel acGrid)
        {
            // The name combines both indices, for example 2 and 0 give SimDict.Wechselrichter +
            // "2_INV_0", so each index pair yields a distinct component.
            Wechselrichter wrSim = new Wechselrichter(
                SimDict.Wechselrichter + mppTrackerListIndex + "_INV_" + serialMPPTrackerIndex, null);
            wrSim.AnzahlWR.Value = wr.Data.Quantity;

            InverterWrapper inverter = wr.Data.Inverter;

            // Datasheet values are converted to SI watts before they are assigned to the
            // simulation.
            var feedInFrom = UnitExtension.ToSIValue(inverter.Data.DbInverter.FeedInFrom, Unit.Watt);
            var maxApparentPower =
                UnitExtension.ToSIValue(inverter.Data.DbInverter.MaxAC_Power, Unit.Watt); // this is the apparent power
            var nominalOutputPower = UnitExtension.ToSIValue(inverter.Data.DbInverter.AC_PowerRating, Unit.Watt);
            var standbyConsumption = UnitExtension.ToSIValue(inverter.Data.DbInverter.StandbyConsumption, Unit.Watt);
            var nightConsumption = UnitExtension.ToSIValue(inverter.Data.DbInverter.NightConsumption, Unit.Watt);


            wrSim.P_DC_Start.Value = feedInFrom;
            wrSim.S_AC_max.Value = maxApparentPower;
            wrSim.P_AC_max.Value = nominalOutputPower;
            wrSim.CosPhi.Value = cosPhi;
            wrSim.P_StandBy.Value = standbyConsumption;
            wrSim.P_Nacht.Value = nightConsumption;
            // every power optimizer receives its own wr -> no delta method and no change in eta.
            wrSim.AbweichungNennwirkungsgrad.Value = wr.WithPowerOptimizerProduct
                ? 0
                : inverter.Data.DbInverter.ChangeOfEtaDependentOnVoltage;
            wrSim.U_DC_Nenn.Value = inverter.Data.DbInverter.NominalVoltageDC;
            wrSim.AbregelungsFaktor.Value = powerRatingCurveLimit;

            // Efficiency calculation in ComponentInterfaces.Add(wrSim); wird beim Abregeln falsch genutzt.
            // -> EfficiencyCurve_X muss genutzt werden.
            var prod = inverter.Data.DbInverter;

            // Each load fraction is divided by the datasheet efficiency at that fraction, which
            // gives a slightly larger argument. The datasheet curve is then read at that shifted
            // point, and the result is stored against the unchanged X grid. For example, with E50
            // = 0.96 and E75 = 0.97, x5 = 0.5 / 0.96 ≈ 0.5208, which linear interpolation turns
            // into about 0.9608 for the 50 % entry.
            var x1 = 0.05 / prod.E5;
            var x2 = 0.1 / prod.E10;
            var x3 = 0.2 / prod.E20;
            var x4 = 0.3 / prod.E30;
            var x5 = 0.5 / prod.E50;
            var x6 = 0.75 / prod.E75;
            var x7 = 1d / prod.E100;
            var efficiencyCurveInterpolation = new LinearInterpolation(CalculationRateAcSimulationX, new[]
            {
                prod.E0,
                prod.E5,
                prod.E10,
                prod.E20,
                prod.E30,
                prod.E50,
                prod.E75,
                prod.E100
            });
            // The 0 % point cannot be shifted by this division, so it keeps the datasheet value.
            var y0 = prod.E0;
            var y1 = efficiencyCurveInterpolation.GetY(x1);
            var y2 = efficiencyCurveInterpolation.GetY(x2);
            var y3 = efficiencyCurveInterpolation.GetY(x3);
            var y4 = efficiencyCurveInterpolation.GetY(x4);
            var y5 = efficiencyCurveInterpolation.GetY(x5);
            var y6 = efficiencyCurveInterpolation.GetY(x6);
            var y7 = efficiencyCurveInterpolation.GetY(x7);
            var eta = new List<double>
            {
                y0,
                y1,
                y2,
                y3,
                y4,
                y5,
                y6,
                y7
            };
            wrSim.EfficiencyCurve_X.Value = CalculationRateAcSimulationX;
            wrSim.EfficiencyCurve_Y.Value = eta.ToArray();


            // The DC nominal power is the AC rating divided by the full-load efficiency, for
            // example 10000 W / 0.97 ≈ 10309 W.
            wrSim.P_DC_Nenn.Value = nominalOutputPower / prod.E100; // DC Wert ist rein theoretisch
            wrSim.AnzahlPhasen.Value = (double)prod.NumberOfPhases;
            // Both the inverter's own phase count and the grid's phase count are passed, so the
            // simulation receives the two values separately.
            wrSim.AnzahlPhasenNetz.Value = (double)acGrid.Data.AnzahlPhasen.Value;
            Plant.ComponentInterfaces.Add(wrSim);
            return wrSim;
        }

        /// <summary>
        ///     Generiert eine MPPTracker Komponente anhand der mppTrackerListIndex des WR (v.a. Teilschattung).
        ///     Iterriert über serialMppTrackerIndex, sprich den passenden der seriell geschalteteten MPP Tracker eines WRs.
        /// </summary>
        private MPPTracker AddMppTracker(int wrListIndex, int mppTrackerListIndex,
            int serialMppTrackerIndex, WrModel wrModel)
        {
            // The name combines the inverter index, the tracker list index and the serial tracker
            // index. The serial index also selects this tracker's voltage window and current limit
            // from MppWrapperListe.
            MPPTracker mppTrackerSim = new MPPTracker(
                SimDict.MPPTracker + wrListIndex +
                "_CHECK_" + mppTrackerListIndex + "_INV_" + serialMppTrackerIndex, null);
            mppTrackerSim.WRcheck.Value = true;
            // #4868
            mppTrackerSim.Uwr_min.Value = wrModel.Data.Inverter.MppWrapperListe[serialMppTrackerIndex].UmppMin;
            mppTrackerSim.Uwr_max.Value = wrModel.Data.Inverter.MppWrapperListe[serialMppTrackerIndex].UmppMax;
            mppTrackerSim.Leistungsoptimierer.Value = wrModel.WithPowerOptimizerProduct;

            var dCPowerRating = UnitExtension.ToSIValue(wrModel.Data.Inverter.Data.DbInverter.DC_PowerRating, Unit.Watt);

            // zugeteilte Anzahl an  MPP-Tracker bei einem setup aus einem oder mehreren Strings, wenn zwei unterschiedliche Ausrichtungen und/oder Neigungen
            // sieht es designtechnisch ungünstig aus, wenn jeder String zu jeweils einem MPP-Tracker zugeteilt wird Unterscheidung String Settings wäre aber rechenintensiv
            double maxCurrentPerTracker =
                wrModel.Data.Inverter.MppWrapperListe[serialMppTrackerIndex].MaxCurrent;
            var maxCurrentPerInverter = wrModel.Data.Inverter.Data.DbInverter.MaxCurrentDC;

            // An inverter with fewer than two trackers uses the inverter-wide DC current limit,
            // which makes the ratio below equal to 1.
            if (wrModel.Data.Inverter.Data.DbInverter.GetNrOfMPPTrackers() < 2)
            {
                maxCurrentPerTracker = maxCurrentPerInverter;
            }

            var maxDCPower = UnitExtension.ToSIValue(wrModel.Data.Inverter.Data.DbInverter.MaxDC_Power, Unit.Watt);

            // The inverter's DC rating is split by the tracker's share of the total current limit,
            // for example 10 kW with 12.5 A of 25 A gives 5 kW. The full MaxDC_Power is still
            // applied as this tracker's own maximum.
            mppTrackerSim.P_DC_Nenn.Value = dCPowerRating * (maxCurrentPerTracker / maxCurrentPerInverter);
            mppTrackerSim.P_DC_max.Value = maxDCPower;
            mppTrackerSim.I_DC_max.Value = maxCurrentPerTracker;

            // Du daffsch niemals Leistungsoptimierer mit mehreren Modulstrings verbinden, wenn du dir nicht sicher bist, dass das so passt.
            // In der Eingabe ist ein Prüfmechanismus eingebaut, der stickt aber nur bei MPP-Tracker usw. Also bei anderen Marken, wo einfach
            // jeder String meistens zu einem anderen MPP-Tracker des Strings zugeordnet werden, der Strings nicht verbunden ist.
            // dann kannst nur mehrere Strings zu einem MPP Tracker anhängen, das wird dann halt glab gemittelt.
            bool isMppTrackerConnectedToMultipleStrings;

            // eta matching keine side effects
            if (wrModel.WithPowerOptimizerProduct)
            {
                isMppTrackerConnectedToMultipleStrings = wrModel.Data.ListOfMppTrackers[serialMppTrackerIndex].Data.Strings.All(
                    config =>
                        config.Data.Strings == 1);
            }
            else
            {
                isMppTrackerConnectedToMultipleStrings = false;
            }

            // marktübliche eta matching (mit konverter nicht relevant da bereits 1)
            double etaMppTracker20 =
                (isMppTrackerConnectedToMultipleStrings) ? 1 : wrModel.Data.Inverter.Data.DbInverter.MatchingEtaMPP20;

            // marktübliche eta matching (mit konverter nicht relevant da bereits 1)
            double etaMppTracker100 =
                (isMppTrackerConnectedToMultipleStrings) ? 1 : wrModel.Data.Inverter.Data.DbInverter.MatchingEtaMPP100;

            // These matching efficiencies are either the inverter datasheet values or 1, as chosen
            // by the flag above.
            mppTrackerSim.ETA_Mpp_20.Value = etaMppTracker20;
            mppTrackerSim.ETA_Mpp_100.Value = etaMppTracker100;
            Plant.ComponentInterfaces.Add(mppTrackerSim);
            return mppTrackerSim;
        }

        #endregion
    }
}
