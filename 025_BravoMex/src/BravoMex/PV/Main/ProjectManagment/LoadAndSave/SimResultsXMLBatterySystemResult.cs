namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SimResultsXMLBatterySystemResult {
        
        private SimResultsXMLBatterySystemResultOverallResults overallResultsField;
        
        private SimResultsXMLBatterySystemResultBatterySystemResults[] batterySystemResultsField;

        /// <remarks/>
        public SimResultsXMLBatterySystemResultOverallResults OverallResults {
            get {
                return this.overallResultsField;
            }
            set {
                this.overallResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BatterySystemResults")]
        public SimResultsXMLBatterySystemResultBatterySystemResults[] BatterySystemResults {
            get {
                return this.batterySystemResultsField;
            }
            set {
                this.batterySystemResultsField = value;
            }
        }
    }
}
