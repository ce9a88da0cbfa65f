namespace QuareTix.PV.Serialization1
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ProjektDaten_XML {

        private string versionsNrField;

        private string indentifikationField;

        private ProjektDaten_XMLProj_DatenAllg proj_DatenAllgField;

        private ProjektDaten_XMLEinst_FarbSkala einst_FarbSkalaField;

        private ProjektDaten_XMLEinst_Texturen einst_TexturenField;

        private ProjektDaten_XMLEinst_ModulAbst einst_ModulAbstField;

        private ScreenShotType scrShot_UbersichtField;

        private ScreenShotType[] scrShots_PremiumField;

        private ProjektDaten_XMLScrShots_ProjBericht scrShots_ProjBerichtField;

        private ScreenShotType[] scrShots_MehrfHorzField;

        private TextureType[] texturenField;

        private TexturenSatzType[] texturenSaetzeField;

        private ProjektDaten_XMLStdStrangRouten stdStrangRoutenField;

        private ProjektDaten_XMLAbschattung abschattungField;

        private ProjektDaten_XMLEinheiten einheitenField;

        private ProjektDaten_XMLBemassungsPlaene[] bemassungsPlaeneField;

        private ProjektDaten_XMLStrangPlaene[] strangPlaeneField;

        private K2SysJsonsType[] k2SysJsonsField;

        public string VersionsNr {
            get {
                return this.versionsNrField;
            }
            set {
                this.versionsNrField = value;
            }
        }

        public string Indentifikation {
            get {
                return this.indentifikationField;
            }
            set {
                this.indentifikationField = value;
            }
        }

        public ProjektDaten_XMLProj_DatenAllg Proj_DatenAllg {
            get {
                return this.proj_DatenAllgField;
            }
            set {
                this.proj_DatenAllgField = value;
            }
        }

        public ProjektDaten_XMLEinst_FarbSkala Einst_FarbSkala {
            get {
                return this.einst_FarbSkalaField;
            }
            set {
                this.einst_FarbSkalaField = value;
            }
        }

        public ProjektDaten_XMLEinst_Texturen Einst_Texturen {
            get {
                return this.einst_TexturenField;
            }
            set {
                this.einst_TexturenField = value;
            }
        }

        public ProjektDaten_XMLEinst_ModulAbst Einst_ModulAbst {
            get {
                return this.einst_ModulAbstField;
            }
            set {
                this.einst_ModulAbstField = value;
            }
        }

        public ScreenShotType ScrShot_Ubersicht {
            get {
                return this.scrShot_UbersichtField;
            }
            set {
                this.scrShot_UbersichtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ScrShots_Premium")]
        public ScreenShotType[] ScrShots_Premium {
            get {
                return this.scrShots_PremiumField;
            }
            set {
                this.scrShots_PremiumField = value;
            }
        }

        public ProjektDaten_XMLScrShots_ProjBericht ScrShots_ProjBericht {
            get {
                return this.scrShots_ProjBerichtField;
            }
            set {
                this.scrShots_ProjBerichtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ScrShots_MehrfHorz")]
        public ScreenShotType[] ScrShots_MehrfHorz {
            get {
                return this.scrShots_MehrfHorzField;
            }
            set {
                this.scrShots_MehrfHorzField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Texturen")]
        public TextureType[] Texturen {
            get {
                return this.texturenField;
            }
            set {
                this.texturenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TexturenSaetze")]
        public TexturenSatzType[] TexturenSaetze {
            get {
                return this.texturenSaetzeField;
            }
            set {
                this.texturenSaetzeField = value;
            }
        }

        public ProjektDaten_XMLStdStrangRouten StdStrangRouten {
            get {
                return this.stdStrangRoutenField;
            }
            set {
                this.stdStrangRoutenField = value;
            }
        }

        public ProjektDaten_XMLAbschattung Abschattung {
            get {
                return this.abschattungField;
            }
            set {
                this.abschattungField = value;
            }
        }

        public ProjektDaten_XMLEinheiten Einheiten {
            get {
                return this.einheitenField;
            }
            set {
                this.einheitenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("BemassungsPlaene")]
        public ProjektDaten_XMLBemassungsPlaene[] BemassungsPlaene {
            get {
                return this.bemassungsPlaeneField;
            }
            set {
                this.bemassungsPlaeneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("StrangPlaene")]
        public ProjektDaten_XMLStrangPlaene[] StrangPlaene {
            get {
                return this.strangPlaeneField;
            }
            set {
                this.strangPlaeneField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("K2SysJsons")]
        public K2SysJsonsType[] K2SysJsons {
            get {
                return this.k2SysJsonsField;
            }
            set {
                this.k2SysJsonsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjektDaten_XMLProj_DatenAllg {

        private string horizontModusField;

        private string proj_BezeichnungField;

        private string proj_NrField;

        private string varianten_BezeichnungField;

        private ProjektDaten_XMLProj_DatenAllgStandort standortField;

        private string anzPVModuleGesamtField;

        private string anzPVModuleUnverschaltetField;

        private string anzBelegterFlaechenField;

        private string hatKartenAusschnittField;

        private ProjektDaten_XMLProj_DatenAllgAcNetz acNetzField;

        public string HorizontModus {
            get {
                return this.horizontModusField;
            }
            set {
                this.horizontModusField = value;
            }
        }

        public string Proj_Bezeichnung {
            get {
                return this.proj_BezeichnungField;
            }
            set {
                this.proj_BezeichnungField = value;
            }
        }

        public string Proj_Nr {
            get {
                return this.proj_NrField;
            }
            set {
                this.proj_NrField = value;
            }
        }

        public string Varianten_Bezeichnung {
            get {
                return this.varianten_BezeichnungField;
            }
            set {
                this.varianten_BezeichnungField = value;
            }
        }

        public ProjektDaten_XMLProj_DatenAllgStandort Standort {
            get {
                return this.standortField;
            }
            set {
                this.standortField = value;
            }
        }

        public string AnzPVModuleGesamt {
            get {
                return this.anzPVModuleGesamtField;
            }
            set {
                this.anzPVModuleGesamtField = value;
            }
        }

        public string AnzPVModuleUnverschaltet {
            get {
                return this.anzPVModuleUnverschaltetField;
            }
            set {
                this.anzPVModuleUnverschaltetField = value;
            }
        }

        public string AnzBelegterFlaechen {
            get {
                return this.anzBelegterFlaechenField;
            }
            set {
                this.anzBelegterFlaechenField = value;
            }
        }

        public string HatKartenAusschnitt {
            get {
                return this.hatKartenAusschnittField;
            }
            set {
                this.hatKartenAusschnittField = value;
            }
        }

        public ProjektDaten_XMLProj_DatenAllgAcNetz AcNetz {
            get {
                return this.acNetzField;
            }
            set {
                this.acNetzField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjektDaten_XMLProj_DatenAllgStandort {

        private string nameField;

        private string laengenGradField;

        private string breitenGradField;

        private string zeitZoneField;

        private string geaendertField;

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string LaengenGrad {
            get {
                return this.laengenGradField;
            }
            set {
                this.laengenGradField = value;
            }
        }

        public string BreitenGrad {
            get {
                return this.breitenGradField;
            }
            set {
                this.breitenGradField = value;
            }
        }

        public string ZeitZone {
            get {
                return this.zeitZoneField;
            }
            set {
                this.zeitZoneField = value;
            }
        }

        public string Geaendert {
            get {
                return this.geaendertField;
            }
            set {
                this.geaendertField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class K2SysJsonsType {

        private string bezeichnBelegFLField;

        private string dateiNameField;

        private K2SysJsonsTypeZuordn zuordnField;

        public string BezeichnBelegFL {
            get {
                return this.bezeichnBelegFLField;
            }
            set {
                this.bezeichnBelegFLField = value;
            }
        }

        public string DateiName {
            get {
                return this.dateiNameField;
            }
            set {
                this.dateiNameField = value;
            }
        }

        public K2SysJsonsTypeZuordn Zuordn {
            get {
                return this.zuordnField;
            }
            set {
                this.zuordnField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class K2SysJsonsTypeZuordn {

        private string idx_3dObjField;

        private string idx_3dSubObjField;

        private string idx_BelegFLField;

        public string Idx_3dObj {
            get {
                return this.idx_3dObjField;
            }
            set {
                this.idx_3dObjField = value;
            }
        }

        public string Idx_3dSubObj {
            get {
                return this.idx_3dSubObjField;
            }
            set {
                this.idx_3dSubObjField = value;
            }
        }

        public string Idx_BelegFL {
            get {
                return this.idx_BelegFLField;
            }
            set {
                this.idx_BelegFLField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TexturenSatzType {

        private string flagField;

        private string verteilArtField;

        private TextureRefType[] texturenField;

        public string Flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }

        public string VerteilArt {
            get {
                return this.verteilArtField;
            }
            set {
                this.verteilArtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Texturen")]
        public TextureRefType[] Texturen {
            get {
                return this.texturenField;
            }
            set {
                this.texturenField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TextureRefType {

        private string bez_VerwendungField;

        private string texturNrField;

        private string anzTex_tuField;

        private string anzTex_tvField;

        public string Bez_Verwendung {
            get {
                return this.bez_VerwendungField;
            }
            set {
                this.bez_VerwendungField = value;
            }
        }

        public string TexturNr {
            get {
                return this.texturNrField;
            }
            set {
                this.texturNrField = value;
            }
        }

        public string AnzTex_tu {
            get {
                return this.anzTex_tuField;
            }
            set {
                this.anzTex_tuField = value;
            }
        }

        public string AnzTex_tv {
            get {
                return this.anzTex_tvField;
            }
            set {
                this.anzTex_tvField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Vektor2DType {

        private string xField;

        private string yField;

        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }

        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TextureType {

        private string bezeichnungField;

        private string pictureStreamField;

        private string dateiNameField;

        private string gUIDField;

        private string indexInListField;

        private string bez_VerwendungField;

        private string verwendungsSetField;

        private Vektor2DType dimensionField;

        private string kachelungField;

        private string istKartenAusschnittField;

        private string istEinmaligField;

        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }

        public string PictureStream {
            get {
                return this.pictureStreamField;
            }
            set {
                this.pictureStreamField = value;
            }
        }

        public string DateiName {
            get {
                return this.dateiNameField;
            }
            set {
                this.dateiNameField = value;
            }
        }

        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }

        public string IndexInList {
            get {
                return this.indexInListField;
            }
            set {
                this.indexInListField = value;
            }
        }

        public string Bez_Verwendung {
            get {
                return this.bez_VerwendungField;
            }
            set {
                this.bez_VerwendungField = value;
            }
        }

        public string VerwendungsSet {
            get {
                return this.verwendungsSetField;
            }
            set {
                this.verwendungsSetField = value;
            }
        }

        public Vektor2DType Dimension {
            get {
                return this.dimensionField;
            }
            set {
                this.dimensionField = value;
            }
        }

        public string Kachelung {
            get {
                return this.kachelungField;
            }
            set {
                this.kachelungField = value;
            }
        }

        public string IstKartenAusschnitt {
            get {
                return this.istKartenAusschnittField;
            }
            set {
                this.istKartenAusschnittField = value;
            }
        }

        public string IstEinmalig {
            get {
                return this.istEinmaligField;
            }
            set {
                this.istEinmaligField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StdStrangRouteType {

        private string aktivField;

        private string vSchaltArtField;

        private string vSchaltStartField;

        private string vSchaltVerlaufField;

        public string Aktiv {
            get {
                return this.aktivField;
            }
            set {
                this.aktivField = value;
            }
        }

        public string VSchaltArt {
            get {
                return this.vSchaltArtField;
            }
            set {
                this.vSchaltArtField = value;
            }
        }

        public string VSchaltStart {
            get {
                return this.vSchaltStartField;
            }
            set {
                this.vSchaltStartField = value;
            }
        }

        public string VSchaltVerlauf {
            get {
                return this.vSchaltVerlaufField;
            }
            set {
                this.vSchaltVerlaufField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Vektor3DType {

        private string xField;

        private string yField;

        private string zField;

        public string X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }

        public string Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }

        public string Z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ScreenShotType {

        private string pictureStreamField;

        private string dateiNameField;

        private string bezeichnungField;

        private string gUIDField;

        private Vektor3DType kamera_Position3DField;

        private Vektor3DType kamera_Ausrichtung3DField;

        private ScreenShotTypeEinst_3DVisual einst_3DVisualField;

        private Vektor3DType aufVektor_BelegFLField;

        private string istUebersichtsBildField;

        public string PictureStream {
            get {
                return this.pictureStreamField;
            }
            set {
                this.pictureStreamField = value;
            }
        }

        public string DateiName {
            get {
                return this.dateiNameField;
            }
            set {
                this.dateiNameField = value;
            }
        }

        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }

        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }

        public Vektor3DType Kamera_Position3D {
            get {
                return this.kamera_Position3DField;
            }
            set {
                this.kamera_Position3DField = value;
            }
        }

        public Vektor3DType Kamera_Ausrichtung3D {
            get {
                return this.kamera_Ausrichtung3DField;
            }
            set {
                this.kamera_Ausrichtung3DField = value;
            }
        }

        public ScreenShotTypeEinst_3DVisual Einst_3DVisual {
            get {
                return this.einst_3DVisualField;
            }
            set {
                this.einst_3DVisualField = value;
            }
        }

        public Vektor3DType AufVektor_BelegFL {
            get {
                return this.aufVektor_BelegFLField;
            }
            set {
                this.aufVektor_BelegFLField = value;
            }
        }

        public string IstUebersichtsBild {
            get {
                return this.istUebersichtsBildField;
            }
            set {
                this.istUebersichtsBildField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ScreenShotTypeEinst_3DVisual {

        private string hfgk_EingeblendetField;

        private string verschalt_EingeblendetField;

        public string Hfgk_Eingeblendet {
            get {
                return this.hfgk_EingeblendetField;
            }
            set {
                this.hfgk_EingeblendetField = value;
            }
        }

        public string Verschalt_Eingeblendet {
            get {
                return this.verschalt_EingeblendetField;
            }
            set {
                this.verschalt_EingeblendetField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FarbeType {

        private string rField;

        private string gField;

        private string bField;

        private string aField;

        public string r {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }

        public string g {
            get {
                return this.gField;
            }
            set {
                this.gField = value;
            }
        }

        public string b {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }

        public string a {
            get {
                return this.aField;
            }
            set {
                this.aField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HfgkType {

        private FarbeType farbeField;

        private string wertField;

        public FarbeType Farbe {
            get {
                return this.farbeField;
            }
            set {
                this.farbeField = value;
            }
        }

        public string Wert {
            get {
                return this.wertField;
            }
            set {
                this.wertField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjektDaten_XMLProj_DatenAllgAcNetz {

        private string anzahlPhasenField;

        private string spannungField;

        private string cosPhiField;

        public string AnzahlPhasen {
            get {
                return this.anzahlPhasenField;
            }
            set {
                this.anzahlPhasenField = value;
            }
        }

        public string Spannung {
            get {
                return this.spannungField;
            }
            set {
                this.spannungField = value;
            }
        }

        public string CosPhi {
            get {
                return this.cosPhiField;
            }
            set {
                this.cosPhiField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjektDaten_XMLEinst_FarbSkala {

        private HfgkType maxField;

        private HfgkType midField;

        private HfgkType minField;

        private HfgkType noneField;

        public HfgkType Max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }

        public HfgkType Mid {
            get {
                return this.midField;
            }
            set {
                this.midField = value;
            }
        }

        public HfgkType Min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }

        public HfgkType None {
            get {
                return this.noneField;
            }
            set {
                this.noneField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjektDaten_XMLEinst_Texturen {

        private string texSatz_TerrainField;

        public string TexSatz_Terrain {
            get {
                return this.texSatz_TerrainField;
            }
            set {
                this.texSatz_TerrainField = value;
            }
        }
    }
}
