using System.Collections.Generic;
using System.Linq;
using System.Xml;
using BravoMex.Simulation.Core;
using Xunit;

namespace BravoMex.PV.Tests
{
    /// <summary>Sums its input over the run; the engine creates it by name from this assembly.</summary>
    public class EnergyMeter : Component
    {
        public static readonly System.Collections.Concurrent.ConcurrentDictionary<string, double> Totals = new System.Collections.Concurrent.ConcurrentDictionary<string, double>();
        public Port<double> In;

        public EnergyMeter(string name, SimulationInfo info) : base(name, info)
        {
            In = new Port<double>(this, "In", info, Contexts.Unspecific, PortClassification.Input);
            Totals[name] = 0;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!In.NewValueAvailable) return SimulationStatus.Waiting;
            Totals[Name] += In.NewValue;
            return SimulationStatus.Success;
        }
    }

    /// <summary>The engine's component factory fills static caches: its plants are not loaded in parallel.</summary>
    [CollectionDefinition("Engine plants", DisableParallelization = true)]
    public class EnginePlantsCollection
    {
    }

    /// <summary>
    /// The engine's storage tank, warm water profile and lithium-ion battery, run for one day in
    /// hourly steps through the engine's own plant document.
    /// </summary>
    [Collection("Engine plants")]
    public class ThermalAndBatteryComponentsTests
    {
        private static string Comp(string cls, string name, IDictionary<string, string> p = null, string ns = "BravoMex.Simulation.Core") =>
            $"<Component name=\"{name}\" class=\"{cls}\" namespace=\"{ns}\">" +
            string.Concat((p ?? new Dictionary<string, string>()).Select(kv => $"<Parameter name=\"{kv.Key}\">{kv.Value}</Parameter>")) + "</Component>";

        private static string Meter(string name) => Comp("EnergyMeter", name, ns: "BravoMex.PV.Tests");

        private static string Conn(params string[] ports) =>
            "<Connection>" + string.Concat(ports.Select(p => p.Split('.')).Select(p => $"<Port componentRef=\"{p[0]}\" name=\"{p[1]}\"/>")) + "</Connection>";

        private static void Run(string components, string connections, string logged = null, int step = 3600, int stop = 86400)
        {
            string xml = $"<Simulation><SimulationInformation><StartTime>0</StartTime><StopTime>{stop}</StopTime><LogInterval>3600</LogInterval>" +
                         $"<MinStepSize>{step}</MinStepSize><MaxStepSize>{step}</MaxStepSize><LoggingInfo><logThis logAllFields=\"false\" logAllTimes=\"false\" logToDisc=\"false\"/></LoggingInfo>" +
                         $"</SimulationInformation><ComponentNode>{components}{connections}</ComponentNode></Simulation>";
            var document = new XmlDocument();
            document.LoadXml(xml);
            var manager = new SimulationFrameworkManager();
            manager.LoadSystem(document);
            if (logged != null)
                manager.SetLogging(logged.Split('.')[0], logged.Split('.')[1]);
            manager.StartSimulation(true);
        }

        private static string Flat(int n) => string.Join(";", Enumerable.Repeat("1", n));

        private static string Tank(string pvPower, bool heatingRod) =>
            Comp("KonstanteVorgabe", "PV" + pvPower, new Dictionary<string, string> { ["Wert"] = pvPower }) +
            Comp("KonstanteVorgabe", "NoHeating", new Dictionary<string, string> { ["Wert"] = "0" }) +
            Comp("WarmWaterProfileGenerator", "WW", new Dictionary<string, string>
            {
                ["YearlyEnergyDemand"] = "7.2e9", ["ProfileYear"] = Flat(12), ["ProfileWeek"] = Flat(7), ["ProfileMonday"] = Flat(24), ["ProfileTuesday"] = Flat(24),
                ["ProfileWednesday"] = Flat(24), ["ProfileThursday"] = Flat(24), ["ProfileFriday"] = Flat(24), ["ProfileSaturday"] = Flat(24), ["ProfileSunday"] = Flat(24),
            }) +
            Comp("StorageTank", "Tank", new Dictionary<string, string>
            {
                ["HasHeatingConnected"] = "true", ["HasDrinkingWaterConnected"] = "true", ["HasHeatingRodConnected"] = heatingRod ? "true" : "false",
                ["HasHeatingRodSteplessPowerOutput"] = "false", ["HeatingRodPowerSteps"] = "1000;2000", ["IsLegionellaControlActive"] = "false",
            }) +
            Comp("Boiler", "Boiler") + Meter("BoilerHeat" + pvPower) + Meter("Demand" + pvPower) + Meter("Loss" + pvPower) + Meter("Rod" + pvPower) + Meter("Grid" + pvPower);

        private static string TankConnections(string pvPower) =>
            Conn("PV" + pvPower + ".Out_Vorgabe", "Tank.P_PV_Available") + Conn("NoHeating.Out_Vorgabe", "Tank.Q_Heating_Demand") +
            Conn("WW.Q_WarmWater_Demand", "Tank.Q_DrinkingWater_Demand", "Demand" + pvPower + ".In") +
            Conn("Tank.Q_Boiler_Demand", "Boiler.InBoilerEnergyDemand") + Conn("Boiler.OutBoilerEnergyDelivery", "Tank.Q_Boiler_Delivery") +
            Conn("Boiler.OutBoilerEnergy", "BoilerHeat" + pvPower + ".In") + Conn("Tank.OutThermalLossEnergy", "Loss" + pvPower + ".In") +
            Conn("Tank.OutHeatingRodEnergy", "Rod" + pvPower + ".In") + Conn("Tank.P_Electrical_Output", "Grid" + pvPower + ".In");

        [Fact]
        public void WithoutPvTheBoilerCoversTheWarmWaterDrawAndTheTankLosses()
        {
            Run(Tank("0", heatingRod: true), TankConnections("0"));
            var t = EnergyMeter.Totals;

            // A flat profile spreads the yearly demand evenly: one January day gets 1/12/31 of it.
            Assert.Equal(7.2e9 / 12 / 31, t["Demand0"], 0);
            Assert.True(t["Loss0"] > 0);
            Assert.Equal(0, t["Rod0"]);
            Assert.Equal(t["Demand0"] + t["Loss0"], t["BoilerHeat0"], 0);
        }

        [Fact]
        public void PvSurplusRunsTheHeatingRodOnItsLargestFittingStepAndTheRestIsFedIn()
        {
            Run(Tank("1500", heatingRod: true), TankConnections("1500"));
            var t = EnergyMeter.Totals;

            // 1500 W of surplus fits the 1000 W step: the rod heats with it until the tank reaches
            // 70 °C, and what the rod does not take is fed in.
            Assert.InRange(t["Rod1500"], 1, 1000.0 * 86400);
            Assert.Equal(1500.0 * 24 - t["Rod1500"] / 3600, t["Grid1500"], 3);
            Assert.True(t["BoilerHeat1500"] < t["Demand1500"] + t["Loss1500"]);
        }

        [Fact]
        public void HourlyArrayOfTheHeatingLoadsFacadeIrradianceGivesEachHourItsOwnEntry()
        {
            // The plant builder feeds the heating profile each facade's hourly irradiance through
            // this array; hour h (starting at h * 3600 s, as the meteo block reads its data) takes
            // entry h, so 24 hourly steps over the entries 0..23 sum to 276.
            Run(Comp("AdaptiveParameterArray", "Facade", new Dictionary<string, string> { ["ArrayParameters"] = string.Join(";", Enumerable.Range(0, 24)) }) + Meter("FacadeSum"),
                Conn("Facade.OutValue", "FacadeSum.In"));

            Assert.Equal(276, EnergyMeter.Totals["FacadeSum"]);

            // A run longer than the array starts over at its first entry: 12 entries over 24 hours.
            Run(Comp("AdaptiveParameterArray", "HalfDay", new Dictionary<string, string> { ["ArrayParameters"] = string.Join(";", Enumerable.Range(0, 12)) }) + Meter("HalfDaySum"),
                Conn("HalfDay.OutValue", "HalfDaySum.In"));

            Assert.Equal(132, EnergyMeter.Totals["HalfDaySum"]);
        }

        [Fact]
        public void FacadeIrradianceLowersTheHeatingLoadAlikeInHourlyAndMinuteSteps()
        {
            // The array's hourly entries are irradiances (W/m²), the same in each minute of their
            // hour: 20 W/m² on every facade of the default house lower its 1000 W nominal load to
            // 520 W, so at 0 °C (20 °C room, -14 °C nominal) the first hour needs 520 * 20 / 34 * 3600 J
            // in hourly and in minute steps.
            foreach (int step in new[] { 3600, 60 })
            {
                string facades = string.Concat(new[] { "N", "E", "S", "W" }.Select(f =>
                    Comp("AdaptiveParameterArray", f + step, new Dictionary<string, string> { ["ArrayParameters"] = string.Join(";", Enumerable.Repeat("20", 24)) })));
                Run(Comp("KonstanteVorgabe", "TAmb" + step, new Dictionary<string, string> { ["Wert"] = "273.15" }) +
                    Comp("ProfileGenerator", "Heating" + step, new Dictionary<string, string> { ["NightAccess"] = "false" }) + facades + Meter("Heat" + step),
                    Conn("TAmb" + step + ".Out_Vorgabe", "Heating" + step + ".T_Amb") + Conn("Heating" + step + ".OutEHeat", "Heat" + step + ".In") +
                    string.Concat(new[] { "N", "E", "S", "W" }.Select(f => Conn(f + step + ".OutValue", "Heating" + step + ".E_Glo_" + f))), step: step, stop: 3600);

                Assert.Equal(520 * 20.0 / 34 * 3600, EnergyMeter.Totals["Heat" + step], 3);
            }
        }

        [Fact]
        public void LithiumBatteryStopsChargingAtItsUpperSocAndDischargingAtItsDepthOfDischarge()
        {
            string Battery(string name, string power) =>
                Comp("KonstanteVorgabe", name + "P", new Dictionary<string, string> { ["Wert"] = power }) +
                Comp("LiIonBatterie", name, new Dictionary<string, string>
                {
                    ["Ah"] = "100", ["DOD_max"] = "0.8", ["SOC_max"] = "0.9", ["Ri"] = "0", ["Self_discharge"] = "0", ["ActMatSwt"] = "0",
                    ["cellcount_in_series"] = "16", ["cellcount_in_parallel"] = "1", ["cycles_DOD"] = "0.2;0.8", ["cycles_number"] = "5000;3000",
                }) + Meter(name + "E");
            string Wire(string name) => Conn(name + "P.Out_Vorgabe", name + ".in_batteriepower") + Conn(name + ".out_PBat", name + "E.In");

            // 16 LiFePO4 cells of 3.2 V and 100 Ah hold 5120 Wh; the run starts full (SOC 0.9). The
            // full battery's cycle load is logged, as the results manager does: it has a value in
            // steps without discharge, so the run completes.
            Run(Battery("Charge", "1000") + Battery("Discharge", "-1000"), Wire("Charge") + Wire("Discharge"), "Charge.Zyklenbelastung");
            var t = EnergyMeter.Totals;

            Assert.Equal(0, t["ChargeE"], 6);
            // From SOC 0.9 down to 1 - 0.8 = 0.2: 0.7 * 5120 Wh leave in 24 hourly steps.
            Assert.Equal(-0.7 * 5120, t["DischargeE"], 3);
        }

        [Fact]
        public void LithiumCarBatteryComesBackFromItsTripWithTheTripsChargeUsed()
        {
            // The car leaves after the first hour and is back after the second: its SOC drops from
            // the full 0.9 by the trip's 0.8 - 0.2, so the 24 hourly SOCs sum to 2 * 0.9 + 22 * 0.3.
            string components = Comp("KonstanteVorgabe", "P", new Dictionary<string, string> { ["Wert"] = "0" }) +
                Comp("AvailabilityController", "Home", new Dictionary<string, string> { ["Zeit"] = "0;3600;7200;86400", ["OnOff"] = "true;false;true;true" }) +
                Comp("LiIonBatterie", "Car", new Dictionary<string, string>
                {
                    ["Ah"] = "100", ["DOD_max"] = "0.8", ["SOC_max"] = "0.9", ["Ri"] = "0", ["Self_discharge"] = "0", ["cellcount_in_series"] = "16", ["cellcount_in_parallel"] = "1",
                    ["IsElektroAuto"] = "true", ["SocMinBeforeCarAbsence"] = "0.8", ["SocAfterCarAbsence"] = "0.2",
                }) + Meter("Soc");
            Run(components, Conn("P.Out_Vorgabe", "Car.in_batteriepower") + Conn("Home.OutOnOff", "Car.isNowAvailable") + Conn("Car.SOCOut", "Soc.In"));

            Assert.Equal(2 * 0.9 + 22 * 0.3, EnergyMeter.Totals["Soc"], 6);
        }
    }
}
