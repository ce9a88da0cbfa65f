using System;
using System.Linq;
using BravoMex.Simulation.Core;
using Xunit;
using Spa = PVModelling.DiffuseModel;

namespace BravoMex.PV.Tests.Simulation
{
    public class HofmannDiffuseModelTests
    {
        [Fact]
        public void HofmannSplitsAClearYearIntoPhysicalDiffuseAndDirectParts()
        {
            // A clear hourly year at 50° N, 15° E: the global irradiance equals the model's own
            // clear-sky values, so every daylight hour has kt = 1.
            const double deg = Math.PI / 180;
            var sun = new Spa.Din5034(new Spa.LocationInfo(50, 15, 1, 0)).CalculateHourlyValues();
            double[] ghi = new Spa.ClearSky().CalculateHourlyClearSky(sun).ToArray();
            var info = new SimulationInfo();
            info.SetTimeControler(new TimeController(0, 31536000, 3600, 3600, 3600));
            info.timeInfos.Initialise();
            var model = new MeteoDiffuseModel(DiffuseModelType.Hofmann.ToString());

            model.Initialize(info, ghi, new LocationInfo { Latitude = 50 * deg, Longitude = 15 * deg, Timezone = 1 }, null);

            for (int hour = 0; hour < ghi.Length; hour++)
            {
                double df = model.GetDiffuseFraction(0, ghi[hour], 1, hour * 3600);
                Assert.InRange(df, 0, 1);
                Assert.InRange(ghi[hour] * (1 - df), 0, ghi[hour] + 1e-9);
                if (ghi[hour] <= 0) Assert.Equal(0, df);
            }
            // Noon of 21 June: a clear sky is mostly direct.
            Assert.InRange(model.GetDiffuseFraction(0, 0, 1, (171 * 24 + 12) * 3600), 0.03, 0.3);
        }
    }
}
