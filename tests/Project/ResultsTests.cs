using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ResultsTests
    {
        /// <summary>
        /// The car's charge from the home battery is worked out hour by hour from the hourly
        /// series (hour i ends at (i + 1) * 3600 s, as the results file marks each hour's end) and
        /// summed per month: a full year of 1 kWh per hour gives 744 hours in January and in
        /// December, and the months add up to the yearly value.
        /// </summary>
        [Fact]
        public void CarChargeFromBatteryIsSummedIntoMonthsByHourEnd()
        {
            var logNames = ResultsToFileWriteController.LogNames;
            try
            {
                ResultsToFileWriteController.LogNames = new Dictionary<string, string>();
                var model = new SimulationResultsModel();
                model.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.SignalName = "discharge";
                model.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.HourlyValuesSI = Enumerable.Repeat(1.0, 8760).ToList();
                model.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.SignalName = "car";
                model.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesSI = Enumerable.Repeat(1.0, 8760).ToList();

                var result = SimulationResultsModel.CalculateCarChargeFromBattery(model, null, false);

                Assert.Equal(8760, result.YearlyValueSI);
                Assert.Equal(744, result.MonthlyValuesSI[0]);
                Assert.Equal(744, result.MonthlyValuesSI[11]);
                Assert.Equal(result.YearlyValueSI, result.MonthlyValuesSI.Sum());
            }
            finally
            {
                ResultsToFileWriteController.LogNames = logNames;
            }
        }
    }
}
