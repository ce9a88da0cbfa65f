namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SimResultsXMLElectricCarResultOverallResults {
        
        private ResultType batteryDischargeField;
        
        private ResultType batteryGridChargeField;
        
        private ResultType batteryBatteryChargeField;
        
        private ResultType batteryPVChargeField;
        
        private ResultType batteryTotalChargeField;
        
        private ResultType batteryLossesField;
        
        private ResultType batteryLossesAhField;
        
        private ResultType batteryAnfangsLadungField;
        
        private ResultType lebensdauerField;
        
        private ResultType socField;
        
        private ResultType soc10Field;
        
        private ResultType zyklenbelastungField;

        /// <remarks/>
        public ResultType BatteryDischarge {
            get {
                return this.batteryDischargeField;
            }
            set {
                this.batteryDischargeField = value;
            }
        }
        
        /// <remarks/>
        public ResultType BatteryGridCharge {
            get {
                return this.batteryGridChargeField;
            }
            set {
                this.batteryGridChargeField = value;
            }
        }
        
        /// <remarks/>
        public ResultType BatteryBatteryCharge {
            get {
                return this.batteryBatteryChargeField;
            }
            set {
                this.batteryBatteryChargeField = value;
            }
        }
        
        /// <remarks/>
        public ResultType BatteryPVCharge {
            get {
                return this.batteryPVChargeField;
            }
            set {
                this.batteryPVChargeField = value;
            }
        }
        
        /// <remarks/>
        public ResultType BatteryTotalCharge {
            get {
                return this.batteryTotalChargeField;
            }
            set {
                this.batteryTotalChargeField = value;
            }
        }
        
        /// <remarks/>
        public ResultType BatteryLosses {
            get {
                return this.batteryLossesField;
            }
            set {
                this.batteryLossesField = value;
            }
        }
        
        /// <remarks/>
        public ResultType BatteryLossesAh {
            get {
                return this.batteryLossesAhField;
            }
            set {
                this.batteryLossesAhField = value;
            }
        }
        
        /// <remarks/>
        public ResultType BatteryAnfangsLadung {
            get {
                return this.batteryAnfangsLadungField;
            }
            set {
                this.batteryAnfangsLadungField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Lebensdauer {
            get {
                return this.lebensdauerField;
            }
            set {
                this.lebensdauerField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Soc {
            get {
                return this.socField;
            }
            set {
                this.socField = value;
            }
        }
        
        /// <remarks/>
        public ResultType Soc10 {
            get {
                return this.soc10Field;
            }
            set {
                this.soc10Field = value;
            }
        }
        
        /// <remarks/>
        public ResultType Zyklenbelastung {
            get {
                return this.zyklenbelastungField;
            }
            set {
                this.zyklenbelastungField = value;
            }
        }
    }
}
