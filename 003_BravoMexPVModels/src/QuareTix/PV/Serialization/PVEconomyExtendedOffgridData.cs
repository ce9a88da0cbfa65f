using System.Xml.Serialization;

namespace QuareTix.PV.Serialization
{

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
  public class PVEconomyExtendedOffgridData
  {

    private string offgridBrennstoffPreissteigerungField;

    private string offgridBrennstoffKostenField;

    private string offgridArbeitskostenField;

    private string offgridKabelkostenField;

    private PVEconomyExtendedOffgridKomponent[] offgridKomponentField;

    /// <remarks/>
    public string OffgridBrennstoffPreissteigerung
    {
      get
      {
        return this.offgridBrennstoffPreissteigerungField;
      }
      set
      {
        this.offgridBrennstoffPreissteigerungField = value;
      }
    }

    /// <remarks/>
    public string OffgridBrennstoffKosten
    {
      get
      {
        return this.offgridBrennstoffKostenField;
      }
      set
      {
        this.offgridBrennstoffKostenField = value;
      }
    }

    /// <remarks/>
    public string OffgridArbeitskosten
    {
      get
      {
        return this.offgridArbeitskostenField;
      }
      set
      {
        this.offgridArbeitskostenField = value;
      }
    }

    /// <remarks/>
    public string OffgridKabelkosten
    {
      get
      {
        return this.offgridKabelkostenField;
      }
      set
      {
        this.offgridKabelkostenField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("OffgridKomponent")]
    public PVEconomyExtendedOffgridKomponent[] OffgridKomponent
    {
      get
      {
        return this.offgridKomponentField;
      }
      set
      {
        this.offgridKomponentField = value;
      }
    }
  }
}
