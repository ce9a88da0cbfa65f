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

        /// <summary>
        /// A consumer switched on every four hours for two hours each time (hour mode) runs at full
        /// power in its switch-on hour and spreads the second hour over the three hours after it:
        /// each four hours use two hours' energy, as its yearly demand gives.
        /// </summary>
        [Fact]
        public void AConsumerRunningTwoHoursEveryFourHours_UsesTwoHoursOfEnergyInEachFourHours()
        {
            // Six switch-ons a day, 2190 a year, two hours each: 4380 h at 1 kW.
            var consumer = new EinzelverbraucherViewModelItem { Typ = 0, Leistung = 1000, StandbyLeistung = 0, schaltetAlle = 4, Jahresstrombedarf = 4380 };

            var profile = new MakeEinzelverbraucherProfile().Calculate(consumer, Enumerable.Repeat(0.0, 8760).ToList());

            Assert.Equal(1000, profile.Data[4], 6);
            Assert.Equal(1000 / 3.0, profile.Data[5], 6);
            Assert.Equal(2000, profile.Data.Skip(4).Take(4).Sum(), 6);
        }
    }
}
