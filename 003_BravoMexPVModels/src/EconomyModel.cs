/*
 * Holds the serialized economic inputs of a PV system and derives unit labels, totals and
 * investment figures from them. Each cost, revenue or subsidy item carries a CostType that decides
 * how its Summe is scaled: used as is for Absolute, multiplied by the generator power passed in
 * for Specific, and multiplied by the total investment costs for Percentage or any other value.
 * GetGesamtInvestionskosten is the shared base that the scaling methods call first, so a change
 * there shifts subsidies, one-time payments, yearly costs and revenues at once. GetKapitalwert and
 * the two results-based properties read values already stored in Data.ResultsModel, so that model
 * must be filled before they are used.
 */
using System;
using System.Globalization;
using BravoMex.Infrastructure.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// With opt-in serialization only members marked JsonProperty go to JSON, so the computed
    /// properties and the Get methods are never written out.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class EconomyModel
    {
        /// <summary>
        /// The only serialized member; every property and calculation below reads its inputs from
        /// here.
        /// </summary>
        [JsonProperty]
        public EconomyModelData Data;

        public EconomyModel()
        {
            // Data starts as a fresh instance so the getters can dereference it right after
            // construction; deserialization assigns the field from JSON when it is present.
            Data = new EconomyModelData();
        }

        # region Properties

        public string BetriebskostenEinheit
        {
            // Any CostType other than Absolute or Specific, Percentage included, falls to the
            // default and gets the percent-of-investment-per-year label.
            get
            {
                switch (Data.Betriebskosten.Data.Spezifisch)
                {
                    case CostType.Absolute:
                        return Resources.RS_Euro + Resources.RS_Jahr;
                    case CostType.Specific:
                        return Resources.RS_pro_kWp + Resources.RS_Euro + Resources.RS_Pro_Jahr;
                    default:
                        return Resources.RS_Prozent + Resources.RS_DerInvestitionenProJahr;
                }
            }
        }

        public string FoerderungenEinheit
        {
            // The subsidy unit is only the current culture's currency symbol, whatever CostType
            // Foerderungen carries.
            get
            {
                return CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
            }
        }

        public string GetAbschreibungsArt
        {
            get
            {
                // Only DepreciationType 0 gives the linear label; 1 and every other value give the
                // degressive one.
                switch(Data.DepreciationModel.Data.DepreciationType)
                {
                    case 0:
                        return Resources.RS_LineareAbschreibung;
                    case 1:
                    default:
                        return Resources.RS_DegressiveAbschreibung;
                }
            }
        }

        public bool HatFremdkapital
        {
            // True as soon as one loan has Fremdkapital above zero; an empty loan list, or loans
            // with only zero or negative amounts, give false.
            get
            {
                var ret = false;
                
                foreach(var loan in Data.Kredite)
                {
                    if (loan.Data.Fremdkapital > 0)
                    {
                        ret = true;
                    }
                }
                
                return ret;
            }
        }

        public string InvestitionskostenEinheit
        {
            get
            {
                var currencySimbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;

                // Only Absolute yields the bare currency symbol; Specific and Percentage both get
                // the per-kWp suffix.
                if (Data.Investitionen.Data.Spezifisch == CostType.Absolute)
                {
                    return currencySimbol;
                }

                return currencySimbol + Resources.RS_pro_kWp;
            }
        }

        public bool IsJaehrlicheKostenDetailiert
        {
            get
            {
                // True when the three yearly cost groups together hold at least one position.
                return Data.Betriebskosten.Data.Positionen.Count + Data.VerbrauchsgebundeneKosten.Data.Positionen.Count + Data.SonstigeKosten.Data.Positionen.Count > 0;
            }
        }

        public bool IsKreditlaufzeitLaengerAlsAmortisationsdauer 
        {
            get
            {
                // Reads stored results, so equal values give false.
                return Data.ResultsModel.Data.Mindestlaufzeit > Data.ResultsModel.Data.Amortisationszeit;
            }
        }

        #endregion
        
        public double GetFremdkapitalAnteil(double gesamtgeneratorleistung)
        {
            // Returns 0 when no loan has positive capital, even if GetGesamtfremdkapital would sum
            // to something else, for instance with negative amounts.
            if (HatFremdkapital)
            {
                return GetGesamtfremdkapital(gesamtgeneratorleistung);
            }

            return 0;
        }

        /// <summary>
        /// Gesamt einmalige Zahlungen
        /// </summary>
        public double GetGesamtEinmaligeZahlungen(double gesamtgeneratorleistung)
        {
            double singleTime = 0;
            // Although named foerderungen, this holds the total investment cost, which is the base
            // for the percentage case below; for example Summe 0.02 on an investment of 50000
            // gives 1000.
            var foerderungen = GetGesamtInvestionskosten(gesamtgeneratorleistung);

            switch (Data.EinmaligeZahlungen.Data.Spezifisch)
            {
                //Absolut
                case CostType.Absolute:
                    singleTime = Data.EinmaligeZahlungen.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    singleTime = Data.EinmaligeZahlungen.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozentual
                case CostType.Percentage:
                    singleTime = Data.EinmaligeZahlungen.Data.Summe * foerderungen;
                    break;
                // Unknown CostType values are treated like Percentage, so they still scale by
                // investment costs.
                default:
                    singleTime = Data.EinmaligeZahlungen.Data.Summe * foerderungen;
                    break;
            }

            return singleTime;
        }

        public double GetGesamtFoerderungen(double gesamtgeneratorleistung)
        {
            double gesamtFoerderungen = 0;
            double investitionen = GetGesamtInvestionskosten(gesamtgeneratorleistung);

            // Same scaling rule as the other items; for example Specific with Summe 100 and a
            // generator power of 10 gives 1000.
            switch (Data.Foerderungen.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    gesamtFoerderungen = Data.Foerderungen.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    gesamtFoerderungen = Data.Foerderungen.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                case CostType.Percentage:
                    gesamtFoerderungen = Data.Foerderungen.Data.Summe * investitionen;
                    break;
                default:
                    gesamtFoerderungen = Data.Foerderungen.Data.Summe * investitionen;
                    break;
            }

            return gesamtFoerderungen;
        }

        public double GetGesamtInvestionskosten(double gesamtgeneratorleistung)
        {
            // Only Specific multiplies by power, for example 1200 times 8 gives 9600; Absolute and
            // Percentage both return Summe unchanged.
            if(Data.Investitionen.Data.Spezifisch == CostType.Specific)
            {
                return Data.Investitionen.Data.Summe * gesamtgeneratorleistung;
            }

            return Data.Investitionen.Data.Summe;
        }

        public double GetGesamtInvestionskostenSpezifisch(double gesamtgeneratorleistung)
        {
            // The inverse view: an absolute sum is divided by power, so 12000 over 10 gives 1200
            // per unit, while other types return Summe as is; a power of 0 yields an infinite or
            // NaN double rather than an exception.
            if (Data.Investitionen.Data.Spezifisch == CostType.Absolute)
            {
                return Data.Investitionen.Data.Summe / gesamtgeneratorleistung;
            }

            return Data.Investitionen.Data.Summe;
        }

        public double GetGesamtInvestitionsvolumen(double gesamtgeneratorleistung)
        {
            // Net investment is costs plus one-time payments minus subsidies, for example 10000 +
            // 500 - 1000 = 9500; each of the three calls recomputes the investment cost on its
            // own.
            return GetGesamtInvestionskosten(gesamtgeneratorleistung) + GetGesamtEinmaligeZahlungen(gesamtgeneratorleistung) - GetGesamtFoerderungen(gesamtgeneratorleistung);
        }

        public double GetGesamtJaehrlicheErloese(double gesamtgeneratorleistung)
        {
            // Yearly revenues come only from SonstigeErloese, scaled by the same CostType rule as
            // costs.
            double jaehrlicheErloese = 0;
            double investitionen = GetGesamtInvestionskosten(gesamtgeneratorleistung);

            switch (Data.SonstigeErloese.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    jaehrlicheErloese = Data.SonstigeErloese.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    jaehrlicheErloese = Data.SonstigeErloese.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                case CostType.Percentage:
                    jaehrlicheErloese = Data.SonstigeErloese.Data.Summe * investitionen;
                    break;
                default:
                    jaehrlicheErloese = Data.SonstigeErloese.Data.Summe * investitionen;
                    break;
            }

            return jaehrlicheErloese;
        }

        public double GetGesamtJaehrlicheKosten(double gesamtgeneratorleistung)
        {
            double betriebsKosten = 0;
            double verbrauchsKosten = 0;
            double sonstigeKosten = 0;

            // Investment costs are computed once here and shared by all three percentage cases.
            double investitionen = GetGesamtInvestionskosten(gesamtgeneratorleistung);

            // The three switches repeat the logic of GetGesamtBetriebsKosten,
            // GetGesamtverbrauchsgebundeneKosten and GetGesamtsonstigeJaehrlicheKosten, so a
            // change to the scaling rule must be made in both places to keep the total equal to
            // the sum of the parts.
            switch (Data.Betriebskosten.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    betriebsKosten = Data.Betriebskosten.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    betriebsKosten = Data.Betriebskosten.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                case CostType.Percentage:
                    betriebsKosten = Data.Betriebskosten.Data.Summe * investitionen;
                    break;
                default:
                    betriebsKosten = Data.Betriebskosten.Data.Summe * investitionen;
                    break;
            }

            switch (Data.VerbrauchsgebundeneKosten.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    verbrauchsKosten = Data.VerbrauchsgebundeneKosten.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    verbrauchsKosten = Data.VerbrauchsgebundeneKosten.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                case CostType.Percentage:
                    verbrauchsKosten = Data.VerbrauchsgebundeneKosten.Data.Summe * investitionen;
                    break;
                default:
                    verbrauchsKosten = Data.VerbrauchsgebundeneKosten.Data.Summe * investitionen;
                    break;
            }

            switch (Data.SonstigeKosten.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    sonstigeKosten = Data.SonstigeKosten.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    sonstigeKosten = Data.SonstigeKosten.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                case CostType.Percentage:
                    sonstigeKosten = Data.SonstigeKosten.Data.Summe * investitionen;
                    break;
                default:
                    sonstigeKosten = Data.SonstigeKosten.Data.Summe * investitionen;
                    break;
            }

            return betriebsKosten + verbrauchsKosten + sonstigeKosten;
        }

        public double GetGesamtsonstigeJaehrlicheKosten(double gesamtgeneratorleistung)
        {
            double sonstigeKosten = 0;

            var investitionen = GetGesamtInvestionskosten(gesamtgeneratorleistung);

            // Percentage has no case of its own here and lands in the default, giving the same
            // result as in GetGesamtJaehrlicheKosten.
            switch (Data.SonstigeKosten.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    sonstigeKosten = Data.SonstigeKosten.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    sonstigeKosten = Data.SonstigeKosten.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                default:
                    sonstigeKosten = Data.SonstigeKosten.Data.Summe * investitionen;
                    break;
            }

            return sonstigeKosten;
        }

        public double GetGesamtverbrauchsgebundeneKosten(double gesamtgeneratorleistung)
        {
            double verbrauchsKosten = 0;

            var investitionen = GetGesamtInvestionskosten(gesamtgeneratorleistung);

            // As with the other costs, Percentage reaches the default branch and is scaled by
            // investment costs.
            switch (Data.VerbrauchsgebundeneKosten.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    verbrauchsKosten = Data.VerbrauchsgebundeneKosten.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    verbrauchsKosten = Data.VerbrauchsgebundeneKosten.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                default:
                    verbrauchsKosten = Data.VerbrauchsgebundeneKosten.Data.Summe * investitionen;
                    break;
            }

            return verbrauchsKosten;
        }

        public double GetGesamtBetriebsKosten(double gesamtgeneratorleistung)
        {
            double betriebsKosten = 0;
            var investitionen = GetGesamtInvestionskosten(gesamtgeneratorleistung);

            // Same branches as the first switch in GetGesamtJaehrlicheKosten, kept separate so the
            // operating costs can be read alone.
            switch (Data.Betriebskosten.Data.Spezifisch)
            {
                //Euro
                case CostType.Absolute:
                    betriebsKosten = Data.Betriebskosten.Data.Summe;
                    break;
                //Spezifisch
                case CostType.Specific:
                    betriebsKosten = Data.Betriebskosten.Data.Summe * gesamtgeneratorleistung;
                    break;
                //Prozent
                case CostType.Percentage:
                    betriebsKosten = Data.Betriebskosten.Data.Summe * investitionen;
                    break;
                default:
                    betriebsKosten = Data.Betriebskosten.Data.Summe * investitionen;
                    break;
            }

            return betriebsKosten;
        }
               
        public double GetGesamtfremdkapital(double gesamtgeneratorleistung)
        {
            // The result is a fraction of the investment cost; an empty loan list gives 0.
            double gesamt = 0;

            foreach (var loan in Data.Kredite)
            {
                double tmp = 0;

                // A Fremdkapitalspezifisch of 0 marks an absolute amount: a loan of 20000 on an
                // investment of 40000 becomes 0.5, and a second loan already given as 0.3 brings
                // the total to 0.8; an investment of 0 makes the division infinite or NaN.
                if(loan.Data.Fremdkapitalspezifisch == 0)
                {
                    // From EUR to %
                    tmp = loan.Data.Fremdkapital / GetGesamtInvestionskosten(gesamtgeneratorleistung);
                }
                else
                {
                    // Already in %
                    tmp = loan.Data.Fremdkapital;
                }

                // Add up loan for each element in list
                gesamt = gesamt + tmp;
            }

            return gesamt;
        }
               
        public double GetInternerZinsfuss(double zins1, double zins2, double kapitalwert1, double kapitalwert2)
        {
            // Linear interpolation between two rates whose net present values straddle zero; with
            // zins1 0.05, kapitalwert1 100, zins2 0.07 and kapitalwert2 -100 it gives 0.05 - (100
            // / -200) * 0.02 = 0.06, and equal net present values divide by zero.
            return zins1 - (kapitalwert1 / (kapitalwert2 - kapitalwert1) * (zins2 - zins1));
        }

        public double GetKapitalwert(double internerZinsfuss)
        {
            // The investment uses the stored Data.PVLeistung, not a parameter, so the result
            // depends on the power saved in the model.
            var anfangsinvestition = GetGesamtInvestionskosten(Data.PVLeistung);
            double kapitalwert = 0;
            double wert = 0;
            var kapitalzins = Data.Kapitalzins;

            // Walks the stored period results in order, where index i stands for year i + 1.
            for(int i =0; i< Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse.Count; i++)
            {
                // Periods with zero feed-in revenue are skipped and add nothing.
                if (Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Einspeiseverguetung != 0)
                {
                    // The exponent i + 1 treats the first period as the end of year one, both for
                    // compounding at Kapitalzins and for discounting at the given rate.
                    var interpol1 = Math.Pow(1 + internerZinsfuss, (i + 1));
                    var interpol2 = Math.Pow(1 + kapitalzins, (i + 1));

                    // For one period of 1000 with Kapitalzins 0.02 and rate 0.05 this gives 1000 *
                    // 1.02 / 1.05, about 971.43.
                    wert = (Data.ResultsModel.Data.CashFlowModel.Data.PeriodenErgebnisse[i].Einspeiseverguetung * interpol2) / interpol1;
                    
                    kapitalwert = kapitalwert + wert;
                }
            }

            // The initial investment is subtracted once at the end, so a positive result means the
            // discounted revenues exceed it.
            return kapitalwert - anfangsinvestition;
        }
    }
}
