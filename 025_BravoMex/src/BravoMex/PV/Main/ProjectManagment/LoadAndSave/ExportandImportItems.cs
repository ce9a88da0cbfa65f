using System;
using System.Windows;
using BravoMex.Common.UnitConversion;
using BravoMex.PV.Main.Properties;

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OffGridDataVerbrauch
    {

        private string leistungEingebenStattBerechnenField;

        private string leistungEingabeField;

        private PrioData prio1Field;

        private PrioData prio2Field;

        private string lastabwurfField;

        public string LeistungEingebenStattBerechnen
        {
            get
            {
                return this.leistungEingebenStattBerechnenField;
            }
            set
            {
                this.leistungEingebenStattBerechnenField = value;
            }
        }

        public string LeistungEingabe
        {
            get
            {
                return this.leistungEingabeField;
            }
            set
            {
                this.leistungEingabeField = value;
            }
        }

        public PrioData Prio1
        {
            get
            {
                return this.prio1Field;
            }
            set
            {
                this.prio1Field = value;
            }
        }

        public PrioData Prio2
        {
            get
            {
                return this.prio2Field;
            }
            set
            {
                this.prio2Field = value;
            }
        }

        public string Lastabwurf
        {
            get
            {
                return this.lastabwurfField;
            }
            set
            {
                this.lastabwurfField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PrioData
    {

        private string time1Field;

        private string time2Field;

        private string sOC1Field;

        private string sOC2Field;

        private string sOC3Field;

        private string sOC4Field;

        private bool lastStartField;

        private string startLastSchwelleField;

        private string stoppLastSchwelleField;

        public string Time1
        {
            get
            {
                return this.time1Field;
            }
            set
            {
                this.time1Field = value;
            }
        }

        public string Time2
        {
            get
            {
                return this.time2Field;
            }
            set
            {
                this.time2Field = value;
            }
        }

        public string SOC1
        {
            get
            {
                return this.sOC1Field;
            }
            set
            {
                this.sOC1Field = value;
            }
        }

        public string SOC2
        {
            get
            {
                return this.sOC2Field;
            }
            set
            {
                this.sOC2Field = value;
            }
        }

        public string SOC3
        {
            get
            {
                return this.sOC3Field;
            }
            set
            {
                this.sOC3Field = value;
            }
        }

        public string SOC4
        {
            get
            {
                return this.sOC4Field;
            }
            set
            {
                this.sOC4Field = value;
            }
        }

        public bool LastStart
        {
            get
            {
                return this.lastStartField;
            }
            set
            {
                this.lastStartField = value;
            }
        }

        public string StartLastSchwelle
        {
            get
            {
                return this.startLastSchwelleField;
            }
            set
            {
                this.startLastSchwelleField = value;
            }
        }

        public string StoppLastSchwelle
        {
            get
            {
                return this.stoppLastSchwelleField;
            }
            set
            {
                this.stoppLastSchwelleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OffGridDataWirtschaftlichkeitOffGrid
    {

        private string kapitalzinsField;

        private string preissteigerungField;

        private string arbeitskostenField;

        private string brennstoffkostenField;

        private string betrachtungszeitraumField;

        private string kabelkostenField;

        private string sonstigeKostenField;

        private KomponenteType[] komponenteField;

        public string Kapitalzins
        {
            get
            {
                return this.kapitalzinsField;
            }
            set
            {
                this.kapitalzinsField = value;
            }
        }

        public string Preissteigerung
        {
            get
            {
                return this.preissteigerungField;
            }
            set
            {
                this.preissteigerungField = value;
            }
        }

        public string Arbeitskosten
        {
            get
            {
                return this.arbeitskostenField;
            }
            set
            {
                this.arbeitskostenField = value;
            }
        }

        public string Brennstoffkosten
        {
            get
            {
                return this.brennstoffkostenField;
            }
            set
            {
                this.brennstoffkostenField = value;
            }
        }

        public string Betrachtungszeitraum
        {
            get
            {
                return this.betrachtungszeitraumField;
            }
            set
            {
                this.betrachtungszeitraumField = value;
            }
        }

        public string Kabelkosten
        {
            get
            {
                return this.kabelkostenField;
            }
            set
            {
                this.kabelkostenField = value;
            }
        }

        public string SonstigeKosten
        {
            get
            {
                return this.sonstigeKostenField;
            }
            set
            {
                this.sonstigeKostenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Komponente")]
        public KomponenteType[] Komponente
        {
            get
            {
                return this.komponenteField;
            }
            set
            {
                this.komponenteField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KomponenteType
    {

        private string komponenteField;

        private string idField;

        private string kostenField;

        private string lebensdauerField;

        public string Komponente
        {
            get
            {
                return this.komponenteField;
            }
            set
            {
                this.komponenteField = value;
            }
        }

        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string Kosten
        {
            get
            {
                return this.kostenField;
            }
            set
            {
                this.kostenField = value;
            }
        }

        public string Lebensdauer
        {
            get
            {
                return this.lebensdauerField;
            }
            set
            {
                this.lebensdauerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OffGridDataClustersData
    {

        private OffGridDataClustersDataMCBox mCBoxField;

        private string autonomiezeitField;

        private string auslegungsfensterField;

        private ClusterType[] clusterField;

        public OffGridDataClustersDataMCBox MCBox
        {
            get
            {
                return this.mCBoxField;
            }
            set
            {
                this.mCBoxField = value;
            }
        }

        public string Autonomiezeit
        {
            get
            {
                return this.autonomiezeitField;
            }
            set
            {
                this.autonomiezeitField = value;
            }
        }

        public string Auslegungsfenster
        {
            get
            {
                return this.auslegungsfensterField;
            }
            set
            {
                this.auslegungsfensterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Cluster")]
        public ClusterType[] Cluster
        {
            get
            {
                return this.clusterField;
            }
            set
            {
                this.clusterField = value;
            }
        }
    }
}

namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ClusterType
    {
        // Name a new cluster model starts with, the same as the first cluster of a new configuration.
        public const string DefaultCluster0Name = "1";

        private string clusterNameField;

        private string anzahlWRField;

        private string anzahlBattField;

        private string anzahlBattReiheField;

        private ClusterTypeBatterie batterieField;

        private ClusterTypeBatteriewechselrichter batteriewechselrichterField;

        public string ClusterName
        {
            get
            {
                return this.clusterNameField;
            }
            set
            {
                this.clusterNameField = value;
            }
        }

        public string AnzahlWR
        {
            get
            {
                return this.anzahlWRField;
            }
            set
            {
                this.anzahlWRField = value;
            }
        }

        public string AnzahlBatt
        {
            get
            {
                return this.anzahlBattField;
            }
            set
            {
                this.anzahlBattField = value;
            }
        }

        public string AnzahlBattReihe
        {
            get
            {
                return this.anzahlBattReiheField;
            }
            set
            {
                this.anzahlBattReiheField = value;
            }
        }

        public ClusterTypeBatterie Batterie
        {
            get
            {
                return this.batterieField;
            }
            set
            {
                this.batterieField = value;
            }
        }

        public ClusterTypeBatteriewechselrichter Batteriewechselrichter
        {
            get
            {
                return this.batteriewechselrichterField;
            }
            set
            {
                this.batteriewechselrichterField = value;
            }
        }
    }
}
