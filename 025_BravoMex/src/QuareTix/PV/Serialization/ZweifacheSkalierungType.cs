using System;
using System.Xml.Serialization;

namespace QuareTix.PV.Serialization
{

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZweifacheSkalierungType
    {

        private AbmessungenType ebene1Field;

        private AbmessungenType ebene2Field;

        /// <remarks/>
        public AbmessungenType Ebene1
        {
            get
            {
                return this.ebene1Field;
            }
            set
            {
                this.ebene1Field = value;
            }
        }

        /// <remarks/>
        public AbmessungenType Ebene2
        {
            get
            {
                return this.ebene2Field;
            }
            set
            {
                this.ebene2Field = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AbmessungenType
    {

        private string breiteLField;

        private string breiteRField;

        private string tiefeLField;

        private string tiefeRField;

        private string hoeheField;

        /// <remarks/>
        public string BreiteL
        {
            get
            {
                return this.breiteLField;
            }
            set
            {
                this.breiteLField = value;
            }
        }

        /// <remarks/>
        public string BreiteR
        {
            get
            {
                return this.breiteRField;
            }
            set
            {
                this.breiteRField = value;
            }
        }

        /// <remarks/>
        public string TiefeL
        {
            get
            {
                return this.tiefeLField;
            }
            set
            {
                this.tiefeLField = value;
            }
        }

        /// <remarks/>
        public string TiefeR
        {
            get
            {
                return this.tiefeRField;
            }
            set
            {
                this.tiefeRField = value;
            }
        }

        /// <remarks/>
        public string Hoehe
        {
            get
            {
                return this.hoeheField;
            }
            set
            {
                this.hoeheField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DrehVektorType
    {

        private string azimutWinkelField;

        private string zenitWinkelField;

        private string rollWinkelField;

        /// <remarks/>
        public string AzimutWinkel
        {
            get
            {
                return this.azimutWinkelField;
            }
            set
            {
                this.azimutWinkelField = value;
            }
        }

        /// <remarks/>
        public string ZenitWinkel
        {
            get
            {
                return this.zenitWinkelField;
            }
            set
            {
                this.zenitWinkelField = value;
            }
        }

        /// <remarks/>
        public string RollWinkel
        {
            get
            {
                return this.rollWinkelField;
            }
            set
            {
                this.rollWinkelField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AbstandType
    {

        private string linksField;

        private string rechtsField;

        private string untenField;

        private string obenField;

        private string flag_ArtField;

        /// <remarks/>
        public string Links
        {
            get
            {
                return this.linksField;
            }
            set
            {
                this.linksField = value;
            }
        }

        /// <remarks/>
        public string Rechts
        {
            get
            {
                return this.rechtsField;
            }
            set
            {
                this.rechtsField = value;
            }
        }

        /// <remarks/>
        public string Unten
        {
            get
            {
                return this.untenField;
            }
            set
            {
                this.untenField = value;
            }
        }

        /// <remarks/>
        public string Oben
        {
            get
            {
                return this.obenField;
            }
            set
            {
                this.obenField = value;
            }
        }

        /// <remarks/>
        public string Flag_Art
        {
            get
            {
                return this.flag_ArtField;
            }
            set
            {
                this.flag_ArtField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDaten
    {

        private object itemField;

        private ItemChoiceType2 itemElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tracker", typeof(ZeichenObjektTypeSpezifDatenTracker))]
		[System.Xml.Serialization.XmlElementAttribute("TrackerGestell", typeof(ZeichenObjektTypeSpezifDatenTrackerGestell))]
		[System.Xml.Serialization.XmlElementAttribute("VarHaus", typeof(ZeichenObjektTypeSpezifDatenVarHaus))]
		[System.Xml.Serialization.XmlElementAttribute("Parabolantenne", typeof(ParabolantenneType))]
		[System.Xml.Serialization.XmlElementAttribute("Polygon3D", typeof(ZeichenObjektTypeSpezifDatenPolygon3D))]
		[System.Xml.Serialization.XmlElementAttribute("RandAbst_HuellFL", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Baum", typeof(ZeichenObjektTypeSpezifDatenBaum))]
		[System.Xml.Serialization.XmlElementAttribute("Abhang", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("HorizontIcon", typeof(ZeichenObjektTypeSpezifDatenHorizontIcon))]
		[System.Xml.Serialization.XmlElementAttribute("X-Objekt", typeof(ZeichenObjektTypeSpezifDatenXObjekt))]
		[System.Xml.Serialization.XmlElementAttribute("BelegFL", typeof(ZeichenObjektTypeSpezifDatenBelegFL))]
		[System.Xml.Serialization.XmlElementAttribute("ModulreihenFormation", typeof(ZeichenObjektTypeSpezifDatenModulreihenFormation))]
		[System.Xml.Serialization.XmlElementAttribute("Gruppenobjekt", typeof(ZeichenObjektType))]
		[System.Xml.Serialization.XmlElementAttribute("Hfgk_XML", typeof(Hfgk_XMLType))]
		[System.Xml.Serialization.XmlElementAttribute("BezugsFlaechenObjekt", typeof(ZeichenObjektTypeSpezifDatenBezugsFlaechenObjekt))]
		[System.Xml.Serialization.XmlElementAttribute("Brandmauer", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("DachGeschoss", typeof(ZeichenObjektTypeSpezifDatenDachGeschoss))]
		[System.Xml.Serialization.XmlElementAttribute("Gaube", typeof(ZeichenObjektTypeSpezifDatenGaube))]
		[System.Xml.Serialization.XmlElementAttribute("MeshObj", typeof(ZeichenObjektTypeSpezifDatenMeshObj))]
		[System.Xml.Serialization.XmlElementAttribute("ModulFormation", typeof(ZeichenObjektTypeSpezifDatenModulFormation))]
		[System.Xml.Serialization.XmlElementAttribute("Modulreihe", typeof(ZeichenObjektTypeSpezifDatenModulreihe))]
		[System.Xml.Serialization.XmlElementAttribute("HorizontLinie", typeof(HorizontType))]
		[System.Xml.Serialization.XmlElementAttribute("HuellFlaechenObj", typeof(ZeichenObjektTypeSpezifDatenHuellFlaechenObj))]
		[System.Xml.Serialization.XmlElementAttribute("Mauer", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenBaum : BaumType
    {
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BaumType 
    {

        private string baumtypField;

        private string baumHoeheField;

        private BaumTypeKrone kroneField;

        private string stammDurchmesserField;

        private AbschGradeType kronenAbschGrad_MonatField;

        /// <remarks/>
        public string Baumtyp
        {
            get
            {
                return this.baumtypField;
            }
            set
            {
                this.baumtypField = value;
            }
        }

        /// <remarks/>
        public string BaumHoehe
        {
            get
            {
                return this.baumHoeheField;
            }
            set
            {
                this.baumHoeheField = value;
            }
        }

        /// <remarks/>
        public BaumTypeKrone Krone
        {
            get
            {
                return this.kroneField;
            }
            set
            {
                this.kroneField = value;
            }
        }

        /// <remarks/>
        public string StammDurchmesser
        {
            get
            {
                return this.stammDurchmesserField;
            }
            set
            {
                this.stammDurchmesserField = value;
            }
        }

        /// <remarks/>
        public AbschGradeType KronenAbschGrad_Monat
        {
            get
            {
                return this.kronenAbschGrad_MonatField;
            }
            set
            {
                this.kronenAbschGrad_MonatField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BaumTypeKrone
    {

        private string durchmesserField;

        private string hoeheField;

        private string hoeheSchwPktField;

        /// <remarks/>
        public string Durchmesser
        {
            get
            {
                return this.durchmesserField;
            }
            set
            {
                this.durchmesserField = value;
            }
        }

        /// <remarks/>
        public string Hoehe
        {
            get
            {
                return this.hoeheField;
            }
            set
            {
                this.hoeheField = value;
            }
        }

        /// <remarks/>
        public string HoeheSchwPkt
        {
            get
            {
                return this.hoeheSchwPktField;
            }
            set
            {
                this.hoeheSchwPktField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AbschGradeType
    {

        private string janField;

        private string febField;

        private string marField;

        private string aprField;

        private string maiField;

        private string junField;

        private string julField;

        private string augField;

        private string sepField;

        private string oktField;

        private string novField;

        private string dezField;

        /// <remarks/>
        public string Jan
        {
            get
            {
                return this.janField;
            }
            set
            {
                this.janField = value;
            }
        }

        /// <remarks/>
        public string Feb
        {
            get
            {
                return this.febField;
            }
            set
            {
                this.febField = value;
            }
        }

        /// <remarks/>
        public string Mar
        {
            get
            {
                return this.marField;
            }
            set
            {
                this.marField = value;
            }
        }

        /// <remarks/>
        public string Apr
        {
            get
            {
                return this.aprField;
            }
            set
            {
                this.aprField = value;
            }
        }

        /// <remarks/>
        public string Mai
        {
            get
            {
                return this.maiField;
            }
            set
            {
                this.maiField = value;
            }
        }

        /// <remarks/>
        public string Jun
        {
            get
            {
                return this.junField;
            }
            set
            {
                this.junField = value;
            }
        }

        /// <remarks/>
        public string Jul
        {
            get
            {
                return this.julField;
            }
            set
            {
                this.julField = value;
            }
        }

        /// <remarks/>
        public string Aug
        {
            get
            {
                return this.augField;
            }
            set
            {
                this.augField = value;
            }
        }

        /// <remarks/>
        public string Sep
        {
            get
            {
                return this.sepField;
            }
            set
            {
                this.sepField = value;
            }
        }

        /// <remarks/>
        public string Okt
        {
            get
            {
                return this.oktField;
            }
            set
            {
                this.oktField = value;
            }
        }

        /// <remarks/>
        public string Nov
        {
            get
            {
                return this.novField;
            }
            set
            {
                this.novField = value;
            }
        }

        /// <remarks/>
        public string Dez
        {
            get
            {
                return this.dezField;
            }
            set
            {
                this.dezField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenBelegFL
    {

        private string selbstGezeichnetField;

        private string idxInListField;

        private Vektor3DType aufVektorField;

        private Vektor3DType basisXField;

        private Vektor3DType basisYField;

        private string schwebeHoeheField;

        private Vektor2DType[] eckPunkte2dField;

        /// <remarks/>
        public string SelbstGezeichnet
        {
            get
            {
                return this.selbstGezeichnetField;
            }
            set
            {
                this.selbstGezeichnetField = value;
            }
        }

        /// <remarks/>
        public string IdxInList
        {
            get
            {
                return this.idxInListField;
            }
            set
            {
                this.idxInListField = value;
            }
        }

        /// <remarks/>
        public Vektor3DType AufVektor
        {
            get
            {
                return this.aufVektorField;
            }
            set
            {
                this.aufVektorField = value;
            }
        }

        /// <remarks/>
        public Vektor3DType BasisX
        {
            get
            {
                return this.basisXField;
            }
            set
            {
                this.basisXField = value;
            }
        }

        /// <remarks/>
        public Vektor3DType BasisY
        {
            get
            {
                return this.basisYField;
            }
            set
            {
                this.basisYField = value;
            }
        }

        /// <remarks/>
        public string SchwebeHoehe
        {
            get
            {
                return this.schwebeHoeheField;
            }
            set
            {
                this.schwebeHoeheField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EckPunkte2d")]
        public Vektor2DType[] EckPunkte2d
        {
            get
            {
                return this.eckPunkte2dField;
            }
            set
            {
                this.eckPunkte2dField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenBezugsFlaechenObjekt
    {

        private object itemField;

        private ItemChoiceType1 itemElementNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ModulFormation", typeof(ModulGruppeType))]
        [System.Xml.Serialization.XmlElementAttribute("ModulReihe", typeof(ModulReiheType))]
        [System.Xml.Serialization.XmlElementAttribute("DachKamin", typeof(EinfacheSkalierungType))]
        [System.Xml.Serialization.XmlElementAttribute("SperrZone", typeof(ZweifacheSkalierungType))]
        [System.Xml.Serialization.XmlElementAttribute("Fenster", typeof(EinfacheSkalierungType))]
        [System.Xml.Serialization.XmlElementAttribute("Modul", typeof(ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektModul))]
        [System.Xml.Serialization.XmlElementAttribute("DachGaube", typeof(ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektDachGaube))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektDachGaube
    {

        private ZweifacheSkalierungType gaubenKoerperField;

        private ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektDachGaubeGaubenDach gaubenDachField;

        /// <remarks/>
        public ZweifacheSkalierungType GaubenKoerper
        {
            get
            {
                return this.gaubenKoerperField;
            }
            set
            {
                this.gaubenKoerperField = value;
            }
        }

        /// <remarks/>
        public ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektDachGaubeGaubenDach GaubenDach
        {
            get
            {
                return this.gaubenDachField;
            }
            set
            {
                this.gaubenDachField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektDachGaubeGaubenDach
    {

        private AbmessungenType abmessungenField;

        private string vordereFL_AnpassenField;

        private string hintereFL_AnpassenField;

        /// <remarks/>
        public AbmessungenType Abmessungen
        {
            get
            {
                return this.abmessungenField;
            }
            set
            {
                this.abmessungenField = value;
            }
        }

        /// <remarks/>
        public string VordereFL_Anpassen
        {
            get
            {
                return this.vordereFL_AnpassenField;
            }
            set
            {
                this.vordereFL_AnpassenField = value;
            }
        }

        /// <remarks/>
        public string HintereFL_Anpassen
        {
            get
            {
                return this.hintereFL_AnpassenField;
            }
            set
            {
                this.hintereFL_AnpassenField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EinfacheSkalierungType
    {

        private AbmessEinfType ebene1Field;

        private AbmessEinfType ebene2Field;

        /// <remarks/>
        public AbmessEinfType Ebene1
        {
            get
            {
                return this.ebene1Field;
            }
            set
            {
                this.ebene1Field = value;
            }
        }

        /// <remarks/>
        public AbmessEinfType Ebene2
        {
            get
            {
                return this.ebene2Field;
            }
            set
            {
                this.ebene2Field = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AbmessEinfType
    {

        private string breiteField;

        private string tiefeField;

        private string hoeheField;

        /// <remarks/>
        public string Breite
        {
            get
            {
                return this.breiteField;
            }
            set
            {
                this.breiteField = value;
            }
        }

        /// <remarks/>
        public string Tiefe
        {
            get
            {
                return this.tiefeField;
            }
            set
            {
                this.tiefeField = value;
            }
        }

        /// <remarks/>
        public string Hoehe
        {
            get
            {
                return this.hoeheField;
            }
            set
            {
                this.hoeheField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektModul
    {

        private string modultyp_GUID_XMLField;

        private string modultyp_Version_XMLField;

        private string einbauField;

        private string rahmenBreiteField;

        private PosKomplexType posKomplexField;

        private string nennLeistungField;

        private string mppSpannungField;

        private string mppStromField;

        private string zellArtField;

        private string anzZellenField;

        private string herstellerField;

        private string gewichtField;

        private string indexInAbschGrBinField;

        /// <remarks/>
        public string Modultyp_GUID_XML
        {
            get
            {
                return this.modultyp_GUID_XMLField;
            }
            set
            {
                this.modultyp_GUID_XMLField = value;
            }
        }

        /// <remarks/>
        public string Modultyp_Version_XML
        {
            get
            {
                return this.modultyp_Version_XMLField;
            }
            set
            {
                this.modultyp_Version_XMLField = value;
            }
        }

        /// <remarks/>
        public string Einbau
        {
            get
            {
                return this.einbauField;
            }
            set
            {
                this.einbauField = value;
            }
        }

        /// <remarks/>
        public string RahmenBreite
        {
            get
            {
                return this.rahmenBreiteField;
            }
            set
            {
                this.rahmenBreiteField = value;
            }
        }

        /// <remarks/>
        public PosKomplexType PosKomplex
        {
            get
            {
                return this.posKomplexField;
            }
            set
            {
                this.posKomplexField = value;
            }
        }

        /// <remarks/>
        public string NennLeistung
        {
            get
            {
                return this.nennLeistungField;
            }
            set
            {
                this.nennLeistungField = value;
            }
        }

        /// <remarks/>
        public string MppSpannung
        {
            get
            {
                return this.mppSpannungField;
            }
            set
            {
                this.mppSpannungField = value;
            }
        }

        /// <remarks/>
        public string MppStrom
        {
            get
            {
                return this.mppStromField;
            }
            set
            {
                this.mppStromField = value;
            }
        }

        /// <remarks/>
        public string ZellArt
        {
            get
            {
                return this.zellArtField;
            }
            set
            {
                this.zellArtField = value;
            }
        }

        /// <remarks/>
        public string AnzZellen
        {
            get
            {
                return this.anzZellenField;
            }
            set
            {
                this.anzZellenField = value;
            }
        }

        /// <remarks/>
        public string Hersteller
        {
            get
            {
                return this.herstellerField;
            }
            set
            {
                this.herstellerField = value;
            }
        }

        /// <remarks/>
        public string Gewicht
        {
            get
            {
                return this.gewichtField;
            }
            set
            {
                this.gewichtField = value;
            }
        }

        /// <remarks/>
        public string IndexInAbschGrBin
        {
            get
            {
                return this.indexInAbschGrBinField;
            }
            set
            {
                this.indexInAbschGrBinField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PosKomplexType
    {

        private string zeileField;

        private string spalteField;

        /// <remarks/>
        public string Zeile
        {
            get
            {
                return this.zeileField;
            }
            set
            {
                this.zeileField = value;
            }
        }

        /// <remarks/>
        public string Spalte
        {
            get
            {
                return this.spalteField;
            }
            set
            {
                this.spalteField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ModulGruppeType
    {

        private ZeichenObjektType[] modulField;

        private string anzModuleZeField;

        private string anzModuleSpField;

        private AbstandTypeEinf abstandModuleField;

        private string hinterlueftungField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Modul")]
        public ZeichenObjektType[] Modul
        {
            get
            {
                return this.modulField;
            }
            set
            {
                this.modulField = value;
            }
        }

        /// <remarks/>
        public string AnzModuleZe
        {
            get
            {
                return this.anzModuleZeField;
            }
            set
            {
                this.anzModuleZeField = value;
            }
        }

        /// <remarks/>
        public string AnzModuleSp
        {
            get
            {
                return this.anzModuleSpField;
            }
            set
            {
                this.anzModuleSpField = value;
            }
        }

        /// <remarks/>
        public AbstandTypeEinf AbstandModule
        {
            get
            {
                return this.abstandModuleField;
            }
            set
            {
                this.abstandModuleField = value;
            }
        }

        /// <remarks/>
        public string Hinterlueftung
        {
            get
            {
                return this.hinterlueftungField;
            }
            set
            {
                this.hinterlueftungField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AbstandTypeEinf
    {

        private string horizontalField;

        private string vertikalField;

        /// <remarks/>
        public string Horizontal
        {
            get
            {
                return this.horizontalField;
            }
            set
            {
                this.horizontalField = value;
            }
        }

        /// <remarks/>
        public string Vertikal
        {
            get
            {
                return this.vertikalField;
            }
            set
            {
                this.vertikalField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ModulReiheType
    {

        private ZeichenObjektType modulField;

        private AbstandType abstandModuleField;

        private string abstandGestaengeField;

        /// <remarks/>
        public ZeichenObjektType Modul
        {
            get
            {
                return this.modulField;
            }
            set
            {
                this.modulField = value;
            }
        }

        /// <remarks/>
        public AbstandType AbstandModule
        {
            get
            {
                return this.abstandModuleField;
            }
            set
            {
                this.abstandModuleField = value;
            }
        }

        /// <remarks/>
        public string AbstandGestaenge
        {
            get
            {
                return this.abstandGestaengeField;
            }
            set
            {
                this.abstandGestaengeField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenDachGeschoss
    {

        private Vektor3DType[] ueberstandField;

        private string[] plattenDickeField;

        private string paareGekoppeltField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Ueberstand")]
        public Vektor3DType[] Ueberstand
        {
            get
            {
                return this.ueberstandField;
            }
            set
            {
                this.ueberstandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PlattenDicke")]
        public string[] PlattenDicke
        {
            get
            {
                return this.plattenDickeField;
            }
            set
            {
                this.plattenDickeField = value;
            }
        }

        /// <remarks/>
        public string PaareGekoppelt
        {
            get
            {
                return this.paareGekoppeltField;
            }
            set
            {
                this.paareGekoppeltField = value;
            }
        }
    }

    ///<remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZeichenObjektTypeSpezifDatenGaube
    {

        private ZeichenObjektType[] teilKoerperField;

        private string vordereFL_AnpassenField;

        private string hintereFL_AnpassenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TeilKoerper")]
        public ZeichenObjektType[] TeilKoerper
        {
            get
            {
                return this.teilKoerperField;
            }
            set
            {
                this.teilKoerperField = value;
            }
        }

        /// <remarks/>
        public string VordereFL_Anpassen
        {
            get
            {
                return this.vordereFL_AnpassenField;
            }
            set
            {
                this.vordereFL_AnpassenField = value;
            }
        }

        /// <remarks/>
        public string HintereFL_Anpassen
        {
            get
            {
                return this.hintereFL_AnpassenField;
            }
            set
            {
                this.hintereFL_AnpassenField = value;
            }
        }
    }
}
