/*
 * Turns a finished PV economy calculation into display entries, each with a value text and a unit
 * text, on an EconomyWrapper. The constructor captures the wrapper, the results model, the
 * project's economy model and an off-grid helper. MapData reads those and the project passed to
 * it, formats each figure through resource format strings using the current culture's currency
 * symbol, and returns the same wrapper it filled. Optional blocks depend on system-type flags,
 * detailed-entry switches, credits and taxes. The cash flow part copies every period except the
 * last and adds a table row for a quantity only when some period has a nonzero value for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using QuareTix.Common;
using BravoMex.Infrastructure.Resources.Properties;
using System.Globalization;

namespace BravoMex.PV.Calculation.Economy
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    /// <summary>
    /// Holds no state of its own beyond the four references set in the constructor. All mapping
    /// happens in one pass in MapData, which writes into the wrapper given at construction rather
    /// than building a new one.
    /// </summary>
    public class EconomyMapping
    {
        #region Private Attributes
        /// <summary>
        /// Source of the computed figures such as Rendite, Kapitalwert, Amortisationszeit,
        /// Mindestlaufzeit and the per-period cash flow results.
        /// </summary>
        private EconomyResultsModel _results;
        /// <summary>
        /// Built from the whole project in the constructor. It is read only at the end of MapData,
        /// and only when the system has an off-grid part.
        /// </summary>
        private EconomyOffgridHelper _offGridHelper;
        /// <summary>
        /// Target object that MapData fills and returns. Its lists are only ever appended to here
        /// and never cleared.
        /// </summary>
        private EconomyWrapper _economy;
        /// <summary>
        /// Economy model of the project given to the constructor. MapData reads some values through
        /// this field and others through its own model parameter, so both should refer to the same
        /// project.
        /// </summary>
        private EconomyModel _model;
        #endregion Private Attributes

        #region Constructor
        /// <summary>
        /// Only stores references and creates the off-grid helper; no figures are read or formatted
        /// until MapData runs.
        /// </summary>
        public EconomyMapping(EconomyWrapper economyWrapper, EconomyResultsModel economyResultsModel, ProjectModel model)
        {
            this._economy = economyWrapper;
            this._results = economyResultsModel;
            this._model = model.EconomyModel;
            this._offGridHelper = new EconomyOffgridHelper(model);
        }
        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Read on every use, so each unit text picks up the currency symbol of the culture current
        /// at the moment MapData formats it.
        /// </summary>
        string WaehrungString { get { return CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol; } }

        /// <summary>
        /// Fills the wrapper section by section: general parameters and key results, the cash flow
        /// sequence, the payback time, cost and revenue totals with optional detail lines, and
        /// first-year revenues and savings. It then adds credits, taxes, tariffs, the cash flow
        /// table and off-grid overrides. Calling it twice on the same wrapper appends a second set
        /// of list entries.
        /// </summary>
        public EconomyWrapper MapData(ProjectModel model)
        {
            // Generator power taken from the module area list. It is passed to every GetGesamt…
            // call below so totals and per-kWp values use the same base.
            double kWp = model.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;
            this._economy.Betrachtungszeitraum.Wert = _model.Data.Betrachtungszeitraum.ToInvString();

            // The interest rate is stored as a fraction and shown as a percentage rounded to two
            // places; for example, 0.0345 gives 3.45.
            this._economy.Kapitalzins.Wert = string.Format(Resources.RS_StringNumber, Math.Round(_model.Data.Kapitalzins * 100, 2));
            // Uses .Value directly, so a project without a commissioning date fails here before
            // anything else in the wrapper is set.
            this._economy.InbetriebnahmeDerAnlage.Wert = model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value.ToShortDateString();
            this._economy.UmsatzsteuerBerücksichtigen.Wert = _model.Data.Bruttoangaben ? Resources.RS_Ohne : Resources.RS_Inkl;
            this._economy.Betrachtungszeitraum.Unit = Resources.RS_Jahre;
            // The feed-in concept text is set only for systems with an on-grid part; otherwise it
            // keeps whatever value the wrapper already had.
            if (model.SystemTypeInfo.HasOnGrid)
            {
                this._economy.Einspeisekonzept.Wert = model.EconomyModel.Data.BilanzierungsModel.GetEinspeisekonzeptDesrciption(model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept);
            }
            this._economy.Kapitalzins.Unit = Resources.RS_Prozent;
            this._economy.Eigenkapitalrendite.Unit = Resources.RS_Prozent;
            this._economy.Amortisationsdauer.Unit = Resources.RS_Jahre;
            this._economy.Mindestlaufzeit.Unit = Resources.RS_Jahre;
            this._economy.HatFremdkapital = model.EconomyModel.HatFremdkapital;
            // The return is shown as a percentage without rounding; the resource format string
            // decides the visible digits.
            this._economy.Eigenkapitalrendite.Wert = String.Format(Resources.RS_StringNumber, _results.Data.Rendite * 100); ;
            this._economy.Eigenkapitalrendite.Unit = Resources.RS_Prozent;

            // Shows the net present value from the results under the cumulative cash flow label,
            // with the currency symbol as unit.
            this._economy.KumulierterCashFlow.Wert =
            String.Format(Resources.RS_StringNumber, _results.Data.Kapitalwert);
            this._economy.KumulierterCashFlow.Unit = WaehrungString;

            // Rounded to four places and converted with the current culture, not through the
            // resource number format used for most other values.
            this._economy.Stromgestehungskosten.Wert = Math.Round(_results.Data.Stromgestehungskosten, 4).ToString();
            this._economy.Stromgestehungskosten.Unit = String.Format(Resources.RS_Costs_Euro_kWh, WaehrungString, Resources.RS_kWh); ;

            // Driving costs per 100 km with and without PV are shown only for systems with an
            // electric car, each rounded to two places.
            if (model.SystemTypeInfo.HasElectricCar)
            {
                this._economy.FahrkostenohnePV.Wert = Math.Round(model.EconomyModel.Data.FahrkostenohnePVSpez, 2).ToString();
                this._economy.FahrkostenohnePV.Unit = String.Format(Resources.RS_Costs_Euro_100km, WaehrungString, Resources.rs_100_km);
                this._economy.FahrkostenMitPV.Wert = Math.Round(model.EconomyModel.Data.FahrkostenMitPVSpez, 2).ToString();
                this._economy.FahrkostenMitPV.Unit = String.Format(Resources.RS_Costs_Euro_100km, WaehrungString, Resources.rs_100_km);
            }

            // Iterates every period except the last one; with an empty period list the bound is -1
            // and nothing is added.
            for (int i = 0; i < _results.Data.CashFlowModel.Data.PeriodenErgebnisse.Count - 1; i++)
            {
                // The cumulative cash flow including credits is used unless it is exactly zero, in
                // which case the value without credits is taken instead.
                if (_results.Data.CashFlowModel.Data.PeriodenErgebnisse[i].KumulierterCashFlow != 0)
                {
                    this._economy.CashFlowZahlungsfolge.Add(_results.Data.CashFlowModel.Data.PeriodenErgebnisse[i].KumulierterCashFlow);
                }
                else
                {
                    this._economy.CashFlowZahlungsfolge.Add(_results.Data.CashFlowModel.Data.PeriodenErgebnisse[i].KumulierterCashFlowOhneKredite);
                }
            }

            // If the payback time already exceeds the evaluation period, a "more than N" text with
            // the period length is shown instead of a number.
            if (this._results.Data.Amortisationszeit > this._model.Data.Betrachtungszeitraum)
            {
                this._economy.Amortisationsdauer.Wert =
                String.Format(Resources.RS_MehrAls, this._model.Data.Betrachtungszeitraum);
            }
            else
            {
                // Takes the larger of minimum runtime and payback time. For example, with a period
                // of 20, a payback time of 12.3 and a minimum runtime of 15, the value is 15 and
                // fits the period, so "15" is shown.
                double amr = _results.Data.Mindestlaufzeit > _results.Data.Amortisationszeit ? _results.Data.Mindestlaufzeit : _results.Data.Amortisationszeit;
                if (amr > this._model.Data.Betrachtungszeitraum)
                {
                    this._economy.Amortisationsdauer.Wert =
                      String.Format(Resources.RS_MehrAls, this._model.Data.Betrachtungszeitraum);
                }
                else
                {
                    // The custom format drops trailing zeros and prints at most two decimals, so
                    // 12.5 appears as "12.5" and 12.345 as "12.35".
                    this._economy.Amortisationsdauer.Wert =
          String.Format("{0:#.##}", amr);
                }
            }
            // This value is read through the project parameter's results model rather than
            // _results. It is rounded half away from zero, so 7.125 becomes 7.13.
            this._economy.Mindestlaufzeit.Wert = Math.Round(model.EconomyModel.Data.ResultsModel.Data.Mindestlaufzeit, 2, MidpointRounding.AwayFromZero).ToInvString();
            this._economy.Mindestlaufzeit.Unit = this._economy.Amortisationsdauer.Unit = Resources.RS_Jahre;


            // Copies the model's flag about credit term versus payback time so the display side
            // can react to it.
            this._economy.isKreditlaufzeitLaengerAlsAmortisationsdauer = model.EconomyModel.IsKreditlaufzeitLaengerAlsAmortisationsdauer;
            // Total investment for the generator power from above. In off-grid systems this value
            // is replaced again at the end of MapData.
            this._economy.InvestitionskostenProJahr.Wert =
            String.Format(Resources.RS_StringNumber,
            model.EconomyModel.GetGesamtInvestionskosten(kWp));

            this._economy.InvestitionskostenProJahr.Unit = WaehrungString;
            // Per-kWp investment uses the second number format resource, unlike most totals here.
            this._economy.InvestitionskostenProKWp.Wert =
                String.Format(Resources.RS_StringNumber2,
                model.EconomyModel.GetGesamtInvestionskostenSpezifisch(kWp));
            this._economy.InvestitionskostenProKWp.Unit = String.Format(Resources.RS_Costs_Euro_kWp, WaehrungString, Resources.RS_kWp);

            // When costs were entered item by item, each item becomes its own line with caption,
            // amount and currency unit, in the order of the position list. The same pattern
            // repeats below for subsidies, one-time payments, other revenues and the three yearly
            // cost groups.
            if (model.EconomyModel.Data.Investitionen.Data.DetaillierteEingabe)
            {
                foreach (var item in model.EconomyModel.Data.Investitionen.Data.Positionen)
                {
                    VisibleText v = new VisibleText();
                    v.Caption = item.Data.Positionsname;
                    v.Wert = String.Format(Resources.RS_StringNumber, item.Data.Betrag);
                    v.Unit = WaehrungString;
                    this._economy.InvestitionskostenDetail.Add(v);
                }
            }

            // Subsidy total for the generator power. Its unit comes from the economy model rather
            // than the currency symbol, although the detail lines below use the currency symbol.
            this._economy.Foerderungen.Wert =
                String.Format(Resources.RS_StringNumber,
                model.EconomyModel.GetGesamtFoerderungen(kWp));
            this._economy.Foerderungen.Unit = _model.FoerderungenEinheit;

            if (model.EconomyModel.Data.Foerderungen.Data.DetaillierteEingabe)
            {
                foreach (var item in model.EconomyModel.Data.Foerderungen.Data.Positionen)
                {
                    VisibleText v = new VisibleText();
                    v.Caption = item.Data.Positionsname;
                    v.Wert =
                     String.Format(Resources.RS_StringNumber, item.Data.Betrag);
                    v.Unit = WaehrungString;
                    this._economy.FoerderungenDetail.Add(v);
                }
            }

            // One-time payments total; its detail lines follow the same item-by-item pattern as
            // investments.
            this._economy.Einmalzahlungen.Wert =
                String.Format(Resources.RS_StringNumber,
                model.EconomyModel.GetGesamtEinmaligeZahlungen(kWp));
            this._economy.Einmalzahlungen.Unit = WaehrungString;

            if (model.EconomyModel.Data.EinmaligeZahlungen.Data.DetaillierteEingabe)
            {
                foreach (var item in model.EconomyModel.Data.EinmaligeZahlungen.Data.Positionen)
                {
                    VisibleText v = new VisibleText();
                    v.Caption = item.Data.Positionsname;
                    v.Wert =
                     String.Format(Resources.RS_StringNumber, item.Data.Betrag);
                    v.Unit = WaehrungString;
                    this._economy.EinmalzahlungenDetail.Add(v);
                }
            }


            // Yearly totals from here on carry a currency-per-year unit built from the currency
            // symbol and the year resource.
            this._economy.SummeSonstigeErloeseEinsparungen.Wert =
                String.Format(Resources.RS_StringNumber,
                model.EconomyModel.GetGesamtJaehrlicheErloese(kWp));
            this._economy.SummeSonstigeErloeseEinsparungen.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            if (model.EconomyModel.Data.SonstigeErloese.Data.DetaillierteEingabe)
            {
                foreach (var item in model.EconomyModel.Data.SonstigeErloese.Data.Positionen)
                {
                    VisibleText v = new VisibleText();
                    v.Caption = item.Data.Positionsname;
                    v.Wert =
                    String.Format(Resources.RS_StringNumber, item.Data.Betrag);
                    v.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);
                    this._economy.SonstigeErloeseEinsparungenDetail.Add(v);
                }
            }

            // Sum of all yearly costs. Its three parts, operating, consumption-related and other
            // costs, are mapped next, each with its own detail lines.
            this._economy.SummeJaehrlicheKosten.Wert =
                String.Format(Resources.RS_StringNumber,
                model.EconomyModel.GetGesamtJaehrlicheKosten(kWp));
            this._economy.SummeJaehrlicheKosten.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            this._economy.SummeBetriebskosten.Wert =
                string.Format(Resources.RS_StringNumber,
                model.EconomyModel.GetGesamtBetriebsKosten(kWp));
            this._economy.SummeBetriebskosten.Unit = string.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);
            if (model.EconomyModel.Data.Betriebskosten.Data.DetaillierteEingabe)
            {
                foreach (var item in model.EconomyModel.Data.Betriebskosten.Data.Positionen)
                {
                    VisibleText v = new VisibleText();
                    v.Caption = item.Data.Positionsname;
                    v.Wert =
                    String.Format(Resources.RS_StringNumber, item.Data.Betrag);
                    v.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);
                    this._economy.BetriebskostenDetail.Add(v);
                }
            }

            this._economy.SummeVerbrauchskosten.Wert =
                String.Format(Resources.RS_StringNumber,
                model.EconomyModel.GetGesamtverbrauchsgebundeneKosten(kWp));
            this._economy.SummeVerbrauchskosten.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            if (model.EconomyModel.Data.VerbrauchsgebundeneKosten.Data.DetaillierteEingabe)
            {
                foreach (var item in model.EconomyModel.Data.VerbrauchsgebundeneKosten.Data.Positionen)
                {
                    VisibleText v = new VisibleText();
                    v.Caption = item.Data.Positionsname;
                    v.Wert = String.Format(Resources.RS_StringNumber, item.Data.Betrag);
                    v.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);
                    this._economy.VerbrauchskostenDetail.Add(v);
                }
            }

            this._economy.SummeSonstigejaehrlicheKosten.Wert =
                String.Format(Resources.RS_StringNumber,
                model.EconomyModel.GetGesamtsonstigeJaehrlicheKosten(kWp));
            this._economy.SummeSonstigejaehrlicheKosten.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            if (model.EconomyModel.Data.SonstigeKosten.Data.DetaillierteEingabe)
            {
                foreach (var item in model.EconomyModel.Data.SonstigeKosten.Data.Positionen)
                {
                    VisibleText v = new VisibleText();
                    v.Caption = item.Data.Positionsname;
                    v.Wert =
                        String.Format(Resources.RS_StringNumber, item.Data.Betrag);
                    v.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);
                    this._economy.SonstigejaehrlicheKostenDetail.Add(v);
                }
            }

            // Every first-year revenue below reads element 0 of its yearly series, rounded to two
            // places, so each series must contain at least one entry.
            this._economy.EinspeiseverguetungImErstenJahr.Wert = String.Format(Resources.RS_StringNumber,
                    model.EconomyModel.Data.JaehrlicheVerguetung[0].Round(2));
            this._economy.EinspeiseverguetungImErstenJahr.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            this._economy.JaehrlicheEinspeiseverguetung.Wert = String.Format(Resources.RS_StringNumber,
                    model.EconomyModel.Data.JaehrlicheEinspeiseverguetung[0].Round(2));
            this._economy.JaehrlicheEinspeiseverguetung.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            // The own-consumption revenue is shown as an absolute value; for example, -123.456 is
            // shown as 123.46.
            double eigenverbrauchAbs = model.EconomyModel.Data.JaehrlicheEigenverbrauchsverguetung[0] < 0 ? model.EconomyModel.Data.JaehrlicheEigenverbrauchsverguetung[0] * -1 : model.EconomyModel.Data.JaehrlicheEigenverbrauchsverguetung[0];
            this._economy.JaehrlicheEigenverbrauchsverguetung.Wert =
                String.Format(Resources.RS_StringNumber, eigenverbrauchAbs.Round(2));
            this._economy.JaehrlicheEigenverbrauchsverguetung.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            this._economy.JaehrlicheErzeugungsverguetung.Wert = String.Format(Resources.RS_StringNumber,
                    model.EconomyModel.Data.JaehrlicheErzeugungsverguetung[0].Round(2));
            this._economy.JaehrlicheErzeugungsverguetung.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);


            // Only the units of the three specific revenue entries are set here; their values are
            // not assigned in this method.
            this._economy.SpezifischeEinspeiseverguetung.Unit = String.Format(Resources.RS_Costs_Euro_kWh, WaehrungString, Resources.RS_kWh);
            this._economy.SpezifischeEigenverbrauchsverguetung.Unit = String.Format(Resources.RS_Costs_Euro_kWh, WaehrungString, Resources.RS_kWh);
            this._economy.SpezifischeErzeugungssverguetung.Unit = String.Format(Resources.RS_Costs_Euro_kWh, WaehrungString, Resources.RS_kWh);

            // The solar market price is formatted without rounding, with a currency-per-kWh unit.
            this._economy.SolarElectricityMarketPrice.Wert = String.Format(Resources.RS_StringNumber, model.EconomyModel.Data.SolarElectricityMarketPrice);
            this._economy.SolarElectricityMarketPrice.Unit = String.Format(Resources.RS_Costs_Euro_kWh, WaehrungString, Resources.RS_kWh);

            this._economy.JaehrlicheVerguetungAusDirektvermarktung.Wert = String.Format(Resources.RS_StringNumber,
                    model.EconomyModel.Data.JaehrlicheVerguetungAusDirektvermarktung[0].Round(2));
            this._economy.JaehrlicheVerguetungAusDirektvermarktung.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);

            // These first-year savings are rounded to two places before formatting. The local
            // variable names do not match the entries they are later written to, so follow the
            // assignments below.
            double einsparungenEnergie = model.EconomyModel.Data.JaehrlicheEinsparungen[0].Round(2);
            double einsparungenStromkosten = model.EconomyModel.Data.JaehrlicheEinsparungenWaerme[0].Round(2);
            double einsparungenWärmekosten = model.EconomyModel.Data.JaehrlicheEinsparungenWaermepumpenStrom[0].Round(2);
            // Remainder of the total savings after removing the heat and heat-pump-power parts,
            // computed from unrounded values and rounded afterwards; for example, 500 - 120 - 80
            // gives 300.
            double einsparungenAuto = (model.EconomyModel.Data.JaehrlicheEinsparungen[0] - model.EconomyModel.Data.JaehrlicheEinsparungenWaerme[0] - model.EconomyModel.Data.JaehrlicheEinsparungenWaermepumpenStrom[0]).Round(2);

            this._economy.EinsparungAnEnergiekosten.Wert =
                String.Format(Resources.RS_StringNumber, einsparungenEnergie);
            this._economy.EinsparungAnEnergiekosten.Unit = WaehrungString + " " + Resources.RS_Jahr;

            // The electricity cost entry receives the remainder computed above, the heat cost
            // entry receives the heat savings, and the heat-pump entry receives the
            // heat-pump-power savings.
            this._economy.EinsparungAnStromkosten.Wert =
                String.Format(Resources.RS_StringNumber, einsparungenAuto);
            this._economy.EinsparungAnStromkosten.Unit = WaehrungString + " " + Resources.RS_Jahr;

            this._economy.EinsparungAnWaermekosten.Wert =
                String.Format(Resources.RS_StringNumber, einsparungenStromkosten);
            this._economy.EinsparungAnWaermekosten.Unit = WaehrungString + " " + Resources.RS_Jahr;

            this._economy.EinsparungAnWaermepumpenstromkosten.Wert =
                String.Format(Resources.RS_StringNumber, einsparungenWärmekosten);
            this._economy.EinsparungAnWaermepumpenstromkosten.Unit = WaehrungString + " " + Resources.RS_Jahr;

            // For electric-car systems the car saving entry is always filled with the number 0 and
            // is not taken from the model.
            if (model.SystemTypeInfo.HasElectricCar)
            {
                this._economy.EinsparungAuto.Wert =
                String.Format(Resources.RS_StringNumber, 0);
                this._economy.EinsparungAuto.Unit = WaehrungString + " " + Resources.RS_Jahr;
            }

            // Price change factors are stored as fractions per year and shown times 100 as percent
            // per year; for example, 0.02 gives 2.
            this._economy.PreisaenderungsFaktorEinspeiseverguetung.Wert = String.Format(Resources.RS_StringNumber,
                     model.EconomyModel.Data.PreisaenderungsFaktorEinspeiseverguetung * 100);
            this._economy.PreisaenderungsFaktorEinspeiseverguetung.Unit = Resources.RS_Prozent + " " + Resources.RS_Jahr;
            this._economy.PreisaenderungsFaktorEigenverbrauchsverguetung.Wert = String.Format(Resources.RS_StringNumber,
                     model.EconomyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung * 100);

            this._economy.PreisaenderungsFaktorEigenverbrauchsverguetung.Unit = Resources.RS_Prozent + " " + Resources.RS_Jahr;
            this._economy.PreisaenderungsFaktorGrundverguetung.Wert = String.Format(Resources.RS_StringNumber,
                     model.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung * 100);
            this._economy.PreisaenderungsFaktorGrundverguetung.Unit = Resources.RS_Prozent + " " + Resources.RS_Jahr;


            // Adds one Einzelkredit entry to the wrapper's credit list for each credit in the
            // economy model, in model order.
            if (_model.Data.Kredite.Count > 0)
            {
                foreach (CreditModel model1 in _model.Data.Kredite)
                {
                    // The credit type text is chosen only by the annuity flag: annuity loans get
                    // one resource text and all other loans get the installment-loan text.
                    string unit = model1.Data.AnnuitaetenKredit ? Resources.RS_Annuitaetenkredit : Resources.RS_Ratenkredit;
                    Einzelkredit kredit = new Einzelkredit();

                    kredit.Anlaufjahre.Wert = String.Format(Resources.RS_StringNumber, model1.Data.Anlaufjahre.Round(0));
                    // The unit is the singular or plural year word for the grace years, converted
                    // to an int.
                    kredit.Anlaufjahre.Unit = String.Format(Resources.RS_StringNumber, QuareTix.Common.Helper.Date.getJahrOrJahre(model1.Data.Anlaufjahre.ToInt()));

                    // The payout rate is rounded to two places as a fraction before scaling; for
                    // example, 0.9 is shown as 90.
                    kredit.Auszahlungsrate.Wert = String.Format(Resources.RS_StringNumber2,
                    model1.Data.Auszahlungsrate.Round(2) * 100);

                    kredit.Auszahlungsrate.Unit =
                    String.Format(Resources.RS_CurrencyJahr, Resources.RS_Prozent);


                    kredit.Kreditart.Wert = unit;

                    // Borrowed capital is derived from the total investment volume for the model's
                    // PVLeistung, not from the generator power read at the top.
                    kredit.Fremdkapital.Wert = String.Format(Resources.RS_StringNumber, model1.GetFremdkapital(model.EconomyModel.GetGesamtInvestitionsvolumen(model.EconomyModel.Data.PVLeistung)));
                    kredit.Fremdkapital.Unit = String.Format(Resources.RS_WaehrungString, WaehrungString);

                    kredit.KreditLaufzeit.Wert = String.Format(Resources.RS_StringNumber, model1.Data.KreditLaufzeit.Round(0));
                    kredit.KreditLaufzeit.Unit = String.Format(Resources.RS_StringNumber, QuareTix.Common.Helper.Date.getJahrOrJahre(model1.Data.KreditLaufzeit.ToInt()));

                    kredit.Kreditname.Wert = model1.Data.Kreditname;

                    // The credit interest is rounded to four places as a fraction, then scaled to
                    // percent; for example, 0.02153 becomes 0.0215 and is shown as 2.15.
                    kredit.Kreditzins.Wert = String.Format(Resources.RS_StringNumber2,
                        model1.Data.Kreditzins.Round(4) * 100);
                    kredit.Kreditzins.Unit = String.Format(Resources.RS_CurrencyJahr, Resources.RS_Prozent);

                    // The repayment term is shown as the text returned by the credit model, with
                    // an empty unit.
                    kredit.Tilgungsfrist.Wert = model1.GetTilgungsfristString();
                    kredit.Tilgungsfrist.Unit = "";
                    this._economy.Kredite.Add(kredit);
                }
            }

            // Tax and depreciation entries are filled only when taxes are enabled; otherwise they
            // keep their previous values.
            if (this._model.Data.Steuern.Data.Steuernberuecksichtigen)
            {

                // Tax and depreciation rates are scaled to percent without rounding.
                this._economy.Steuersatz1.Wert = (_model.Data.Steuern.Data.Grenzsteuersatz1 * 100).ToInvString();
                this._economy.Steuersatz1.Unit = Resources.RS_Prozent;

                this._economy.Abschreibungsdauer.Wert = _model.Data.DepreciationModel.Data.DepreciationDuration.ToInvString();
                this._economy.Abschreibungsdauer.Unit = Resources.RS_Jahre;
                this._economy.Abschreibungsart.Wert = _model.GetAbschreibungsArt;
                this._economy.Abschreibungsrate.Wert = (_model.Data.DepreciationModel.Data.DepreciationRate * 100).ToInvString();
                this._economy.Abschreibungsrate.Unit = Resources.RS_Prozent;
            }


            // Tariff entries are only produced for systems with consumption.
            if (model.SystemTypeInfo.HasConsumption)
            {
                DemandTariffModel tmpDT;
                // Net metering uses its own tariff model; every other feed-in concept uses the
                // regular demand tariff model.
                if (model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
                {
                    tmpDT = model.EconomyModel.Data.NetMeteringTariffModel;
                }
                else
                {
                    tmpDT = model.EconomyModel.Data.DemandTariffModel;
                }

                // The price change factor is scaled to percent and rounded to two places; for
                // example, 0.025 gives 2.5.
                this._economy.StrompreisaenderungsFaktor.Wert = (model.EconomyModel.Data.StrompreisaenderungsFaktor * 100).Round(2).ToInvString();
                this._economy.StrompreisaenderungsFaktor.Unit = String.Format(Resources.RS_CurrencyJahr, Resources.RS_Prozent, Resources.RS_Jahr);


                // The base tariff is rounded to four places and shown per month.
                this._economy.Stromgrundpreis.Wert = tmpDT.Data.BaseTariff.Round(4).ToString();
                this._economy.Stromgrundpreis.Unit = String.Format(Resources.RS_Costs_Euro_Monat, WaehrungString, Resources.RS_Monat); ;
                // One price entry is added per tariff range of the chosen tariff, captioned with
                // that range's tariff name.
                for (int i = 0; i < tmpDT.Data.HTNT.EnergyTariffRanges.Count; i++)
                {
                    VisibleText v = new VisibleText();
                    // Prices are matched to tariff ranges by index. For example, with two ranges
                    // but only one specific price, the second entry shows "0".
                    v.Wert = model.EconomyModel.Data.SpezifischerArbeitspreis.Count > i ? model.EconomyModel.Data.SpezifischerArbeitspreis[i].Value.Round(4).ToString() : "0";

                    v.Unit = String.Format(Resources.RS_Costs_Euro_kWh, WaehrungString, Resources.RS_kWh);
                    v.Caption = tmpDT.Data.HTNT.EnergyTariffRanges[i].Tarifname;
                    this._economy.Strombezugspreise.Add(v);

                    // Per-tariff savings are listed only for surplus feed-in and use the same
                    // index matching, falling back to "0" when the savings list is shorter.
                    if (model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.Ueberschusseinspeisung)
                    {
                        VisibleText v2 = new VisibleText();
                        v2.Wert = model.EconomyModel.Data.ErsparnisseProTarif.Count <= i ? "0" : String.Format(Resources.RS_StringNumber, model.EconomyModel.Data.ErsparnisseProTarif[i].Value);
                        v2.Unit = String.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);
                        v2.Caption = tmpDT.Data.HTNT.EnergyTariffRanges[i].Tarifname;
                        this._economy.ErsparnisseProTarif.Add(v2);
                    }
                }

                // Only under net metering is the chosen tariff's DemandTariff value shown as the
                // compensation for surplus power, rounded to four places.
                if (model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept == Einspeisekonzept.NetMetering)
                {
                    this._economy.StromUeberschussVerguetung.Wert = tmpDT.Data.DemandTariff.Round(4).ToString();
                    this._economy.StromUeberschussVerguetung.Unit = String.Format(Resources.RS_Costs_Euro_kWh, WaehrungString, Resources.RS_kWh);
                }
            }

            // The cash flow table is always marked visible, whatever the system type.
            this._economy.CashFlowTableVisible = true;
            // Same period range as the payment sequence above: all periods except the last, and
            // every column of the table uses this list.
            List<PeriodResults> ergebnisse = new List<PeriodResults>();
            for (int i = 0; i < _results.Data.CashFlowModel.Data.PeriodenErgebnisse.Count - 1; i++)
            {
                ergebnisse.Add(_results.Data.CashFlowModel.Data.PeriodenErgebnisse[i]);
            }

            // The yearly after-tax cash flow and the cumulative cash flow without credits are
            // always filled.
            this._economy.CashFlowTable.TotalAnnualCashFlow.AddRange(ergebnisse.Select(z => z.CashFlowNachSteuern.ToCurrencyString()));
            this._economy.CashFlowTable.CumulativeCashFlow.AddRange(ergebnisse.Select(z => z.KumulierterCashFlowOhneKredite.ToCurrencyString()));
            // The cumulative column including credits is filled only when at least one credit
            // exists.
            if (model.EconomyModel.Data.Kredite.Count > 0)
            {
                this._economy.CashFlowTable.CumulativeCashFlowIncludingCredit.AddRange(ergebnisse.Select(z => z.KumulierterCashFlow.ToCurrencyString()));
            }



            // The investment row is added only when there are no credits, and only if at least one
            // period has a nonzero investment.
            if (model.EconomyModel.Data.Kredite.Count == 0)
            {
                // Each row from here on is added only when some period has a nonzero value.
                // TrueForAll is true on an empty list, so no rows are added when there are no
                // periods. Rows appear in the order of these blocks.
                if (!ergebnisse.TrueForAll(p => p.SummeInvestitionen == 0))
                {
                    Position posInv = new Position()
                    {
                        BeschreibenderText = Resources.RS_Investitionen,
                    };
                    posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.SummeInvestitionen.ToCurrencyString()));
                    this._economy.CashFlowTable.Positionsliste.Add(posInv);
                }
            }

            // Operating, consumption-related, other costs, one-time payments, subsidies and
            // depreciation each get a row under the same nonzero rule.
            if (!ergebnisse.TrueForAll(p => p.Betriebskosten == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Betriebskosten,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Betriebskosten.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            if (!ergebnisse.TrueForAll(p => p.Verbrauchskosten == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Verbrauchskosten,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Verbrauchskosten.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            if (!ergebnisse.TrueForAll(p => p.SonstigeKosten == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_SonstigeKosten,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.SonstigeKosten.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }


            if (!ergebnisse.TrueForAll(p => p.Einmalzahlungen == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Einmalzahlungen,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Einmalzahlungen.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            if (!ergebnisse.TrueForAll(p => p.SummeFoerderungen == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Foerderungen,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.SummeFoerderungen.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }


            if (!ergebnisse.TrueForAll(p => p.Abschreibungen == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Abschreibungen,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Abschreibungen.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            // With credits, an equity financing row takes the place of the investment row that is
            // left out above.
            if (model.EconomyModel.Data.Kredite.Count > 0)
            {
                if (!ergebnisse.TrueForAll(p => p.Eigenfinanzierung == 0))
                {
                    Position posInv = new Position()
                    {
                        BeschreibenderText = Resources.RS_Eigenfinanzierung,
                    };
                    posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Eigenfinanzierung.ToCurrencyString()));
                    this._economy.CashFlowTable.Positionsliste.Add(posInv);
                }
            }


            if (!ergebnisse.TrueForAll(p => p.Einspeiseverguetung == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Einspeiseverguetung,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Einspeiseverguetung.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            // The row caption depends on whether the site combines PV consumption with thermal
            // use; the values are the same Einsparung column in both cases.
            if (!ergebnisse.TrueForAll(p => p.Einsparung == 0))
            {
                bool siteHasPvConsumptionAndThermal = model.SystemHasPvConsumptionAndThermal;
                Position posInv = new Position()
                {
                    BeschreibenderText = siteHasPvConsumptionAndThermal ? Resources.RS_EinsparungenEnergiekosten : Resources.RS_Einsparungen_Strombezugskosten,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Einsparung.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);

            }
            if (!ergebnisse.TrueForAll(p => p.SonstErloeseEinsparungen == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_SonstigeErlöseEinsparungen,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.SonstErloeseEinsparungen.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            // Credit repayment, interest and outstanding payment rows are tested on their own
            // values, so they can appear even without configured credits if the results contain
            // nonzero amounts.
            if (!ergebnisse.TrueForAll(p => p.SummeKreditzahlungen == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Kredittilgungen,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.SummeKreditzahlungen.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }
            if (!ergebnisse.TrueForAll(p => p.SummeKreditzinsen == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Kreditzinsen,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.SummeKreditzinsen.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            if (!ergebnisse.TrueForAll(p => p.AusstehendeKreditzahlungen == 0))
            {
                Position posInv = new Position()
                {
                    BeschreibenderText = Resources.RS_Ausstehende_Kreditzahlungen,
                };
                posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.AusstehendeKreditzahlungen.ToCurrencyString()));
                this._economy.CashFlowTable.Positionsliste.Add(posInv);
            }

            // Before-tax result, tax refund and after-tax result rows appear only when taxes are
            // enabled in the economy model.
            if (model.EconomyModel.Data.Steuern.Data.Steuernberuecksichtigen)
            {
                if (!ergebnisse.TrueForAll(p => p.ErgebnisVorSteuern == 0))
                {
                    Position posInv = new Position()
                    {
                        BeschreibenderText = Resources.RS_ErgebnisVorSteuern,
                    };
                    posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.ErgebnisVorSteuern.ToCurrencyString()));
                    this._economy.CashFlowTable.Positionsliste.Add(posInv);
                }

                if (!ergebnisse.TrueForAll(p => p.Steuererstattung == 0))
                {
                    Position posInv = new Position()
                    {
                        BeschreibenderText = Resources.RS_Steuererstattung,
                    };
                    posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.Steuererstattung.ToCurrencyString()));
                    this._economy.CashFlowTable.Positionsliste.Add(posInv);
                }

                if (!ergebnisse.TrueForAll(p => p.ErgebnisNachSteuern == 0))
                {
                    Position posInv = new Position()
                    {
                        BeschreibenderText = Resources.RS_ErgebnisNachSteuern,
                    };
                    posInv.AddRange(ergebnisse.Select(ergebnis => ergebnis.ErgebnisNachSteuern.ToCurrencyString()));
                    this._economy.CashFlowTable.Positionsliste.Add(posInv);
                }
            }

            // Runs last so its values replace the investment total set earlier; it also adds
            // specific costs per kWh from the off-grid helper.
            if (model.SystemTypeInfo.HasOffGrid)
            {
                // The helper values are rounded and turned into text with ToInvString before they
                // are passed to the resource format.
                this._economy.InvestitionskostenProJahr.Wert = String.Format(Resources.RS_StringNumber,
                _offGridHelper.Gesamtkosten.Round(2).ToInvString());
                this._economy.InvestitionskostenProJahr.Unit = WaehrungString;
                this._economy.SpezifischeKosten.Wert = String.Format(Resources.RS_StringNumber,
                _offGridHelper.SpezKosten.Round(2).ToInvString());
                this._economy.SpezifischeKosten.Unit = String.Format(Resources.RS_CurrencyKWh, WaehrungString, Resources.RS_kWh);

                // Yearly fuel costs are shown only when the off-grid system has a backup
                // generator.
                if (model.SystemTypeInfo.HasBackUpGenerator)
                {
                    this._economy.Brennstoffkosten.Wert = String.Format(Resources.RS_StringNumber,
                    _offGridHelper.JahresBrennstoffkosten.Round(2).ToInvString());
                    this._economy.Brennstoffkosten.Unit = string.Format(Resources.RS_CurrencyJahr, WaehrungString, Resources.RS_Jahr);
                }
            }



            // Returns the same wrapper instance that was given to the constructor, now filled.
            return this._economy;

        }

        #endregion Public Methods
    }
}
