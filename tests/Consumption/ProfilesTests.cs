using System.Linq;
using QuareTix.PV.Main.Consumption;
using Xunit;

namespace BravoMex.PV.Tests.Consumption
{
    /// <summary>
    /// Consumption profiles worked out from a single consumer's settings (025 MakeEinzelverbraucherProfile).
    /// </summary>
    public class ProfilesTests
    {
        [Fact]
        public void AConsumerRunningAtDusk_ComparesMinuteIrradianceByItsHourlyMean()
        {
            var consumer = new EinzelverbraucherViewModelItem { Typ = 3, Leistung = 100, StandbyLeistung = 1, WeitereEinschraenkungTyp3 = 2 };
            foreach (var day in consumer.ZeitschaltuhrTyp3)
                for (int h = 0; h < 24; h++)
                    day[h] = true;
            // 10 W/m² all year in minute resolution: below the 20 W/m² of dusk in every hour.
            var minutes = Enumerable.Repeat(10.0, 525600).ToList();

            var profile = new MakeEinzelverbraucherProfile().Calculate(consumer, minutes);

            Assert.Equal(Enumerable.Repeat(100.0, 8760), profile.Data);
        }
    }
}
