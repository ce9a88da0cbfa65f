/*
 * Turns a simulated PV project's energy results into month-by-month money figures and writes them
 * back into the project's economy and result models. The figures are tariff incentives (feed-in,
 * own consumption, generation and direct sale), bill savings per grid account, and costs before
 * and after PV. The constructor copies inputs from the project and applies a P90 reduction when
 * there is no consumption. It then sizes the calculation frame, builds a 0/1 payout mask per
 * production tariff and creates the Incentives, Savings, Degradation and PriceIncrease helpers.
 * Calculate runs the earnings pass (skipped under net metering), then the savings pass, then
 * PublishResults. Twelve calendar-month simulation values are reused for every year of the frame,
 * aged by degradation and price-change factors for the elapsed month.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Calculation.Economy
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    /// <summary>
    /// Holds the inputs copied from one ProjectModel and the component objects that collect
    /// results. An instance serves one project, and PublishResults writes its results back into
    /// that same project.
    /// </summary>
    public class TariffCalculator
    {
        /// <summary>
        /// Reads every input first and then derives the frame and the masks, and these steps depend
        /// on each other. The frame must exist before the masks are built. Both must be in place
        /// before Incentives and Savings are created, because those receive this instance.
        /// </summary>
        public TariffCalculator(ProjectModel projectModel)
        { Project = projectModel;

            var parentEconomyModel = projectModel.EconomyModel;
            var economyModel = projectModel.EconomyModel.Data;
            var tarifcalc = new CalculateTarifPerHour(parentEconomyModel);

            
            InstalledCapacity = projectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung; 
            // Study period as entered, in years; GetCalculationTimeFrame multiplies the same
            // project value by 12. The Betrachtungszeitraum property below ends up in months
            // instead.
            EnteredBetrachtungszeitraum = parentEconomyModel.Data.Betrachtungszeitraum;
            InbetriebnahmeDatum = projectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value;
            ProductionTariffList = economyModel.ProductionTariffList;
            SolarElectricityMarketPrice = economyModel.SolarElectricityMarketPrice;
            // Zero-based month of commissioning (January 0 … December 11). It is added to the
            // elapsed month and taken modulo 12 to pick a calendar slot from the twelve-entry
            // simulation arrays.
            StartingMonth = projectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.Month - 1;
            
            // Yearly change rates become simple monthly rates by dividing by 12, and are later
            // compounded as (1 + rate)^month. A yearly 0.024 gives 0.002 per month, and after 12
            // months the factor is 1.002^12 ≈ 1.0243.
            PreisaenderungsFaktorEigenverbrauchsverguetung = economyModel.PreisaenderungsFaktorEigenverbrauchsverguetung / 12;
            PreisaenderungsFaktorEinspeiseverguetung = economyModel.PreisaenderungsFaktorEinspeiseverguetung / 12;
            PreisaenderungsFaktorGrundverguetung = economyModel.PreisaenderungsFaktorGrundverguetung / 12;

            // Net metering uses its own tariff model for demand pricing, and every other feed-in
            // concept uses the ordinary demand tariff. CalculateMonthlySavings and PublishResults
            // read time-of-use ranges and names from whichever model is chosen here.
            if (economyModel.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
            {
                DemandTariff = economyModel.NetMeteringTariffModel;
            }
            else
            {
                DemandTariff = economyModel.DemandTariffModel;
            }
            // Monthly energies stay in SI units (joules). The yearly ones are divided by 3,600,000
            // here to give kWh, while the earnings methods divide monthly values by 3.6e+6 at the
            // point of use.
            PowerFeedInMonthly = projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedIn.MonthlyValuesSI; 
            PowerFeedInMonthlyRatio = 0;
            PowerFeedInYearly = projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedIn.YearlyValueSI / 3600000;
            PowerGeneratedYearly = projectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI / 3600000; 
            PowerGeneratedMonthly = projectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.MonthlyValuesSI;
            // Specific yield per installed capacity, kept as one yearly kWh figure and twelve SI
            // monthly values. The P90 branch below scales it along with generation and feed-in.
            EnergyYieldYearlyInKWhproKWp = projectModel.ResultModel.SimulationResultsModel.SpezJahresErtrag(projectModel).YearlyValueSI / 3600000;
            EnergyYieldMonthlyInKWhproKWp = projectModel.ResultModel.SimulationResultsModel.SpezJahresErtrag(projectModel).MonthlyValuesSI;

            // Only systems without own consumption get the P90 reduction. The yearly figures are
            // multiplied directly. The three monthly arrays are replaced by newly allocated
            // twelve-entry arrays, filled from the simulation values times the same factor.
            if (!projectModel.SystemTypeInfo.HasConsumption)
            {
                var p90Factor = new P90Calculator().GetP90ReductionFactor(economyModel.P90Model);
                PowerGeneratedYearly *= p90Factor;
                PowerFeedInYearly *= p90Factor;
                EnergyYieldYearlyInKWhproKWp *= p90Factor;
                PowerGeneratedMonthly = new double[12];
                PowerFeedInMonthly = new double[12];
                EnergyYieldMonthlyInKWhproKWp = new double[12];
                // Reads the simulation arrays again for each slot, so they must hold at least
                // twelve entries.
                for(int i = 0; i < PowerGeneratedMonthly.Length; i++)
                {
                    PowerGeneratedMonthly[i] = projectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.MonthlyValuesSI[i] * p90Factor;
                    PowerFeedInMonthly[i] = projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedIn.MonthlyValuesSI[i] * p90Factor;
                    EnergyYieldMonthlyInKWhproKWp[i] = projectModel.ResultModel.SimulationResultsModel.SpezJahresErtrag(projectModel).MonthlyValuesSI[i] * p90Factor;
                }
            }

            NetzbezugMonthly = projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridSupply.MonthlyValuesSI;

            ArbeitspreisWaerme = economyModel.ArbeitspreisWaerme;
            ArbeitspreisWaermepumpenStrom = economyModel.ArbeitspreisWaermepumpenStrom;
            // The heat-related yearly figures are taken in the current unit system rather than SI.
            // The savings pass spreads each one evenly, one twelfth per month, before pricing it.
            HeatpumpEnergyCoveredBySolar = projectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption.YearlyValueCurrentUnitSystem(3);
            HeatingRodEnergy = projectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.EnergyUsedInHeatingRod.YearlyValueCurrentUnitSystem(3);
            // Total heat demand is heating plus warm water plus storage losses. The savings pass
            // prices it only as the pre-PV heat cost of the first account, and only when there is
            // no heat pump.
            TotalHeatConsumption = (projectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.HeatingEnergyDemand + projectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.WarmWaterEnergyDemand + projectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.StorageLosses).YearlyValueCurrentUnitSystem(3);
            TotalHeatpumpEnergyElectric = projectModel.ResultModel.SimulationResultsModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption.YearlyValueCurrentUnitSystem(3);
            HasConsumption = projectModel.SystemTypeInfo.HasConsumption;
            PowerConsumptionMonthly = projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumption.MonthlyValuesSI;
            BatteryDischargeMonthly = projectModel.ResultModel.SimulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.MonthlyValuesSI;
            OwnConsumptionRatio = projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumption.YearlyValueSI;
            // Own consumption is derived as generation minus feed-in, in kWh. Because this runs
            // after the P90 block, it reflects the reduced values when there is no consumption.
            PowerConsumptionYearly = PowerGeneratedYearly - PowerFeedInYearly;
            ConsumptionToProductionRatio = projectModel.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio.YearlyValueSI;

            // Calculations
            GetCalculationTimeFrame();
            // Must follow GetCalculationTimeFrame, because the masks are padded up to
            // ExtendedCalculationTimeFrameInMonths. That value is still zero until the frame has
            // been computed.
            CreateNormalProductionTarifList();
            
            // Degradation factors are listed per elapsed month over the extended frame. The
            // earnings and savings passes index the list by elapsed month. The net-metering branch
            // also divides by the entry at monthCount % 12.
            MonthlyDegradation = Degradation.GetMonthlyDegradation(Project.PvGeneratorModel.Data.ModuleAreaList, ExtendedCalculationTimeFrameInMonths, ExtendedCalculationTimeFrameFullInYears);
            // Components
            Incentives = new Incentives(this);
            // Incentives and Savings receive this calculator only after the frame, the masks and
            // the degradation list are in place. Any value they read from it at construction is
            // therefore already set.
            Savings = new Savings(this);
            Degradation = (new Degradation(ExtendedCalculationTimeFrameInMonths));

            // Debug output is off by default. Setting IsDebugging to true after construction and
            // before Calculate prints the frame, the energies and the masks to the console.
            IsDebugging = false;
            // Three separate price-increase series span the extended frame: grid electricity, heat
            // and heat-pump electricity. The savings pass indexes each by elapsed month.
            PriceIncrease = new PriceIncrease(ExtendedCalculationTimeFrameInMonths, economyModel.StrompreisaenderungsFaktor);
            PriceIncreaseThermal = new PriceIncrease(ExtendedCalculationTimeFrameInMonths, economyModel.PreisaenderungsfaktorArbeitspreisWaerme);
            PriceIncreaseWaermepumpenStrom = new PriceIncrease(ExtendedCalculationTimeFrameInMonths, economyModel.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom);
        }

        
        #region PublicMethods
        /// <summary>
        /// Runs the passes in order: earnings only when the feed-in concept is not net metering,
        /// then savings, then publishing. Under net metering the savings pass is what fills
        /// Incentives.MonthlyResults, and PublishResults copies what both passes produced.
        /// Incentives.MonthlyResults and the component totals are only ever added to here. A second
        /// call on the same instance therefore adds onto the first run's values.
        /// </summary>
        public void Calculate()
        {
            if (Project.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept != Einspeisekonzept.NetMetering)
            {
                CalculateMonthlyEarnings();
            }
            
            CalculateMonthlySavings();
          
            // Write_Results_to_Outputs
            PublishResults();

            if (IsDebugging)
            {
                writeDebuggingConsole();
                this.Incentives.Debug();
                Savings.Debug();
            }
        }

        /// <summary>
        /// Share of the commissioning month in operation, counting the commissioning day itself: 1
        /// − (day − 1) / days in month. Day 16 of a 30-day month gives 1 − 15/30 = 0.5, and day 1
        /// gives 1. Month 0 of incentives and savings is scaled by this share.
        /// </summary>
        public float GetFirstMonthPorportion()
        {
            var day = Project.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.Day;
            var month = Project.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.Month;
            var daysInMonth = DateTime.DaysInMonth(Project.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.Year, month);
            return 1 - ((day - 1) / (float)daysInMonth);
        }

        /// <summary>
        /// Complement of GetFirstMonthPorportion, (day − 1) / days in month: the part of the
        /// commissioning month before operation starts. Day 16 of 30 gives 15/30 = 0.5, and the two
        /// shares always add up to 1.
        /// </summary>
        public float GetTwelvethMonthPorportion()
        {
            var day = Project.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.Day;
            var month = Project.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.Month;
            var daysInMonth = DateTime.DaysInMonth(Project.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.Year, month);
            return (day - 1) / (float)daysInMonth;
        }
        #endregion
        #region NonPublicExtensions
        /// <summary>
        /// Builds monthly incentives over the extended frame. For each elapsed month it first
        /// decides whether a flat payment (Pauschale) applies. It then routes each tariff to one of
        /// the earnings methods and appends the sum of the four component totals to
        /// Incentives.MonthlyResults. Components add into their totals per tariff, but direct sale
        /// is assigned, so the last tariff processed with Pauschale false sets it.
        /// </summary>
        private void CalculateMonthlyEarnings()
        {
            // Base calculations on each Tariff
            if (ProductionTariffList.ProductionTariffModels != null && ProductionTariffList.ProductionTariffModels.Count > 0)
            {
                // Month is the elapsed month since commissioning and indexes the masks, the
                // degradation list and the result arrays. The calendar slot for the twelve-value
                // simulation arrays is derived from it below.
                for (var Month = 0; Month < ExtendedCalculationTimeFrameInMonths; Month++)
                {
                    //Beim ersten Tarif mit berücksichtigter Vergütung handelt es sich um die Pauschale, die wird genau 1 Mal gesetzt
                    bool PauschaleAlreadyDone = false; 
                    bool PauschaleExists = true; //Erstmal annehmen wir hätten eine Pauschale
                    for (var loopTarif = 0; loopTarif < ProductionTariffList.ProductionTariffModels.Count; loopTarif++)
                    {
                        if (!ProductionTariffList.ProductionTariffModels[loopTarif].Data.ConsumptionTariff.IsExpense)
                        {
                            // PauschaleExists stays true only if every non-expense tariff pays
                            // nothing this month, meaning its mask holds 0 here or Month lies
                            // beyond the mask's end. Expense tariffs do not affect the flag. With
                            // no non-expense tariff at all it stays true.
                            PauschaleExists = PauschaleExists && ((Month < ProductionTariffList.ProductionTariffModels[loopTarif].PayoutValidity.Count && ProductionTariffList.ProductionTariffModels[loopTarif].PayoutValidity[Month] == 0) || Month > ProductionTariffList.ProductionTariffModels[loopTarif].PayoutValidity.Count - 1); //Also gibt es keinen Feldwert 1 in der Laufzeit des Tarifs
                        }
                    }
                    // Second walk over the tariffs, which computes the money. tmpMonth maps the
                    // elapsed month to a calendar slot: StartingMonth 3 with Month 10 gives (3 +
                    // 10) % 12 = 1.
                    for (var loopTarif = 0; loopTarif < ProductionTariffList.ProductionTariffModels.Count; loopTarif++)
                    {
                        // Den Startmonat der Inbetriebnahme beachten
                        var tmpMonth = (StartingMonth + Month) % 12;

                        //Sind Eingangstarife für Ertragsbezug(FeedIn,Generation) festgelegt, dann Eigenverbrauchstarife ausschließen (Bug 13612)
                        bool FeedInOverOwnConsumptionTarifExists = ProductionTariffList.ProductionTariffModels[loopTarif].Data.FeedInTariff.RangeValues.Count > 0 || ProductionTariffList.ProductionTariffModels[loopTarif].Data.ConsumptionTariff.RangeValues.Count == 0 || ProductionTariffList.ProductionTariffModels[loopTarif].Data.GenerationTariff.RangeValues.Count > 0;

                        // Only the first tariff meeting all three conditions gets the flat
                        // treatment, via the three-argument overload. That overload credits the
                        // whole feed-in as direct sale at market price and adds nothing to the
                        // other components. FeedInOverOwnConsumptionTarifExists is true when the
                        // tariff has feed-in ranges or generation ranges, or has no consumption
                        // ranges.
                        if (PauschaleExists && FeedInOverOwnConsumptionTarifExists && !PauschaleAlreadyDone)
                        {
                            // Bug 8489: Modell ohne Verbrauch => es wird nur die Netzeinspeisung vergütet => Solarstrompreis kommt ins Spiel
                            CalculateMonthlyEarningsForTariffWithoutConsumption(loopTarif, Month, tmpMonth);
                            // Marks the flat payment as taken for this month, so the remaining
                            // tariffs go to the regular branch.
                            PauschaleAlreadyDone = true;
                        }
                        else
                        {
                            //Autarkie und SparModell (Kunde hat einen Verbrauch!) Unterscheidung nötig
                            if (HasConsumption)
                                CalculateMonthlyEarningsForTariffWithConsumption(loopTarif, Month, tmpMonth, PauschaleAlreadyDone);
                            else
                                CalculateMonthlyEarningsForTariffWithoutConsumption(loopTarif, Month, tmpMonth, PauschaleAlreadyDone);

                            //Pauschale wurde schon gesetzt für den ersten Vergütungstarif, der in diesem Monat gilt.
                            if (ProductionTariffList.ProductionTariffModels[loopTarif].Data.FeedInTariff.RangeValues.Count > 0 && ProductionTariffList.ProductionTariffModels[loopTarif].PayoutValidity[Month] == 1)
                            {
                                // Once a feed-in tariff is active this month, later tariffs are
                                // called with Pauschale true and no longer overwrite the
                                // direct-sale amount. PayoutValidity[Month] is in range here
                                // because every mask is at least
                                // ExtendedCalculationTimeFrameInMonths long.
                                PauschaleAlreadyDone = true;
                            }
                        }
    
                    }

                    // Only the summed component totals for this month are stored here. Per-tariff
                    // values stay in Incentives.MonthlyBreakdown.
                    Incentives.MonthlyResults.Add(Incentives.Components.FeedIn.Monthly[Month] + Incentives.Components.Consumption.Monthly[Month] + Incentives.Components.Generation.Monthly[Month] + Incentives.Components.DirectSaleOfPower.Monthly[Month]);
                }
            }
            else
            {
                // Bug 8489: Projekteinstellungen enthalten keine Tarife für Einspeisung/Eigenverbrauch
                for (var Month = 0; Month < ExtendedCalculationTimeFrameInMonths; Month++)
                {
                    // Den Startmonat der Inbetriebnahme beachten
                    var tmpMonth = (StartingMonth + Month) % 12;
                    // With no tariffs, every month is pure direct sale at market price. Index 0 is
                    // passed, but the three-argument overload does not read it.
                    CalculateMonthlyEarningsForTariffWithoutConsumption(0, Month, tmpMonth);

                    // Only direct sale is summed, since the other components receive nothing in
                    // this branch.
                    Incentives.MonthlyResults.Add(this.Incentives.Components.DirectSaleOfPower.Monthly[Month]);
                }
            }
            if (Incentives.MonthlyResults.Count > 0)
            {
                // Scales month 0 by the operating share of the commissioning month, e.g. ×0.5 for
                // day 16 of 30. Later months stay unscaled.
                Incentives.MonthlyResults[0] = Incentives.MonthlyResults[0] * GetFirstMonthPorportion();  //In der Anzeige immer noch anteilig pro Tag berecnen
            }

            
        }

        /// <summary>
        /// Builds each production tariff's payout mask, one 0/1 entry per elapsed month that
        /// multiplies that tariff's monthly incentives. A tariff starting after commissioning gets
        /// leading zeros for the months in between. One that started earlier loses the months it
        /// has already run. The mask is then padded with zeros to a length of start offset plus the
        /// larger of term and extended frame, so it always covers
        /// ExtendedCalculationTimeFrameInMonths.
        /// </summary>
        private void CreateNormalProductionTarifList()
        {
            // jeden Monat eine 1 und dann je nach Laufzeit das Feld begrenzt setzen
            foreach (ProductionTariffModel tarif in ProductionTariffList.ProductionTariffModels)
            {
                //Tarifstart
                int PauschaleAlreadyDone = 0;
                //Laufzeit in Monaten
                int LaufzeitInMonaten = 0;
                // InUseFrom is compared with the commissioning date in full, but the offsets below
                // count only whole calendar months. A start later in the same calendar month
                // therefore gives an offset of 0.
                DateTime GültigkeitProPeriodeAb = tarif.Data.InUseFrom;
                int GültigkeitInMonaten = tarif.FullPayoutDurationInMonths;
                tarif.PayoutValidity.Clear();

                // Months from commissioning to tariff start. A start one calendar year later and
                // three months earlier in the year gives 12 + (−3) = 9 leading zeros. At most one
                // of the two counters becomes non-zero.
                if (GültigkeitProPeriodeAb.CompareTo(InbetriebnahmeDatum) > 0)
                    PauschaleAlreadyDone = (GültigkeitProPeriodeAb.Year - InbetriebnahmeDatum.Year) * 12 + (GültigkeitProPeriodeAb.Month - InbetriebnahmeDatum.Month);
                else if (GültigkeitProPeriodeAb.CompareTo(InbetriebnahmeDatum) < 0)
                    LaufzeitInMonaten = (InbetriebnahmeDatum.Year - GültigkeitProPeriodeAb.Year) * 12 + (InbetriebnahmeDatum.Month - GültigkeitProPeriodeAb.Month);

                // Leading zeros for the months before the tariff starts.
                for (int i = 0; i < PauschaleAlreadyDone; i++)//für Monate vor InbetriebnahmeDatum
                    tarif.PayoutValidity.Add(0);

                // Ones for the tariff's full term, placed after the leading zeros.
                for (int i = PauschaleAlreadyDone; i < GültigkeitInMonaten + PauschaleAlreadyDone; i++)
                {
                    tarif.PayoutValidity.Add(1);
                }

                //Für Tarife, deren Inuse_From früher ist als InbetriebnahmeDatum
                //Wenn zB.. 12 Monate Laufzeit und LaufzeitInMonaten=4 nach Inbetriebnahme , dann müssen die ersten 4 Monate der 12 auf 0 gesetzt werden.
                int NurAktuell = (GültigkeitInMonaten - LaufzeitInMonaten) > 0 ? (GültigkeitInMonaten - LaufzeitInMonaten) : 0;

                // NurAktuell = max(term − months already elapsed, 0) is the remaining term. The
                // loop below clears entries from NurAktuell up to the term, so the ones that
                // remain are at months 0 … NurAktuell − 1. A 12-month term started 4 months before
                // commissioning keeps ones at 0–7 and zeros at 8–11. When the elapsed months reach
                // the term, every entry is cleared.
                int isZeroIter = NurAktuell;  //Für den Else_Fall, falls LaufzeitInMonaten >= GültigkeitInMonaten
                for (int i = NurAktuell; i < GültigkeitInMonaten; i++) //ACHTUNG !! Diese Schleife kann sich als Zero-IterationWorkaround auf den Else-Fall auswirken
                {
                    tarif.PayoutValidity[i] = 0;       //wir hatten schon 1 gesetzt
                    // In every case isZeroIter ends equal to the term length, so the padding below
                    // starts right after the term.
                    isZeroIter = i + 1;
                }

                // Pads with zeros from the term's end up to the extended frame. Nothing is added
                // when the term is already longer than that frame.
                for (int i = isZeroIter; i < ExtendedCalculationTimeFrameInMonths; i++)
                    tarif.PayoutValidity.Add(0); //Die letzteren Monate auf 0 setzen
            }
        }

        /// <summary>
        /// Computes monthly bill savings, only for systems with consumption. Per elapsed month it
        /// sums over the grid accounts (Energiekontos): PV-covered energy at the account's
        /// time-of-use savings rate, heat and heat-pump terms carried by the first account, and the
        /// costs before PV. Under net metering, saved energy and a feed-in credit replace plain
        /// usage, and the credit goes to Incentives.MonthlyResults. The first 12 months are also
        /// written back per account.
        /// </summary>
        private void CalculateMonthlySavings()
        {
            if (HasConsumption)
            {
                Savings.EnergyCostsBefore.Clear();
                Savings.MonthlyResults.Clear();

                //Preisliste befüllen
                for (var tariff = 0; tariff < DemandTariff.Data.HTNT.EnergyTariffRanges.Count; tariff++)
                {
                    // One time-of-use result per energy tariff range of the chosen demand tariff,
                    // in range order. Account i is later read with entry i, so accounts and ranges
                    // must line up by index.
                    TOUResultsperTariff TOUResults = new TOUResultsperTariff();
                    TOUResults.RangeValues = DemandTariff.Data.HTNT.EnergyTariffRanges[tariff].RangeValues;
                    Savings.TOUResultsperTariffList.Add(TOUResults);
                }

                //Preise Tarifen zuordnen    
                Savings.CalculateSavingsperTariff();
                //Monatliche Ersparnisse berechnen
                for (int monthCount = 0; monthCount < ExtendedCalculationTimeFrameInMonths; monthCount++)
                {
                    // Per-month accumulators across all accounts, reset for every month.
                    double savingsAmount = 0;
                    double savingsAmountWithFIT = 0;
                    double feedInSavingsAmount = 0;
                    double electricityCostsBeforeTotal = 0;
                    double heatCostsBeforeTotal = 0;

                    //Aufmaximierung der Bezugskosten um die Entwicklung einer Wärmepumpe in einem zukünftigen Szenario mit einzubeziehen
                    bool EnergiekontoVorhandenIstAufWaermepumpe = Project.SystemTypeInfo.HasThermal && Project.ThermalModel.HasWaermepumpe && Project.EconomyModel.Data.WaermepumpenTarifVorhanden;

                    // EnergiekontoVorhandenIstAufWaermepumpe is true when a thermal system, a heat
                    // pump and a heat-pump tariff are all present. It switches the usage basis to
                    // direct own consumption and adds heat-pump electricity to the pre-PV cost.
                    foreach (EnergiekontoModel Energiekonto in Savings.Energiekontos)
                    {
                        // IndexOf returns the first match, so i equals the loop position as long
                        // as no account object appears twice.
                        var i = Savings.Energiekontos.IndexOf(Energiekonto);

                        // PV-covered energy for calendar slot monthCount % 12, which is not
                        // shifted by StartingMonth here. It is consumption minus grid supply,
                        // floored at 0: 300 − 180 = 120, and 0 when supply exceeds consumption.
                        var energyUsage = Math.Max(0, Energiekonto.Data.Verbrauch.Value[monthCount % 12] - Energiekonto.Data.Netzbezug.Value[monthCount % 12]);
                        
                        if (EnergiekontoVorhandenIstAufWaermepumpe)
                        {
                            //für Wärmepumpen-Energiekonto wird der direkte Eigenverbrauch genutzt.
                            energyUsage = Energiekonto.Data.DirekterEigenverbrauch.Value[monthCount % 12];
                        }

                        // Time-of-use savings rate for this elapsed month, times the grid price
                        // increase for the same month.
                        var electricityCostsTotal = Savings.TOUResultsperTariffList[i].GetEnergyrateSavings(monthCount) * PriceIncrease.Monthly[monthCount];//FIT ist im TOUResults schon enthalten, dadurch identisch zur faktischen Rechnung

                        // Saving from PV-covered energy: rate × price increase × degradation ×
                        // energy.
                        var ecostsAfterPV = electricityCostsTotal * MonthlyDegradation[monthCount] * (energyUsage);

                        // The yearly heating-rod energy is spread evenly, one twelfth per month,
                        // before the heat price and its increase are applied. The heat figures are
                        // the whole project's, so only the first account carries them.
                        var heatCosts = i == 0 ? (HeatingRodEnergy / 12 * ArbeitspreisWaerme) * PriceIncreaseThermal.Monthly[monthCount] : 0;
                        // Heat-pump electricity covered by solar, one twelfth per month at the
                        // heat-pump electricity price. It is carried by the first account only,
                        // and only when a heat pump and its tariff both exist.
                        var heatpumpETariff = i == 0 && Project.ThermalModel.HasWaermepumpe && Project.EconomyModel.Data.WaermepumpenTarifVorhanden ? (HeatpumpEnergyCoveredBySolar / 12 * ArbeitspreisWaermepumpenStrom) * PriceIncreaseWaermepumpenStrom.Monthly[monthCount] : 0;// Workaround für Sparmodell mit Wärmepumpe

                        // Outside net metering this running sum is the month's saving. Under net
                        // metering it is replaced below.
                        savingsAmount += ecostsAfterPV + heatCosts + heatpumpETariff;

                         
                        // NVerg stays 0 outside net metering, so it adds nothing to the first-year
                        // record below.
                        double NVerg = 0; //Monatliche Nachbatterievergütung

                        //Autarkiemodell
                        if (Project.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
                        {
                            // ConsumptionSavings is overwritten for each account, so after the
                            // loop it holds the last account's period savings.
                            ConsumptionSavings = Energiekonto.Data.PeriodenErsparnisse.Value;
                            // Saved energy comes from the account's period savings for the
                            // calendar slot. It is divided by the degradation at monthCount % 12
                            // and multiplied by the degradation at monthCount, so only the change
                            // since the matching first-year month applies. Factors 0.99 at month 3
                            // and 0.95 at month 27 scale the energy by 0.95/0.99 ≈ 0.96.
                            ecostsAfterPV = electricityCostsTotal * MonthlyDegradation[monthCount] * (ConsumptionSavings[monthCount % 12] / MonthlyDegradation[monthCount % 12]);
                            // Only this term and the heat cost make up the net-metering monthly
                            // saving; the heat-pump tariff term is not included.
                            savingsAmountWithFIT += ecostsAfterPV + heatCosts;

                            // Feed-in credited this month is the month's credit minus the credit
                            // carried over from the previous month.
                            double einspeisung = Energiekonto.Data.GutschriftMonat.Value[monthCount % 12] - Energiekonto.Data.GutschriftAusVormonat.Value[monthCount % 12];
                            // For balancing periods other than monthly, the sum of the capped
                            // period balances is added in calendar slot 11, but only when that sum
                            // is positive.
                            if (DemandTariff.Data.PeriodicDuration != BilanzierungsPeriodenDauer.Monatlich.ToString() && monthCount % 12 == 11 && Energiekonto.Data.PeriodenSaldoInKWhNachCap.Value.Sum() > 0)
                            {
                                einspeisung += Energiekonto.Data.PeriodenSaldoInKWhNachCap.Value.Sum();
                            }

                            // The post-battery credit is the remaining feed-in times the sell
                            // rate, aged by price increase and degradation; as for the savings
                            // above, the account's first-year degradation is divided out first.
                            NVerg = Savings.SellRate * PriceIncrease.Monthly[monthCount] * MonthlyDegradation[monthCount] * (einspeisung / MonthlyDegradation[monthCount % 12]);

                            // Credits from all accounts are summed, and the total goes to
                            // Incentives.MonthlyResults after the account loop.
                            feedInSavingsAmount += NVerg;
                            // Replaces the usage-based sum with the net-metering sum accumulated
                            // over the accounts so far.
                            savingsAmount = savingsAmountWithFIT;
                        }

                        // Cost before PV: the account's full consumption at its rate without PV
                        // for the calendar slot, aged by the grid price increase.
                        var electricityCostsBefore = Energiekonto.Data.Verbrauch.Value[monthCount % 12] * Savings.TOUResultsperTariffList[i].GetEnergyRateWithoutPV(monthCount % 12) * PriceIncrease.Monthly[monthCount];
                        // Heat bought before PV (total heat demand / 12 at the heat price) is
                        // charged to the first account only, and only when there is no heat pump.
                        var electricityCostsBeforePV = i > 0 || Project.ThermalModel.HasWaermepumpe ? 0 : (TotalHeatConsumption / 12 * ArbeitspreisWaerme) * PriceIncreaseThermal.Monthly[monthCount];
                        heatCostsBeforeTotal += electricityCostsBeforePV;
                        // Heat-pump electricity before PV, first account only. It enters the
                        // totals only in the heat-pump tariff case.
                        var electricityCostsBeforePVNoHeatpump = i == 0 ? (TotalHeatpumpEnergyElectric / 12 * ArbeitspreisWaermepumpenStrom) * PriceIncreaseWaermepumpenStrom.Monthly[monthCount] : 0;

                        // Die Wärmepumpe wird als Durchschnitt auf die 12 Monate hochgerechnet so wie beim Energiekonto
                        electricityCostsBeforeTotal += electricityCostsBefore + (EnergiekontoVorhandenIstAufWaermepumpe ? electricityCostsBeforePVNoHeatpump : 0);

                        // Only the first twelve elapsed months are stored per account, in arrays
                        // indexed 0–11 by elapsed month.
                        if (monthCount < 12)
                        {
                            //Bug 14192 Liste das erste Jahr befüllen , für spätere Ausgabe
                            Energiekonto.Data.KostenOhneSolar.Value[monthCount] = electricityCostsBefore + electricityCostsBeforePV + (EnergiekontoVorhandenIstAufWaermepumpe ? electricityCostsBeforePVNoHeatpump : 0);
                            // The recorded saving includes the net-metering credit NVerg and the
                            // heat and heat-pump terms. Costs with solar are the cost without
                            // solar minus this saving.
                            Energiekonto.Data.KostenErsparnis.Value[monthCount] = ecostsAfterPV + NVerg + heatCosts + heatpumpETariff;
                            Energiekonto.Data.KostenMitSolar.Value[monthCount] = Energiekonto.Data.KostenOhneSolar.Value[monthCount] - Energiekonto.Data.KostenErsparnis.Value[monthCount];
                        }
                    }

                    // Pre-PV cost for the month: electricity plus heat over all accounts. It is
                    // not scaled for a partial first month.
                    Savings.EnergyCostsBefore.Add(electricityCostsBeforeTotal + heatCostsBeforeTotal);

                    Savings.MonthlyResults.Add(savingsAmount);
                    
                    if (Project.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
                    {
                        // Under net metering CalculateMonthlyEarnings did not run, so this is the
                        // only place that writes Incentives.MonthlyResults. It adds one entry per
                        // elapsed month.
                        Incentives.MonthlyResults.Add(feedInSavingsAmount); //Hinzufügen der Nachbatterievergütung
                    }
                }                

                if (Savings.MonthlyResults.Count > 0)
                {
                    // Month 0 is scaled by the operating share of the commissioning month.
                    // EnergyCostsBefore is not scaled.
                    Savings.MonthlyResults[0] = Savings.MonthlyResults[0] * GetFirstMonthPorportion();  //In der Anzeige immer noch anteilig pro Tag berecnen
                }
                    

                if (Project.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
                {

                    if(Incentives.MonthlyResults.Count > 0)
                    { 
                        // Applies the same partial-month scaling to the net-metering credit.
                        Incentives.MonthlyResults[0] = Incentives.MonthlyResults[0] * GetFirstMonthPorportion();  //In der Anzeige immer noch anteilig pro Tag berecnen
                    }

                }


            }
        }

        /// <summary>
        /// Sizes the calculation frame. With tariffs, each one proposes study years × 12 months,
        /// plus 12 − StartingMonth when it pays full years. Betrachtungszeitraum keeps the largest
        /// proposal, and CalculationTimeFrameInMonths follows it, capped at 1176. Example: 20
        /// years, StartingMonth 3, full-year payout → 249 months, 21 years, extended 261 months and
        /// 22 years. Without tariffs only the extended values are set, and
        /// CalculationTimeFrameInMonths stays 0.
        /// </summary>
        private void GetCalculationTimeFrame()
        {
            //Update MaximalMonatsVergütung nachdem er Betrachtungszeitraumberechnet und darüber die mögliche maximale Ausnutzungsdauer der Tarife berechnet wurde
            int maxMonths = 98 * 12;
            // The cap is 98 × 12 = 1176 months, so CalculationTimeFrameInMonths never exceeds it,
            // whatever the tariffs propose.
            if (ProductionTariffList.ProductionTariffModels != null && ProductionTariffList.ProductionTariffModels.Count > 0)
            {
                foreach (ProductionTariffModel tarif in ProductionTariffList.ProductionTariffModels)
                {

                    double TarifGültigkeit = 0;
                    int TarifLaufzeitInMonaten = 0;
                    // With FullYearPayout the term runs to the end of the calendar year after the
                    // last study year. StartingMonth 3 adds 9 months, so elapsed month 248 falls
                    // in calendar slot 11.
                    if (tarif.FullYearPayout)
                        TarifGültigkeit = Project.EconomyModel.Data.Betrachtungszeitraum * 12 + (12 - StartingMonth); //MaximalPayout einen Monat später
                    else
                        TarifGültigkeit = Project.EconomyModel.Data.Betrachtungszeitraum * 12;

                    // Betrachtungszeitraum starts at 0 on a new instance and is counted in months
                    // here, unlike the project's value, which is in years.
                    Betrachtungszeitraum = TarifGültigkeit > Betrachtungszeitraum ? TarifGültigkeit : Betrachtungszeitraum; //Wenn es einen Tarif gibt, der länger gültig ist als der Betrachtungszeitraum, wird dieser Zeitraum im folgenden angezeigt und bei den Ergebnissen berechnet
                    // The mask of an earlier calculation is dropped first (it is padded to that
                    // run's frame and not saved), so the frame depends on the project alone, as
                    // for a loaded project; CreateNormalProductionTarifList rebuilds it below.
                    tarif.PayoutValidity.Clear();
                    // The mask was just cleared, so Count is 0 and the term becomes
                    // (int)Betrachtungszeitraum.
                    TarifLaufzeitInMonaten = Betrachtungszeitraum < tarif.PayoutValidity.Count ? tarif.PayoutValidity.Count : (int)Betrachtungszeitraum; 
                    CalculationTimeFrameInMonths = TarifLaufzeitInMonaten > CalculationTimeFrameInMonths ? TarifLaufzeitInMonaten : CalculationTimeFrameInMonths;//shows how many months are needed for calculation
                    CalculationTimeFrameInMonths = CalculationTimeFrameInMonths > maxMonths ? maxMonths : CalculationTimeFrameInMonths; //shows how many months are needed for calculation

                    ExtendedCalculationTimeFrameInMonths = CalculationTimeFrameInMonths + 12;
                    // Integer division: 249 months gives 20 + 1 = 21 years, and 240 months also
                    // gives 21.
                    CalculationTimeFrameFullInYears = CalculationTimeFrameInMonths / 12 + 1; //shows how many years are needed for calculation
                    ExtendedCalculationTimeFrameFullInYears = CalculationTimeFrameFullInYears + 1;
                }
            }
            else//Projektsettings sind nicht richtig
            {
                // Without production tariffs the frame is the study period plus one year: 20 gives
                // 21 years and 252 months.
                ExtendedCalculationTimeFrameFullInYears = (int)(Project.EconomyModel.Data.Betrachtungszeitraum + 1);
                ExtendedCalculationTimeFrameInMonths = ExtendedCalculationTimeFrameFullInYears * 12;
            }
        }

        /// <summary>
        /// Prints frame sizes, energies and each tariff's mask to the console. Energies read from
        /// the simulation model are divided by 3,600,000 to show kWh.
        /// </summary>
        private void writeDebuggingConsole()
        {
            Console.WriteLine("----------------------- DEBUGGING INVESTMENT -------------------------");                   
            Console.WriteLine("IncentivesPayoutInMonths: " + IncentivesPayoutInMonths);
            Console.WriteLine("calculation_time_frame_in_months: " + CalculationTimeFrameInMonths);
            Console.WriteLine("calculation_time_frame_full_in_years: " + CalculationTimeFrameFullInYears);           
            Console.WriteLine("ExtendedCalculationTimeFrameInMonths: " + ExtendedCalculationTimeFrameInMonths);
            Console.WriteLine("extended_calculation_time_frame_full_in_years: " + ExtendedCalculationTimeFrameFullInYears);
            Console.WriteLine("OwnConsumptionRatio: " + OwnConsumptionRatio);
            Console.WriteLine("power_generated_yearly: " + PowerGeneratedYearly);
            Console.WriteLine("power_feedin_yearly: " + PowerFeedInYearly);
            Console.WriteLine("power_consumption_yearly: " + PowerConsumptionYearly);
            Console.WriteLine("ConsumptionToProductionRatio: " + ConsumptionToProductionRatio + "\n");


            for (int i = 0; i < Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio.MonthlyValuesSI.Length; i++)
                Console.WriteLine("OwnconsumptionRatio @month " + i + ": " + Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio.MonthlyValuesSI[i]);
            for (int i = 0; i < Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio.MonthlyValuesSI.Length; i++)
                Console.WriteLine("OwnconsumptionRatioMonthly @month " + i + ": " + (Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio.MonthlyValuesSI[i] * (Project.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.MonthlyValuesSI[i] / 3600000)));
            for (int i = 0; i < Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedIn.MonthlyValuesSI.Length; i++)
                Console.WriteLine("FeedInMonthly @ month " + i + ": " + (Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedIn.MonthlyValuesSI[i] / 3600000));
            for (int i = 0; i < Project.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.MonthlyValuesSI.Length; i++)
                Console.WriteLine("PVGeneratorenergieAC @ month " + i + ": " + (Project.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.MonthlyValuesSI[i] / 3600000));
            for (int i = 0; i < Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridSupply.MonthlyValuesSI.Length; i++)
                Console.WriteLine("ResultsConsumption.GridSupply @ month " + i + ": " + (Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridSupply.MonthlyValuesSI[i] / 3600000));
            for (int i = 0; i < Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumption.MonthlyValuesSI.Length; i++)
                Console.WriteLine("ResultsConsumption.OwnConsumption @ month " + i + ": " + (Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumption.MonthlyValuesSI[i] / 3600000));
            Console.WriteLine("PVGeneratorenergieAC: " + (Project.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI / 3600000));
            
            Console.WriteLine("FeedInYearly: " + (Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedIn.YearlyValueSI / 3600000));
            Console.WriteLine("OwnConsumptionYearly: " + ((Project.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI - Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedIn.YearlyValueSI) / 3600000));
                                     
            foreach (ProductionTariffModel tarif in this.ProductionTariffList.ProductionTariffModels)
                for (int i = 0; i < tarif.PayoutValidity.Count; i++)
                    Console.WriteLine("TariffName: " + tarif.Data.Name + " @month " + i + ": " + tarif.PayoutValidity[i]);

            Console.WriteLine("");
            Console.WriteLine("");

            // Sums the credit payments over all cash-flow periods for display.
            double AnnualLoan = 0;
            for (int i = 0; i < Project.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse.Count; i++)
            {
                AnnualLoan += Project.EconomyModel.Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].SummeKreditzahlungen;
            }
            Console.WriteLine("AnnualLoan: " + AnnualLoan);
            Console.WriteLine("----------------------  DEBUGGING INVESTMENT END -------------------------");
            }

        /// <summary>
        /// Earnings for one tariff in one elapsed month, used when the system has no consumption.
        /// Each component is mask × rate × (1 + monthly change)^month × share × degradation ×
        /// energy in kWh. It goes into the tariff's breakdown and is added to the component total.
        /// Direct sale is assigned rather than added, and is skipped when Pauschale is true.
        /// </summary>
        private void CalculateMonthlyEarningsForTariffWithoutConsumption(int CurrentProductionTariffListIndex, int CalculationTimeFrameInMonthsCurrent, int CurrentMonth, bool Pauschale = false)
        {
            var maximalPayoutRatio = Incentives.GenerationMaximalPayoutRatioList[CurrentProductionTariffListIndex];
            var feedinPayoutRatio = Incentives.FeedInMaximalPayoutRatioList[CurrentProductionTariffListIndex];
            // Direct sale takes the feed-in share the tariff does not pay: a maximum ratio of 0.7
            // leaves 0.3.
            var directMarketingRatio = 1 - Incentives.FeedInMaximalPayoutRatioList[CurrentProductionTariffListIndex];

            // Records degraded feed-in for this elapsed month in SI units. PublishResults later
            // sums its first 12 entries into GridFeedInWithDegradation.
            Degradation.NetzeinspeisungImErstenJahr[CalculationTimeFrameInMonthsCurrent] = this.MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * this.PowerFeedInMonthly[CurrentMonth];
        
            
            //feedin
            this.Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent] =
                ProductionTariffList.ProductionTariffModels[CurrentProductionTariffListIndex].PayoutValidity[CalculationTimeFrameInMonthsCurrent] *
                (Incentives.FeedInCalculationRateList[CurrentProductionTariffListIndex] * Math.Pow(1 + PreisaenderungsFaktorEinspeiseverguetung, CalculationTimeFrameInMonthsCurrent) * feedinPayoutRatio *
                ((this.MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * PowerFeedInMonthly[CurrentMonth] / 3.6e+6)));

            // Example: mask 1, rate 0.08, monthly change 0.002, month 12, share 1, degradation
            // 0.99 and feed-in 3.6e8 J (100 kWh). That gives 0.08 × 1.0243 × 0.99 × 100 ≈ 8.11 for
            // this tariff, which is then added to the total.
            Incentives.Components.FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent] = Incentives.Components.FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent] + Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent];


            //consumption
            this.Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Consumption.Monthly[CalculationTimeFrameInMonthsCurrent] =
                ProductionTariffList.ProductionTariffModels[CurrentProductionTariffListIndex].PayoutValidity[CalculationTimeFrameInMonthsCurrent] *
                (Incentives.ConsumptionCalculationRateList[CurrentProductionTariffListIndex] * Math.Pow(1 + PreisaenderungsFaktorEigenverbrauchsverguetung, CalculationTimeFrameInMonthsCurrent) *
                ((this.MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * this.PowerConsumptionMonthly[CurrentMonth] / 3.6e+6)));
            
            // Unlike feed-in and generation, the consumption term here has no share factor.
            Incentives.Components.Consumption.Monthly[CalculationTimeFrameInMonthsCurrent] = Incentives.Components.Consumption.Monthly[CalculationTimeFrameInMonthsCurrent] + Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Consumption.Monthly[CalculationTimeFrameInMonthsCurrent];


            //generation
            Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Generation.Monthly[CalculationTimeFrameInMonthsCurrent] =
                ProductionTariffList.ProductionTariffModels[CurrentProductionTariffListIndex].PayoutValidity[CalculationTimeFrameInMonthsCurrent] *
                (Incentives.GenerationCalculationRateList[CurrentProductionTariffListIndex] * Math.Pow(1 + PreisaenderungsFaktorGrundverguetung, CalculationTimeFrameInMonthsCurrent) * maximalPayoutRatio *
                ((this.MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * this.PowerGeneratedMonthly[CurrentMonth] / 3.6e+6)));
           
            Incentives.Components.Generation.Monthly[CalculationTimeFrameInMonthsCurrent] = Incentives.Components.Generation.Monthly[CalculationTimeFrameInMonthsCurrent] + Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Generation.Monthly[CalculationTimeFrameInMonthsCurrent];
            
            // Because direct sale is assigned, the last call with Pauschale false in a month
            // decides its value.
            if (!Pauschale)
                Incentives.Components.DirectSaleOfPower.Monthly[CalculationTimeFrameInMonthsCurrent] = SolarElectricityMarketPrice * directMarketingRatio * MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * PowerFeedInMonthly[CurrentMonth] / 3.6e+6; 
        }

        /// <summary>
        /// Same structure as the overload above, for systems with consumption. Here the feed-in
        /// share depends on own consumption, and the consumption term uses the tariff's range ratio
        /// and sign. Battery discharge may also count as consumption.
        /// </summary>
        private void CalculateMonthlyEarningsForTariffWithConsumption(int CurrentProductionTariffListIndex, int CalculationTimeFrameInMonthsCurrent, int CurrentMonth, bool Pauschale = false)
        {
            var maximalPayoutRatio = Incentives.GenerationMaximalPayoutRatioList[CurrentProductionTariffListIndex];
            var feedinPayoutRatio = 0.0;
            var consumeRangeRatio = 1.0;
            var directMarketingRatio = 0.0;
            // Expense consumption tariffs turn the consumption incentive negative through a factor
            // of −1.
            var overProductionRatio = ProductionTariffList.ProductionTariffModels[CurrentProductionTariffListIndex].Data.ConsumptionTariff.IsExpense ? -1 : 1;

            // If the yearly own-consumption ratio exceeds the share not paid as feed-in, the whole
            // feed-in is paid at the tariff and nothing goes to direct sale. Example: maximum
            // feed-in ratio 0.7 and own consumption 0.4, which is greater than 0.3.
            if (Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio.YearlyValueSI > (1 - Incentives.FeedInMaximalPayoutRatioList[CurrentProductionTariffListIndex]) )
            {
                feedinPayoutRatio = 1; //Wenn es für den Kunden profitabeler ist, eine hohe  Einspeisung zu haben, dann immer die max. Einspeisung nehmen.
                directMarketingRatio = 0;                
            }
            else //Standard-Berechnung
            {
                // Otherwise the maximum ratio is scaled by 1 / (1 − monthly own-consumption
                // ratio), and the rest goes to direct sale: 0.7 / (1 − 0.2) = 0.875, leaving 0.125
                // for direct sale. A monthly ratio of exactly 1 divides by zero, which in double
                // arithmetic yields infinity.
                feedinPayoutRatio = Incentives.FeedInMaximalPayoutRatioList[CurrentProductionTariffListIndex] * (1 / (1 - Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio.MonthlyValuesSI[CurrentMonth])); //EinspeisungsQuote als Faktor auf Vergütung
                directMarketingRatio = 1 - feedinPayoutRatio;
            }
            Degradation.NetzeinspeisungImErstenJahr[CalculationTimeFrameInMonthsCurrent] = MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * PowerFeedInMonthly[CurrentMonth];
            consumeRangeRatio = Incentives.ConsumptionRangeRatioList[CurrentProductionTariffListIndex];

            //feedin           
            Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent] = ProductionTariffList.ProductionTariffModels[CurrentProductionTariffListIndex].PayoutValidity[CalculationTimeFrameInMonthsCurrent] *
                (Incentives.FeedInCalculationRateList[CurrentProductionTariffListIndex] * Math.Pow(1 + PreisaenderungsFaktorEinspeiseverguetung, CalculationTimeFrameInMonthsCurrent) * feedinPayoutRatio * 
                ((MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * PowerFeedInMonthly[CurrentMonth] / 3.6e+6)));

            Incentives.Components.FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent] = Incentives.Components.FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent] + Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].FeedIn.Monthly[CalculationTimeFrameInMonthsCurrent];

            //consumption

            double PowerConsumedForIncentive;
            // With an electric car and a battery whose first listed system is AC-coupled, battery
            // discharge for the calendar slot counts as consumption for this incentive.
            if (Project.SystemTypeInfo.HasElectricCar &&
                Project.SystemTypeInfo.HasBatterySystem &&
                Project.BatterySystemModel.ListOfBatterySystems.FirstOrDefault().IsAcCoupling)
            {
                PowerConsumedForIncentive = PowerConsumptionMonthly[CurrentMonth] + BatteryDischargeMonthly[CurrentMonth];
            }
            else
            {
                PowerConsumedForIncentive = PowerConsumptionMonthly[CurrentMonth];
            }

            // Consumption incentive including range ratio and sign: range ratio 0.5 on an expense
            // tariff gives −0.5 times the rate-based amount.
            Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Consumption.Monthly[CalculationTimeFrameInMonthsCurrent] = ProductionTariffList.ProductionTariffModels[CurrentProductionTariffListIndex].PayoutValidity[CalculationTimeFrameInMonthsCurrent] *
                (Incentives.ConsumptionCalculationRateList[CurrentProductionTariffListIndex] * Math.Pow((1 + PreisaenderungsFaktorEigenverbrauchsverguetung), CalculationTimeFrameInMonthsCurrent) * consumeRangeRatio * overProductionRatio * 
                 (MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * PowerConsumedForIncentive / 3.6e+6));

            Incentives.Components.Consumption.Monthly[CalculationTimeFrameInMonthsCurrent] = Incentives.Components.Consumption.Monthly[CalculationTimeFrameInMonthsCurrent] + Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Consumption.Monthly[CalculationTimeFrameInMonthsCurrent];
            
            //generation
            Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Generation.Monthly[CalculationTimeFrameInMonthsCurrent] = ProductionTariffList.ProductionTariffModels[CurrentProductionTariffListIndex].PayoutValidity[CalculationTimeFrameInMonthsCurrent] *
                (Incentives.GenerationCalculationRateList[CurrentProductionTariffListIndex] * Math.Pow((1 + PreisaenderungsFaktorGrundverguetung), CalculationTimeFrameInMonthsCurrent) * maximalPayoutRatio * MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * PowerGeneratedMonthly[CurrentMonth] / 3.6e+6);
            
            Incentives.Components.Generation.Monthly[CalculationTimeFrameInMonthsCurrent] = Incentives.Components.Generation.Monthly[CalculationTimeFrameInMonthsCurrent] + Incentives.MonthlyBreakdown[CurrentProductionTariffListIndex].Generation.Monthly[CalculationTimeFrameInMonthsCurrent];
                        
            // As in the other overload, direct sale is assigned, and it is skipped once a feed-in
            // tariff has already paid in this month.
            if (!Pauschale)
                Incentives.Components.DirectSaleOfPower.Monthly[CalculationTimeFrameInMonthsCurrent] = SolarElectricityMarketPrice * directMarketingRatio * (MonthlyDegradation[CalculationTimeFrameInMonthsCurrent] * PowerFeedInMonthly[CurrentMonth] / 3.6e+6);
        }
        /// <summary>
        /// Three-argument overload for the flat case and for projects without tariffs. It pays no
        /// tariff money, only direct sale of the whole degraded feed-in at market price. It takes
        /// the elapsed month and the calendar slot and does not read the tariff index.
        /// </summary>
        private void CalculateMonthlyEarningsForTariffWithoutConsumption(int CurrentProductionTariffListIndex, int CurrentMonth, int CurrentMonthtmp)
        {
            Degradation.NetzeinspeisungImErstenJahr[CurrentMonth] = MonthlyDegradation[CurrentMonth] * PowerFeedInMonthly[CurrentMonthtmp];

            /*Bug:5902*/
            this.Incentives.Components.FeedIn.Monthly[CurrentMonth] = this.Incentives.Components.FeedIn.Monthly[CurrentMonth] + 0;
            // Adding 0 leaves the three component totals unchanged for this month.
            this.Incentives.Components.Consumption.Monthly[CurrentMonth] = this.Incentives.Components.Consumption.Monthly[CurrentMonth] + 0;
            this.Incentives.Components.Generation.Monthly[CurrentMonth] = this.Incentives.Components.Generation.Monthly[CurrentMonth] + 0;

            // Assigned, so it replaces any direct-sale value set earlier in the same month.
            this.Incentives.Components.DirectSaleOfPower.Monthly[CurrentMonth] = SolarElectricityMarketPrice * MonthlyDegradation[CurrentMonth] * PowerFeedInMonthly[CurrentMonthtmp] / 3.6e+6;
        }

        #region IncentiveCalculationAndingFsolar
                
        /// <summary>
        /// Average price per unit consumed for one grid account. The sum of Rechnung is charged at
        /// the account's SpezifischerArbeitspreis and the rest of consumption at
        /// Stromgestehungskosten, then divided by yearly consumption. Example: 1000, consumption
        /// 4000, rate 0.30, 0.10 → (300 + 0.75 × 4000 × 0.10) / 4000 = 0.15. Returns 0 when there
        /// is no consumption. SpezifischerArbeitspreis[i] must already be filled.
        /// </summary>
        private double GetAveragePriceOs(int iEnergiekonto) //Energiekonto=Hausanschluss
        {
            var cashback = Project.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos[iEnergiekonto].Data.Rechnung.Value.Sum();
            var consumption = Project.EconomyModel.Data.BilanzierungsModel.Data.Energiekontos[iEnergiekonto].GetVerbrauchYearly();
            if (consumption <= 0)
                return 0; //Fall ohne Verbrauch

            var cashbackRatio = cashback / consumption;

            return (cashback * Project.EconomyModel.Data.SpezifischerArbeitspreis[iEnergiekonto].Value + ((1 - cashbackRatio) * consumption * Project.EconomyModel.Data.ResultsModel.Data.Stromgestehungskosten)) / consumption;
        }

        #endregion
        /// <summary>
        /// Writes results into the project: average rate and gross saving per demand tariff range,
        /// and electric-car driving costs. It also writes monthly and first-year incentive and
        /// saving series, per-tariff breakdowns and first-year degraded feed-in. It runs after both
        /// passes. Tariff ranges, Savings.TOUResultsperTariffList and Savings.Energiekontos are
        /// paired by index.
        /// </summary>
        public void PublishResults()
        {
            var economyModelData = Project.EconomyModel.Data;
            // Cleared before refilling, because the driving-cost step and GetAveragePriceOs index
            // this list by account.
            economyModelData.SpezifischerArbeitspreis.Clear();
            economyModelData.ErsparnisseProTarif.Clear();
            for (var tariff = 0; tariff < Savings.TOUResultsperTariffList.Count; tariff++)//befüllt die Vergütungstarife
            {
                KeyValuePair<string, double> AverageSavingsEfficiency = new KeyValuePair<string, double>(DemandTariff.Data.HTNT.EnergyTariffRanges[tariff].Tarifname, Savings.TOUResultsperTariffList[tariff].getAverageEnergyrate());
                economyModelData.SpezifischerArbeitspreis.Add(AverageSavingsEfficiency);
            }

            if (Savings.Energiekontos.Count > 0) //befüllt die gesamten Ersparnisse pro Tarif
            {
                for (var tariff = 0; tariff < Savings.TOUResultsperTariffList.Count; tariff++)//befüllt die Vergütungstarife
                {
                    // Gross saving per range: account i's yearly consumption minus grid supply,
                    // times range i's average rate.
                    KeyValuePair<string, double> grossSavingsPerTariff = new KeyValuePair<string, double>(DemandTariff.Data.HTNT.EnergyTariffRanges[tariff].Tarifname, (Savings.Energiekontos[tariff].Data.Verbrauch.Value.Sum() - Savings.Energiekontos[tariff].Data.Netzbezug.Value.Sum()) * Savings.TOUResultsperTariffList[tariff].getAverageEnergyrate()); //bug 13717
                    economyModelData.ErsparnisseProTarif.Add(grossSavingsPerTariff);
                }
            }

            // Driving costs without PV are the car's energy need at each account's average rate.
            // With PV, net metering prices the full need at GetAveragePriceOs. Otherwise the need
            // remaining with PV is bought at the average rate, and the part covered by PV is
            // charged at Stromgestehungskosten.
            if (Project.SystemTypeInfo.HasElectricCar)
            {
                // Bug 9504 Anzeige Fahrkosten
                economyModelData.FahrkostenohnePV = 0;
                economyModelData.FahrkostenMitPV = 0;
                for (int i = 0; i < Project.EconomyModel.Data.SpezifischerArbeitspreis.Count; i++)
                {
                    economyModelData.FahrkostenohnePV += Project.EconomyModel.Data.BilanzierungsModel.Data.EnergieBedarfAutoOhnePV[i] * economyModelData.SpezifischerArbeitspreis[i].Value;
                    var energiekostenfahrstrom = (Project.EconomyModel.Data.BilanzierungsModel.Data.EnergieBedarfAutoOhnePV[i] - Project.EconomyModel.Data.BilanzierungsModel.Data.EnergieBedarfAutoMitPV[i]) * economyModelData.ResultsModel.Data.Stromgestehungskosten;
                    if (Project.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
                        economyModelData.FahrkostenMitPV += (GetAveragePriceOs(i)) * Project.EconomyModel.Data.BilanzierungsModel.Data.EnergieBedarfAutoOhnePV[i];
                    else
                        economyModelData.FahrkostenMitPV += (Project.EconomyModel.Data.BilanzierungsModel.Data.EnergieBedarfAutoMitPV[i] * economyModelData.SpezifischerArbeitspreis[i].Value) + energiekostenfahrstrom;
                }

                // Specific costs per 100 units of yearly driving distance.
                economyModelData.FahrkostenohnePVSpez = economyModelData.FahrkostenohnePV / Project.ElectricVehiclesModel.GetFahrleistungProJahr() * 100;
                economyModelData.FahrkostenMitPVSpez = economyModelData.FahrkostenMitPV / Project.ElectricVehiclesModel.GetFahrleistungProJahr() * 100;
            }

            //monatliche Ergebnisse anbieten
            economyModelData.MonatlicheVerguetung.Clear();
            economyModelData.MonatlicheEinsparungen.Clear();

            // The monthly series are assigned from the result lists of Incentives and Savings.
            economyModelData.MonatlicheVerguetung = Incentives.MonthlyResults;
            economyModelData.MonatlicheEinsparungen = Savings.MonthlyResults;

            economyModelData.JaehrlicheStromKostenVorher = Savings.ElectricityCostsBeforePerYear;
            economyModelData.JaehrlicheEinsparungen = Savings.SavingsPerYear;
            // Entry 0 of the yearly series is replaced by the first-year totals from the
            // components.
            economyModelData.JaehrlicheEinsparungen[0] = Savings.FirstYear;
            economyModelData.JaehrlicheVerguetung[0] = Incentives.FirstYear;

            economyModelData.JaehrlicheEinsparungenWaerme = Savings.SavingsPerYearThermal;
            economyModelData.JaehrlicheEinsparungenWaermepumpenStrom = Savings.SavingsPerYearHeatpumpElectricity;
            
            economyModelData.JaehrlicheEinspeiseverguetung[0] = Incentives.Components.FeedIn.FirstYear;
            economyModelData.JaehrlicheEigenverbrauchsverguetung[0] = Incentives.Components.Consumption.FirstYear;
            economyModelData.JaehrlicheErzeugungsverguetung[0] = Incentives.Components.Generation.FirstYear;
            economyModelData.JaehrlicheVerguetungAusDirektvermarktung[0] = Incentives.Components.DirectSaleOfPower.FirstYear;

            // Specific rates per tariff, as used in the earnings pass.
            economyModelData.SpezifischeEinspeiseverguetung = Incentives.FeedInCalculationRateList;
            economyModelData.SpezifischeEigenverbrauchsverguetung = Incentives.ConsumptionCalculationRateList;
            economyModelData.SpezifischeErzeugungssverguetung = Incentives.GenerationCalculationRateList;

            for (int i2 = 0; i2 < Project.EconomyModel.Data.ProductionTariffList.ProductionTariffModels.Count; i2++)
            {
                Project.EconomyModel.Data.ProductionTariffList.ProductionTariffModels[i2].Data.Results = new IncentiveConcepts(ExtendedCalculationTimeFrameInMonths);
                // Each production tariff gets the breakdown stored at the same index in
                // Incentives.MonthlyBreakdown.
                Project.EconomyModel.Data.ProductionTariffList.ProductionTariffModels[i2].Data.Results = Incentives.MonthlyBreakdown[i2]; //Liste mit monatlichen Vergütungen pro Tarif gefüllt
            }

            //MonthlyFeedIn with Degradation for investment calculations
            Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedInWithDegradation.YearlyValueSI = 0;
            // The first twelve degraded feed-in entries become the monthly values, and their sum
            // the yearly value, both in SI units. Under net metering the earnings pass does not
            // run, so these entries hold whatever Degradation contained after construction.
            for (int i = 0; i < 12; i++)
            {
                Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedInWithDegradation.MonthlyValuesSI[i] = Degradation.NetzeinspeisungImErstenJahr[i];
                Project.ResultModel.SimulationResultsModel.Data.ResultsConsumption.GridFeedInWithDegradation.YearlyValueSI += Degradation.NetzeinspeisungImErstenJahr[i];
            }

        }       
        #endregion


        #region TariffCalculatorProperties
        /// <summary>
        /// The project is both the source of all inputs and the place where PublishResults writes
        /// its results.
        /// </summary>
        internal ProjectModel Project;

        /// <summary>
        /// InstalledCapacity
        /// </summary>		
        private double _InstalledCapacity;
        public double InstalledCapacity
        {
            get
            {
                return this._InstalledCapacity;
            }
            set
            {
                this._InstalledCapacity = value;
            }
        }
        /// <summary>
        /// EnteredBetrachtungszeitraum
        /// </summary>		
        private double _EnteredBetrachtungszeitraum;

        public double EnteredBetrachtungszeitraum
        {
            get
            {
                return this._EnteredBetrachtungszeitraum;
            }
            set
            {
                this._EnteredBetrachtungszeitraum = value;
            }
        }

        /// <summary>
        /// Betrachtungszeitraum
        /// </summary>		
        private double _Betrachtungszeitraum;
        /// <summary>
        /// In months once GetCalculationTimeFrame has run: the longest tariff term proposed, not
        /// the entered study period.
        /// </summary>
        public double Betrachtungszeitraum
        {
            get
            {
                return this._Betrachtungszeitraum;
            }
            set
            {
                this._Betrachtungszeitraum = value;
            }
        }
        /// <summary>
        /// calculation_time_frame_in_months
        /// </summary>		
        private int _calculation_time_frame_in_months;
        /// <summary>
        /// Elapsed months covered by the tariff terms, capped at 1176. It stays 0 when there are no
        /// tariffs.
        /// </summary>
        public int CalculationTimeFrameInMonths
        {
            get
            { return this._calculation_time_frame_in_months; }
            set
            { this._calculation_time_frame_in_months = value; }
        }
        /// <summary>
        /// extended_calculation_time_frame_in_months
        /// </summary>		
        private int _extended_calculation_time_frame_in_months;
        /// <summary>
        /// Calculation frame plus 12 months. It sets the length of every monthly loop, of the
        /// payout-mask padding and of the price-increase and degradation series.
        /// </summary>
        public int ExtendedCalculationTimeFrameInMonths
        {
            get
            { return this._extended_calculation_time_frame_in_months; }
            set
            { this._extended_calculation_time_frame_in_months = value; }
        }
        /// <summary>
        /// calculation_time_frame_full_in_years
        /// </summary>		
        private int _calculation_time_frame_full_in_years;
        /// <summary>
        /// Whole years covering CalculationTimeFrameInMonths, computed as months / 12 + 1.
        /// </summary>
        public int CalculationTimeFrameFullInYears
        {
            get
            { return this._calculation_time_frame_full_in_years; }
            set
            { this._calculation_time_frame_full_in_years = value; }
        }
        /// <summary>
        /// extended_calculation_time_frame_full_in_years
        /// </summary>		
        private int _extended_calculation_time_frame_full_in_years;
        public int ExtendedCalculationTimeFrameFullInYears
        {
            get
            { return this._extended_calculation_time_frame_full_in_years; }
            set
            { this._extended_calculation_time_frame_full_in_years = value; }
        }
        /// <summary>
        /// ConsumptionSavings
        /// </summary>		
        private double[] _ConsumptionSavings;
        /// <summary>
        /// Set only under net metering, to the current account's period savings.
        /// </summary>
        public double[] ConsumptionSavings
        {
            get
            {
                return this._ConsumptionSavings;
            }
            set
            {
                this._ConsumptionSavings = value;
            }
        }
        /// <summary>
        /// InbetriebnahmeDatum
        /// </summary>		
        private DateTime __InbetriebnahmeDatum;
        /// <summary>
        /// Commissioning date. CreateNormalProductionTarifList measures tariff offsets from its
        /// year and month.
        /// </summary>
        public DateTime InbetriebnahmeDatum
        {
            set { this.__InbetriebnahmeDatum = value; }
            get { return this.__InbetriebnahmeDatum; }
        }
        /// <summary>
        /// OwnConsumptionRatio
        /// </summary>		
        private double _OwnConsumptionRatio;
        /// <summary>
        /// Holds OwnConsumption.YearlyValueSI as read from the simulation. In this file it is only
        /// printed in debug output.
        /// </summary>
        public double OwnConsumptionRatio
        {
            get
            {
                return this._OwnConsumptionRatio;
            }
            set
            {
                this._OwnConsumptionRatio = value;
            }
        }
        /// <summary>
        /// PowerConsumptionMonthly
        /// </summary>		
        private double[] _PowerConsumptionMonthly;
        public double[] PowerConsumptionMonthly
        {
            get
            {
                return this._PowerConsumptionMonthly;
            }
            set
            {
                this._PowerConsumptionMonthly = value;
            }
        }

        /// <summary>
        /// BatteryDischargeMonthly
        /// </summary>		
        private double[] _BatteryDischargeMonthly;
        /// <summary>
        /// Twelve SI values by calendar slot. They are added to consumption only in the
        /// electric-car and AC-coupled-battery case.
        /// </summary>
        public double[] BatteryDischargeMonthly
        {
            get
            {
                return this._BatteryDischargeMonthly;
            }
            set
            {
                this._BatteryDischargeMonthly = value;
            }
        }
        /// <summary>
        /// PowerConsumptionYearly
        /// </summary>		
        private double _PowerConsumptionYearly;
        public double PowerConsumptionYearly
        {
            get
            {
                return this._PowerConsumptionYearly;
            }
            set
            {
                this._PowerConsumptionYearly = value;
            }
        }
        /// <summary>
        /// PowerFeedInMonthly
        /// </summary>		
        private double[] _PowerFeedInMonthly;
        /// <summary>
        /// Twelve SI monthly values indexed by calendar slot. They are replaced by P90-scaled
        /// arrays when there is no consumption.
        /// </summary>
        public double[] PowerFeedInMonthly
        {
            get
            {
                return this._PowerFeedInMonthly;
            }
            set
            {
                this._PowerFeedInMonthly = value;
            }
        }
        /// <summary>
        /// PowerFeedInMonthlyRatio
        /// </summary>		
        private double _PowerFeedInMonthlyRatio;
        public double PowerFeedInMonthlyRatio
        {
            get
            {
                return this._PowerFeedInMonthlyRatio;
            }
            set
            {
                this._PowerFeedInMonthlyRatio = value;
            }
        }
        /// <summary>
        /// PowerFeedInYearly
        /// </summary>		
        private double _PowerFeedInYearly;
        public double PowerFeedInYearly
        {
            get
            {
                return this._PowerFeedInYearly;
            }
            set
            {
                this._PowerFeedInYearly = value;
            }
        }
        /// <summary>
        /// PowerGeneratedMonthly
        /// </summary>		
        private double[] _PowerGeneratedMonthly;
        public double[] PowerGeneratedMonthly
        {
            get
            {
                return this._PowerGeneratedMonthly;
            }
            set
            {
                this._PowerGeneratedMonthly = value;
            }
        }
        /// <summary>
        /// PowerGeneratedYearly
        /// </summary>		
        private double _PowerGeneratedYearly;
        /// <summary>
        /// Yearly generation in kWh, P90-scaled when there is no consumption.
        /// </summary>
        public double PowerGeneratedYearly
        {
            get
            {
                return this._PowerGeneratedYearly;
            }
            set
            {
                this._PowerGeneratedYearly = value;
            }
        }
        /// <summary>
        /// PreisaenderungsFaktorEigenverbrauchsverguetung
        /// </summary>		
        private double _PreisaenderungsFaktorEigenverbrauchsverguetung;
        /// <summary>
        /// Monthly rate (yearly input / 12), compounded per elapsed month in the consumption
        /// incentive.
        /// </summary>
        public double PreisaenderungsFaktorEigenverbrauchsverguetung
        {
            get
            {
                return this._PreisaenderungsFaktorEigenverbrauchsverguetung;
            }
            set
            {
                this._PreisaenderungsFaktorEigenverbrauchsverguetung = value;
            }
        }

        /// <summary>
        /// PreisaenderungsFaktorEinspeiseverguetung
        /// </summary>		
        private double _PreisaenderungsFaktorEinspeiseverguetung;
        /// <summary>
        /// Monthly rate (yearly input / 12), compounded per elapsed month in the feed-in incentive.
        /// </summary>
        public double PreisaenderungsFaktorEinspeiseverguetung
        {
            get
            {
                return this._PreisaenderungsFaktorEinspeiseverguetung;
            }
            set
            {
                this._PreisaenderungsFaktorEinspeiseverguetung = value;
            }
        }

        /// <summary>
        /// PreisaenderungsFaktorGrundverguetung
        /// </summary>		
        private double _PreisaenderungsFaktorGrundverguetung;
        /// <summary>
        /// Monthly rate (yearly input / 12), compounded per elapsed month in the generation
        /// incentive.
        /// </summary>
        public double PreisaenderungsFaktorGrundverguetung
        {
            get
            {
                return this._PreisaenderungsFaktorGrundverguetung;
            }
            set
            {
                this._PreisaenderungsFaktorGrundverguetung = value;
            }
        }
        /// <summary>
        /// ProductionTariffList
        /// </summary>		
        private ProductionTariffList _ProductionTariffList;
        /// <summary>
        /// Production tariffs whose PayoutValidity masks this calculator rebuilds.
        /// </summary>
        public ProductionTariffList ProductionTariffList
        {
            get
            {
                return this._ProductionTariffList;
            }
            set
            {
                this._ProductionTariffList = value;
            }
        }
        /// <summary>
        /// SolarElectricityMarketPrice
        /// </summary>		
        private double _SolarElectricityMarketPrice;
        /// <summary>
        /// Price per kWh for direct sale, multiplied by degraded feed-in in kWh.
        /// </summary>
        public double SolarElectricityMarketPrice
        {
            get
            {
                return this._SolarElectricityMarketPrice;
            }
            set
            {
                this._SolarElectricityMarketPrice = value;
            }
        }
        /// <summary>
        /// StartingMonth
        /// </summary>		
        private int _StartingMonth;
        public int StartingMonth
        {
            get
            {
                return this._StartingMonth;
            }
            set
            {
                this._StartingMonth = value;
            }
        }
        /// <summary>
        /// IsDebugging
        /// </summary>		
        private bool _IsDebugging;

        public bool IsDebugging
        {
            get { return this._IsDebugging; }
            set { this._IsDebugging = value; }
        }

        /// <summary>
        /// Incentives
        /// </summary>		
        private Incentives _Incentives;
        /// <summary>
        /// Collects incentive totals per component and per tariff, plus the monthly sums in
        /// MonthlyResults.
        /// </summary>
        public Incentives Incentives
        {
            get
            {
                return this._Incentives;
            }
            set
            {
                this._Incentives = value;
            }
        }
        
        /// <summary>
        /// Savings
        /// </summary>		
        private Savings _Savings;
        /// <summary>
        /// Holds the grid accounts, the time-of-use results and the monthly savings and pre-PV
        /// costs.
        /// </summary>
        public Savings Savings
        {
            get
            {
                return this._Savings;
            }
            set
            {
                this._Savings = value;
            }
        }
        
        /// <summary>
        /// ArbeitspreisWaerme
        /// </summary>		
        private double _ArbeitspreisWaerme;

        public double ArbeitspreisWaerme
        {
            get
            {
                return this._ArbeitspreisWaerme;
            }
            set
            {
                this._ArbeitspreisWaerme = value;
            }
        }

        /// <summary>
        /// HeatingRodEnergy
        /// </summary>		
        private double _HeatingRodEnergy;

        /// <summary>
        /// Yearly heating-rod energy in the current unit system, priced one twelfth per month as
        /// avoided heat for the first account.
        /// </summary>
        public double HeatingRodEnergy
        {
            get
            {
                return this._HeatingRodEnergy;
            }
            set
            {
                this._HeatingRodEnergy = value;
            }
        }

        /// <summary>
        /// HeatpumpEnergyCoveredBySolar
        /// </summary>		
        private double _HeatpumpEnergyCoveredBySolar;

        public double HeatpumpEnergyCoveredBySolar
        {
            get
            {
                return this._HeatpumpEnergyCoveredBySolar;
            }
            set
            {
                this._HeatpumpEnergyCoveredBySolar = value;
            }
        }

        /// <summary>
        /// TotalHeatConsumption
        /// </summary>		
        private double _TotalHeatConsumption;

        public double TotalHeatConsumption
        {
            get
            {
                return this._TotalHeatConsumption;
            }
            set
            {
                this._TotalHeatConsumption = value;
            }
        }
        /// <summary>
        /// TotalHeatpumpEnergyElectric
        /// </summary>		
        private double _TotalHeatpumpEnergyElectric;

        public double TotalHeatpumpEnergyElectric
        {
            get
            {
                return this._TotalHeatpumpEnergyElectric;
            }
            set
            {
                this._TotalHeatpumpEnergyElectric = value;
            }
        }

        /// <summary>
        /// ArbeitspreisWaermepumpenStrom
        /// </summary>		
        private double _ArbeitspreisWaermepumpenStrom;

        public double ArbeitspreisWaermepumpenStrom
        {
            get
            {
                return this._ArbeitspreisWaermepumpenStrom;
            }
            set
            {
                this._ArbeitspreisWaermepumpenStrom = value;
            }
        }
        /// <summary>
        /// DemandTariff
        /// </summary>		
        private DemandTariffModel _DemandTariff;
        /// <summary>
        /// Net-metering or ordinary demand tariff, chosen by the feed-in concept in the
        /// constructor.
        /// </summary>
        public DemandTariffModel DemandTariff
        {
            get
            {
                return this._DemandTariff;
            }
            set
            {
                this._DemandTariff = value;
            }
        }
        /// <summary>
        /// degradation
        /// </summary>		
        private Degradation _Degradation;
        /// <summary>
        /// Created in the constructor after the degradation list. The earnings methods store
        /// feed-in per elapsed month in its NetzeinspeisungImErstenJahr.
        /// </summary>
        public Degradation Degradation
        {
            get
            {
                return this._Degradation;
            }
            set
            {
                this._Degradation = value;
            }
        }

        /// <summary>
        /// IncentivesPayoutInMonths
        /// </summary>		
        private int _IncentivesPayoutInMonths;
        public int IncentivesPayoutInMonths
        {
            set { this._IncentivesPayoutInMonths = value; }
            get { return this._IncentivesPayoutInMonths; }
        }

        /// <summary>
        /// HasConsumption
        /// </summary>
        private bool __HasConsumption;
        /// <summary>
        /// Chooses the earnings branch for regular tariffs and decides whether the savings pass
        /// runs.
        /// </summary>
        public bool HasConsumption
        {
            set { this.__HasConsumption = value; }
            get { return this.__HasConsumption; }
        }

        /// <summary>
        /// EnergyYieldYearlyInKWhproKWp
        /// </summary>
        private double __EnergyYieldYearlyInKWhproKWp;
        public double EnergyYieldYearlyInKWhproKWp
        {
            set { this.__EnergyYieldYearlyInKWhproKWp = value; }
            get { return this.__EnergyYieldYearlyInKWhproKWp; }
        }
                
        /// <summary>
        /// PriceIncrease
        /// </summary>
        private PriceIncrease __PriceIncrease;
        /// <summary>
        /// Grid price-increase factor per elapsed month over the extended frame.
        /// </summary>
        public PriceIncrease PriceIncrease
        {
            get { return this.__PriceIncrease; }
            set { this.__PriceIncrease = value; }
        }

        /// <summary>
        /// PriceIncreaseThermal
        /// </summary>
        private PriceIncrease __PriceIncreaseThermal;
        public PriceIncrease PriceIncreaseThermal
        {
            get { return this.__PriceIncreaseThermal; }
            set { this.__PriceIncreaseThermal = value; }
        }

        /// <summary>
        /// PriceIncreaseWaermepumpenStrom
        /// </summary>
        private PriceIncrease __PriceIncreaseWaermepumpenStrom;
        public PriceIncrease PriceIncreaseWaermepumpenStrom
        {
            get { return this.__PriceIncreaseWaermepumpenStrom; }
            set { this.__PriceIncreaseWaermepumpenStrom = value; }
        }

        /// <summary>
        /// EnergyYieldMonthlyInKWhproKWp
        /// </summary>
        private double[] __EnergyYieldMonthlyInKWhproKWp;
        public double[] EnergyYieldMonthlyInKWhproKWp
        {
            set { this.__EnergyYieldMonthlyInKWhproKWp = value; }
            get { return this.__EnergyYieldMonthlyInKWhproKWp; }
        }

        /// <summary>
        /// ModuleField
        /// </summary>
        private ModuleAreaModel __ModuleField;
        public ModuleAreaModel ModuleField
        {
            set { this.__ModuleField = value; }
            get { return this.__ModuleField; }
        }

        /// <summary>
        /// NetzbezugMonthly
        /// </summary>
        private double[] __NetzbezugMonthly;
        public double[] NetzbezugMonthly
        {
            set { this.__NetzbezugMonthly = value; }
            get { return this.__NetzbezugMonthly; }
        }

        /// <summary>
        /// MonthlyDegradation
        /// </summary>
        private List<double> MonthlyDegradation;

        /// <summary>
        /// ConsumptionToProductionRatio
        /// </summary>
        private double __ConsumptionToProductionRatio;
        public double ConsumptionToProductionRatio
        {
            set { this.__ConsumptionToProductionRatio = value; }
            get { return this.__ConsumptionToProductionRatio; }
        }
        #endregion
    }
}
