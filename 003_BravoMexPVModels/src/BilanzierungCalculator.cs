/*
 * Balances simulated hourly energy into one energy account per tariff time range, then settles
 * each account over twelve periods. The constructor picks the net-metering or the demand tariff
 * from the balancing model's feed-in concept and takes the hour-of-year tariff numbers from
 * CalculateTarifPerHour. Calculate loads hourly series from the results file into the shared
 * BilanzierungsModel data, builds one EnergiekontoModel per range, hands it the series through
 * CalculateBilanzPerTarif and passes it to FillEnergiekonto. FillEnergiekonto derives period
 * balances, applies the tariff's threshold rule and finishes with either BilanzierungPerDay or the
 * two-pass credit rollover in CalculateEnergieKontoDetails.
 */
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    public class BilanzierungCalculator
    {
        /// <summary>
        /// Tariff number for each of the 8760 hours of a year, counted from 1, so number n belongs
        /// to EnergyTariffRanges[n - 1]. The array allocated in the constructor is replaced by the
        /// one from CalculateTarifPerHour.
        /// </summary>
        public readonly int[] TarifPerHour;

        private BilanzierungsModel _bilanzierungModel;
        /// <summary>
        /// Supplies range names, thresholds, minimum price, rollover flag and settlement period.
        /// Despite its type, it holds the net-metering tariff when the feed-in concept is
        /// NetMetering.
        /// </summary>
        private DemandTariffModel _tarifeModel;
        private ProjectModel _model;

        private BilanzierungsModel Bilanzierung
        {
            get { return _bilanzierungModel; }
            set { _bilanzierungModel = value; }
        }

        public BilanzierungCalculator(ProjectModel projectModel)
        {
            TarifPerHour = new int[8760];
            var economyModel = projectModel.EconomyModel.Data;
            _bilanzierungModel = economyModel.BilanzierungsModel;
            _model = projectModel;
            // The feed-in concept is read only here to choose the tariff, so changing it later
            // does not switch _tarifeModel, although Calculate reads it again for the car balance.
            if (Bilanzierung.Data.Einspeisekonzept == Enums.Einspeisekonzept.NetMetering)
            {
                _tarifeModel = economyModel.NetMeteringTariffModel;
            }
            else
            {
                _tarifeModel = economyModel.DemandTariffModel;
            }
            CalculateTarifPerHour calculateTarifPerHour = new CalculateTarifPerHour(projectModel.EconomyModel);
            TarifPerHour = calculateTarifPerHour.TarifPerHour;
        }

        public List<string> GetTarifzeitenNames()
        {
            List<string> TarifBereichsBenennungen = new List<string>();
            // Names come back in range order, so name i lines up with Energiekontos[i] and with
            // tariff number i + 1.
            foreach (EnergyTariffRangeValuesList item in _tarifeModel.Data.HTNT.EnergyTariffRanges)
            {
                TarifBereichsBenennungen.Add(item.Tarifname);
            }

            return TarifBereichsBenennungen;
        }

        public int AnzahlTarifZeiten()
        {
            return _tarifeModel.Data.HTNT.EnergyTariffRanges.Count;
        }

        /// <summary>
        /// calculates the Stromausgleich (Bilanz)
        /// </summary>
        public void Calculate(string simResultsHourlyPath)
        {
            string filePath = simResultsHourlyPath;
            bool isOneMinuteResolution = _model.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
            var resultModel = _model.ResultModel.SimulationResultsModel;
            // Series are read from the hourly results file only when grid supply has a signal
            // name; otherwise the lists already stored on the balancing data are balanced as they
            // are.
            if (resultModel.Data.ResultsConsumption.GridSupply.SignalName != null)
            {
                Bilanzierung.Data.OwnConsumptionHourly = resultModel.Data.ResultsConsumption.DirectOwnConsumption.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                Bilanzierung.Data.NetzbezugHourly = resultModel.Data.ResultsConsumption.GridSupply.HourlyValuesInSI(5, filePath, isOneMinuteResolution);

                List<double> excessPower = resultModel.Data.ResultsConsumption.Ueberschuss.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                List<double> consumptionPower = resultModel.Data.ResultsConsumption.Consumption.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                Bilanzierung.Data.PowerConsumptionHourly.Clear();
                for (int i = 0; i < consumptionPower.Count; i++)
                {
                    // Demand used by the balance is consumption plus excess, e.g. 2.0 and 0.5 in
                    // one hour give 2.5. excessPower must be at least as long as consumptionPower.
                    Bilanzierung.Data.PowerConsumptionHourly.Add(consumptionPower[i] + excessPower[i]);
                }

                // PV AC energy of the first inverter entry is shifted by the tariff's
                // TimePlusXMinutes through StundenWerteVerschieben before it is balanced.
                Bilanzierung.Data.PvErzeugungHourly = StundenWerteVerschieben(
                  resultModel.Data.ResultsEnergyBalanceInverter[0].EB_WR5_PVEnergieAC.HourlyValuesInSI(5, filePath, isOneMinuteResolution),
                  _tarifeModel.Data.HTNT.TimePlusXMinutes);

                Bilanzierung.Data.AutoladungPVHourly = resultModel.Data.ResultsElectricCar.OverallResults.BatteryPVCharge.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                List<double> acChargeEnergy;
                // Grid charge is read from the file when it has a signal name or when no stored
                // hourly values exist; only a nameless signal that already has stored values keeps
                // its stored list.
                if (resultModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.SignalName != null || resultModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesSI.Count == 0)
                // Report-History
                {
                    acChargeEnergy = resultModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                }
                else
                {
                    acChargeEnergy = resultModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesSI;
                }

                Bilanzierung.Data.AutoladungNetzHourly = acChargeEnergy;
                Bilanzierung.Data.AutoDischargeHourly = resultModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
            }
            // With no grid supply values nothing is balanced, and Energiekontos keeps its previous
            // accounts because the clear below is not reached.
            if (Bilanzierung.Data.NetzbezugHourly.Count == 0) { return; }

            // Accounts are rebuilt on every call, one per tariff range and in range order.
            Bilanzierung.Data.Energiekontos.Clear();
            for (int TarifZeitbereich = 0; TarifZeitbereich < _tarifeModel.Data.HTNT.EnergyTariffRanges.Count; TarifZeitbereich++)
            {
                // The account joins the list before it is filled, so an early return inside the
                // loop leaves it in the list unfilled.
                var Energiekonto = new EnergiekontoModel(_model);
                Bilanzierung.Data.Energiekontos.Add(Energiekonto);
                if (_model.SystemTypeInfo.HasElectricCar)
                {
                    // When grid charge has a signal name, the three car series are read from the
                    // file again for every tariff range.
                    if (resultModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.SignalName != null)
                    {
                        Bilanzierung.Data.AutoladungPVHourly = resultModel.Data.ResultsElectricCar.OverallResults.BatteryPVCharge.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                        Bilanzierung.Data.AutoladungNetzHourly = resultModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                        Bilanzierung.Data.AutoDischargeHourly = resultModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                    }
                    // Returns from Calculate as a whole, so this account and every later one stay
                    // unfilled.
                    if (Bilanzierung.Data.AutoladungPVHourly.Count == 0) { return; }

                    List<double> AutoladungPVKWh = new System.Collections.Generic.List<double>(Bilanzierung.Data.AutoladungPVHourly.Count);
                    List<double> AutoladungNetzKWh = new System.Collections.Generic.List<double>(Bilanzierung.Data.AutoladungPVHourly.Count);
                    List<double> NetzbezugInMainPowerTariff = new System.Collections.Generic.List<double>(Bilanzierung.Data.AutoladungPVHourly.Count);
                    List<double> SimPowerDemandInKWh = new System.Collections.Generic.List<double>(Bilanzierung.Data.AutoladungPVHourly.Count);
                    for (int i = 0; i < Bilanzierung.Data.AutoladungPVHourly.Count; i++)
                    {
                        // Net car energy is PV charge plus grid charge minus discharge; the grid
                        // share is grid charge minus discharge. Both are divided by 3,600,000,
                        // e.g. 3.6e6 + 7.2e6 - 3.6e6 gives 2 and 7.2e6 - 3.6e6 gives 1.
                        double AutoladungEnergieInkWh = (Bilanzierung.Data.AutoladungPVHourly[i] + Bilanzierung.Data.AutoladungNetzHourly[i] - Bilanzierung.Data.AutoDischargeHourly[i]);
                        double AutoladungNetzEnergieInkWh = (Bilanzierung.Data.AutoladungNetzHourly[i] - Bilanzierung.Data.AutoDischargeHourly[i]);
                        AutoladungPVKWh.Add(AutoladungEnergieInkWh / 3600 / 1000);
                        AutoladungNetzKWh.Add((AutoladungNetzEnergieInkWh) / 3600 / 1000);
                        // Under net metering, grid charging of the car counts as grid supply in
                        // the main tariff; otherwise grid supply is taken alone.
                        if (_model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Enums.Einspeisekonzept.NetMetering)
                        {
                            NetzbezugInMainPowerTariff.Add(Bilanzierung.Data.NetzbezugHourly[i] + Bilanzierung.Data.AutoladungNetzHourly[i]);
                        }
                        else
                        {
                            NetzbezugInMainPowerTariff.Add(Bilanzierung.Data.NetzbezugHourly[i]);
                        }
                        // AutoladungEnergieInkWh is added before the division by 3,600,000, so
                        // this sum stays in the unit of PowerConsumptionHourly.
                        SimPowerDemandInKWh.Add(Bilanzierung.Data.PowerConsumptionHourly[i] + AutoladungEnergieInkWh);
                    }

                    // Gives one sum per tariff range for the total car charge; the grid share is
                    // summed the same way for EnergieBedarfAutoMitPV.
                    List<double> EnergieAutoOhnePV = StundenwerteInTarifzonen(AutoladungPVKWh);
                    Bilanzierung.Data.EnergieBedarfAutoOhnePV = EnergieAutoOhnePV;
                    List<double> EnergieAutoMitPV = StundenwerteInTarifzonen(AutoladungNetzKWh);
                    Bilanzierung.Data.EnergieBedarfAutoMitPV = EnergieAutoMitPV;

                    // Tariff numbers are 1-based, so range index 0 is passed as tariff 1 and
                    // matches the values in TarifPerHour.
                    Energiekonto.CalculateBilanzPerTarif(TarifZeitbereich + 1, TarifPerHour, NetzbezugInMainPowerTariff, SimPowerDemandInKWh, Bilanzierung.Data.PvErzeugungHourly, Bilanzierung.Data.OwnConsumptionHourly);
                }
                else if (_model.SystemHasPvConsumptionAndThermal &&_model.ThermalModel.HasWaermepumpe && _model.EconomyModel.Data.WaermepumpenTarifVorhanden && _model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Enums.Einspeisekonzept.NetMetering)

                {
                    // With a separate heat pump tariff under net metering, the plain series are
                    // balanced and heat pump consumption is not added.
                    Energiekonto.CalculateBilanzPerTarif(TarifZeitbereich + 1, TarifPerHour, Bilanzierung.Data.NetzbezugHourly, Bilanzierung.Data.PowerConsumptionHourly, Bilanzierung.Data.PvErzeugungHourly, Bilanzierung.Data.OwnConsumptionHourly);
                }
                else if (_model.SystemHasPvConsumptionAndThermal && _model.ThermalModel.HasWaermepumpe)
                {
                    // Heat pump demand is added to consumption hour by hour.
                    // HeatPumpElectricalConsumption keeps its stored values when the signal has no
                    // name, and it must cover every consumption hour.
                    List<double> additionallyPowerDemandInKWh = new List<double>();
                    if (resultModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption.SignalName != null)
                    {
                        Bilanzierung.Data.HeatPumpElectricalConsumption = resultModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption.HourlyValuesInSI(5, filePath, isOneMinuteResolution);
                    }
                    for (int i = 0; i < Bilanzierung.Data.PowerConsumptionHourly.Count; i++)
                    {
                        double HPConsumption = Bilanzierung.Data.PowerConsumptionHourly[i] + Bilanzierung.Data.HeatPumpElectricalConsumption[i];
                        additionallyPowerDemandInKWh.Add(HPConsumption);
                    }

                    Energiekonto.CalculateBilanzPerTarif(TarifZeitbereich + 1, TarifPerHour, Bilanzierung.Data.NetzbezugHourly, additionallyPowerDemandInKWh, Bilanzierung.Data.PvErzeugungHourly, Bilanzierung.Data.OwnConsumptionHourly);
                }
                else
                {
                    Energiekonto.CalculateBilanzPerTarif(TarifZeitbereich + 1, TarifPerHour, Bilanzierung.Data.NetzbezugHourly, Bilanzierung.Data.PowerConsumptionHourly, Bilanzierung.Data.PvErzeugungHourly, Bilanzierung.Data.OwnConsumptionHourly);
                }
                // hier kann die Bilanz für den jeweiligen TarifZeitbereich berechnet werden
                FillEnergiekonto(Energiekonto);
            }
        }

        /// <summary>
        /// Dispatches on the tariff's threshold type; none and unlisted types leave the account as
        /// it is. It must run after the period saldo, its NachCap copy and the cumulative saldo are
        /// filled, as FillEnergiekonto does. model is used only by the kWh-cumulative rule.
        /// </summary>
        public void CalculateThreshold(EnergiekontoModel E, ProjectModel model)
        {

            switch (_tarifeModel.Threshold.Type)
            {
                case ThreshholdType.none:
                    break;
                case ThreshholdType.KwhKumuliert:
                    CalculateThresholdInKwhKumuliert(E, model);
                    break;
                case ThreshholdType.ProzentDerLast:
                    CalculateThresholdInPercentage(E);
                    break;
                case ThreshholdType.ProzentDerErzeugtenEnergie:
                    CalculateThresholdInProzentDerErzeugtenEnergie(E);
                    break;
                default:
                    break;
            };
        }

        /// <summary>
        /// Treats Threshold.Value as the percent of each period's generation that still counts. The
        /// rest is booked as lost feed-in and taken off the capped saldo, and the cumulative saldo
        /// is rebuilt from the capped values.
        /// </summary>
        public void CalculateThresholdInProzentDerErzeugtenEnergie(EnergiekontoModel energiekontoModel)
        {

            double sum = 0;
            // The loop length follows PVErzeugung, so the saldo, loss and cumulative arrays must
            // be at least as long.
            for (int i = 0; i < energiekontoModel.Data.PVErzeugung.Value.Count(); i++)
            {
                energiekontoModel.Data.VerloreneNetzeinspeisung.Value[i] = energiekontoModel.Data.PVErzeugung.Value[i] * (1 - _tarifeModel.Threshold.Value / 100);
                energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i] = energiekontoModel.Data.PeriodenSaldoInKWh.Value[i] - energiekontoModel.Data.VerloreneNetzeinspeisung.Value[i];
                sum = sum + energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i];
                energiekontoModel.Data.KummulierterSaldoInKWh.Value[i] = sum;
            }
        }

        /// <summary>
        /// Flags periods whose simulated excess energy, taken monthly from the results, exceeds the
        /// threshold. In a flagged period where generation exceeds consumption, the loss is the
        /// cumulative saldo above the threshold, e.g. cumulative 130 with threshold 100 gives 30.
        /// In other flagged periods the loss keeps its earlier value.
        /// </summary>
        public void CalculateThresholdInKwhKumuliert(EnergiekontoModel energiekontoModel, ProjectModel model)
        {
            // Period i of this monthly series is matched by index with period i of the account
            // arrays.
            double[] monthlyResult = System.Array.ConvertAll(model.ResultModel.SimulationResultsModel.Data.ResultsConsumption.ExcessEnergyBalance.MonthlyValuesInCurrentUnitSystem(2, false), val => (double)val);
            // Wenn der Monat über dem cap ist, zähle die Energie als Verlust
            if (monthlyResult.Cast<double>().Where(val => val > _tarifeModel.Threshold.Value).ToArray().Length != 0)
            {
                var pvkwhindex = Enumerable.Range(0, monthlyResult.Length).Where(i => monthlyResult[i] > _tarifeModel.Threshold.Value).ToArray();
                for (int i = 0; i < pvkwhindex.Count(); i++)
                {
                    if (energiekontoModel.Data.PVErzeugung.Value[pvkwhindex[i]] > energiekontoModel.Data.Verbrauch.Value[pvkwhindex[i]])
                    {
                    energiekontoModel.Data.VerloreneNetzeinspeisung.Value[pvkwhindex[i]] = energiekontoModel.Data.KummulierterSaldoInKWh.Value[pvkwhindex[i]] - _tarifeModel.Threshold.Value;
                    }
                    energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[pvkwhindex[i]] = energiekontoModel.Data.PeriodenSaldoInKWh.Value[pvkwhindex[i]] - energiekontoModel.Data.VerloreneNetzeinspeisung.Value[pvkwhindex[i]];
                    // The loss is taken off this and every later cumulative value, so a later
                    // flagged period sees an already reduced cumulative saldo.
                    for (int x = pvkwhindex[i]; x < energiekontoModel.Data.KummulierterSaldoInKWh.Value.Length; x++)
                    {
                        energiekontoModel.Data.KummulierterSaldoInKWh.Value[x] = energiekontoModel.Data.KummulierterSaldoInKWh.Value[x] - energiekontoModel.Data.VerloreneNetzeinspeisung.Value[pvkwhindex[i]];
                    }
                }

            }
        }

        /// <summary>
        /// Like the kWh-cumulative rule, but periods are flagged by their own uncapped saldo and
        /// the loss is the saldo above the threshold. For example, saldo 150 with threshold 100
        /// gives a loss of 50 and a capped saldo of 100, and the cumulative saldo from that period
        /// on drops by 50.
        /// </summary>
        public void CalculateThresholdInPercentage(EnergiekontoModel energiekontoModel)
        {
            double[] monthlyResult = System.Array.ConvertAll(energiekontoModel.Data.PeriodenSaldoInKWh.Value, val => val);
            if (monthlyResult.Cast<double>().Where(val => val > _tarifeModel.Threshold.Value).ToArray().Length != 0)
            {
                var Monatsindex = Enumerable.Range(0, monthlyResult.Length).Where(i => monthlyResult[i] > _tarifeModel.Threshold.Value).ToArray();
                for (int i = 0; i < Monatsindex.Count(); i++)
                {
                    if (energiekontoModel.Data.PVErzeugung.Value[Monatsindex[i]] > energiekontoModel.Data.Verbrauch.Value[Monatsindex[i]])
                    {
                        energiekontoModel.Data.VerloreneNetzeinspeisung.Value[Monatsindex[i]] = energiekontoModel.Data.PeriodenSaldoInKWh.Value[Monatsindex[i]] - _tarifeModel.Threshold.Value;
                    }
                    energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[Monatsindex[i]] = energiekontoModel.Data.PeriodenSaldoInKWh.Value[Monatsindex[i]] - energiekontoModel.Data.VerloreneNetzeinspeisung.Value[Monatsindex[i]];
                    for (int x = Monatsindex[i]; x < energiekontoModel.Data.KummulierterSaldoInKWh.Value.Length; x++)
                    {
                        energiekontoModel.Data.KummulierterSaldoInKWh.Value[x] = energiekontoModel.Data.KummulierterSaldoInKWh.Value[x] - energiekontoModel.Data.VerloreneNetzeinspeisung.Value[Monatsindex[i]];
                    }
                }
            }
        }

        /// <summary>
        /// Settles one account. It expects twelve period values in every array and uses the same
        /// order as Calculate: saldo, capped copy, cumulative saldo, threshold, then settlement.
        /// </summary>
        public void FillEnergiekonto(EnergiekontoModel energiekontoModel)
        {
            for (var i = 0; i < 12; ++i) // Differenz bestimmen, ist diese negativ wird sie weiter gerechnet
            {
                // For example, generation 400 and consumption 250 give a period saldo of +150, and
                // a shortfall gives a negative saldo.
                energiekontoModel.Data.PeriodenSaldoInKWh.Value[i] = energiekontoModel.Data.PVErzeugung.Value[i] - energiekontoModel.Data.Verbrauch.Value[i];
            }

            // The capped saldo starts equal to the raw saldo, so threshold rules that change only
            // flagged periods leave the other periods unchanged.
            System.Array.Copy(energiekontoModel.Data.PeriodenSaldoInKWh.Value, energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value, energiekontoModel.Data.PeriodenSaldoInKWh.Value.Length);

            double fSum = 0;
            for (int i = 0; i < 12; ++i) // Monatssummenwerte werden aufsummiert
            {
                fSum += energiekontoModel.Data.PeriodenSaldoInKWh.Value[i];
                // For example, saldos of 150, -50 and 20 give cumulative values 150, 100 and 120.
                energiekontoModel.Data.KummulierterSaldoInKWh.Value[i] = fSum;
            }

            // The threshold must follow the cumulative sum, because the kWh-cumulative rule reads
            // that sum and every rule reduces it.
            CalculateThreshold(energiekontoModel, _model);

            // The duration is compared with the enum name as a string, so any other value takes
            // the per-period path and skips credit rollover.
            if (_tarifeModel.Data.PeriodicDuration != BilanzierungsPeriodenDauer.Monatlichneu.ToString())
            {
                BilanzierungPerDay(energiekontoModel, _tarifeModel.Data.IsNetMetering);
                return;
            }

            double fGutschriftAusVormonatAusBilanz = 0;    // Gut/Lastschrift bezogen auf Monat i-1

            // damit das Kontoguthaben aktualisiert wird laufe ich zweimal darüber
            fGutschriftAusVormonatAusBilanz = CalculateEnergieKontoDetails(energiekontoModel, fGutschriftAusVormonatAusBilanz, 0);
            // The first pass starts with no credit and returns the closing credit of period 12.
            // The second pass opens with that credit, so period 1 can draw on it. The second
            // result is discarded, and the subtraction below uses the first pass's closing credit.
            CalculateEnergieKontoDetails(energiekontoModel, fGutschriftAusVormonatAusBilanz, 0);

            // For example, an opening credit of 120 and a running credit of 150 give 30, and a
            // value below 120 gives a negative result.
            for (var i = 0; i < 12; ++i)
            {
                // hier ermittle ich jetzt Gutschrift für jeden Monat, indem ich die Gutschrift vom Vormonat abziehe, kann im Monat sich auch die Richtung wieder ändern.
                energiekontoModel.Data.GutschriftKumuliert.Value[i] = energiekontoModel.Data.GutschriftKumuliert.Value[i] - fGutschriftAusVormonatAusBilanz;
            }
        }

        /// <summary>
        /// Shifts hourly values later by timePlus minutes through linear interpolation between
        /// neighbouring hours. The last hour blends with the first, so the list length stays the
        /// same.
        /// </summary>
        public List<double> StundenWerteVerschieben(List<double> werte, int timePlus)
        {
            // With no shift or no values, the same list instance is returned rather than a new
            // one.
            if (timePlus == 0 || werte.Count == 0) { return werte; }
            var werteVerschoben = new List<double>(werte.Count);
            // For example, 15 minutes give 0.25, so values 4 and 8 blend to 4 * 0.75 + 8 * 0.25 =
            // 5. Above 60 minutes the weight 1 - timeInHours turns negative.
            double timeInHours = timePlus / 60.0;
            for (var i = 0; i < werte.Count - 1; ++i)
            {
                double wertVerschoben = werte[i] * (1.0 - timeInHours) + werte[i + 1] * timeInHours;
                werteVerschoben.Add(wertVerschoben);
            }
            // der letzte Wert wird mit dem ersten Wert der Liste verrechnet
            double wert = werte[werte.Count - 1] * (1.0 - timeInHours) + werte[0] * timeInHours;
            // The wrap treats the series as cyclic, so the final hour takes a share of the first
            // hour of the year.
            werteVerschoben.Add(wert);
            return werteVerschoben;
        }

        /// <summary>
        /// Sums the hourly values up per tariff range
        /// </summary>
        /// <param name="hourlyValues"></param>
        public List<double> StundenwerteInTarifzonen(List<double> hourlyValues)
        {
            // Starts with one zero sum per tariff range, in range order.
            var EnergyPerTariff = new List<double>(new double[_tarifeModel.Data.HTNT.EnergyTariffRanges.Count]);

            // The tariff table is built again from _model.EconomyModel rather than taken from the
            // TarifPerHour field.
            CalculateTarifPerHour calculateTarifPerHour = new CalculateTarifPerHour(_model.EconomyModel);
            for (int i = 0; i < 8760; ++i)
            {
                // Tariff numbers are 1-based, so tariff n adds to slot n - 1. hourlyValues needs
                // at least 8760 entries, and every tariff number must lie between 1 and the range
                // count.
                EnergyPerTariff[calculateTarifPerHour.TarifPerHour[i] - 1] += hourlyValues[i];
            }
            return EnergyPerTariff;
        }

        /// <summary>
        /// Liefert den Mindestwert, wenn die Einheit zur Einheit des Tarifs passt, sonst 0.
        /// </summary>
        public double GetMinimumPrice(string unit)
        {
            // The units are compared as exact strings. Callers here always pass the name of
            // MindestPreisUnit.kWh_Monat, so any other tariff unit makes the minimum 0 everywhere.
            if (unit == _tarifeModel.Data.MinimumPriceUnit)
                return _tarifeModel.Data.MinimumPrice;
            else
                return 0;
        }
        // Berechnung, die jeden Tag neu abgeschlossen wird.
        private static void BilanzierungPerDay(EnergiekontoModel energiekontoModel, bool isnetMetering)
        {
            for (var i = 0; i < 12; ++i)
            {
                // Negativsaldo wird Genutzt berücksichtigung von IstNetmetering sorgt für Nutzung von Verbrauch oder Nutzung der Gemessenen Energie.
                if (energiekontoModel.Data.KummulierterSaldoInKWh.Value[11] < 0) // Energieertrag - Verbrauch keine Tarifzeiten berückichtigt
                {

                    // With a negative yearly balance, savings are consumption plus the capped
                    // saldo, e.g. consumption 300 and saldo -100 give savings of 200 and a bill of
                    // 100.
                    energiekontoModel.Data.PeriodenErsparnisse.Value[i] = energiekontoModel.Data.Verbrauch.Value[i] + energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i];
                }
                // Dies ist IstNetMetering.
                else if (isnetMetering)
                {
                    // Under net metering with a non-negative yearly balance, all consumption
                    // counts as saved and the bill becomes 0.
                    energiekontoModel.Data.PeriodenErsparnisse.Value[i] = energiekontoModel.Data.Verbrauch.Value[i];
                }
                else
                {
                    // Otherwise only consumption not drawn from the grid is saved, so the bill
                    // equals grid supply.
                    energiekontoModel.Data.PeriodenErsparnisse.Value[i] = energiekontoModel.Data.Verbrauch.Value[i] - energiekontoModel.Data.Netzbezug.Value[i];
                }
                energiekontoModel.Data.Rechnung.Value[i] = energiekontoModel.Data.Verbrauch.Value[i] - energiekontoModel.Data.PeriodenErsparnisse.Value[i];
            }
            for (var i = 0; i < 12; ++i)
            {
                // Period 0 has no predecessor, so its running total is its own value.
                if (i == 0)
                {
                    energiekontoModel.Data.PeriodenErsparnisseKumuliert.Value[i] = energiekontoModel.Data.PeriodenErsparnisse.Value[i];
                }
                else
                {
                    energiekontoModel.Data.PeriodenErsparnisseKumuliert.Value[i] = energiekontoModel.Data.PeriodenErsparnisse.Value[i] + energiekontoModel.Data.PeriodenErsparnisseKumuliert.Value[i - 1];
                }
            }
        }

        /// <summary>
        /// Runs one year of the credit account and returns the running credit after period 12. The
        /// minimum used here is the tariff minimum for kWh per month, or 0 when the units differ.
        /// </summary>
        double CalculateEnergieKontoDetails(EnergiekontoModel energiekontoModel, double fGutschriftAusVormonatAusBilanz, double fGutschriftVormonat)
        {
            // A negative opening credit counts as no credit.
            double fGutschriftPerY = fGutschriftAusVormonatAusBilanz > 0 ? fGutschriftAusVormonatAusBilanz : 0; // kummulierter Saldo vom Vormonat
            for (var i = 0; i < 12; ++i)
            {
                var check = (-1.0) * energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i] - GetMinimumPrice(MindestPreisUnit.kWh_Monat.ToString());
                // Credit is drawn only when SaldoRollover is set and the shortfall exceeds the
                // minimum, and then at most that excess. For example, minimum 0, capped saldo -80
                // and credit 50 draw 50.
                if (-1 * energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i] - GetMinimumPrice(MindestPreisUnit.kWh_Monat.ToString())> 0 && _tarifeModel.Data.SaldoRollover)
                {
                    if (fGutschriftPerY > check)
                    {
                        energiekontoModel.Data.GutschriftAusVormonat.Value[i] = check;
                    }
                    else
                    {
                        energiekontoModel.Data.GutschriftAusVormonat.Value[i] = fGutschriftPerY;
                    }
                }
                else
                {
                    energiekontoModel.Data.GutschriftAusVormonat.Value[i] = 0;
                }

                // Bestimmung der Rechnung wenn positiv (reduziert sie) durch Addition vom Verlustsaldo oder Überschuss
                check = -1 * energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i] - energiekontoModel.Data.GutschriftAusVormonat.Value[i];

                // The bill is the shortfall left after drawn credit, but never below the minimum.
                // In the example, 80 - 50 gives a bill of 30.
                if (check < GetMinimumPrice(MindestPreisUnit.kWh_Monat.ToString())) // Überschreitung des MindestImports führt zur Rechnung anstatt der Gutschrift
                {
                    energiekontoModel.Data.Rechnung.Value[i] = GetMinimumPrice(MindestPreisUnit.kWh_Monat.ToString());
                }
                else
                {
                    energiekontoModel.Data.Rechnung.Value[i] = check;
                }
                // Verlust bestimmung für Anzeige nur, dass die Verluste und Gutschriften aufgeführt werden.
                check = energiekontoModel.Data.Rechnung.Value[i] + energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i];
                // Loss is the bill plus the capped saldo, limited to the minimum, and 0 when not
                // positive. For example, minimum 20 and saldo +40 give a bill of 20 and a loss of
                // min(60, 20) = 20.
                if (check > 0)
                {
                    if (check < GetMinimumPrice(MindestPreisUnit.kWh_Monat.ToString()))
                    {
                        energiekontoModel.Data.Verlust.Value[i] = check;
                    }
                    else
                    {
                        energiekontoModel.Data.Verlust.Value[i] = GetMinimumPrice(MindestPreisUnit.kWh_Monat.ToString());
                    }
                }
                else
                {
                    energiekontoModel.Data.Verlust.Value[i] = 0;
                }

                // Gutschrift auf Monatsbasis wenn Bilanzsaldo positiv
                if (energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i] > 0)
                {
                    // Only a surplus period earns new credit, e.g. the +40 above; a shortfall
                    // earns none.
                    energiekontoModel.Data.GutschriftMonat.Value[i] = energiekontoModel.Data.PeriodenSaldoInKWhNachCap.Value[i];
                }
                else
                {
                    energiekontoModel.Data.GutschriftMonat.Value[i] = 0;
                }
                // Running credit is the previous credit plus new credit minus credit drawn, e.g.
                // 50 + 0 - 50 = 0, and it opens the next period.
                energiekontoModel.Data.GutschriftKumuliert.Value[i] = fGutschriftPerY + energiekontoModel.Data.GutschriftMonat.Value[i] - energiekontoModel.Data.GutschriftAusVormonat.Value[i];
                fGutschriftPerY = energiekontoModel.Data.GutschriftKumuliert.Value[i];

                // Savings are consumption, raised to at least the minimum, minus the bill.
                energiekontoModel.Data.PeriodenErsparnisse.Value[i] = System.Math.Max(energiekontoModel.Data.Verbrauch.Value[i], GetMinimumPrice(MindestPreisUnit.kWh_Monat.ToString())) - energiekontoModel.Data.Rechnung.Value[i];

                if (i == 0)
                {
                    energiekontoModel.Data.PeriodenErsparnisseKumuliert.Value[i] = energiekontoModel.Data.PeriodenErsparnisse.Value[i];
                }
                else
                {
                    // hier werden die Jahreswerte errechnet
                    energiekontoModel.Data.PeriodenErsparnisseKumuliert.Value[i] = energiekontoModel.Data.PeriodenErsparnisse.Value[i] + energiekontoModel.Data.PeriodenErsparnisseKumuliert.Value[i - 1];
                }
            }
            // Period 12's running credit becomes the opening credit for the second pass in
            // FillEnergiekonto.
            return energiekontoModel.Data.GutschriftKumuliert.Value[11];
        }

    }
}
