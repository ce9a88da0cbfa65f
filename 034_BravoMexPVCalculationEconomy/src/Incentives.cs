/*
 * Holds the incentive figures of a PV economy calculation built on a TariffCalculator's production
 * tariff models. The constructor reads each model's feed-in, consumption and generation tariffs
 * once through a TariffRangeCalculator. It stores per-model rates and range factors in parallel
 * lists, where index i matches model i and MonthlyBreakdown[i]. The summed rate properties add
 * these lists up on every read. MonthlyResults starts empty. FirstYear folds its first months into
 * a yearly total, and Debug writes everything to the console.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using App.Production.Tariffs;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Calculation.Economy
{
    public class Incentives
    {
        /// <summary>
        /// Built from the same calculator in the constructor and reused by Debug to order feed-in
        /// ranges.
        /// </summary>
        private TariffRangeCalculator rangeCalculator;

        public Incentives(TariffCalculator calculator)
        {
            Calculator = calculator;
            rangeCalculator = new TariffRangeCalculator(calculator);
            // Components spans the calculator's extended time frame in months, while
            // MonthlyBreakdown gets one IncentiveConcepts of that same length per production
            // tariff model.
            Components = new Models.IncentiveConcepts(calculator.ExtendedCalculationTimeFrameInMonths);
            MonthlyBreakdown = new Models.IncentiveConcepts[calculator.ProductionTariffList.ProductionTariffModels.Count];
            MonthlyResults = new List<double>();
            // Each slot needs its own instance, since the new array holds only nulls.
            for (int i = 0; i < MonthlyBreakdown.Length; i++)
            {
                MonthlyBreakdown[i] = new Models.IncentiveConcepts(calculator.ExtendedCalculationTimeFrameInMonths);
            }

            FeedInCalculationRateList = new List<double>();
            ConsumptionCalculationRateList = new List<double>();
            GenerationCalculationRateList = new List<double>();

            FeedInMaximalPayoutRatioList = new List<double>();
            ConsumptionMaximalPayoutRatioList = new List<double>();
            GenerationMaximalPayoutRatioList = new List<double>();

            ConsumptionRangeRatioList = new List<double>();

            // One entry per model is appended to each of the seven lists, in model order, so every
            // list matches MonthlyBreakdown in length; an empty model list leaves them all empty.
            foreach (var model in calculator.ProductionTariffList.ProductionTariffModels)
            {
                // The rate is the tariff's range values evaluated, under the model's zoning, at
                // the quantity GetApplicableQuantity picks for that tariff; consumption and
                // generation follow the same pattern.
                FeedInCalculationRateList.Add(
                    rangeCalculator.CalculateEnergyRate(model.Data.FeedInTariff.RangeValues,
                    rangeCalculator.GetApplicableQuantity(model.Data.FeedInTariff), model.Data.Zoning)
                    );

                ConsumptionCalculationRateList.Add(
                    rangeCalculator.CalculateEnergyRate(model.Data.ConsumptionTariff.RangeValues,
                    rangeCalculator.GetApplicableQuantity(model.Data.ConsumptionTariff), model.Data.Zoning)
                    );

                GenerationCalculationRateList.Add(
                    rangeCalculator.CalculateEnergyRate(model.Data.GenerationTariff.RangeValues,
                    rangeCalculator.GetApplicableQuantity(model.Data.GenerationTariff), model.Data.Zoning)
                    );

                // Payout ratios use GetRangeFactor on the same range values and zoning, with no
                // quantity.
                FeedInMaximalPayoutRatioList.Add(
                    rangeCalculator.GetRangeFactor(model.Data.FeedInTariff.RangeValues, model.Data.Zoning)
                    );

                ConsumptionMaximalPayoutRatioList.Add(
                    rangeCalculator.GetRangeFactor(model.Data.ConsumptionTariff.RangeValues, model.Data.Zoning)
                    );

                GenerationMaximalPayoutRatioList.Add(
                    rangeCalculator.GetRangeFactor(model.Data.GenerationTariff.RangeValues, model.Data.Zoning)
                    );

                // Only the consumption tariff gets an average-rate entry.
                ConsumptionRangeRatioList.Add(
                    rangeCalculator.CalculateAverageRate(model.Data.ConsumptionTariff.RangeValues)
                    );
            }
        }

        public TariffCalculator Calculator { get; set; }

        public Models.IncentiveConcepts Components { get; set; }

        public Models.IncentiveConcepts[] MonthlyBreakdown { get; set; }

        /// <summary>
        /// Sum of the per-model feed-in rates, recomputed on each read and 0.0 for an empty list;
        /// two models at 0.10 and 0.15 give 0.25.
        /// </summary>
        public double FeedInCalculationRate
        {
            get
            {
                double result = 0.0;

                FeedInCalculationRateList.ForEach(x => result += x);

                return result;
            }
        }

        public double ConsumptionCalculationRate
        {
            get
            {
                double result = 0.0;

                ConsumptionCalculationRateList.ForEach(x => result += x);

                return result;
            }
        }

        public double GenerationCalculationRate
        {
            get
            {
                double result = 0.0;

                GenerationCalculationRateList.ForEach(x => result += x);

                return result;
            }
        }

        /// <summary>
        /// A stored value that is not derived from FeedInMaximalPayoutRatioList; the consumption
        /// and generation ratios below behave the same way.
        /// </summary>
        public double FeedInMaximalPayoutRatio { get; set; }

        public double ConsumptionMaximalPayoutRatio { get; set; }

        public double GenerationMaximalPayoutRatio { get; set; }

        public List<double> FeedInCalculationRateList { get; set; }

        public List<double> ConsumptionCalculationRateList { get; set; }

        public List<double> GenerationCalculationRateList { get; set; }

        public List<double> FeedInMaximalPayoutRatioList { get; set; }

        public List<double> ConsumptionMaximalPayoutRatioList { get; set; }

        public List<double> GenerationMaximalPayoutRatioList { get; set; }

        public List<double> ConsumptionRangeRatioList { get; set; }

        /// <summary>
        /// Starts empty and nothing in this class adds to it; FirstYear and Debug treat index 0 as
        /// the first calculation month.
        /// </summary>
        public List<double> MonthlyResults { get; set; }

        public double FirstYear
        {
            get
            {
                double result = 0.0;
                if (MonthlyResults != null)
                {
                    // Needs at least 13 entries; with 12 or fewer the result stays 0.0.
                    if (MonthlyResults.Count > 12)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            result += MonthlyResults.ElementAt(i);
                        }

                        // Month 0 is scaled by the inverse of the first-month proportion, then
                        // weighted by the twelfth-month proportion and added on top of the
                        // 12-month sum. Example: month 0 = 100 with proportions 0.5 and 0.5 gives
                        // scale 2 and adds 100 * 2 * 0.5 = 100. A zero first-month proportion
                        // keeps the scale at 1 instead of dividing by zero.
                        float scale = Calculator.GetFirstMonthPorportion() == 0 ? 1.0f : (1.0f / Calculator.GetFirstMonthPorportion());

                        result += MonthlyResults.ElementAt(0) * scale * Calculator.GetTwelvethMonthPorportion();

                    }
                }



                return result;
            }
        }

        /// <summary>
        /// Prints each monthly result, the four component series, every model's ordered feed-in
        /// ranges and FirstYear to the console.
        /// </summary>
        public void Debug()
        {
            Console.WriteLine("Report for each month in incentives.MonthlyResults");
            for(int i=0; i<MonthlyResults.Count; i++)
            {
                // Wraps into 0..11 from the calculator's StartingMonth; StartingMonth 10 and i = 3
                // give 13 % 12 = 1.
                int monthOfYear = (Calculator.StartingMonth + i) % 12;
                Console.WriteLine("Month " + i.ToString() + " monthOfYear: " + monthOfYear.ToString() + " with value of: " + MonthlyResults.ElementAt(i).ToString());
            }
            
            Console.WriteLine("Components.FeedIn.FirstYear: " + Components.FeedIn.FirstYear.ToString());
            for(int i=0; i<Components.FeedIn.Monthly.Length; i++)
            {
                Console.WriteLine("Components.FeedIn.Monthly[" + i.ToString() + "]: " + Components.FeedIn.Monthly[i].ToString());
            }

            Console.WriteLine();
            Console.WriteLine("Components.Consumption.FirstYear: " + Components.Consumption.FirstYear.ToString());
            for (int i = 0; i < Components.Consumption.Monthly.Length; i++)
            {
                Console.WriteLine("Components.Consumption.Monthly[" + i.ToString() + "]: " + Components.Consumption.Monthly[i].ToString());
            }

            Console.WriteLine();
            Console.WriteLine("Components.Generation.FirstYear: " + Components.Generation.FirstYear.ToString());
            for (int i = 0; i < Components.Generation.Monthly.Length; i++)
            {
                Console.WriteLine("Components.Generation.Monthly[" + i.ToString() + "]: " + Components.Generation.Monthly[i].ToString());
            }

            Console.WriteLine();
            Console.WriteLine("Components.DirectSaleOfPower.FirstYear: " + Components.DirectSaleOfPower.FirstYear.ToString());
            for (int i = 0; i < Components.DirectSaleOfPower.Monthly.Length; i++)
            {
                Console.WriteLine("Components.DirectSaleOfPower.Monthly[" + i.ToString() + "]: " + Components.DirectSaleOfPower.Monthly[i].ToString());
            }

            // Only feed-in ranges are listed, in the order OrderRanges returns.
            foreach (var model in Calculator.ProductionTariffList.ProductionTariffModels)
            {
                foreach (var v in rangeCalculator.OrderRanges(model.Data.FeedInTariff.RangeValues))
                {
                    Console.WriteLine("key: " + v.Range.ToString() + " k: " + v.Key.ToString() + " v: " + v.Value.ToString());
                }
            }

            Console.WriteLine("result: " + this.FirstYear.ToString());
        }
    }
}
