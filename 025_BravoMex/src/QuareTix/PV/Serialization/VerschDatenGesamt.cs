namespace QuareTix.PV.Serialization {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    [XmlRoot(Namespace="", IsNullable=false)]
    public class VerschDatenGesamt {
        private string verionsNrField;
        private string identifikationField;
        private VerschDatenGesamtSzene szeneField;
        public string VerionsNr {
            get {
                return verionsNrField;
            }
            set {
                verionsNrField = value;
            }
        }
        
        public string Identifikation {
            get {
                return identifikationField;
            }
            set {
                identifikationField = value;
            }
        }
        
        public VerschDatenGesamtSzene Szene {
            get {
                return szeneField;
            }
            set {
                szeneField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class VerschDatenGesamtSzene {
        private HintergrundType hintergrundField;
        private ZeichenObjektType[] zeichenObjektField;
        public HintergrundType Hintergrund {
            get {
                return hintergrundField;
            }
            set {
                hintergrundField = value;
            }
        }
        
        [XmlElement("ZeichenObjekt")]
        public ZeichenObjektType[] ZeichenObjekt {
            get {
                return zeichenObjektField;
            }
            set {
                zeichenObjektField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class HintergrundType {
        private HintergrundTypeAktAchsenEinteilung aktAchsenEinteilungField;
        private Vektor3DType aktKameraPunktField;
        private Vektor3DType aktZoomField;
        public HintergrundTypeAktAchsenEinteilung aktAchsenEinteilung {
            get {
                return aktAchsenEinteilungField;
            }
            set {
                aktAchsenEinteilungField = value;
            }
        }
        
        public Vektor3DType aktKameraPunkt {
            get {
                return aktKameraPunktField;
            }
            set {
                aktKameraPunktField = value;
            }
        }
        
        public Vektor3DType aktZoom {
            get {
                return aktZoomField;
            }
            set {
                aktZoomField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class HintergrundTypeAktAchsenEinteilung {
        private string azimutField;
        private string hoehenWinkelField;
        private string tiefenWertField;
        public string Azimut {
            get {
                return azimutField;
            }
            set {
                azimutField = value;
            }
        }
        
        public string HoehenWinkel {
            get {
                return hoehenWinkelField;
            }
            set {
                hoehenWinkelField = value;
            }
        }
        
        public string TiefenWert {
            get {
                return tiefenWertField;
            }
            set {
                tiefenWertField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class HuellFLEinstType {
        private string algFlagField;
        private string flaechenVereinigenField;
        private string minBreiteField;
        private string normalenAbweichungField;
        private string ebenenToleranzField;
        private string schwebungField;
        public string AlgFlag {
            get {
                return algFlagField;
            }
            set {
                algFlagField = value;
            }
        }
        
        public string FlaechenVereinigen {
            get {
                return flaechenVereinigenField;
            }
            set {
                flaechenVereinigenField = value;
            }
        }
        
        public string MinBreite {
            get {
                return minBreiteField;
            }
            set {
                minBreiteField = value;
            }
        }
        
        public string NormalenAbweichung {
            get {
                return normalenAbweichungField;
            }
            set {
                normalenAbweichungField = value;
            }
        }
        
        public string EbenenToleranz {
            get {
                return ebenenToleranzField;
            }
            set {
                ebenenToleranzField = value;
            }
        }
        
        public string Schwebung {
            get {
                return schwebungField;
            }
            set {
                schwebungField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class ModulreiheSparVarType {
        private string signaturXMLField;
        private Vektor2DType posAufBezugsFLField;
        private string anzModuleHorzField;
        private FormsMRF[] formsMRFField;
        public string SignaturXML {
            get {
                return signaturXMLField;
            }
            set {
                signaturXMLField = value;
            }
        }
        
        public Vektor2DType PosAufBezugsFL {
            get {
                return posAufBezugsFLField;
            }
            set {
                posAufBezugsFLField = value;
            }
        }
        
        public string AnzModuleHorz {
            get {
                return anzModuleHorzField;
            }
            set {
                anzModuleHorzField = value;
            }
        }
        
        [XmlElement("FormsMRF")]
        public FormsMRF[] FormsMRF {
            get {
                return formsMRFField;
            }
            set {
                formsMRFField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class Vektor2DType {
        private string xField;
        private string yField;
        public string X {
            get {
                return xField;
            }
            set {
                xField = value;
            }
        }
        
        public string Y {
            get {
                return yField;
            }
            set {
                yField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class FormsMRF {
        private string signaturXMLField;
        private SimpleModuleType[] modulField;
        public string SignaturXML {
            get {
                return signaturXMLField;
            }
            set {
                signaturXMLField = value;
            }
        }
        
        [XmlElement("Modul")]
        public SimpleModuleType[] Modul {
            get {
                return modulField;
            }
            set {
                modulField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class SimpleModuleType {
        private string signaturXMLField;
        private string zeileField;
        private string spalteField;
        private string indexInAbschGrBinField;
        public string SignaturXML {
            get {
                return signaturXMLField;
            }
            set {
                signaturXMLField = value;
            }
        }
        
        public string Zeile {
            get {
                return zeileField;
            }
            set {
                zeileField = value;
            }
        }
        
        public string Spalte {
            get {
                return spalteField;
            }
            set {
                spalteField = value;
            }
        }
        
        public string IndexInAbschGrBin {
            get {
                return indexInAbschGrBinField;
            }
            set {
                indexInAbschGrBinField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class Hfgk_XMLType {
        private string anz_ZeField;
        private string anz_SpField;
        private Hfgk_XMLTypeZeilen[] zeilenField;
        private string maxWert_TotField;
        private string maxWert_GewField;
        private string hfgk_EbeneField;
        public string Anz_Ze {
            get {
                return anz_ZeField;
            }
            set {
                anz_ZeField = value;
            }
        }
        
        public string Anz_Sp {
            get {
                return anz_SpField;
            }
            set {
                anz_SpField = value;
            }
        }
        
        [XmlElement("Zeilen")]
        public Hfgk_XMLTypeZeilen[] Zeilen {
            get {
                return zeilenField;
            }
            set {
                zeilenField = value;
            }
        }
        
        public string MaxWert_Tot {
            get {
                return maxWert_TotField;
            }
            set {
                maxWert_TotField = value;
            }
        }
        
        public string MaxWert_Gew {
            get {
                return maxWert_GewField;
            }
            set {
                maxWert_GewField = value;
            }
        }
        
        public string Hfgk_Ebene {
            get {
                return hfgk_EbeneField;
            }
            set {
                hfgk_EbeneField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class Hfgk_XMLTypeZeilen {
        private Hfgk_XMLTypeZeilenSpalten[] spaltenField;
        private string dummyField;
        [XmlElement("Spalten")]
        public Hfgk_XMLTypeZeilenSpalten[] Spalten {
            get {
                return spaltenField;
            }
            set {
                spaltenField = value;
            }
        }
        
        public string dummy {
            get {
                return dummyField;
            }
            set {
                dummyField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true)]
    [DebuggerStepThrough]
    public class Hfgk_XMLTypeZeilenSpalten {
        private string hfgkWertField;
        public string HfgkWert {
            get {
                return hfgkWertField;
            }
            set {
                hfgkWertField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class ParabolantenneType {
        private ZeichenObjektType mastField;
        private ZeichenObjektType schuessel_aussenField;
        private ZeichenObjektType empfaengerstabField;
        private ZeichenObjektType schuessel_innenField;
        public ZeichenObjektType Mast {
            get {
                return mastField;
            }
            set {
                mastField = value;
            }
        }
        
        public ZeichenObjektType Schuessel_aussen {
            get {
                return schuessel_aussenField;
            }
            set {
                schuessel_aussenField = value;
            }
        }
        
        public ZeichenObjektType Empfaengerstab {
            get {
                return empfaengerstabField;
            }
            set {
                empfaengerstabField = value;
            }
        }

        public ZeichenObjektType Schuessel_innen {
            get {
                return schuessel_innenField;
            }
            set {
                schuessel_innenField = value;
            }
        }
    }
    
    [Serializable]
    [XmlRoot("ZeichenObjekt", Namespace="", IsNullable=false)]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class ZeichenObjektType {
        private StandardDatenType standardDatenField;
        private ZeichenObjektTypeSpezifDaten spezifDatenField;
        private ZeichenObjektTypeZuordn_XML zuordn_XMLField;
        public StandardDatenType StandardDaten {
            get {
                return standardDatenField;
            }
            set {
                standardDatenField = value;
            }
        }

        public ZeichenObjektTypeSpezifDaten SpezifDaten {
            get {
                return spezifDatenField;
            }
            set {
                spezifDatenField = value;
            }
        }
        
        public ZeichenObjektTypeZuordn_XML Zuordn_XML {
            get {
                return zuordn_XMLField;
            }
            set {
                zuordn_XMLField = value;
            }
        }
    }
    
    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class StandardDatenType {
        private object itemField;
        private Vektor3DType skalierungField;
        private ZweifacheSkalierungType zweifacheSkalierungField;
        private DrehVektorType rotationField;
        private AbstandType sperrAbst_RichtField;
        private string[] sperrAbstProKanteField;
        private string bezeichnungField;
        private string signaturXMLField;
        private string farbeField;
        private string texturenSatzField;
        private string anwObjTypField;
        private string istBezugsObjField;
        private string istBlockiertField;
        private string kollsionAktivField;
        [XmlElement("Position", typeof(Vektor3DType))]
        [XmlElement("PosAufBezugsFL", typeof(Vektor2DType))]
        public object Item {
            get {
                return itemField;
            }
            set {
                itemField = value;
            }
        }

        public Vektor3DType Skalierung {
            get {
                return skalierungField;
            }
            set {
                skalierungField = value;
            }
        }
        
        public ZweifacheSkalierungType ZweifacheSkalierung {
            get {
                return zweifacheSkalierungField;
            }
            set {
                zweifacheSkalierungField = value;
            }
        }
        
        public DrehVektorType Rotation {
            get {
                return rotationField;
            }
            set {
                rotationField = value;
            }
        }
        
        public AbstandType SperrAbst_Richt {
            get {
                return sperrAbst_RichtField;
            }
            set {
                sperrAbst_RichtField = value;
            }
        }
        
        [XmlElement("SperrAbstProKante")]
        public string[] SperrAbstProKante {
            get {
                return sperrAbstProKanteField;
            }
            set {
                sperrAbstProKanteField = value;
            }
        }
        
        public string Bezeichnung {
            get {
                return bezeichnungField;
            }
            set {
                bezeichnungField = value;
            }
        }

        public string SignaturXML {
            get {
                return signaturXMLField;
            }
            set {
                signaturXMLField = value;
            }
        }
        
        public string Farbe {
            get {
                return farbeField;
            }
            set {
                farbeField = value;
            }
        }
        
        public string TexturenSatz {
            get {
                return texturenSatzField;
            }
            set {
                texturenSatzField = value;
            }
        }
        
        public string AnwObjTyp {
            get {
                return anwObjTypField;
            }
            set {
                anwObjTypField = value;
            }
        }
        
        public string IstBezugsObj {
            get {
                return istBezugsObjField;
            }
            set {
                istBezugsObjField = value;
            }
        }
        
        public string IstBlockiert {
            get {
                return istBlockiertField;
            }
            set {
                istBlockiertField = value;
            }
        }
        
        public string KollsionAktiv {
            get {
                return kollsionAktivField;
            }
            set {
                kollsionAktivField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "4.6.1055.0")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class Vektor3DType {
        private string xField;
        private string yField;
        private string zField;
        public string X {
            get {
                return xField;
            }
            set {
                xField = value;
            }
        }
        
        public string Y {
            get {
                return yField;
            }
            set {
                yField = value;
            }
        }
        
        public string Z {
            get {
                return zField;
            }
            set {
                zField = value;
            }
        }
    }
}
