namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SimResultsXMLPVFeldResult {
        
        private ResultType uocField;
        
        private ResultType umppField;

        /// <remarks/>
        public ResultType Uoc {
            get {
                return this.uocField;
            }
            set {
                this.uocField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Umpp {
            get {
                return this.umppField;
            }
            set {
                this.umppField = value;
            }
        }
    }
}
