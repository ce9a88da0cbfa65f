using System.Linq;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Economy
{
    /// <summary>
    /// The economy part (034): the P90 yield reduction and the yearly price increase.
    /// </summary>
    public class EconomyTests
    {
        [Fact]
        public void P90ReductionFactor_FollowsTheCombinedVariability()
        {
            var p90 = new P90Model();
            p90.Data.VariabilityGlobalIrradiation = 0.03;
            p90.Data.VariabilitySimulation = 0.04;
            p90.Data.P50P90PCustom = 90;

            // The two variabilities add as independent normals to 5 %; P90 lies 1.28 standard
            // deviations below the median.
            Assert.Equal(1 - 1.2816 * 0.05, new P90Calculator().GetP90ReductionFactor(p90), 2);
        }

        /// <summary>
        /// The yield distribution made from MeteoNorm's P10 and P90 passes through both.
        /// </summary>
        [Fact]
        public void RepartitionFunction_PassesThroughTheMeteoNormP10AndP90()
        {
            var p90 = new P90Model();
            p90.Data.P10MeteoNorm = 105;
            p90.Data.P90MeteoNorm = 95;

            var yields = new P10P90MeteoNorm().GenerateRepartitionFunction(1000, p90);

            Assert.Equal(1050, yields[10], 0);
            Assert.Equal(950, yields[90], 0);
        }

        [Fact]
        public void P50_IsNotReduced()
        {
            Assert.Equal(1.0, new P90Calculator().GetP90ReductionFactor(new P90Model()));
        }

        [Fact]
        public void PriceIncrease_StepsOncePerYear()
        {
            var monthly = new PriceIncrease(36, 0.02).Monthly;

            Assert.Equal(36, monthly.Count);
            Assert.All(monthly.Take(12), f => Assert.Equal(1.0, f));
            Assert.All(monthly.Skip(12).Take(12), f => Assert.Equal(1.02, f));
            Assert.All(monthly.Skip(24), f => Assert.Equal(1.0404, f));
        }
    }

    /// <summary>
    /// The economy results of a project (034 EconomyMapping, as the results page maps them).
    /// </summary>
    [Collection("Project")]
    public class EconomyResultsTests
    {
        /// <summary>
        /// The economy results list a credit's interest rate with its unit.
        /// </summary>
        [Fact]
        public void EconomyResults_ShowTheCreditsInterestWithItsUnit()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new System.DateTime(2024, 1, 1);
                model.EconomyModel.Data.Kredite.Add(new CreditModel());

                var credit = new EconomyMapping(new EconomyWrapper(), model.EconomyModel.Data.ResultsModel, model).MapData(model).Kredite.Single();

                Assert.NotEqual("", credit.Kreditzins.Unit);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
