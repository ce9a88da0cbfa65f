namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SimResultsXMLInverterResult {
        
        private ResultType pRField;
        
        private ResultType pVGeneratorenergieACField;
        
        private ResultType outputCurrentACField;
        
        private ResultType spezJahresErtragField;
        
        private ResultType wrStandByField;
        
        private ResultType meteoReflexionField;
        
        private ResultType meteoGlobalAufModulField;
        
        private string dCPowerField;

        /// <remarks/>
        public ResultType PR {
            get {
                return this.pRField;
            }
            set {
                this.pRField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PVGeneratorenergieAC {
            get {
                return this.pVGeneratorenergieACField;
            }
            set {
                this.pVGeneratorenergieACField = value;
            }
        }
        
        /// <remarks/>
        public ResultType OutputCurrentAC {
            get {
                return this.outputCurrentACField;
            }
            set {
                this.outputCurrentACField = value;
            }
        }
        
        /// <remarks/>
        public ResultType SpezJahresErtrag {
            get {
                return this.spezJahresErtragField;
            }
            set {
                this.spezJahresErtragField = value;
            }
        }
        
        /// <remarks/>
        public ResultType WrStandBy {
            get {
                return this.wrStandByField;
            }
            set {
                this.wrStandByField = value;
            }
        }
        
        /// <remarks/>
        public ResultType MeteoReflexion {
            get {
                return this.meteoReflexionField;
            }
            set {
                this.meteoReflexionField = value;
            }
        }
        
        /// <remarks/>
        public ResultType MeteoGlobalAufModul {
            get {
                return this.meteoGlobalAufModulField;
            }
            set {
                this.meteoGlobalAufModulField = value;
            }
        }
        
        /// <remarks/>
        public string DCPower {
            get {
                return this.dCPowerField;
            }
            set {
                this.dCPowerField = value;
            }
        }
    }
}
