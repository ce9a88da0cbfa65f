/*
 * Turns a tariff calculator's results into electricity savings for the economy calculation. The
 * constructor takes the energy accounts from the project's balancing model and picks the sell rate
 * by feed-in concept. MonthlyResults and EnergyCostsBefore start empty, and nothing in this class
 * adds to them. The yearly properties group those months into years with CalculatePerYearList and
 * apply the demand tariff's yearly minimum price, while the thermal and heat pump lists repeat one
 * value per year. CalculateSavingsperTariff separately fills the rate and saving fields of each
 * TOUResultsperTariff, pairing it with the energy account at the same index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Production.Tariffs;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Calculation.Economy
{
    public class Savings
    {
        public TariffCalculator Calculator;

        /// <summary>
        /// One entry per tariff; CalculateSavingsperTariff reads Energiekontos at the same index,
        /// so there must be at least as many accounts as entries.
        /// </summary>
        public List<TOUResultsperTariff> TOUResultsperTariffList;

        public Savings(TariffCalculator calculator)
        {
            TOUResultsperTariffList = new List<TOUResultsperTariff>();
            Calculator = calculator;
            // The accounts are read from the project's balancing model once, when the object is
            // constructed.
            Energiekontos = calculator.Project.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos;
            if (calculator.Project.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.Volleinspeisung)
            {
                //Demand doesnt have a tariff, because Savings for FullFeedInModels must be set to 0.
                if (this.Calculator.Project.EconomyModel.Data.NetMeteringTariffModel.Data.HTNT.EnergyTariffRanges == null)
                {
                    EnergyTariffRangeValuesList energyTariffRangeValuesList = new EnergyTariffRangeValuesList(0);
                    ProductionTariffRangeValues productionTariffRange = new ProductionTariffRangeValues();
                    productionTariffRange.Id = Guid.NewGuid();
                    productionTariffRange.Range = 100.000000;
                    productionTariffRange.Key = 0.000000;
                    productionTariffRange.Value = 0.187300;
                    energyTariffRangeValuesList.RangeValues.Add(productionTariffRange);
                }
                // Under full feed-in the sell rate comes from the net metering tariff model rather
                // than from the calculator's demand tariff.
                SellRate = Calculator.Project.EconomyModel.Data.NetMeteringTariffModel.Data.DemandTariff;
            }
            else
            {
                if (this.Calculator.Project.EconomyModel.Data.DemandTariffModel.Data.HTNT.EnergyTariffRanges == null)
                {
                    EnergyTariffRangeValuesList energyTariffRangeValuesList = new EnergyTariffRangeValuesList(0);
                    ProductionTariffRangeValues productionTariffRange = new ProductionTariffRangeValues();
                    productionTariffRange.Id = Guid.NewGuid();
                    productionTariffRange.Range = 100.000000;
                    productionTariffRange.Key = 0.000000;
                    productionTariffRange.Value = 0.187300;
                    energyTariffRangeValuesList.RangeValues.Add(productionTariffRange);
                }
                // The tariff the calculator prices with: under net metering the net metering
                // tariff, whose rate the surplus credits are paid at.
                SellRate = Calculator.DemandTariff.Data.DemandTariff;
            }

            MonthlyResults = new List<double>();
            EnergyCostsBefore = new List<double>();
        }

        public List<double> EnergyCostsBefore { get; set; }

        /// <summary>
        /// Yearly sums of EnergyCostsBefore, each raised to the yearly minimum price when that
        /// price is given in Euro per year; otherwise the floor is 0, so a negative year becomes 0.
        /// </summary>
        public List<double> ElectricityCostsBeforePerYear
        {
            get
            {
                double minimumPrice = 0;
                if (Calculator.DemandTariff.Data.MinimumPriceUnit ==
                    MindestPreisUnit.Euro_Jahr.ToString())
                {
                    minimumPrice = Calculator.DemandTariff.Data.MinimumPrice;
                }

                List<double> o = CalculatePerYearList(EnergyCostsBefore);
                for (int i = 0; i < o.Count; i++)
                {
                    o[i] = Math.Max(o[i], minimumPrice);
                }

                return o;
            }
        }

        public List<EnergiekontoModel> Energiekontos { get; set; }

        public double FirstYear
        {
            get
            {
                double firstYear = 0;
                // With fewer than 12 monthly results the first year stays 0.
                if (MonthlyResults != null && MonthlyResults.Count > 11)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        firstYear += MonthlyResults.ElementAt(i);
                    }

                    // Month 0 is added once more, scaled to a full month by dividing by the
                    // first-month proportion and then taken at the twelfth month's proportion:
                    // with both proportions at 0.5 and a first month of 40, another 40 is added. A
                    // first-month proportion of 0 counts as 1.
                    float twelvethMonthProportion = Calculator.GetFirstMonthPorportion() == 0 ? 1.0f : 1.0f / Calculator.GetFirstMonthPorportion();
                    firstYear += MonthlyResults.ElementAt(0) * twelvethMonthProportion * Calculator.GetTwelvethMonthPorportion();
                }
                return firstYear;
            }
        }

        public List<double> MonthlyResults { get; set; }

        /// <summary>
        /// Yearly savings are capped so the bill left after savings does not fall below the yearly
        /// minimum price: costs of 300 before, savings of 280 and a minimum of 50 leave 20 &lt; 50,
        /// so the savings become 250.
        /// </summary>
        public List<double> SavingsPerYear
        {
            get
            {
                double minimumPrice = 0;
                if (Calculator.DemandTariff.Data.MinimumPriceUnit ==
                    MindestPreisUnit.Euro_Jahr.ToString())
                {
                    minimumPrice = Calculator.DemandTariff.Data.MinimumPrice;
                }

                List<double> calculatePerYearList = CalculatePerYearList(MonthlyResults);
                // Each year's savings are matched by index with the costs before, so
                // EnergyCostsBefore must cover at least as many years as MonthlyResults.
                List<double> electricityCostsBeforePerYear = ElectricityCostsBeforePerYear;
                for (int i = 0; i < calculatePerYearList.Count; i++)
                {
                    if ((electricityCostsBeforePerYear[i] - calculatePerYearList[i]) < minimumPrice)
                    {
                        calculatePerYearList[i] = electricityCostsBeforePerYear[i] - minimumPrice;
                    }
                }
                return calculatePerYearList;
            }
        }
        public List<double> SavingsPerYearThermal
        {
            get
            {
                // One equal value per year of the evaluation period, truncated to whole years; the
                // heat pump list below follows the same pattern.
                double[] savings = new double[(int)Calculator.EnteredBetrachtungszeitraum];

                for (int i = 0; i < savings.Length; i++)
                {
                    savings[i] = Calculator.ArbeitspreisWaerme * Calculator.HeatingRodEnergy;
                }
                return savings.ToList();
            }
        }

        public List<double> SavingsPerYearHeatpumpElectricity
        {
            get
            {
                double[] savings = new double[(int)Calculator.EnteredBetrachtungszeitraum];

                for (int i = 0; i < savings.Length; i++)
                {
                    savings[i] = Calculator.ArbeitspreisWaermepumpenStrom *
                                 Calculator.HeatpumpEnergyCoveredBySolar;
                }
                return savings.ToList();
            }
        }

        public double SellRate { get; set; }

        public double _EnergyRate { get; set; }

        /// <summary>
        /// Works out, for each tariff, the energy rate with and without PV and the saving per kWh
        /// not bought; when there are no energy accounts nothing is computed.
        /// </summary>
        public void CalculateSavingsperTariff()
        {
            TariffRangeCalculator _eCalc= new TariffRangeCalculator(Calculator);
            if(Energiekontos.Count > 0)
            { 
                // Yearly balancing works out one rate per tariff from yearly totals, as the tariff
                // editor enters its bands in kWh a year; other balancing fills per-month lists.
                if (Calculator.DemandTariff.Data.PeriodicDuration ==
                    BilanzierungsPeriodenDauer.Jaehrlich.ToString())
                {

                    for (int i = 0; i < TOUResultsperTariffList.Count ; i++)
                    {
                        // The rate with PV is taken at the yearly sum of Rechnung and the rate
                        // without PV at the yearly consumption, both through the tariff's range
                        // values and zoning.
                        double actualEnergyinKWh = Energiekontos[i].Data.Rechnung.Value.Sum();
                        double actualEnergyinKWhWithoutPV = Energiekontos[i].GetVerbrauchYearly();
                        TOUResultsperTariffList[i].EnergyRate =
                            _eCalc.CalculateEnergyRate(TOUResultsperTariffList[i].RangeValues, 
                                actualEnergyinKWh, Calculator.DemandTariff.Data.Zoning);
                        TOUResultsperTariffList[i].EnergyRateWithoutPV =
                            _eCalc.CalculateEnergyRate(TOUResultsperTariffList[i].RangeValues,
                                actualEnergyinKWhWithoutPV, Calculator.DemandTariff.Data.Zoning);
                        double newEnergyPriceinEuro = actualEnergyinKWh *
                                                      TOUResultsperTariffList[i].EnergyRate;
                        double oldEnergyPriceInEuro = actualEnergyinKWhWithoutPV *
                                                      TOUResultsperTariffList[i].EnergyRateWithoutPV;

                        // The saving is the cost difference per kWh difference: 4000 kWh at 0.30
                        // (1200) without PV and 2500 kWh at 0.32 (800) with PV give 400 / 1500 ≈
                        // 0.267. Equal amounts give 0 instead of dividing by zero.
                        TOUResultsperTariffList[i].EnergyRateSavings =
                            actualEnergyinKWhWithoutPV - actualEnergyinKWh != 0
                                ? (oldEnergyPriceInEuro - newEnergyPriceinEuro) /
                                  (actualEnergyinKWhWithoutPV - actualEnergyinKWh)
                                : 0;
                    }
                }
                else
                {
                    for (int i = 0; i < TOUResultsperTariffList.Count; i++)
                    {
                        for (int j = 0; j < 12; j++)
                        {
                            double rechnungPerMonth =
                                Energiekontos[i].Data.Rechnung.Value[j]; // Cost of power (€) per month
                            double verbrauchPerMonth =
                                Energiekontos[i].Data.Verbrauch.Value[j]; // Comsumption (kWh) per month
                            // The balance after the cap is negated and clamped at zero, so a month
                            // with a surplus is priced at 0 kWh.
                            double actualEnergyinKWh =
                                -(Energiekontos[i].Data.PeriodenSaldoInKWhNachCap.Value[
                                    j]); // Balanced Energy (kWh) per Month
                            if (actualEnergyinKWh < 0)
                                actualEnergyinKWh = 0;
                            // Each tariff's per-month lists grow by one entry per month here, and
                            // the reads at index j assume they started empty.
                            TOUResultsperTariffList[i].EnergyRatePerMonth.Add(
                                _eCalc.CalculateEnergyRate(TOUResultsperTariffList[i].RangeValues, actualEnergyinKWh,
                                    Calculator.DemandTariff.Data.Zoning));

                            TOUResultsperTariffList[i].EnergyRateWithoutPVPerMonth.Add(
                                _eCalc.CalculateEnergyRate(TOUResultsperTariffList[i].RangeValues,
                                    Energiekontos[i].Data.Verbrauch.Value[j], Calculator.DemandTariff.Data.Zoning));

                            double newEnergyPriceinEuro = rechnungPerMonth *
                                                          TOUResultsperTariffList[i].EnergyRatePerMonth[j];
                            double oldEnergyPriceInEuro = verbrauchPerMonth *
                                                          TOUResultsperTariffList[i]
                                                              .EnergyRateWithoutPVPerMonth[j];

                            // This is the same per-kWh saving as in the yearly branch, taken per
                            // month, with 0 where consumption and Rechnung are equal.
                            TOUResultsperTariffList[i].EnergyRatePerMonthSavings.Add(
                                verbrauchPerMonth - rechnungPerMonth != 0
                                    ? (oldEnergyPriceInEuro - newEnergyPriceinEuro) /
                                      (verbrauchPerMonth - rechnungPerMonth)
                                    : 0);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Prints every monthly result and the FirstYear total to the console.
        /// </summary>
        public void Debug()
        {
            Console.WriteLine("In Case of a Monthly Balancing, the monthly Results are:");
            for (int i = 0; i < MonthlyResults.Count; i++)
            {
                Console.WriteLine("The Result of Month " + i.ToString() + " equals: " + MonthlyResults.ElementAt(i).ToString());
            }
            Console.WriteLine("The Result of the First Year, then equals: " + FirstYear.ToString());

        }

        /// <summary>
        /// Sums consecutive blocks of 12 values into years, and year 0 always exists, so an empty
        /// list gives [0]. Each 13th value opens a new year until runningYear reaches
        /// EnteredBetrachtungszeitraum: with a period of 2 and 40 months, months 0–35 fill three
        /// years and the rest is dropped. A trailing partial year is summed as it stands.
        /// </summary>
        private List<double> CalculatePerYearList(List<double> myEnergiekonto)
        {
            List<double> calculatePerYearList = new List<double>{0.0};

            int runningYear = 0;
            int k = 0;
            foreach (double d in myEnergiekonto)
            {
                if (k == 12)
                {
                    if (runningYear == Calculator.EnteredBetrachtungszeitraum)
                    {
                        break;
                    }
                    k = 0;
                    calculatePerYearList.Add(0);
                    runningYear++;
                }

                calculatePerYearList[runningYear] += d;

                k++;
            }
            return calculatePerYearList;
        }
    }
}
