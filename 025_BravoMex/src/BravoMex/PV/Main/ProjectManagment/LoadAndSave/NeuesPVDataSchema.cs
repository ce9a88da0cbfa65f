namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataErgebnisseDiagrammeditorForReportKennlinienliste {
        
        private bool hasIVField;
        
        private bool hasPVField;
        
        private string timestampField;
        
        private string idField;
        
        private System.DateTime startdateField;
        
        private PVDataErgebnisseDiagrammeditorForReportKennlinienlisteCurveIds[] curveIdsField;
        
        private string timestringField;
        
        private string beschriftungField;
        
        /// <remarks/>
        public bool HasIV {
            get {
                return this.hasIVField;
            }
            set {
                this.hasIVField = value;
            }
        }
        
        /// <remarks/>
        public bool HasPV {
            get {
                return this.hasPVField;
            }
            set {
                this.hasPVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
        
        /// <remarks/>
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Startdate {
            get {
                return this.startdateField;
            }
            set {
                this.startdateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CurveIds")]
        public PVDataErgebnisseDiagrammeditorForReportKennlinienlisteCurveIds[] CurveIds {
            get {
                return this.curveIdsField;
            }
            set {
                this.curveIdsField = value;
            }
        }
        
        /// <remarks/>
        public string Timestring {
            get {
                return this.timestringField;
            }
            set {
                this.timestringField = value;
            }
        }
        
        /// <remarks/>
        public string Beschriftung {
            get {
                return this.beschriftungField;
            }
            set {
                this.beschriftungField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataErgebnisseDiagrammeditorForReportKennlinienlisteCurveIds {
        
        private string keyField;
        
        private string nameField;
        
        private string colorField;
        
        /// <remarks/>
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataDatenbanken {
        
        private PVDataDatenbankenModuleDB[] moduleDBField;
        
        private PVDataDatenbankenWechselrichterDB[] wechselrichterDBField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ModuleDB")]
        public PVDataDatenbankenModuleDB[] ModuleDB {
            get {
                return this.moduleDBField;
            }
            set {
                this.moduleDBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WechselrichterDB")]
        public PVDataDatenbankenWechselrichterDB[] WechselrichterDB {
            get {
                return this.wechselrichterDBField;
            }
            set {
                this.wechselrichterDBField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataDatenbankenModuleDB {
        
        private WerteType[] felderField;
        
        private WerteType[] unternehmenField;
        
        private WerteType[] zellTypField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Felder")]
        public WerteType[] Felder {
            get {
                return this.felderField;
            }
            set {
                this.felderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Felder", IsNullable=false)]
        public WerteType[] Unternehmen {
            get {
                return this.unternehmenField;
            }
            set {
                this.unternehmenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Felder", IsNullable=false)]
        public WerteType[] ZellTyp {
            get {
                return this.zellTypField;
            }
            set {
                this.zellTypField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataDatenbankenWechselrichterDB {
        
        private WerteType[] felderField;
        
        private WerteType[] unternehmenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Felder")]
        public WerteType[] Felder {
            get {
                return this.felderField;
            }
            set {
                this.felderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Felder", IsNullable=false)]
        public WerteType[] Unternehmen {
            get {
                return this.unternehmenField;
            }
            set {
                this.unternehmenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataVerbrauch {
        
        private WerteType gesamtverbrauchField;
        
        private PVDataVerbrauchVerbrauchGruppen[] verbrauchGruppenField;
        
        /// <remarks/>
        public WerteType Gesamtverbrauch {
            get {
                return this.gesamtverbrauchField;
            }
            set {
                this.gesamtverbrauchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VerbrauchGruppen")]
        public PVDataVerbrauchVerbrauchGruppen[] VerbrauchGruppen {
            get {
                return this.verbrauchGruppenField;
            }
            set {
                this.verbrauchGruppenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataVerbrauchVerbrauchGruppen {
        
        private PVDataVerbrauchVerbrauchGruppenPrio prioField;
        
        private object hasLastabwurfField;
        
        private string iDField;
        
        private int nummerField;
        
        private PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinition[] verbrauchsdefinitionField;
        
        /// <remarks/>
        public PVDataVerbrauchVerbrauchGruppenPrio Prio {
            get {
                return this.prioField;
            }
            set {
                this.prioField = value;
            }
        }
        
        /// <remarks/>
        public object HasLastabwurf {
            get {
                return this.hasLastabwurfField;
            }
            set {
                this.hasLastabwurfField = value;
            }
        }
        
        /// <remarks/>
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public int Nummer {
            get {
                return this.nummerField;
            }
            set {
                this.nummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Verbrauchsdefinition")]
        public PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinition[] Verbrauchsdefinition {
            get {
                return this.verbrauchsdefinitionField;
            }
            set {
                this.verbrauchsdefinitionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataVerbrauchVerbrauchGruppenPrio {
        
        private string time1Field;
        
        private string time2Field;
        
        private string sOC1Field;
        
        private string sOC2Field;
        
        private string sOC3Field;
        
        private string sOC4Field;
        
        private bool lastStartField;
        
        private string startLastSchwelleField;
        
        private string stoppLastSchwelleField;
        
        /// <remarks/>
        public string Time1 {
            get {
                return this.time1Field;
            }
            set {
                this.time1Field = value;
            }
        }
        
        /// <remarks/>
        public string Time2 {
            get {
                return this.time2Field;
            }
            set {
                this.time2Field = value;
            }
        }
        
        /// <remarks/>
        public string SOC1 {
            get {
                return this.sOC1Field;
            }
            set {
                this.sOC1Field = value;
            }
        }
        
        /// <remarks/>
        public string SOC2 {
            get {
                return this.sOC2Field;
            }
            set {
                this.sOC2Field = value;
            }
        }
        
        /// <remarks/>
        public string SOC3 {
            get {
                return this.sOC3Field;
            }
            set {
                this.sOC3Field = value;
            }
        }
        
        /// <remarks/>
        public string SOC4 {
            get {
                return this.sOC4Field;
            }
            set {
                this.sOC4Field = value;
            }
        }
        
        /// <remarks/>
        public bool LastStart {
            get {
                return this.lastStartField;
            }
            set {
                this.lastStartField = value;
            }
        }
        
        /// <remarks/>
        public string StartLastSchwelle {
            get {
                return this.startLastSchwelleField;
            }
            set {
                this.startLastSchwelleField = value;
            }
        }
        
        /// <remarks/>
        public string StoppLastSchwelle {
            get {
                return this.stoppLastSchwelleField;
            }
            set {
                this.stoppLastSchwelleField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinition {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ImportierteProfile", typeof(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile))]
        [System.Xml.Serialization.XmlElementAttribute("NetMeteringProfile", typeof(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile))]
        [System.Xml.Serialization.XmlElementAttribute("Ueberschussverbrauch", typeof(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch))]
        [System.Xml.Serialization.XmlElementAttribute("DelphiProfile", typeof(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile))]
        [System.Xml.Serialization.XmlElementAttribute("EinzelverbrauchNeu", typeof(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu))]
        [System.Xml.Serialization.XmlElementAttribute("GeneratedConsumption", typeof(PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile {
        
        private object verbraucherField;
        
        private object leistungField;
        
        private string nameField;
        
        private bool isEinzelverbraucherField;
        
        /// <remarks/>
        public object Verbraucher {
            get {
                return this.verbraucherField;
            }
            set {
                this.verbraucherField = value;
            }
        }
        
        /// <remarks/>
        public object Leistung {
            get {
                return this.leistungField;
            }
            set {
                this.leistungField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsEinzelverbraucher {
            get {
                return this.isEinzelverbraucherField;
            }
            set {
                this.isEinzelverbraucherField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu {
        
        private string iDField;
        
        private string nameField;
        
        private object valuesField;
        
        private bool isUserDefinedField;
        
        private System.DateTime updatedAtField;
        
        private System.DateTime createdAtField;
        
        private bool alleTageGleichField;
        
        private string[] benutzungenProStundeField;
        
        private bool isDauerverbraucherField;
        
        private bool[] jahresschaltuhrField;
        
        private double jahresstrombedarfField;
        
        private double leistungField;
        
        private double nutzungsdauerOrStrombedarfField;
        
        private string nutzungsdauerOrStrombedarfIsActiveField;
        
        private double standbyLeistungField;
        
        private string stundenOrMinutenField;
        
        private string tagField;
        
        private string typField;
        
        private string weitereEinschraenkungTyp1Field;
        
        private string weitereEinschraenkungTyp3Field;
        
        private string schaltetAlleField;
        
        private bool[] zeitschaltuhrTyp1Field;
        
        private bool[] zeitschaltuhrTyp3Field;
        
        /// <remarks/>
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        public bool IsUserDefined {
            get {
                return this.isUserDefinedField;
            }
            set {
                this.isUserDefinedField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdatedAt {
            get {
                return this.updatedAtField;
            }
            set {
                this.updatedAtField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedAt {
            get {
                return this.createdAtField;
            }
            set {
                this.createdAtField = value;
            }
        }
        
        /// <remarks/>
        public bool AlleTageGleich {
            get {
                return this.alleTageGleichField;
            }
            set {
                this.alleTageGleichField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BenutzungenProStunde", DataType="integer")]
        public string[] BenutzungenProStunde {
            get {
                return this.benutzungenProStundeField;
            }
            set {
                this.benutzungenProStundeField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDauerverbraucher {
            get {
                return this.isDauerverbraucherField;
            }
            set {
                this.isDauerverbraucherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Jahresschaltuhr")]
        public bool[] Jahresschaltuhr {
            get {
                return this.jahresschaltuhrField;
            }
            set {
                this.jahresschaltuhrField = value;
            }
        }
        
        /// <remarks/>
        public double Jahresstrombedarf {
            get {
                return this.jahresstrombedarfField;
            }
            set {
                this.jahresstrombedarfField = value;
            }
        }
        
        /// <remarks/>
        public double Leistung {
            get {
                return this.leistungField;
            }
            set {
                this.leistungField = value;
            }
        }
        
        /// <remarks/>
        public double NutzungsdauerOrStrombedarf {
            get {
                return this.nutzungsdauerOrStrombedarfField;
            }
            set {
                this.nutzungsdauerOrStrombedarfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NutzungsdauerOrStrombedarfIsActive {
            get {
                return this.nutzungsdauerOrStrombedarfIsActiveField;
            }
            set {
                this.nutzungsdauerOrStrombedarfIsActiveField = value;
            }
        }
        
        /// <remarks/>
        public double StandbyLeistung {
            get {
                return this.standbyLeistungField;
            }
            set {
                this.standbyLeistungField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string StundenOrMinuten {
            get {
                return this.stundenOrMinutenField;
            }
            set {
                this.stundenOrMinutenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Tag {
            get {
                return this.tagField;
            }
            set {
                this.tagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Typ {
            get {
                return this.typField;
            }
            set {
                this.typField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string WeitereEinschraenkungTyp1 {
            get {
                return this.weitereEinschraenkungTyp1Field;
            }
            set {
                this.weitereEinschraenkungTyp1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string WeitereEinschraenkungTyp3 {
            get {
                return this.weitereEinschraenkungTyp3Field;
            }
            set {
                this.weitereEinschraenkungTyp3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string schaltetAlle {
            get {
                return this.schaltetAlleField;
            }
            set {
                this.schaltetAlleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZeitschaltuhrTyp1")]
        public bool[] ZeitschaltuhrTyp1 {
            get {
                return this.zeitschaltuhrTyp1Field;
            }
            set {
                this.zeitschaltuhrTyp1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZeitschaltuhrTyp3")]
        public bool[] ZeitschaltuhrTyp3 {
            get {
                return this.zeitschaltuhrTyp3Field;
            }
            set {
                this.zeitschaltuhrTyp3Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption {
        
        private string iDField;
        
        private string nameField;
        
        private object valuesField;
        
        private double strombedarfField;
        
        private bool isUserDefinedField;
        
        private bool hasDifferentJahresverlaufField;
        
        private bool hasDifferentTagesverlaufField;
        
        private bool hasUrlaubszeitenField;
        
        private System.DateTime vonField;
        
        private System.DateTime von1Field;
        
        private System.DateTime von2Field;
        
        private System.DateTime bisField;
        
        private System.DateTime bis1Field;
        
        private System.DateTime bis2Field;
        
        private double[] tagesverlaufField;
        
        private double[] jahresverlaufField;
        
        private double[] urlaubstagField;
        
        private double[] werktagsverlaufField;
        
        private double[] samstagsverlaufField;
        
        private double[] sonntagsverlaufField;
        
        private double[] wintertagverlaufField;
        
        private double[] sommertagverlaufField;
        
        private double[] uebergangstagverlaufField;
        
        private double[] winterWerktagField;
        
        private double[] winterSamstagField;
        
        private double[] winterSonntagField;
        
        private double[] uebergangWerktagField;
        
        private double[] uebergangSamstagField;
        
        private double[] uebergangSonntagField;
        
        private double[] sommerWerktagField;
        
        private System.DateTime updatedAtField;
        
        private System.DateTime createdAtField;
        
        private double[] sommerSamstagField;
        
        private double[] sommerSonntagField;
        
        private bool hasDifferentWochenverlaufField;
        
        private double[] wochenverlaufField;
        
        private int strombedarfUrlaubField;
        
        private int strombedarfUrlaub1Field;
        
        private int strombedarfUrlaub2Field;
        
        private string gruppeField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public object Values {
            get {
                return this.valuesField;
            }
            set {
                this.valuesField = value;
            }
        }
        
        /// <remarks/>
        public double Strombedarf {
            get {
                return this.strombedarfField;
            }
            set {
                this.strombedarfField = value;
            }
        }
        
        /// <remarks/>
        public bool IsUserDefined {
            get {
                return this.isUserDefinedField;
            }
            set {
                this.isUserDefinedField = value;
            }
        }
        
        /// <remarks/>
        public bool HasDifferentJahresverlauf {
            get {
                return this.hasDifferentJahresverlaufField;
            }
            set {
                this.hasDifferentJahresverlaufField = value;
            }
        }
        
        /// <remarks/>
        public bool HasDifferentTagesverlauf {
            get {
                return this.hasDifferentTagesverlaufField;
            }
            set {
                this.hasDifferentTagesverlaufField = value;
            }
        }
        
        /// <remarks/>
        public bool HasUrlaubszeiten {
            get {
                return this.hasUrlaubszeitenField;
            }
            set {
                this.hasUrlaubszeitenField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Von {
            get {
                return this.vonField;
            }
            set {
                this.vonField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Von1 {
            get {
                return this.von1Field;
            }
            set {
                this.von1Field = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Von2 {
            get {
                return this.von2Field;
            }
            set {
                this.von2Field = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Bis {
            get {
                return this.bisField;
            }
            set {
                this.bisField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Bis1 {
            get {
                return this.bis1Field;
            }
            set {
                this.bis1Field = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Bis2 {
            get {
                return this.bis2Field;
            }
            set {
                this.bis2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tagesverlauf")]
        public double[] Tagesverlauf {
            get {
                return this.tagesverlaufField;
            }
            set {
                this.tagesverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Jahresverlauf")]
        public double[] Jahresverlauf {
            get {
                return this.jahresverlaufField;
            }
            set {
                this.jahresverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Urlaubstag")]
        public double[] Urlaubstag {
            get {
                return this.urlaubstagField;
            }
            set {
                this.urlaubstagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Werktagsverlauf")]
        public double[] Werktagsverlauf {
            get {
                return this.werktagsverlaufField;
            }
            set {
                this.werktagsverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Samstagsverlauf")]
        public double[] Samstagsverlauf {
            get {
                return this.samstagsverlaufField;
            }
            set {
                this.samstagsverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sonntagsverlauf")]
        public double[] Sonntagsverlauf {
            get {
                return this.sonntagsverlaufField;
            }
            set {
                this.sonntagsverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Wintertagverlauf")]
        public double[] Wintertagverlauf {
            get {
                return this.wintertagverlaufField;
            }
            set {
                this.wintertagverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sommertagverlauf")]
        public double[] Sommertagverlauf {
            get {
                return this.sommertagverlaufField;
            }
            set {
                this.sommertagverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Uebergangstagverlauf")]
        public double[] Uebergangstagverlauf {
            get {
                return this.uebergangstagverlaufField;
            }
            set {
                this.uebergangstagverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WinterWerktag")]
        public double[] WinterWerktag {
            get {
                return this.winterWerktagField;
            }
            set {
                this.winterWerktagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WinterSamstag")]
        public double[] WinterSamstag {
            get {
                return this.winterSamstagField;
            }
            set {
                this.winterSamstagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WinterSonntag")]
        public double[] WinterSonntag {
            get {
                return this.winterSonntagField;
            }
            set {
                this.winterSonntagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UebergangWerktag")]
        public double[] UebergangWerktag {
            get {
                return this.uebergangWerktagField;
            }
            set {
                this.uebergangWerktagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UebergangSamstag")]
        public double[] UebergangSamstag {
            get {
                return this.uebergangSamstagField;
            }
            set {
                this.uebergangSamstagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("UebergangSonntag")]
        public double[] UebergangSonntag {
            get {
                return this.uebergangSonntagField;
            }
            set {
                this.uebergangSonntagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SommerWerktag")]
        public double[] SommerWerktag {
            get {
                return this.sommerWerktagField;
            }
            set {
                this.sommerWerktagField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdatedAt {
            get {
                return this.updatedAtField;
            }
            set {
                this.updatedAtField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreatedAt {
            get {
                return this.createdAtField;
            }
            set {
                this.createdAtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SommerSamstag")]
        public double[] SommerSamstag {
            get {
                return this.sommerSamstagField;
            }
            set {
                this.sommerSamstagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SommerSonntag")]
        public double[] SommerSonntag {
            get {
                return this.sommerSonntagField;
            }
            set {
                this.sommerSonntagField = value;
            }
        }
        
        /// <remarks/>
        public bool HasDifferentWochenverlauf {
            get {
                return this.hasDifferentWochenverlaufField;
            }
            set {
                this.hasDifferentWochenverlaufField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Wochenverlauf")]
        public double[] Wochenverlauf {
            get {
                return this.wochenverlaufField;
            }
            set {
                this.wochenverlaufField = value;
            }
        }
        
        /// <remarks/>
        public int StrombedarfUrlaub {
            get {
                return this.strombedarfUrlaubField;
            }
            set {
                this.strombedarfUrlaubField = value;
            }
        }
        
        /// <remarks/>
        public int StrombedarfUrlaub1 {
            get {
                return this.strombedarfUrlaub1Field;
            }
            set {
                this.strombedarfUrlaub1Field = value;
            }
        }
        
        /// <remarks/>
        public int StrombedarfUrlaub2 {
            get {
                return this.strombedarfUrlaub2Field;
            }
            set {
                this.strombedarfUrlaub2Field = value;
            }
        }
        
        /// <remarks/>
        public string Gruppe {
            get {
                return this.gruppeField;
            }
            set {
                this.gruppeField = value;
            }
        }
    }
}
