namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SimResultsXMLPVModuleResult {
        
        private ResultType modultemperaturField;
        
        private ResultType einstrahlungGeneigtField;
        
        private ResultType einstrahlungGeneigtOhneVerschattungUndReflexionField;

        /// <remarks/>
        public ResultType Modultemperatur {
            get {
                return this.modultemperaturField;
            }
            set {
                this.modultemperaturField = value;
            }
        }
        
        /// <remarks/>
        public ResultType EinstrahlungGeneigt {
            get {
                return this.einstrahlungGeneigtField;
            }
            set {
                this.einstrahlungGeneigtField = value;
            }
        }
        
        /// <remarks/>
        public ResultType EinstrahlungGeneigtOhneVerschattungUndReflexion {
            get {
                return this.einstrahlungGeneigtOhneVerschattungUndReflexionField;
            }
            set {
                this.einstrahlungGeneigtOhneVerschattungUndReflexionField = value;
            }
        }
    }
}
