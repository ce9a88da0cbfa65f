/*
 * Turns a list of tariff bands, each a threshold Key with a Value and a Range percentage, into
 * rates and factors. Every method first sorts the bands with OrderRanges. It then takes the band
 * last passed by a quantity (stepwise), splits the quantity across bands (interpolated), or
 * averages Range-based factors. Capacity, yearly energy and debug state come from the held
 * TariffCalculator, which SetCalculator can swap between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Models.OldModels;
using TariffVm = BravoMex.PV.Models.TariffVm;

namespace App.Production.Tariffs
{
    internal class TariffRangeCalculator
    {
        /// <summary>
        /// Supplies InstalledCapacity, yearly energy totals, IsDebugging and Project to every
        /// method below, so replacing it changes what later calls read.
        /// </summary>
        private TariffCalculator calculator;
        public TariffRangeCalculator(TariffCalculator calculator)
        {
            SetCalculator(calculator);
        }

        public TariffCalculator GetCalculator()
        {
            return this.calculator;
        }

        public void SetCalculator(TariffCalculator calculator)
        {
            this.calculator = calculator;
        }

        /// <summary>
        /// Returns the Range, as a fraction, of the last band whose Key is below InstalledCapacity.
        /// Keys 0, 10, 50 with Range 100, 90, 80 and capacity 30 give 0.9; a capacity at or below
        /// the first key gives 0.
        /// </summary>
        public double GetRangeFactor(List<ProductionTariffRangeValues> ranges, bool interpolate)
        {
            if (ranges.Count == 0)
            {
                // With no bands the factor is neutral.
                return 1.0;
            }
            List<ProductionTariffRangeValues> list = OrderRanges(ranges).ToList();
            double result = 0.0;
            for (int i = 0; i < list.Count && this.GetCalculator().InstalledCapacity > list.ElementAt(i).Key; i++)
            {
                result = list.ElementAt(i).Range;
            }
            return result / 100.0;
        }

        public IOrderedEnumerable<ProductionTariffRangeValues> OrderRanges(List<ProductionTariffRangeValues> ranges)
        {
            // The second OrderBy re-sorts by Key, and LINQ ordering is stable, so bands with equal
            // keys stay in ascending Range order.
            return ranges.OrderBy((ProductionTariffRangeValues p) => p.Range).OrderBy((ProductionTariffRangeValues p) => p.Key);
        }

        public double CalculateEnergyRate(List<ProductionTariffRangeValues> ranges, double quantity, bool interpolate)
        {
            // An empty list gives a rate of 0, while GetRangeFactor gives 1 for the same input.
            if (ranges.Count == 0)
            {
                return 0.0;
            }
            if (interpolate)
            {
                return this.CalculateInterpolatedRate(ranges, quantity);
            }
            return this.CalculateStepwiseRate(ranges, quantity);
        }

        /// <summary>
        /// Returns the Value of the last band whose Key is strictly below quantity. Keys 0, 100
        /// with values 10, 8 give 10 for quantity 100 and 8 for 101; a positive quantity at or
        /// below the first key gives 0.
        /// </summary>
        public double CalculateStepwiseRate(List<ProductionTariffRangeValues> ranges, double quantity)
        {
            List<ProductionTariffRangeValues> list = this.OrderRanges(ranges).ToList();
            double result = 0.0;
            // Zero would pass no band under the strict comparison, so it takes the first band's
            // value instead.
            if (quantity == 0.0 && list.Any())
            {
                return list.ElementAt(0).Value;
            }
            for (int i = 0; i < list.Count && quantity > list.ElementAt(i).Key; i++)
            {
                result = list.ElementAt(i).Value;
            }
            if (this.GetCalculator().IsDebugging)
            {
                Console.WriteLine(StringLookup.StringDecoder.Get(1111048947 ^ 1111050465) + result.ToString());
            }
            return result;
        }

        /// <summary>
        /// For the decoded zoning unit the quantity is yearly energy, which is generated energy
        /// unless the concept is feed-in or consumption; any other unit uses installed capacity.
        /// </summary>
        public double GetApplicableQuantity(TariffVm tariff)
        {
            if (tariff.ZoningUnit == StringLookup.StringDecoder.Get(-1526212259 ^ -1526212327))
            {
                double result = this.GetCalculator().PowerGeneratedYearly;
                if (tariff.TariffConcept == ProductionTariffConcept.FeedIn)
                {
                    result = this.GetCalculator().PowerFeedInYearly;
                }
                if (tariff.TariffConcept == ProductionTariffConcept.Consumption)
                {
                    result = this.GetCalculator().PowerConsumptionYearly;
                }
                return result;
            }
            return this.GetCalculator().InstalledCapacity;
        }

        /// <summary>
        /// Weights each band's Value by the share of quantity that falls inside it. Keys 0, 100
        /// with values 10, 20 and quantity 150 give 100/150 × 10 + 50/150 × 20 = 13.33.
        /// </summary>
        public double CalculateInterpolatedRate(List<ProductionTariffRangeValues> ranges, double quantity)
        {
            List<ProductionTariffRangeValues> list = this.OrderRanges(ranges).ToList();
            double result = 0.0;
            // Checked before the loop because each share divides by quantity.
            if (quantity == 0.0 && list.Any())
            {
                return list.ElementAt(0).Value;
            }
            for (int i = 0; i < list.Count; i++)
            {
                // A band whose next key quantity exceeds counts its full width, otherwise only the
                // part of quantity above its own key, floored at 0; the last band is open-ended.
                // Any quantity below the first key falls in no band, so the shares then sum to
                // less than 1.
                double segment = ((i + 1 < list.Count) ? ((!(quantity > list.ElementAt(i + 1).Key)) ? Math.Max(0.0, quantity - list.ElementAt(i).Key) : (list.ElementAt(i + 1).Key - list.ElementAt(i).Key)) : Math.Max(0.0, quantity - list.ElementAt(i).Key));
                double share = segment / quantity;
                double contribution = share * list.ElementAt(i).Value;
                result += contribution;
                if (this.GetCalculator().IsDebugging)
                {
                    Console.WriteLine(StringLookup.StringDecoder.Get(-289541978 ^ -289539454) + segment.ToString() + StringLookup.StringDecoder.Get(~967523106 ^ -967520529) + share.ToString() + StringLookup.StringDecoder.Get(-484366481 ^ -484365007) + contribution.ToString());
                }
            }
            if (this.GetCalculator().IsDebugging)
            {
                Console.WriteLine(StringLookup.StringDecoder.Get(-398366520 ^ -398368038) + result.ToString());
                for (int j = 0; j < this.GetCalculator().Project.ResultModel.SimulationResultsModel.SpezJahresErtrag(this.GetCalculator().Project).MonthlyValuesSI.Count(); j++)
                {
                    Console.WriteLine(StringLookup.StringDecoder.Get(672697438 ^ 672697186) + j.ToString() + StringLookup.StringDecoder.Get(18376501 ^ 18374665) + (this.GetCalculator().EnergyYieldMonthlyInKWhproKWp[j] / 3600000.0).ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// Averages 1 − width/100 over the bands, where width is the next band's Range or, for the
        /// last band, its own Range. Ranges 10 and 30 in key order give factors 0.7 and 0.7, so the
        /// average is 0.7.
        /// </summary>
        public double CalculateAverageRate(List<ProductionTariffRangeValues> ranges)
        {
            IOrderedEnumerable<ProductionTariffRangeValues> source = this.OrderRanges(ranges);
            List<double> list = new List<double>();
            double sum = 0.0;
            double width = 0.0;
            double previous = 0.0;
            for (int i = 0; i < source.Count(); i++)
            {
                // A positive Range resets the start to 0, so only a zero or negative Range is
                // subtracted from the next band's Range.
                previous = ((source.ElementAt(i).Range > 0.0) ? 0.0 : source.ElementAt(i).Range);
                if (i + 1 < source.Count())
                {
                    width = source.ElementAt(i + 1).Range - previous;
                    previous = source.ElementAt(i + 1).Range;
                }
                else
                {
                    width = source.ElementAt(i).Range - 0.0;
                }
                double fraction = ((width == 0.0) ? width : (width / 100.0));
                double factor = 1.0 - fraction;
                double weighted = factor;
                list.Add(weighted);
                sum += weighted;
                if (this.GetCalculator().IsDebugging)
                {
                    Console.WriteLine(StringLookup.StringDecoder.Get(-484366481 ^ -484364981) + width.ToString() + StringLookup.StringDecoder.Get(740650640 ^ 740648098) + factor.ToString() + StringLookup.StringDecoder.Get(-1885861384 ^ -1885863002) + weighted.ToString());
                }
            }
            // An empty input returns 0 instead of dividing by zero.
            sum = ((list.Count <= 0) ? 0.0 : (sum / (double)list.Count));
            return sum;
        }
    }
}
