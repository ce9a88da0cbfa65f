namespace BravoMex.PV.Models {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Roof2DProjektdaten {
        
        private string aufstellwinkelPVModulField;
        
        private string anlagenArtField;
        
        private string azimut_DachField;
        
        private string datumField;
        
        private string gammaField;
        
        private string s_obenField;
        
        private string s_linksField;
        
        private string s_untenField;
        
        private string s_rechtsField;
        
        private string hoehenWinkelField;
        
        private string dachNeigungField;
        
        private string modulflaechenNameField;
        
        public string AufstellwinkelPVModul {
            get {
                return this.aufstellwinkelPVModulField;
            }
            set {
                this.aufstellwinkelPVModulField = value;
            }
        }
        
        public string AnlagenArt {
            get {
                return this.anlagenArtField;
            }
            set {
                this.anlagenArtField = value;
            }
        }
        
        public string Azimut_Dach {
            get {
                return this.azimut_DachField;
            }
            set {
                this.azimut_DachField = value;
            }
        }
        
        public string Datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
        
        public string Gamma {
            get {
                return this.gammaField;
            }
            set {
                this.gammaField = value;
            }
        }
        
        public string s_oben {
            get {
                return this.s_obenField;
            }
            set {
                this.s_obenField = value;
            }
        }
        
        public string s_links {
            get {
                return this.s_linksField;
            }
            set {
                this.s_linksField = value;
            }
        }
        
        public string s_unten {
            get {
                return this.s_untenField;
            }
            set {
                this.s_untenField = value;
            }
        }
        
        public string s_rechts {
            get {
                return this.s_rechtsField;
            }
            set {
                this.s_rechtsField = value;
            }
        }
        
        public string HoehenWinkel {
            get {
                return this.hoehenWinkelField;
            }
            set {
                this.hoehenWinkelField = value;
            }
        }
        
        public string DachNeigung {
            get {
                return this.dachNeigungField;
            }
            set {
                this.dachNeigungField = value;
            }
        }
        
        public string ModulflaechenName {
            get {
                return this.modulflaechenNameField;
            }
            set {
                this.modulflaechenNameField = value;
            }
        }
    }
}
