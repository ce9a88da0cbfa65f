namespace QuareTix.PV.Serialization {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AusrichtungType {
        
        private string neigungField;
        
        private string azimutField;
        
        private string flag_RollwinkelField;
        
        private VektorType normalenVektorField;
        
        public string Neigung {
            get {
                return this.neigungField;
            }
            set {
                this.neigungField = value;
            }
        }
        
        public string Azimut {
            get {
                return this.azimutField;
            }
            set {
                this.azimutField = value;
            }
        }
        
        public string Flag_Rollwinkel {
            get {
                return this.flag_RollwinkelField;
            }
            set {
                this.flag_RollwinkelField = value;
            }
        }
        
        public VektorType NormalenVektor {
            get {
                return this.normalenVektorField;
            }
            set {
                this.normalenVektorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VektorType {
        
        private string xField;
        
        private string yField;
        
        private string zField;
        
        public string x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        public string y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        public string z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RandbedingungenTemperaturType {
        
        private string hinterlueftungField;
        
        private string anlagenHoeheField;
        
        public string Hinterlueftung {
            get {
                return this.hinterlueftungField;
            }
            set {
                this.hinterlueftungField = value;
            }
        }
        
        public string AnlagenHoehe {
            get {
                return this.anlagenHoeheField;
            }
            set {
                this.anlagenHoeheField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Optimizer {
        
        private string moduleInParallelField;
        
        private string moduleInReiheField;
        
        private string pO_GUIDField;
        
        private string pO_VersionField;
        
        private string bezeichnungField;
        
        public string ModuleInParallel {
            get {
                return this.moduleInParallelField;
            }
            set {
                this.moduleInParallelField = value;
            }
        }
        
        public string ModuleInReihe {
            get {
                return this.moduleInReiheField;
            }
            set {
                this.moduleInReiheField = value;
            }
        }
        
        public string PO_GUID {
            get {
                return this.pO_GUIDField;
            }
            set {
                this.pO_GUIDField = value;
            }
        }
        
        public string PO_Version {
            get {
                return this.pO_VersionField;
            }
            set {
                this.pO_VersionField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ModulType {
        
        private ModulTypeZugehoerigkeit zugehoerigkeitField;
        
        private ModulTypeAbschGrad abschGradField;
        
        public ModulTypeZugehoerigkeit Zugehoerigkeit {
            get {
                return this.zugehoerigkeitField;
            }
            set {
                this.zugehoerigkeitField = value;
            }
        }
        
        public ModulTypeAbschGrad AbschGrad {
            get {
                return this.abschGradField;
            }
            set {
                this.abschGradField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ModulTypeZugehoerigkeit {
        
        private string gUID_ModulField;
        
        public string GUID_Modul {
            get {
                return this.gUID_ModulField;
            }
            set {
                this.gUID_ModulField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ModulTypeAbschGrad {
        
        private string index_SchattenArrayField;
        
        public string Index_SchattenArray {
            get {
                return this.index_SchattenArrayField;
            }
            set {
                this.index_SchattenArrayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class VerschaltungTypeTeilAnlageWechselRichter {
        
        private ElektrStrangType allgDatenField;
        
        private VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker[] mPP_TrackerField;
        
        private object kabelLaengeACField;
        
        private string polyStringField;
        
        private string powerOptimizerField;
        
        public ElektrStrangType AllgDaten {
            get {
                return this.allgDatenField;
            }
            set {
                this.allgDatenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("MPP_Tracker")]
        public VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker[] MPP_Tracker {
            get {
                return this.mPP_TrackerField;
            }
            set {
                this.mPP_TrackerField = value;
            }
        }
        
        public object KabelLaengeAC {
            get {
                return this.kabelLaengeACField;
            }
            set {
                this.kabelLaengeACField = value;
            }
        }
        
        public string PolyString {
            get {
                return this.polyStringField;
            }
            set {
                this.polyStringField = value;
            }
        }
        
        public string PowerOptimizer {
            get {
                return this.powerOptimizerField;
            }
            set {
                this.powerOptimizerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class VerschaltungTypeTeilAnlageWechselRichterMPP_Tracker {
        
        private ElektrStrangType allgDatenField;
        
        private VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang[] strangField;
        
        private string alleStraengeInReiheField;
        
        public ElektrStrangType AllgDaten {
            get {
                return this.allgDatenField;
            }
            set {
                this.allgDatenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Strang")]
        public VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang[] Strang {
            get {
                return this.strangField;
            }
            set {
                this.strangField = value;
            }
        }
        
        public string AlleStraengeInReihe {
            get {
                return this.alleStraengeInReiheField;
            }
            set {
                this.alleStraengeInReiheField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrang {
        
        private ElektrStrangType allgDatenField;
        
        private ModulType[] modulField;
        
        private VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrangSubStrang[] subStrangField;
        
        private Optimizer optimizerField;
        
        public ElektrStrangType AllgDaten {
            get {
                return this.allgDatenField;
            }
            set {
                this.allgDatenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Modul")]
        public ModulType[] Modul {
            get {
                return this.modulField;
            }
            set {
                this.modulField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SubStrang")]
        public VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrangSubStrang[] SubStrang {
            get {
                return this.subStrangField;
            }
            set {
                this.subStrangField = value;
            }
        }
        
        public Optimizer Optimizer {
            get {
                return this.optimizerField;
            }
            set {
                this.optimizerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class VerschaltungTypeTeilAnlageWechselRichterMPP_TrackerStrangSubStrang {
        
        private ElektrStrangType allgDatenField;
        
        private ModulType[] modulField;
        
        private Optimizer optimizerField;
        
        public ElektrStrangType AllgDaten {
            get {
                return this.allgDatenField;
            }
            set {
                this.allgDatenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Modul")]
        public ModulType[] Modul {
            get {
                return this.modulField;
            }
            set {
                this.modulField = value;
            }
        }
        
        public Optimizer Optimizer {
            get {
                return this.optimizerField;
            }
            set {
                this.optimizerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class MoSys_XML {
        
        private object versionField;
        
        private MoSysType[] mosysField;
        
        private MoSysType defaultMoSysField;
        
        private MoSys_XMLActiveMoSys activeMoSysField;
        
        public object Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MoSys")]
        public MoSysType[] MoSys {
            get {
                return this.mosysField;
            }
            set {
                this.mosysField = value;
            }
        }
        
        public MoSysType DefaultMoSys {
            get {
                return this.defaultMoSysField;
            }
            set {
                this.defaultMoSysField = value;
            }
        }
        
        public MoSys_XMLActiveMoSys ActiveMoSys {
            get {
                return this.activeMoSysField;
            }
            set {
                this.activeMoSysField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Vector2DType {
        
        private object xField;
        
        private object yField;
        
        public object X {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        public object Y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HorzVertType {
        
        private object horzField;
        
        private object vertField;
        
        public object Horz {
            get {
                return this.horzField;
            }
            set {
                this.horzField = value;
            }
        }
        
        public object Vert {
            get {
                return this.vertField;
            }
            set {
                this.vertField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MoSysType {
        
        private object gUIDField;
        
        private object typField;
        
        private object bezeichnungField;
        
        private object modulReferenzField;
        
        private HorzVertType modulAnzahlField;
        
        private HorzVertType modulAbstField;
        
        private Vector2DType dimModulTischField;
        
        private object zusBreite_ModulTischField;
        
        private object hoeheUnterkanteField;
        
        private object azimutAbsolut_RADField;
        
        private object azimutRelativ_RADField;
        
        private object azimutFlaeche_RADField;
        
        private object neigungAbsolut_RADField;
        
        private object neigungRelativ_RADField;
        
        private object neigungFlaeche_RADField;
        
        private object istAbstStuetzenVorgegField;
        
        private object abstStuetzenField;
        
        private object reihenTiefe_VorgabeField;
        
        private HorzVertType gestellAbstField;
        
        private object reihenAbstField;
        
        private object fNGField;
        
        public object GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        public object Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        public object Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        public object ModulReferenz {
            get {
                return this.modulReferenzField;
            }
            set {
                this.modulReferenzField = value;
            }
        }
        
        public HorzVertType ModulAnzahl {
            get {
                return this.modulAnzahlField;
            }
            set {
                this.modulAnzahlField = value;
            }
        }
        
        public HorzVertType ModulAbst {
            get {
                return this.modulAbstField;
            }
            set {
                this.modulAbstField = value;
            }
        }
        
        public Vector2DType DimModulTisch {
            get {
                return this.dimModulTischField;
            }
            set {
                this.dimModulTischField = value;
            }
        }
        
        public object ZusBreite_ModulTisch {
            get {
                return this.zusBreite_ModulTischField;
            }
            set {
                this.zusBreite_ModulTischField = value;
            }
        }
        
        public object HoeheUnterkante {
            get {
                return this.hoeheUnterkanteField;
            }
            set {
                this.hoeheUnterkanteField = value;
            }
        }
        
        public object AzimutAbsolut_RAD {
            get {
                return this.azimutAbsolut_RADField;
            }
            set {
                this.azimutAbsolut_RADField = value;
            }
        }
        
        public object AzimutRelativ_RAD {
            get {
                return this.azimutRelativ_RADField;
            }
            set {
                this.azimutRelativ_RADField = value;
            }
        }
        
        public object AzimutFlaeche_RAD {
            get {
                return this.azimutFlaeche_RADField;
            }
            set {
                this.azimutFlaeche_RADField = value;
            }
        }
        
        public object NeigungAbsolut_RAD {
            get {
                return this.neigungAbsolut_RADField;
            }
            set {
                this.neigungAbsolut_RADField = value;
            }
        }
        
        public object NeigungRelativ_RAD {
            get {
                return this.neigungRelativ_RADField;
            }
            set {
                this.neigungRelativ_RADField = value;
            }
        }
        
        public object NeigungFlaeche_RAD {
            get {
                return this.neigungFlaeche_RADField;
            }
            set {
                this.neigungFlaeche_RADField = value;
            }
        }
        
        public object IstAbstStuetzenVorgeg {
            get {
                return this.istAbstStuetzenVorgegField;
            }
            set {
                this.istAbstStuetzenVorgegField = value;
            }
        }
        
        public object AbstStuetzen {
            get {
                return this.abstStuetzenField;
            }
            set {
                this.abstStuetzenField = value;
            }
        }
        
        public object ReihenTiefe_Vorgabe {
            get {
                return this.reihenTiefe_VorgabeField;
            }
            set {
                this.reihenTiefe_VorgabeField = value;
            }
        }
        
        public HorzVertType GestellAbst {
            get {
                return this.gestellAbstField;
            }
            set {
                this.gestellAbstField = value;
            }
        }
        
        public object ReihenAbst {
            get {
                return this.reihenAbstField;
            }
            set {
                this.reihenAbstField = value;
            }
        }
        
        public object FNG {
            get {
                return this.fNGField;
            }
            set {
                this.fNGField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class MoSys_XMLActiveMoSys {
        
        private object gUIDField;
        
        public object GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
    }
}
