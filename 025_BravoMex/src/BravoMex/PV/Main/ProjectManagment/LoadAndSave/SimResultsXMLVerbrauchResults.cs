namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SimResultsXMLVerbrauchResults {
        
        private ResultType verbrauchField;
        
        private ResultType eigenverbrauchField;
        
        private ResultType direkterEigenverbrauchField;
        
        private ResultType netzbezugField;
        
        private ResultType netzbezugOhneBatterieLadungField;
        
        private ResultType netzeinspeisungField;
        
        private ResultType netzeinspeisungImErstenJahrMitDegradationField;
        
        private ResultType verbrauchGeregeltField;
        
        private ResultType eigenverbrauchsanteilField;
        
        private ResultType solaredeckungsrateField;
        
        private ResultType einspeiseAbregelungField;
        
        private ResultType ueberschussKWhField;
        
        private ResultType ueberschussProzField;
        
        private ResultType ueberschussBilanzField;
        
        private ResultType ueberschussVerbrauchField;

        /// <remarks/>
        public ResultType Verbrauch {
            get {
                return this.verbrauchField;
            }
            set {
                this.verbrauchField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Eigenverbrauch {
            get {
                return this.eigenverbrauchField;
            }
            set {
                this.eigenverbrauchField = value;
            }
        }
        
        /// <remarks/>
        public ResultType DirekterEigenverbrauch {
            get {
                return this.direkterEigenverbrauchField;
            }
            set {
                this.direkterEigenverbrauchField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Netzbezug {
            get {
                return this.netzbezugField;
            }
            set {
                this.netzbezugField = value;
            }
        }
        
        /// <remarks/>
        public ResultType NetzbezugOhneBatterieLadung {
            get {
                return this.netzbezugOhneBatterieLadungField;
            }
            set {
                this.netzbezugOhneBatterieLadungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Netzeinspeisung {
            get {
                return this.netzeinspeisungField;
            }
            set {
                this.netzeinspeisungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType NetzeinspeisungImErstenJahrMitDegradation {
            get {
                return this.netzeinspeisungImErstenJahrMitDegradationField;
            }
            set {
                this.netzeinspeisungImErstenJahrMitDegradationField = value;
            }
        }
        
        /// <remarks/>
        public ResultType VerbrauchGeregelt {
            get {
                return this.verbrauchGeregeltField;
            }
            set {
                this.verbrauchGeregeltField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Eigenverbrauchsanteil {
            get {
                return this.eigenverbrauchsanteilField;
            }
            set {
                this.eigenverbrauchsanteilField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Solaredeckungsrate {
            get {
                return this.solaredeckungsrateField;
            }
            set {
                this.solaredeckungsrateField = value;
            }
        }
        
        /// <remarks/>
        public ResultType EinspeiseAbregelung {
            get {
                return this.einspeiseAbregelungField;
            }
            set {
                this.einspeiseAbregelungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType UeberschussKWh {
            get {
                return this.ueberschussKWhField;
            }
            set {
                this.ueberschussKWhField = value;
            }
        }
        
        /// <remarks/>
        public ResultType UeberschussProz {
            get {
                return this.ueberschussProzField;
            }
            set {
                this.ueberschussProzField = value;
            }
        }
        
        /// <remarks/>
        public ResultType UeberschussBilanz {
            get {
                return this.ueberschussBilanzField;
            }
            set {
                this.ueberschussBilanzField = value;
            }
        }
        
        /// <remarks/>
        public ResultType UeberschussVerbrauch {
            get {
                return this.ueberschussVerbrauchField;
            }
            set {
                this.ueberschussVerbrauchField = value;
            }
        }
    }
}
