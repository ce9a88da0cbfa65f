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
            model.SetConfigInfo(new ConfigInfo { ResolutionInSeconds = 3600 });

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

            Assert.InRange(din.Elevation * 180 / Math.PI, 61, 64);
            Assert.InRange(Math.Abs(din.Elevation - spa.Elevation) * 180 / Math.PI, 0, 1);
            Assert.InRange(Math.Abs(din.Azimut - spa.Azimut) * 180 / Math.PI, 0, 2);
        }

        // The single-axis tracker with backtracking for one hourly step through the engine's plant document:
        // generator azimuth (rad) and cosine of incidence for one sun position; angles in degrees.
        private static double[] Track(string id, int kind, double inclination, double azimuth, double sunElevation, double sunAzimuth)
        {
            string P(string n, double v) => $"<Parameter name=\"{n}\">{v.ToString("R", System.Globalization.CultureInfo.InvariantCulture)}</Parameter>";
            string Port(string c, string n) => $"<Port componentRef=\"{c}\" name=\"{n}\"/>";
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
            double northEast = Track("EWne", 2, 0, 270, 8, 60)[1];
            Assert.True(northEast > Math.Sin(8 * Math.PI / 180)); // turned toward the sun, not left flat
            Assert.Equal(northEast, Track("EWnw", 2, 0, 270, 8, 300)[1], 6);
        }
    }
}
