using System.Xml.Serialization;

namespace QuareTix.PV.Serialization
{

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public partial class PVEconomyExtendedInput
  {

    private string pvLeistungField;

    private string erzeugterStromField;

    private string bruttoangabenField;

    private string kapitalzinsField;

    private string betrachtungszeitraumField;

    private string inbetriebnahmeField;

    private Zahlungsfolge investitionenField;

    private Zahlungsfolge einmaligeZahlungenField;

    private Zahlungsfolge foerderungenField;

    private Zahlungsfolge betriebskostenField;

    private Zahlungsfolge verbrauchsgebundeneKostenField;

    private Zahlungsfolge sonstigeKostenField;

    private Zahlungsfolge sonstigeErloeseField;

    private PVEconomyExtendedInputKredit[] kreditField;

    private PVEconomyExtendedInputSteuern steuernField;

    private PVEconomyExtendedInputAbschreibung abschreibungField;

    private string[] monatlicheEinsparungenField;

    private string[] monatlicheVerguetungField;

    private PVEconomyExtendedInputP90 p90Field;

    /// <remarks/>
    public string PVLeistung
    {
      get
      {
        return this.pvLeistungField;
      }
      set
      {
        this.pvLeistungField = value;
      }
    }

    /// <remarks/>
    public string ErzeugterStrom
    {
      get
      {
        return this.erzeugterStromField;
      }
      set
      {
        this.erzeugterStromField = value;
      }
    }

    /// <remarks/>
    public string Bruttoangaben
    {
      get
      {
        return this.bruttoangabenField;
      }
      set
      {
        this.bruttoangabenField = value;
      }
    }

    /// <remarks/>
    public string Kapitalzins
    {
      get
      {
        return this.kapitalzinsField;
      }
      set
      {
        this.kapitalzinsField = value;
      }
    }

    /// <remarks/>
    public string Betrachtungszeitraum
    {
      get
      {
        return this.betrachtungszeitraumField;
      }
      set
      {
        this.betrachtungszeitraumField = value;
      }
    }

    /// <remarks/>
    public string Inbetriebnahme
    {
      get
      {
        return this.inbetriebnahmeField;
      }
      set
      {
        this.inbetriebnahmeField = value;
      }
    }

    /// <remarks/>
    public Zahlungsfolge Investitionen
    {
      get
      {
        return this.investitionenField;
      }
      set
      {
        this.investitionenField = value;
      }
    }

    /// <remarks/>
    public Zahlungsfolge EinmaligeZahlungen
    {
      get
      {
        return this.einmaligeZahlungenField;
      }
      set
      {
        this.einmaligeZahlungenField = value;
      }
    }

    /// <remarks/>
    public Zahlungsfolge Foerderungen
    {
      get
      {
        return this.foerderungenField;
      }
      set
      {
        this.foerderungenField = value;
      }
    }

    /// <remarks/>
    public Zahlungsfolge Betriebskosten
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
    public Zahlungsfolge VerbrauchsgebundeneKosten
    {
      get
      {
        return this.verbrauchsgebundeneKostenField;
      }
      set
      {
        this.verbrauchsgebundeneKostenField = value;
      }
    }

    /// <remarks/>
    public Zahlungsfolge SonstigeKosten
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
    public Zahlungsfolge SonstigeErloese
    {
      get
      {
        return this.sonstigeErloeseField;
      }
      set
      {
        this.sonstigeErloeseField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Kredit", IsNullable = false)]
    public PVEconomyExtendedInputKredit[] Kredite
    {
      get
      {
        return this.kreditField;
      }
      set
      {
        this.kreditField = value;
      }
    }

    /// <remarks/>
    public PVEconomyExtendedInputSteuern Steuern
    {
      get
      {
        return this.steuernField;
      }
      set
      {
        this.steuernField = value;
      }
    }

    /// <remarks/>
    public PVEconomyExtendedInputAbschreibung Abschreibung
    {
      get
      {
        return this.abschreibungField;
      }
      set
      {
        this.abschreibungField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Wert", IsNullable = false)]
    public string[] MonatlicheEinsparungen
    {
      get
      {
        return this.monatlicheEinsparungenField;
      }
      set
      {
        this.monatlicheEinsparungenField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("Wert", IsNullable = false)]
    public string[] MonatlicheVerguetung
    {
      get
      {
        return this.monatlicheVerguetungField;
      }
      set
      {
        this.monatlicheVerguetungField = value;
      }
    }

    /// <remarks/>
    public PVEconomyExtendedInputP90 P90
    {
      get
      {
        return this.p90Field;
      }
      set
      {
        this.p90Field = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class PVEconomyExtendedInputKredit
  {

    private string kreditnameField;

    private string kreditzinsField;

    private string kreditLaufzeitField;

    private string fremdkapitalField;

    private string auszahlungsrateField;

    private string fremdkapitalspezifischField;

    private string annuitaetenKreditField;

    private string anlaufjahreField;

    private string tilgungsfristField;

    /// <remarks/>
    public string Kreditname
    {
      get
      {
        return this.kreditnameField;
      }
      set
      {
        this.kreditnameField = value;
      }
    }

    /// <remarks/>
    public string Kreditzins
    {
      get
      {
        return this.kreditzinsField;
      }
      set
      {
        this.kreditzinsField = value;
      }
    }

    /// <remarks/>
    public string KreditLaufzeit
    {
      get
      {
        return this.kreditLaufzeitField;
      }
      set
      {
        this.kreditLaufzeitField = value;
      }
    }

    /// <remarks/>
    public string Fremdkapital
    {
      get
      {
        return this.fremdkapitalField;
      }
      set
      {
        this.fremdkapitalField = value;
      }
    }

    /// <remarks/>
    public string Auszahlungsrate
    {
      get
      {
        return this.auszahlungsrateField;
      }
      set
      {
        this.auszahlungsrateField = value;
      }
    }

    /// <remarks/>
    public string Fremdkapitalspezifisch
    {
      get
      {
        return this.fremdkapitalspezifischField;
      }
      set
      {
        this.fremdkapitalspezifischField = value;
      }
    }

    /// <remarks/>
    public string AnnuitaetenKredit
    {
      get
      {
        return this.annuitaetenKreditField;
      }
      set
      {
        this.annuitaetenKreditField = value;
      }
    }

    /// <remarks/>
    public string Anlaufjahre
    {
      get
      {
        return this.anlaufjahreField;
      }
      set
      {
        this.anlaufjahreField = value;
      }
    }

    /// <remarks/>
    public string Tilgungsfrist
    {
      get
      {
        return this.tilgungsfristField;
      }
      set
      {
        this.tilgungsfristField = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class PVEconomyExtendedInputSteuern
  {

    private string steuernberuecksichtigenField;

    private string umsatzsteuerbefreiungField;

    private string umsatzsteuersatzField;

    private string steuersatzAenderungszeitpunktField;

    private string zweiterSteuersatzField;

    private string grenzsteuersatz1Field;

    private string grenzsteuersatz2Field;

    /// <remarks/>
    public string Steuernberuecksichtigen
    {
      get
      {
        return this.steuernberuecksichtigenField;
      }
      set
      {
        this.steuernberuecksichtigenField = value;
      }
    }

    /// <remarks/>
    public string Umsatzsteuerbefreiung
    {
      get
      {
        return this.umsatzsteuerbefreiungField;
      }
      set
      {
        this.umsatzsteuerbefreiungField = value;
      }
    }

    /// <remarks/>
    public string Umsatzsteuersatz
    {
      get
      {
        return this.umsatzsteuersatzField;
      }
      set
      {
        this.umsatzsteuersatzField = value;
      }
    }

    /// <remarks/>
    public string SteuersatzAenderungszeitpunkt
    {
      get
      {
        return this.steuersatzAenderungszeitpunktField;
      }
      set
      {
        this.steuersatzAenderungszeitpunktField = value;
      }
    }

    /// <remarks/>
    public string ZweiterSteuersatz
    {
      get
      {
        return this.zweiterSteuersatzField;
      }
      set
      {
        this.zweiterSteuersatzField = value;
      }
    }

    /// <remarks/>
    public string Grenzsteuersatz1
    {
      get
      {
        return this.grenzsteuersatz1Field;
      }
      set
      {
        this.grenzsteuersatz1Field = value;
      }
    }

    /// <remarks/>
    public string Grenzsteuersatz2
    {
      get
      {
        return this.grenzsteuersatz2Field;
      }
      set
      {
        this.grenzsteuersatz2Field = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class PVEconomyExtendedInputAbschreibung
  {

    private string abschreibungsartField;

    private string abschreibungsrateField;

    private string abschreibungsdauerField;

    /// <remarks/>
    public string Abschreibungsart
    {
      get
      {
        return this.abschreibungsartField;
      }
      set
      {
        this.abschreibungsartField = value;
      }
    }

    /// <remarks/>
    public string Abschreibungsrate
    {
      get
      {
        return this.abschreibungsrateField;
      }
      set
      {
        this.abschreibungsrateField = value;
      }
    }

    /// <remarks/>
    public string Abschreibungsdauer
    {
      get
      {
        return this.abschreibungsdauerField;
      }
      set
      {
        this.abschreibungsdauerField = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class PVEconomyExtendedInputP90
  {

    private string variabilitaetGlobalstrahlungField;

    private string variabilitaetSimulationField;

    private string p50P90PCustomField;

    private string p10MeteoNormField;

    private string p90MeteoNormField;

    /// <remarks/>
    public string VariabilitaetGlobalstrahlung
    {
      get
      {
        return this.variabilitaetGlobalstrahlungField;
      }
      set
      {
        this.variabilitaetGlobalstrahlungField = value;
      }
    }

    /// <remarks/>
    public string VariabilitaetSimulation
    {
      get
      {
        return this.variabilitaetSimulationField;
      }
      set
      {
        this.variabilitaetSimulationField = value;
      }
    }

    /// <remarks/>
    public string P50P90PCustom
    {
      get
      {
        return this.p50P90PCustomField;
      }
      set
      {
        this.p50P90PCustomField = value;
      }
    }

    /// <remarks/>
    public string P10MeteoNorm
    {
      get
      {
        return this.p10MeteoNormField;
      }
      set
      {
        this.p10MeteoNormField = value;
      }
    }

    /// <remarks/>
    public string P90MeteoNorm
    {
      get
      {
        return this.p90MeteoNormField;
      }
      set
      {
        this.p90MeteoNormField = value;
      }
    }
  }
}
