using System.Xml.Serialization;

namespace QuareTix.PV.Serialization
{

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public partial class PVEconomyExtendedResults
  {

    private string kapitalwertField;

    private string amortisationszeitField;

    private string mindestlaufzeitField;

    private string renditeField;

    private string stromgestehungskostenField;

    private PVEconomyExtendedResultsCashFlow cashFlowField;

    /// <remarks/>
    public string Kapitalwert
    {
      get
      {
        return this.kapitalwertField;
      }
      set
      {
        this.kapitalwertField = value;
      }
    }

    /// <remarks/>
    public string Amortisationszeit
    {
      get
      {
        return this.amortisationszeitField;
      }
      set
      {
        this.amortisationszeitField = value;
      }
    }

    /// <remarks/>
    public string Mindestlaufzeit
    {
      get
      {
        return this.mindestlaufzeitField;
      }
      set
      {
        this.mindestlaufzeitField = value;
      }
    }

    /// <remarks/>
    public string Rendite
    {
      get
      {
        return this.renditeField;
      }
      set
      {
        this.renditeField = value;
      }
    }

    /// <remarks/>
    public string Stromgestehungskosten
    {
      get
      {
        return this.stromgestehungskostenField;
      }
      set
      {
        this.stromgestehungskostenField = value;
      }
    }

    /// <remarks/>
    public PVEconomyExtendedResultsCashFlow CashFlow
    {
      get
      {
        return this.cashFlowField;
      }
      set
      {
        this.cashFlowField = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class PVEconomyExtendedResultsCashFlow
  {

    private string betriebskostenGesamtField;

    private string verbrauchskostenGesamtField;

    private string sonstigeKostenGesamtField;

    private string einmalzahlungenGesamtField;

    private string sonstErloeseEinsparungenGesamtField;

    private string eigenfinanzierungGesamtField;

    private string einspeiseverguetungGesamtField;

    private string einsparungenGesamtField;

    private string abschreibungenGesamtField;

    private string summeInvestitionenGesamtField;

    private string summeFoerderungenGesamtField;

    private string summeKreditzahlungenGesamtField;

    private string summeKreditzinsenGesamtField;

    private string ergebnisVorSteuernGesamtField;

    private string steuererstattungGesamtField;

    private string ergebnisNachSteuernGesamtField;

    private string cashFlowNachSteuernGesamtField;

    private string zahlungsfolgenVerzinsungField;

    private PVEconomyExtendedResultsCashFlowPeriodenErgebnisse[] periodenErgebnisseField;

    /// <remarks/>
    public string BetriebskostenGesamt
    {
      get
      {
        return this.betriebskostenGesamtField;
      }
      set
      {
        this.betriebskostenGesamtField = value;
      }
    }

    /// <remarks/>
    public string VerbrauchskostenGesamt
    {
      get
      {
        return this.verbrauchskostenGesamtField;
      }
      set
      {
        this.verbrauchskostenGesamtField = value;
      }
    }

    /// <remarks/>
    public string SonstigeKostenGesamt
    {
      get
      {
        return this.sonstigeKostenGesamtField;
      }
      set
      {
        this.sonstigeKostenGesamtField = value;
      }
    }

    /// <remarks/>
    public string EinmalzahlungenGesamt
    {
      get
      {
        return this.einmalzahlungenGesamtField;
      }
      set
      {
        this.einmalzahlungenGesamtField = value;
      }
    }

    /// <remarks/>
    public string SonstErloeseEinsparungenGesamt
    {
      get
      {
        return this.sonstErloeseEinsparungenGesamtField;
      }
      set
      {
        this.sonstErloeseEinsparungenGesamtField = value;
      }
    }

    /// <remarks/>
    public string EigenfinanzierungGesamt
    {
      get
      {
        return this.eigenfinanzierungGesamtField;
      }
      set
      {
        this.eigenfinanzierungGesamtField = value;
      }
    }

    /// <remarks/>
    public string EinspeiseverguetungGesamt
    {
      get
      {
        return this.einspeiseverguetungGesamtField;
      }
      set
      {
        this.einspeiseverguetungGesamtField = value;
      }
    }

    /// <remarks/>
    public string EinsparungenGesamt
    {
      get
      {
        return this.einsparungenGesamtField;
      }
      set
      {
        this.einsparungenGesamtField = value;
      }
    }

    /// <remarks/>
    public string AbschreibungenGesamt
    {
      get
      {
        return this.abschreibungenGesamtField;
      }
      set
      {
        this.abschreibungenGesamtField = value;
      }
    }

    /// <remarks/>
    public string SummeInvestitionenGesamt
    {
      get
      {
        return this.summeInvestitionenGesamtField;
      }
      set
      {
        this.summeInvestitionenGesamtField = value;
      }
    }

    /// <remarks/>
    public string SummeFoerderungenGesamt
    {
      get
      {
        return this.summeFoerderungenGesamtField;
      }
      set
      {
        this.summeFoerderungenGesamtField = value;
      }
    }

    /// <remarks/>
    public string SummeKreditzahlungenGesamt
    {
      get
      {
        return this.summeKreditzahlungenGesamtField;
      }
      set
      {
        this.summeKreditzahlungenGesamtField = value;
      }
    }

    /// <remarks/>
    public string SummeKreditzinsenGesamt
    {
      get
      {
        return this.summeKreditzinsenGesamtField;
      }
      set
      {
        this.summeKreditzinsenGesamtField = value;
      }
    }

    /// <remarks/>
    public string ErgebnisVorSteuernGesamt
    {
      get
      {
        return this.ergebnisVorSteuernGesamtField;
      }
      set
      {
        this.ergebnisVorSteuernGesamtField = value;
      }
    }

    /// <remarks/>
    public string SteuererstattungGesamt
    {
      get
      {
        return this.steuererstattungGesamtField;
      }
      set
      {
        this.steuererstattungGesamtField = value;
      }
    }

    /// <remarks/>
    public string ErgebnisNachSteuernGesamt
    {
      get
      {
        return this.ergebnisNachSteuernGesamtField;
      }
      set
      {
        this.ergebnisNachSteuernGesamtField = value;
      }
    }

    /// <remarks/>
    public string CashFlowNachSteuernGesamt
    {
      get
      {
        return this.cashFlowNachSteuernGesamtField;
      }
      set
      {
        this.cashFlowNachSteuernGesamtField = value;
      }
    }

    /// <remarks/>
    public string ZahlungsfolgenVerzinsung
    {
      get
      {
        return this.zahlungsfolgenVerzinsungField;
      }
      set
      {
        this.zahlungsfolgenVerzinsungField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("PeriodenErgebnisse")]
    public PVEconomyExtendedResultsCashFlowPeriodenErgebnisse[] PeriodenErgebnisse
    {
      get
      {
        return this.periodenErgebnisseField;
      }
      set
      {
        this.periodenErgebnisseField = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class PVEconomyExtendedResultsCashFlowPeriodenErgebnisse
  {

    private string periodeField;

    private string betriebskostenField;

    private string verbrauchskostenField;

    private string sonstigeKostenField;

    private string einmalzahlungenField;

    private string sonstErloeseEinsparungenField;

    private string eigenfinanzierungField;

    private string einspeiseverguetungField;

    private string einsparungField;

    private string einsparungThermischField;

    private string abschreibungenField;

    private string summeInvestitionenField;

    private string summeFoerderungenField;

    private string summeKreditzahlungenField;

    private string summeKreditzinsenField;

    private string ergebnisVorSteuernField;

    private string steuererstattungField;

    private string ausstehendeKreditzahlungenField;

    private string ergebnisNachSteuernField;

    private string cashFlowNachSteuernField;

    private string kumulierterCashFlowField;

    private string kumulierterCashFlowOhneKrediteField;

    /// <remarks/>
    public string Periode
    {
      get
      {
        return this.periodeField;
      }
      set
      {
        this.periodeField = value;
      }
    }

    /// <remarks/>
    public string Betriebskosten
    {
      get
      {
        return this.betriebskostenField;
      }
      set
      {
        this.betriebskostenField = value;
      }
    }

    /// <remarks/>
    public string Verbrauchskosten
    {
      get
      {
        return this.verbrauchskostenField;
      }
      set
      {
        this.verbrauchskostenField = value;
      }
    }

    /// <remarks/>
    public string SonstigeKosten
    {
      get
      {
        return this.sonstigeKostenField;
      }
      set
      {
        this.sonstigeKostenField = value;
      }
    }

    /// <remarks/>
    public string Einmalzahlungen
    {
      get
      {
        return this.einmalzahlungenField;
      }
      set
      {
        this.einmalzahlungenField = value;
      }
    }

    /// <remarks/>
    public string SonstErloeseEinsparungen
    {
      get
      {
        return this.sonstErloeseEinsparungenField;
      }
      set
      {
        this.sonstErloeseEinsparungenField = value;
      }
    }

    /// <remarks/>
    public string Eigenfinanzierung
    {
      get
      {
        return this.eigenfinanzierungField;
      }
      set
      {
        this.eigenfinanzierungField = value;
      }
    }

    /// <remarks/>
    public string Einspeiseverguetung
    {
      get
      {
        return this.einspeiseverguetungField;
      }
      set
      {
        this.einspeiseverguetungField = value;
      }
    }

    /// <remarks/>
    public string Einsparung
    {
      get
      {
        return this.einsparungField;
      }
      set
      {
        this.einsparungField = value;
      }
    }

    /// <remarks/>
    public string EinsparungThermisch
    {
      get
      {
        return this.einsparungThermischField;
      }
      set
      {
        this.einsparungThermischField = value;
      }
    }

    /// <remarks/>
    public string Abschreibungen
    {
      get
      {
        return this.abschreibungenField;
      }
      set
      {
        this.abschreibungenField = value;
      }
    }

    /// <remarks/>
    public string SummeInvestitionen
    {
      get
      {
        return this.summeInvestitionenField;
      }
      set
      {
        this.summeInvestitionenField = value;
      }
    }

    /// <remarks/>
    public string SummeFoerderungen
    {
      get
      {
        return this.summeFoerderungenField;
      }
      set
      {
        this.summeFoerderungenField = value;
      }
    }

    /// <remarks/>
    public string SummeKreditzahlungen
    {
      get
      {
        return this.summeKreditzahlungenField;
      }
      set
      {
        this.summeKreditzahlungenField = value;
      }
    }

    /// <remarks/>
    public string SummeKreditzinsen
    {
      get
      {
        return this.summeKreditzinsenField;
      }
      set
      {
        this.summeKreditzinsenField = value;
      }
    }

    /// <remarks/>
    public string ErgebnisVorSteuern
    {
      get
      {
        return this.ergebnisVorSteuernField;
      }
      set
      {
        this.ergebnisVorSteuernField = value;
      }
    }

    /// <remarks/>
    public string Steuererstattung
    {
      get
      {
        return this.steuererstattungField;
      }
      set
      {
        this.steuererstattungField = value;
      }
    }

    /// <remarks/>
    public string AusstehendeKreditzahlungen
    {
      get
      {
        return this.ausstehendeKreditzahlungenField;
      }
      set
      {
        this.ausstehendeKreditzahlungenField = value;
      }
    }

    /// <remarks/>
    public string ErgebnisNachSteuern
    {
      get
      {
        return this.ergebnisNachSteuernField;
      }
      set
      {
        this.ergebnisNachSteuernField = value;
      }
    }

    /// <remarks/>
    public string CashFlowNachSteuern
    {
      get
      {
        return this.cashFlowNachSteuernField;
      }
      set
      {
        this.cashFlowNachSteuernField = value;
      }
    }

    /// <remarks/>
    public string KumulierterCashFlow
    {
      get
      {
        return this.kumulierterCashFlowField;
      }
      set
      {
        this.kumulierterCashFlowField = value;
      }
    }

    /// <remarks/>
    public string KumulierterCashFlowOhneKredite
    {
      get
      {
        return this.kumulierterCashFlowOhneKrediteField;
      }
      set
      {
        this.kumulierterCashFlowOhneKrediteField = value;
      }
    }
  }
}
