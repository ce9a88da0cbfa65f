/*
 * Maps the XML of that file onto classes for XmlSerializer. The root holds a flat run of
 * ReferenzModul elements and one Verschaltung element, which in turn holds a flat run of
 * TeilAnlage elements and one KabelverlusteGesamtAnlage element. Each TeilAnlage pairs an
 * ElektrStrangType block with its WechselRichter elements. Members without an attribute map to
 * child elements of the same name. Every leaf is a string, so numbers, counts and flags pass
 * through as the file's text, with no parsing or checks. The properties only store and return
 * their fields.
 */
namespace QuareTix.PV.Serialization {
    // The 3D planning's module wiring file (Modulverschaltung_PVSol): the reference module of each
    // module area and the wiring of the sub-plants; written from what the readers and writers use.

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class Modulverschaltung_PVSol {
        
        /// <summary>
        /// Reading leaves this as XmlSerializer fills it; the property adds no copying or checks.
        /// </summary>
        private Modul_PVSOLType[] referenzModulField;
        
        /// <summary>
        /// With XmlElement and no wrapper, each array entry is written as its own ReferenzModul
        /// element directly under the root, and reading collects every such element into the array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ReferenzModul")]
        public Modul_PVSOLType[] ReferenzModul {
            get {
                return this.referenzModulField;
            }
            set {
                this.referenzModulField = value;
            }
        }
        
        /// <summary>
        /// When the file has no Verschaltung element, reading leaves this null.
        /// </summary>
        private VerschaltungType verschaltungField;
        
        public VerschaltungType Verschaltung {
            get {
                return this.verschaltungField;
            }
            set {
                this.verschaltungField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Modul_PVSOLType {
        
        /// <summary>
        /// All plain values of Modul_PVSOLType are strings: an empty element reads as an empty
        /// string and a missing one as null.
        /// </summary>
        private string gUID_XMLField;
        
        public string GUID_XML {
            get {
                return this.gUID_XMLField;
            }
            set {
                this.gUID_XMLField = value;
            }
        }
        
        private string flaechenBezeichnungField;
        
        public string FlaechenBezeichnung {
            get {
                return this.flaechenBezeichnungField;
            }
            set {
                this.flaechenBezeichnungField = value;
            }
        }
        
        /// <summary>
        /// The count is kept as text, so summing or comparing needs a parse, and a non-numeric
        /// value is not caught here.
        /// </summary>
        private string modulAnzahlField;
        
        public string ModulAnzahl {
            get {
                return this.modulAnzahlField;
            }
            set {
                this.modulAnzahlField = value;
            }
        }
        
        /// <summary>
        /// Modultyp_GUID_XML and Modultyp_Version_XML are separate strings; nothing here ties them
        /// together or checks their form.
        /// </summary>
        private string modultyp_GUID_XMLField;
        
        public string Modultyp_GUID_XML {
            get {
                return this.modultyp_GUID_XMLField;
            }
            set {
                this.modultyp_GUID_XMLField = value;
            }
        }
        
        private string modultyp_Version_XMLField;
        
        public string Modultyp_Version_XML {
            get {
                return this.modultyp_Version_XMLField;
            }
            set {
                this.modultyp_Version_XMLField = value;
            }
        }
        
        /// <summary>
        /// A nested element with a class of its own, serialized as a child element named
        /// AusrichtungStatisch.
        /// </summary>
        private AusrichtungType ausrichtungStatischField;
        
        public AusrichtungType AusrichtungStatisch {
            get {
                return this.ausrichtungStatischField;
            }
            set {
                this.ausrichtungStatischField = value;
            }
        }
        
        private RandbedingungenTemperaturType randbedingungenTemperaturField;
        
        public RandbedingungenTemperaturType RandbedingungenTemperatur {
            get {
                return this.randbedingungenTemperaturField;
            }
            set {
                this.randbedingungenTemperaturField = value;
            }
        }
        
        private string[] formsListField;
        
        /// <summary>
        /// Unlike ReferenzModul, this array gets a FormsList wrapper element with one Signatur
        /// child per entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Signatur", IsNullable=false)]
        public string[] FormsList {
            get {
                return this.formsListField;
            }
            set {
                this.formsListField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerschaltungType {
        
        /// <summary>
        /// Same flat layout as ReferenzModul: each entry is one TeilAnlage element directly under
        /// Verschaltung.
        /// </summary>
        private VerschaltungTypeTeilAnlage[] teilAnlageField;
        
        [System.Xml.Serialization.XmlElementAttribute("TeilAnlage")]
        public VerschaltungTypeTeilAnlage[] TeilAnlage {
            get {
                return this.teilAnlageField;
            }
            set {
                this.teilAnlageField = value;
            }
        }
        
        private VerschaltungTypeKabelverlusteGesamtAnlage kabelverlusteGesamtAnlageField;
        
        public VerschaltungTypeKabelverlusteGesamtAnlage KabelverlusteGesamtAnlage {
            get {
                return this.kabelverlusteGesamtAnlageField;
            }
            set {
                this.kabelverlusteGesamtAnlageField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class VerschaltungTypeTeilAnlage {
        
        /// <summary>
        /// AllgDaten uses the named ElektrStrangType, while the enclosing class and
        /// KabelverlusteGesamtAnlage are anonymous: XmlType(AnonymousType=true) gives them no
        /// schema type name of their own.
        /// </summary>
        private ElektrStrangType allgDatenField;
        
        public ElektrStrangType AllgDaten {
            get {
                return this.allgDatenField;
            }
            set {
                this.allgDatenField = value;
            }
        }
        
        private VerschaltungTypeTeilAnlageWechselRichter[] wechselRichterField;
        
        /// <summary>
        /// One WechselRichter element per entry, side by side inside the TeilAnlage element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WechselRichter")]
        public VerschaltungTypeTeilAnlageWechselRichter[] WechselRichter {
            get {
                return this.wechselRichterField;
            }
            set {
                this.wechselRichterField = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ElektrStrangType {
        
        /// <summary>
        /// ElektrStrangType repeats the GUID_XML and version pair seen in Modul_PVSOLType, again as
        /// plain strings.
        /// </summary>
        private string bezeichnung_XMLField;
        
        public string Bezeichnung_XML {
            get {
                return this.bezeichnung_XMLField;
            }
            set {
                this.bezeichnung_XMLField = value;
            }
        }
        
        private string gUID_XMLField;
        
        public string GUID_XML {
            get {
                return this.gUID_XMLField;
            }
            set {
                this.gUID_XMLField = value;
            }
        }
        
        private string version_XMLField;
        
        public string Version_XML {
            get {
                return this.version_XMLField;
            }
            set {
                this.version_XMLField = value;
            }
        }
        
        /// <summary>
        /// Nummer, the flag and the two ElektrKnoten values are all text; their format is whatever
        /// the file carries.
        /// </summary>
        private string nummerField;
        
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        private string flag_IstAnlWRField;
        
        public string Flag_IstAnlWR {
            get {
                return this.flag_IstAnlWRField;
            }
            set {
                this.flag_IstAnlWRField = value;
            }
        }
        
        private string indexGleicherElektrKnotenField;
        
        public string IndexGleicherElektrKnoten {
            get {
                return this.indexGleicherElektrKnotenField;
            }
            set {
                this.indexGleicherElektrKnotenField = value;
            }
        }
        
        private string haeufigkeitGleicherElektrKnotenField;
        
        public string HaeufigkeitGleicherElektrKnoten {
            get {
                return this.haeufigkeitGleicherElektrKnotenField;
            }
            set {
                this.haeufigkeitGleicherElektrKnotenField = value;
            }
        }
    }


    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class VerschaltungTypeKabelverlusteGesamtAnlage {
        
        /// <summary>
        /// The values of KabelverlusteGesamtAnlage are strings too, so number formats such as the
        /// decimal separator pass through unchanged on read and write.
        /// </summary>
        private string absoluteKabelVerlusteField;
        
        public string AbsoluteKabelVerluste {
            get {
                return this.absoluteKabelVerlusteField;
            }
            set {
                this.absoluteKabelVerlusteField = value;
            }
        }
        
        private string relativeKabelVerlusteField;
        
        public string RelativeKabelVerluste {
            get {
                return this.relativeKabelVerlusteField;
            }
            set {
                this.relativeKabelVerlusteField = value;
            }
        }
        
        /// <summary>
        /// KabelVollstaendig and AufgestVorh stay text as well; XmlSerializer does not turn them
        /// into bool.
        /// </summary>
        private string kabelVollstaendigField;
        
        public string KabelVollstaendig {
            get {
                return this.kabelVollstaendigField;
            }
            set {
                this.kabelVollstaendigField = value;
            }
        }
        
        private string aufgestVorhField;
        
        public string AufgestVorh {
            get {
                return this.aufgestVorhField;
            }
            set {
                this.aufgestVorhField = value;
            }
        }
    }
}
