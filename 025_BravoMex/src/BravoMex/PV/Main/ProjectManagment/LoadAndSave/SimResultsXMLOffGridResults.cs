namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SimResultsXMLOffGridResults {
        
        private ResultType zusatzgeneratorenergieField;
        
        private ResultType brennstoffverbrauchField;
        
        private ResultType clusterEnergyGivenField;
        
        private ResultType clusterEnergyTakenField;
        
        private ResultType pVGeneratorenergie_geregeltField;
        
        private ResultType pVGeneratorenergie_DirektgenutztField;
        
        private ResultType systemswirkungsgradField;
        
        private ResultType systemverlusteField;
        
        private ResultType pVGeneratorenergieACField;
        
        private ResultType spezJahresErtragField;
        
        private ResultType wrStandByField;
        
        private ResultType pVzuBattField;
        
        private ResultType pVzuLastField;
        
        private ResultType genzuBattField;
        
        private ResultType genZuWrStandbyField;
        
        private ResultType pVWrStandbyField;

        /// <remarks/>
        public ResultType Zusatzgeneratorenergie {
            get {
                return this.zusatzgeneratorenergieField;
            }
            set {
                this.zusatzgeneratorenergieField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Brennstoffverbrauch {
            get {
                return this.brennstoffverbrauchField;
            }
            set {
                this.brennstoffverbrauchField = value;
            }
        }
        
        /// <remarks/>
        public ResultType ClusterEnergyGiven {
            get {
                return this.clusterEnergyGivenField;
            }
            set {
                this.clusterEnergyGivenField = value;
            }
        }
        
        /// <remarks/>
        public ResultType ClusterEnergyTaken {
            get {
                return this.clusterEnergyTakenField;
            }
            set {
                this.clusterEnergyTakenField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PVGeneratorenergie_geregelt {
            get {
                return this.pVGeneratorenergie_geregeltField;
            }
            set {
                this.pVGeneratorenergie_geregeltField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PVGeneratorenergie_Direktgenutzt {
            get {
                return this.pVGeneratorenergie_DirektgenutztField;
            }
            set {
                this.pVGeneratorenergie_DirektgenutztField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Systemswirkungsgrad {
            get {
                return this.systemswirkungsgradField;
            }
            set {
                this.systemswirkungsgradField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Systemverluste {
            get {
                return this.systemverlusteField;
            }
            set {
                this.systemverlusteField = value;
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
        public ResultType PVzuBatt {
            get {
                return this.pVzuBattField;
            }
            set {
                this.pVzuBattField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PVzuLast {
            get {
                return this.pVzuLastField;
            }
            set {
                this.pVzuLastField = value;
            }
        }
        
        /// <remarks/>
        public ResultType GenzuBatt {
            get {
                return this.genzuBattField;
            }
            set {
                this.genzuBattField = value;
            }
        }
        
        /// <remarks/>
        public ResultType GenZuWrStandby {
            get {
                return this.genZuWrStandbyField;
            }
            set {
                this.genZuWrStandbyField = value;
            }
        }
        
        /// <remarks/>
        public ResultType PVWrStandby {
            get {
                return this.pVWrStandbyField;
            }
            set {
                this.pVWrStandbyField = value;
            }
        }
    }
}
