/*
 * Checks the diffuse model's input validation, compares two sun position algorithms, and runs
 * engine components through SimulationFrameworkManager from plant documents built as XML strings.
 * Each plant routes its outputs into test meters whose results are read from EnergyMeter.Totals, a
 * static table keyed by component name, so every plant uses meter names of its own. The collection
 * keeps these tests from running in parallel with other tests of the same collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PVModelling.DiffuseModel;
using Xunit;

namespace BravoMex.PV.Tests.Simulation
{
    // The tracker tests below load engine plants.
    [Collection("Engine plants")]
    public class DiffuseModelTests
    {
        [Fact]
        public void DiffuseModelRejectsInvalidInput()
        {
            var model = new DiffuseModel();
            // Steps of 3600 s make an hourly year, so the input must have 8760 values; ten values
            // are rejected and the error names the count.
            model.SetConfigInfo(new ConfigInfo { ResolutionInSeconds = 3600 });

            // Latitude 95 lies beyond the poles, so the location is refused with an error naming
            // Latitude.
            Assert.False(model.SetLocationInfo(new LocationInfo(95, 10, 1, 100)));
            Assert.Contains("Latitude", model.Error);
            Assert.False(model.SetInputData(Enumerable.Repeat(100.0, 10).ToList()));
            Assert.Contains("8760", model.Error);
        }

        [Fact]
        public void NrelSpaAndDin5034AgreeOnTheSolsticeNoonSun()
        {
            var location = new LocationInfo(50, 15, 1, 0);
            // Hour 12 of day 172 (21 June), positions taken at 12:30.
            int index = 171 * 24 + 12;
            SunPosition din = new Din5034(location).CalculateHourlyValues()[index];
            SunPosition spa = new NrelSpa(location).CalculateHourlyValues()[index];

            // Radians are turned into degrees: at 50° north on the solstice the noon sun stands
            // near 90 − 50 + 23.4 = 63.4°, inside 61 to 64.
            Assert.InRange(din.Elevation * 180 / Math.PI, 61, 64);
            Assert.InRange(Math.Abs(din.Elevation - spa.Elevation) * 180 / Math.PI, 0, 1);
            Assert.InRange(Math.Abs(din.Azimut - spa.Azimut) * 180 / Math.PI, 0, 2);
        }

        // The single-axis tracker with backtracking for one hourly step through the engine's plant document:
        // generator azimuth (rad) and cosine of incidence for one sun position; angles in degrees.
        private static double[] Track(string id, int kind, double inclination, double azimuth, double sunElevation, double sunAzimuth)
        {
            // Values are written with invariant culture and round-trip format, so the XML holds a
            // decimal point and the exact double whatever the machine's culture.
            string P(string n, double v) => $"<Parameter name=\"{n}\">{v.ToString("R", System.Globalization.CultureInfo.InvariantCulture)}</Parameter>";
            string Port(string c, string n) => $"<Port componentRef=\"{c}\" name=\"{n}\"/>";
            // One step from 0 to 3600 s. Constant sources feed the sun's elevation and azimuth in
            // radians to the tracker, and its generator azimuth and cosine of incidence go to
            // meters named after id, so each call keeps separate totals.
            string xml = "<Simulation><SimulationInformation><StartTime>0</StartTime><StopTime>3600</StopTime><LogInterval>3600</LogInterval><MinStepSize>3600</MinStepSize><MaxStepSize>3600</MaxStepSize>" +
                "<LoggingInfo><logThis logAllFields=\"false\" logAllTimes=\"false\" logToDisc=\"false\"/></LoggingInfo></SimulationInformation><ComponentNode>" +
                $"<Component name=\"El\" class=\"KonstanteVorgabe\" namespace=\"BravoMex.Simulation.Core\">{P("Wert", sunElevation * Math.PI / 180)}</Component>" +
                $"<Component name=\"Az\" class=\"KonstanteVorgabe\" namespace=\"BravoMex.Simulation.Core\">{P("Wert", sunAzimuth * Math.PI / 180)}</Component>" +
                $"<Component name=\"N\" class=\"Nachfuehrung\" namespace=\"BravoMex.Simulation.Core\">{P("KindOfTracking", kind)}{P("Backtracking", 1)}{P("GroundUtilization", 0.4)}" +
                $"{P("GeneratorInclination", inclination * Math.PI / 180)}{P("GeneratorAzimuth", azimuth * Math.PI / 180)}{P("RotationLimitOneDeg", 160)}{P("RotationLimitTwoDeg", 200)}</Component>" +
                $"<Component name=\"{id}Az\" class=\"EnergyMeter\" namespace=\"BravoMex.PV.Tests\"/><Component name=\"{id}Cos\" class=\"EnergyMeter\" namespace=\"BravoMex.PV.Tests\"/>" +
                $"<Connection>{Port("El", "Out_Vorgabe")}{Port("N", "SunElevationIn")}</Connection><Connection>{Port("Az", "Out_Vorgabe")}{Port("N", "SunAzimuthIn")}</Connection>" +
                $"<Connection>{Port("N", "GeneratorAzimuthOut")}{Port(id + "Az", "In")}</Connection><Connection>{Port("N", "CosineOfAngleOfIncidence")}{Port(id + "Cos", "In")}</Connection>" +
                "</ComponentNode></Simulation>";
            var document = new XmlDocument();
            document.LoadXml(xml);
            var manager = new BravoMex.Simulation.Core.SimulationFrameworkManager();
            manager.LoadSystem(document);
            manager.StartSimulation(true);
            // Read after the run, in the order generator azimuth, then cosine of incidence.
            return new[] { EnergyMeter.Totals[id + "Az"], EnergyMeter.Totals[id + "Cos"] };
        }

        [Fact]
        public void NorthSouthTrackerRestsAtItsOwnAzimuthWhileTheSunIsBehindItsAxis()
        {
            // Axis tilted 20° to the south, a low morning sun in the north-east: rotation 0 keeps the panel facing south.
            Assert.Equal(Math.PI, Track("RestNS", 1, 20, 180, 8, 45)[0], 6);
        }

        [Fact]
        public void EastWestTrackerTurnsAsFarTowardANorthWesternAsANorthEasternSun()
        {
            // A panel left flat would see the 8° sun at a cosine of sin 8° ≈ 0.139, the bound
            // checked below.
            double northEast = Track("EWne", 2, 0, 270, 8, 60)[1];
            Assert.True(northEast > Math.Sin(8 * Math.PI / 180)); // turned toward the sun, not left flat
            // A sun at 300° mirrors one at 60° about north, so the east-west tracker with
            // generator azimuth 270° must reach the same cosine.
            Assert.Equal(northEast, Track("EWnw", 2, 0, 270, 8, 300)[1], 6);
        }

        /// <summary>
        /// Start, stop and step are inserted as given; the step serves as log interval and as both
        /// minimum and maximum step size.
        /// </summary>
        private static void Run(string start, string stop, string step, string components)
        {
            var document = new XmlDocument();
            document.LoadXml($"<Simulation><SimulationInformation><StartTime>{start}</StartTime><StopTime>{stop}</StopTime><LogInterval>{step}</LogInterval><MinStepSize>{step}</MinStepSize><MaxStepSize>{step}</MaxStepSize>" +
                "<LoggingInfo><logThis logAllFields=\"false\" logAllTimes=\"false\" logToDisc=\"false\"/></LoggingInfo></SimulationInformation><ComponentNode>" + components + "</ComponentNode></Simulation>");
            var manager = new BravoMex.Simulation.Core.SimulationFrameworkManager();
            manager.LoadSystem(document);
            manager.StartSimulation(true);
        }

        /// <summary>
        /// The sky-factor model gives a horizontal surface just the horizontal irradiance: 200 W/m² diffuse and
        /// 600 W/m² direct with the sun at 30° make 800 W/m². The horizon brightening took cos³ of the tilt, 1 for
        /// a flat surface, and raised the sky's part to 821 W/m² in all.
        /// </summary>
        [Fact]
        public void SkyFactorModelGivesAHorizontalSurfaceTheHorizontalIrradiance()
        {
            string C(string n, string v) => $"<Component name=\"{n}\" class=\"KonstanteVorgabe\" namespace=\"BravoMex.Simulation.Core\"><Parameter name=\"Wert\">{v}</Parameter></Component>";
            string Link(string from, string to) => $"<Connection><Port componentRef=\"{from}\" name=\"Out_Vorgabe\"/><Port componentRef=\"Tilted\" name=\"{to}\"/></Connection>";
            // Tilt 0 lays the surface flat facing south and the sun stands at 30° in the south;
            // the expected total leaves no room for ground reflection, so the twelve albedo values
            // of 0.2 add nothing.
            Run("0", "3600", "3600", C("Tilt", "0") + C("South", "3.1415927") + C("SunHeight", "0.5235988") + C("SunAzimuth", "3.1415927") +
                C("Extraterrestrial", "1367") + C("Diffuse", "200") + C("Direct", "600") +
                "<Component name=\"Tilted\" class=\"EinstrahlungGeneigteFlaeche_Himmelsfaktor\" namespace=\"BravoMex.Simulation.Core\"><Parameter name=\"albedo\">0.2;0.2;0.2;0.2;0.2;0.2;0.2;0.2;0.2;0.2;0.2;0.2</Parameter></Component>" +
                "<Component name=\"SkyFactorHorizontal\" class=\"EnergyMeter\" namespace=\"BravoMex.PV.Tests\"/>" +
                Link("Tilt", "aufstellwinkelKollektorIn") + Link("South", "azimutKollektorIn") + Link("SunHeight", "hoehenWinkelSonneIn") + Link("SunAzimuth", "azimutSonneIn") +
                Link("Extraterrestrial", "einstrahlungExtrateristischIn") + Link("Diffuse", "einstrahlungDiffusHorizontalIn") + Link("Direct", "einstrahlungDirektHorizontalIn") +
                "<Connection><Port componentRef=\"Tilted\" name=\"einstrahlungBruttoOut\"/><Port componentRef=\"SkyFactorHorizontal\" name=\"In\"/></Connection>");

            // Six decimals leave no room for any horizon share beyond the 800 W/m².
            Assert.Equal(800, EnergyMeter.Totals["SkyFactorHorizontal"], 6);
        }

        /// <summary>
        /// A leap year's 8784 hourly values spread over 365 days take 3590 s each, which leaves the year's last
        /// 1440 s past the last interval: the meteo block and the compact meteo data read the last value there,
        /// 7 °C. The index ran one past the data.
        /// </summary>
        [Fact]
        public void LeapYearHourlySeriesReadTheirLastValueAtTheEndOfTheYear()
        {
            // Only the last of 8784 values is non-zero, so reading any earlier hour gives 0
            // instead of 7.
            string series = string.Join(";", Enumerable.Repeat("0", 8783)) + ";7";
            // 8784 × 3590 s = 31534560 s, so the single 1440 s step starts where the last interval
            // ends and runs to 31536000 s, the end of a 365-day year.
            Run("31534560", "31536000", "1440",
                $"<Component name=\"Block\" class=\"MeteoBlock\" namespace=\"BravoMex.Simulation.Core\"><Parameter name=\"Temperature\">{series}</Parameter><Parameter name=\"Irradiance\">{series}</Parameter>" +
                "<Parameter name=\"Latitude\">0.87</Parameter><Parameter name=\"Longitude\">-0.17</Parameter><Parameter name=\"Timezone\">-1</Parameter><Parameter name=\"Height\">100</Parameter></Component>" +
                $"<Component name=\"Compact\" class=\"MeteoDataCompact\" namespace=\"BravoMex.Simulation.Core\"><Parameter name=\"temperatur\">{series}</Parameter><Parameter name=\"einstrahlung\">{series}</Parameter></Component>" +
                "<Component name=\"LeapYearBlock\" class=\"EnergyMeter\" namespace=\"BravoMex.PV.Tests\"/><Component name=\"LeapYearCompact\" class=\"EnergyMeter\" namespace=\"BravoMex.PV.Tests\"/>" +
                "<Connection><Port componentRef=\"Block\" name=\"Temperature\"/><Port componentRef=\"LeapYearBlock\" name=\"In\"/></Connection>" +
                "<Connection><Port componentRef=\"Compact\" name=\"temperaturOut\"/><Port componentRef=\"LeapYearCompact\" name=\"In\"/></Connection>");

            // Both the meteo block's temperature and the compact data's temperature output must
            // hold the last value there.
            Assert.Equal(7, EnergyMeter.Totals["LeapYearBlock"], 6);
            Assert.Equal(7, EnergyMeter.Totals["LeapYearCompact"], 6);
        }
    }
}
