namespace BravoMex.PV.Models
{
    /// <summary>
    /// Represents the results of a cash flow periode.
    /// </summary>
    public class PeriodResults
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PeriodResults"/> class.
        /// </summary>
        public PeriodResults()
        {
            // Every value listed here is explicitly set to zero, while Betriebskosten,
            // Verbrauchskosten, SonstigeKosten, Einmalzahlungen, SonstErloeseEinsparungen and
            // EinsparungThermisch are left out and start at zero only because that is the default
            // of double.
            Periode = 0;
            Eigenfinanzierung = 0;
            Einspeiseverguetung = 0;
            Einsparung = 0;
            Abschreibungen = 0;
            SummeInvestitionen = 0;
            SummeFoerderungen = 0;
            SummeKreditzahlungen = 0;
            SummeKreditzinsen = 0;
            ErgebnisVorSteuern = 0;
            Steuererstattung = 0;
            AusstehendeKreditzahlungen = 0;
            ErgebnisNachSteuern = 0;
            // CashFlowNachSteuern and ErgebnisNachSteuern are independent properties; setting one
            // never updates the other or the cumulative totals, so a caller has to keep them
            // consistent.
            CashFlowNachSteuern = 0;
            // KumulierterCashFlow and KumulierterCashFlowOhneKredite both start at zero, so any
            // running total that builds on a freshly created instance begins from nothing rather
            // than from a carried-over balance.
            KumulierterCashFlow = 0;
            KumulierterCashFlowOhneKredite = 0;
        }

        /// <summary>
        /// Periode, e.g. 1 = year 1 to 2 from the start
        /// </summary>
        public double Periode { get; set; }

        /// <summary>
        /// Eigenfinanzierung in CurrentSystem.CurrencySymbol
        /// </summary>
        public double Eigenfinanzierung { get; set; }

        /// <summary>
        /// Betriebskosten in CurrentSystem.CurrencySymbol
        /// </summary>
        public double Betriebskosten { get; set; }

        /// <summary>
        /// Verbrauchskosten in CurrentSystem.CurrencySymbol
        /// </summary>
        public double Verbrauchskosten { get; set; }


        /// <summary>
        /// SonstigeKosten in CurrentSystem.CurrencySymbol
        /// </summary>
        public double SonstigeKosten { get; set; }

        /// <summary>
        /// Einmalzahlungen in CurrentSystem.CurrencySymbol
        /// </summary>
        public double Einmalzahlungen { get; set; }

        /// <summary>
        /// SonstErloeseEinsparungen
        /// </summary>
        public double SonstErloeseEinsparungen { get; set; }
        /// <summary>
        /// Einspeiseverguetung in CurrentSystem.CurrencySymbol
        /// </summary>
        public double Einspeiseverguetung { get; set; }

        /// <summary>
        /// Einsparung in CurrencySymbol
        /// </summary>
        public double Einsparung { get; set; }


        /// <summary>
        /// EinsparungThermisch in CurrentSystem.CurrencySymbol
        /// </summary>
        public double EinsparungThermisch { get; set; }

        /// <summary>
        /// Abschreibungen in CurrentSystem.CurrencySymbol
        /// </summary>
        public double Abschreibungen { get; set; }

        /// <summary>
        /// SummeInvestitionen in CurrentSystem.CurrencySymbol
        /// </summary>
        public double SummeInvestitionen { get; set; }

        /// <summary>
        /// SummeFoerderungen in CurrentSystem.CurrencySymbol
        /// </summary>
        public double SummeFoerderungen { get; set; }

        /// <summary>
        /// SummeKreditzahlungen in CurrentSystem.CurrencySymbol
        /// </summary>
        public double SummeKreditzahlungen { get; set; }

        /// <summary>
        /// SummeKreditzinsen in CurrentSystem.CurrencySymbol
        /// </summary>
        public double SummeKreditzinsen { get; set; }

        /// <summary>
        /// ErgebnisVorSteuern in CurrentSystem.CurrencySymbol
        /// </summary>
        public double ErgebnisVorSteuern { get; set; }

        /// <summary>
        /// Steuererstattung in CurrentSystem.CurrencySymbol
        /// </summary>
        public double Steuererstattung { get; set; }

        /// <summary>
        /// AusstehendeKreditzahlungen in CurrentSystem.CurrencySymbol
        /// </summary>
        public double AusstehendeKreditzahlungen { get; set; }

        /// <summary>
        /// ErgebnisNachSteuern in CurrentSystem.CurrencySymbol
        /// </summary>
        public double ErgebnisNachSteuern { get; set; }

        /// <summary>
        /// CashFlowNachSteuern in CurrentSystem.CurrencySymbol
        /// </summary>
        public double CashFlowNachSteuern { get; set; }

        /// <summary>
        /// KumulierterCashFlow in CurrentSystem.CurrencySymbol
        /// </summary>
        public double KumulierterCashFlow { get; set; }

        /// <summary>
        /// KumulierterCashFlowOhneKredite in CurrentSystem.CurrencySymbol
        /// </summary>
        public double KumulierterCashFlowOhneKredite { get; set; }
    }
}
