using System.Linq;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    public class ModelsTests
    {
        /// <summary>
        /// Night is 0 to 6 o'clock and 20 o'clock to the day's end: a constant 1000 W gives 10 hours
        /// a night, 3650 kWh a year.
        /// </summary>
        [Fact]
        public void NightConsumptionCountsTheHoursFromEightPm()
        {
            var list = new ConsumptionListModel(false);
            list.Data.AddRange(Enumerable.Repeat(1000.0, 8760));

            Assert.Equal(3650, list.NachtverbrauchInKwh, 6);
        }

        /// <summary>
        /// The monthly sums of an hourly profile take every hour of their month: a constant 1 gives
        /// 744 for January and for December, and the months add up to the year.
        /// </summary>
        [Fact]
        public void MonthlySumsTakeEveryHourOfTheMonth()
        {
            var list = new ConsumptionListModel(false);
            list.Data.AddRange(Enumerable.Repeat(1.0, 8760));

            var months = list.Monate.Data;

            Assert.Equal(12, months.Count);
            Assert.Equal(744, months[0]);
            Assert.Equal(744, months[11]);
            Assert.Equal(8760, months.Sum());
        }

        /// <summary>
        /// A day's consumption runs from its hour 0 to its hour 23: one day at 1000 W all day gives
        /// a highest daily consumption of 24 kWh.
        /// </summary>
        [Fact]
        public void HighestDailyConsumptionSumsTheDayFromMidnight()
        {
            var list = new ConsumptionListModel(false);
            list.Data.AddRange(Enumerable.Range(0, 8760).Select(h => h / 24 == 100 ? 1000.0 : 0.0));

            Assert.Equal(24, list.MaximalerTagesverbrauchInKwh, 6);
        }

        /// <summary>
        /// The car is away every day from 8 to 17 o'clock and on Sunday until 22 o'clock: the
        /// shortest stay at home is Sunday 22 o'clock to Monday 8 o'clock, 10 hours.
        /// </summary>
        [Fact]
        public void ShortestChargingTimeAcrossTheWeekBoundaryCountsTheHoursAtHome()
        {
            var car = new ElectricCarAndStationModel();
            for (int h = 0; h < 168; h++)
            {
                int hour = h % 24;
                car.Data.Availability[h] = !(hour >= 8 && hour < (h / 24 == 6 ? 22 : 17));
            }

            Assert.Equal(10, car.GetKürzesteLadezeitInDerWoche());
        }

        /// <summary>
        /// The DC main line counts as set when any MPP tracker's cable has a DC connection, not
        /// only the last one.
        /// </summary>
        [Fact]
        public void DcConnectorIsSetWhenAnyTrackerHasOne()
        {
            var cables = new AllCablesModel(null, new SystemTypeInfo());
            var inverterCable = new CablesPerInverterModel(null);
            inverterCable.Data.ListOfCablesPerMppTrackers.Add(new CablesPerMppTrackerModel(System.Guid.NewGuid()) { DcConnectionType = DcConnectionType.GCB });
            inverterCable.Data.ListOfCablesPerMppTrackers.Add(new CablesPerMppTrackerModel(System.Guid.NewGuid()));
            cables.Data.ListOfCablesPerInverter.Add(inverterCable);

            Assert.True(cables.DcConnectorSet);
        }
    }
}
