using System;
using System.Collections.Generic;
using System.Linq;
using PVModelling.DiffuseModel;
using Xunit;

namespace BravoMex.PV.Tests.Simulation
{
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
    }
}
