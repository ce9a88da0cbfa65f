
namespace BravoMex.PV.Main.ProjectManagment.LoadAndSave
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataModulfelder
    {

        private string modulfeldIDField;

        private string modulnameField;

        private WerteType modulneigungField;

        private WerteType modulausrichtungField;

        private WerteType einbausituationField;

        private WerteType modulanzahlField;

        private int dachModulanzahlField;

        private bool isNoRoofField;

        private bool isWarningField;

        private string modulIDField;

        private WerteType modulVersionField;

        private string modulHerstellerField;

        private string modulNameField;

        private WerteType solareDeckungsrateField;

        private int generatorauslegungField;

        private bool hasPhotoPlanField;

        private WerteType gewuenschteGeneratorleistungField;

        private PVDataModulfelderPVTracking pVTrackingField;

        private PVDataModulfelderBifaciality bifacialityField;

        private PVDataModulfelderVerluste verlusteField;

        /// <remarks/>
        public string ModulfeldID
        {
            get
            {
                return this.modulfeldIDField;
            }
            set
            {
                this.modulfeldIDField = value;
            }
        }

        /// <remarks/>
        public string Modulname
        {
            get
            {
                return this.modulnameField;
            }
            set
            {
                this.modulnameField = value;
            }
        }

        /// <remarks/>
        public WerteType Modulneigung
        {
            get
            {
                return this.modulneigungField;
            }
            set
            {
                this.modulneigungField = value;
            }
        }

        /// <remarks/>
        public WerteType Modulausrichtung
        {
            get
            {
                return this.modulausrichtungField;
            }
            set
            {
                this.modulausrichtungField = value;
            }
        }

        /// <remarks/>
        public WerteType Einbausituation
        {
            get
            {
                return this.einbausituationField;
            }
            set
            {
                this.einbausituationField = value;
            }
        }

        /// <remarks/>
        public WerteType Modulanzahl
        {
            get
            {
                return this.modulanzahlField;
            }
            set
            {
                this.modulanzahlField = value;
            }
        }

        /// <remarks/>
        public int DachModulanzahl
        {
            get
            {
                return this.dachModulanzahlField;
            }
            set
            {
                this.dachModulanzahlField = value;
            }
        }

        /// <remarks/>
        public bool IsNoRoof
        {
            get
            {
                return this.isNoRoofField;
            }
            set
            {
                this.isNoRoofField = value;
            }
        }

        /// <remarks/>
        public bool IsWarning
        {
            get
            {
                return this.isWarningField;
            }
            set
            {
                this.isWarningField = value;
            }
        }

        /// <remarks/>
        public string ModulID
        {
            get
            {
                return this.modulIDField;
            }
            set
            {
                this.modulIDField = value;
            }
        }

        /// <remarks/>
        public WerteType ModulVersion
        {
            get
            {
                return this.modulVersionField;
            }
            set
            {
                this.modulVersionField = value;
            }
        }

        /// <remarks/>
        public string ModulHersteller
        {
            get
            {
                return this.modulHerstellerField;
            }
            set
            {
                this.modulHerstellerField = value;
            }
        }

        /// <remarks/>
        public string ModulName
        {
            get
            {
                return this.modulNameField;
            }
            set
            {
                this.modulNameField = value;
            }
        }

        /// <remarks/>
        public WerteType SolareDeckungsrate
        {
            get
            {
                return this.solareDeckungsrateField;
            }
            set
            {
                this.solareDeckungsrateField = value;
            }
        }

        /// <remarks/>
        public int Generatorauslegung
        {
            get
            {
                return this.generatorauslegungField;
            }
            set
            {
                this.generatorauslegungField = value;
            }
        }

        /// <remarks/>
        public bool HasPhotoPlan
        {
            get
            {
                return this.hasPhotoPlanField;
            }
            set
            {
                this.hasPhotoPlanField = value;
            }
        }

        /// <remarks/>
        public WerteType GewuenschteGeneratorleistung
        {
            get
            {
                return this.gewuenschteGeneratorleistungField;
            }
            set
            {
                this.gewuenschteGeneratorleistungField = value;
            }
        }

        /// <remarks/>
        public PVDataModulfelderPVTracking PVTracking
        {
            get
            {
                return this.pVTrackingField;
            }
            set
            {
                this.pVTrackingField = value;
            }
        }

        /// <remarks/>
        public PVDataModulfelderBifaciality Bifaciality
        {
            get
            {
                return this.bifacialityField;
            }
            set
            {
                this.bifacialityField = value;
            }
        }

        /// <remarks/>
        public PVDataModulfelderVerluste Verluste
        {
            get
            {
                return this.verlusteField;
            }
            set
            {
                this.verlusteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataModulfelderPVTracking
    {
        private WerteType kindOfTrackingField;

        private bool backtrackingField;

        private WerteType groundUtilizationField;

        private WerteType rotationLimitOneField;

        private WerteType rotationLimitTwoField;

        /// <remarks/>
        public WerteType KindOfTracking
        {
            get
            {
                return this.kindOfTrackingField;
            }
            set
            {
                this.kindOfTrackingField = value;
            }
        }

        /// <remarks/>
        public bool Backtracking
        {
            get
            {
                return this.backtrackingField;
            }
            set
            {
                this.backtrackingField = value;
            }
        }

        /// <remarks/>
        public WerteType GroundUtilization
        {
            get
            {
                return this.groundUtilizationField;
            }
            set
            {
                this.groundUtilizationField = value;
            }
        }

        /// <remarks/>
        public WerteType RotationLimitOne
        {
            get
            {
                return this.rotationLimitOneField;
            }
            set
            {
                this.rotationLimitOneField = value;
            }
        }

        /// <remarks/>
        public WerteType RotationLimitTwo
        {
            get
            {
                return this.rotationLimitTwoField;
            }
            set
            {
                this.rotationLimitTwoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataModulfelderBifaciality
    {
        private WerteType backsideIrradianceModelField;

        private WerteType shadingByMountingStructureField;

        private WerteType heightFromGroundOfMountingStructureField;

        private WerteType rowDistanceOfMountingStructureField;

        private WerteType widthOfMountingStructureField;

        /// <remarks/>
        public WerteType BacksideIrradianceModel
        {
            get
            {
                return this.backsideIrradianceModelField;
            }
            set
            {
                this.backsideIrradianceModelField = value;
            }
        }

        /// <remarks/>
        public WerteType ShadingByMountingStructure
        {
            get
            {
                return this.shadingByMountingStructureField;
            }
            set
            {
                this.shadingByMountingStructureField = value;
            }
        }

        /// <remarks/>
        public WerteType HeightFromGroundOfMountingStructure
        {
            get
            {
                return this.heightFromGroundOfMountingStructureField;
            }
            set
            {
                this.heightFromGroundOfMountingStructureField = value;
            }
        }

        /// <remarks/>
        public WerteType RowDistanceOfMountingStructure
        {
            get
            {
                return this.rowDistanceOfMountingStructureField;
            }
            set
            {
                this.rowDistanceOfMountingStructureField = value;
            }
        }

        /// <remarks/>
        public WerteType WidthOfMountingStructure
        {
            get
            {
                return this.widthOfMountingStructureField;
            }
            set
            {
                this.widthOfMountingStructureField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataModulfelderVerluste
    {

        private WerteType verschattungField;

        private PVDataModulfelderVerlusteVerschattungsObjekt verschattungsObjektField;

        private VerlusteSimulationType verlusteSimulationField;

        private int modulDegradationsArtField;

        private WerteType jahr1Field;

        private WerteType jahr2Field;

        private WerteType verlust1Field;

        private WerteType verlust2Field;

        private int[] degradationFurtherPointsJahreField;

        private double[] degradationFurtherPointsVerlusteField;

        /// <remarks/>
        public WerteType Verschattung
        {
            get
            {
                return this.verschattungField;
            }
            set
            {
                this.verschattungField = value;
            }
        }

        /// <remarks/>
        public PVDataModulfelderVerlusteVerschattungsObjekt VerschattungsObjekt
        {
            get
            {
                return this.verschattungsObjektField;
            }
            set
            {
                this.verschattungsObjektField = value;
            }
        }
        public VerlusteSimulationType VerlusteSimulation { get => verlusteSimulationField; set => verlusteSimulationField = value; }
        public int ModuldegradationsArt
        {
            get
            {
                return this.modulDegradationsArtField;
            }
            set
            {
                this.modulDegradationsArtField = value;
            }
        }

        /// <remarks/>
        public WerteType Jahr1
        {
            get
            {
                return this.jahr1Field;
            }
            set
            {
                this.jahr1Field = value;
            }
        }

        /// <remarks/>
        public WerteType Jahr2
        {
            get
            {
                return this.jahr2Field;
            }
            set
            {
                this.jahr2Field = value;
            }
        }

        /// <remarks/>
        public WerteType Verlust1
        {
            get
            {
                return this.verlust1Field;
            }
            set
            {
                this.verlust1Field = value;
            }
        }

        /// <remarks/>
        public WerteType Verlust2
        {
            get
            {
                return this.verlust2Field;
            }
            set
            {
                this.verlust2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DegradationFurtherPointsJahre")]
        public int[] DegradationFurtherPointsJahre
        {
            get
            {
                return this.degradationFurtherPointsJahreField;
            }
            set
            {
                this.degradationFurtherPointsJahreField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DegradationFurtherPointsVerluste")]
        public double[] DegradationFurtherPointsVerluste
        {
            get
            {
                return this.degradationFurtherPointsVerlusteField;
            }
            set
            {
                this.degradationFurtherPointsVerlusteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataModulfelderVerlusteVerschattungsObjekt
    {
        private bool isHorizon;

        private WerteType prozentualeVerschattungField;

        private WerteType latitudeOfHorizonLocationField;

        private WerteType longitudeOfHorizonLocationField;

        private PVDataModulfelderVerlusteVerschattungsObjektHorizontPunkte[] horizontPunkteField;

        /// <remarks/>
        public bool IsHorizon
        {
            get
            {
                return this.isHorizon;
            }
            set
            {
                this.isHorizon = value;
            }
        }

        /// <remarks/>
        public WerteType ProzentualeVerschattung
        {
            get
            {
                return this.prozentualeVerschattungField;
            }
            set
            {
                this.prozentualeVerschattungField = value;
            }
        }

        /// <remarks/>
        public WerteType LatitudeOfHorizonLocation
        {
            get
            {
                return this.latitudeOfHorizonLocationField;
            }
            set
            {
                this.latitudeOfHorizonLocationField = value;
            }
        }

        /// <remarks/>
        public WerteType LongitudeOfHorizonLocation
        {
            get
            {
                return this.longitudeOfHorizonLocationField;
            }
            set
            {
                this.longitudeOfHorizonLocationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("HorizontPunkte")]
        public PVDataModulfelderVerlusteVerschattungsObjektHorizontPunkte[] HorizontPunkte
        {
            get
            {
                return this.horizontPunkteField;
            }
            set
            {
                this.horizontPunkteField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataModulfelderVerlusteVerschattungsObjektHorizontPunkte
    {
        private int ausrichtungField;

        private double hoehenwinkelField;

        /// <remarks/>
        public int Ausrichtung
        {
            get
            {
                return this.ausrichtungField;
            }
            set
            {
                this.ausrichtungField = value;
            }
        }

        /// <remarks/>
        public double Hoehenwinkel
        {
            get
            {
                return this.hoehenwinkelField;
            }
            set
            {
                this.hoehenwinkelField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataPVModule2
    {

        private bool verlusteEinzelnDefinierenField;

        private VerlusteSimulationType verlusteSimulationField;

        /// <remarks/>
        public bool VerlusteEinzelnDefinieren
        {
            get
            {
                return this.verlusteEinzelnDefinierenField;
            }
            set
            {
                this.verlusteEinzelnDefinierenField = value;
            }
        }

        /// <remarks/>
        public VerlusteSimulationType VerlusteSimulation
        {
            get
            {
                return this.verlusteSimulationField;
            }
            set
            {
                this.verlusteSimulationField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichter
    {
        #region Private Felder
        private PVDataWechselrichterVerschaltungsgrenzen verschaltungsgrenzenField;

        private PVDataWechselrichterVerschaltungskriterien verschaltungskriterienField;

        private PVDataWechselrichterVerschaltung[] verschaltungField;

        #endregion

        /// <remarks/>
        public PVDataWechselrichterVerschaltungsgrenzen Verschaltungsgrenzen
        {
            get
            {
                return this.verschaltungsgrenzenField;
            }
            set
            {
                this.verschaltungsgrenzenField = value;
            }
        }

        /// <remarks/>
        public PVDataWechselrichterVerschaltungskriterien Verschaltungskriterien
        {
            get
            {
                return this.verschaltungskriterienField;
            }
            set
            {
                this.verschaltungskriterienField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Verschaltung")]
        public PVDataWechselrichterVerschaltung[] Verschaltung
        {
            get
            {
                return this.verschaltungField;
            }
            set
            {
                this.verschaltungField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltungsgrenzen
    {
        #region Private Felder
        private WerteType absMinDimFaktorField;

        private WerteType relMinDimFaktorField;

        private WerteType absMaxDimFaktorField;

        private WerteType relMaxDimFaktorField;

        private bool istDimFaktorBerechnenField;

        private WerteType relMaxMPP_U_FaktorField;

        private WerteType absMaxMPP_U_FaktorField;

        private WerteType relMinMPP_U_FaktorField;

        private WerteType absMinMPP_U_FaktorField;

        private WerteType relMax_I_WRField;

        private WerteType absMax_I_WRField;

        private WerteType tMinMPP_UField;

        private WerteType tMaxMPP_UField;

        private WerteType tLeerUField;

        private WerteType gMinMPP_UField;

        private WerteType gMaxMPP_UField;

        private WerteType gLeerUField;

        private bool istSchieflastField;

        private WerteType schieflastField;

        private bool istMaxSystemSpannungField;

        private WerteType maxSystemSpannungField;

        private bool nEC_TemperaturesField;

        private WerteType cosPhiField;

        private bool istProzentualeAbregelungField;

        private WerteType prozentualeAbregelungField;
        #endregion

        /// <remarks/>
        public WerteType AbsMinDimFaktor
        {
            get
            {
                return this.absMinDimFaktorField;
            }
            set
            {
                this.absMinDimFaktorField = value;
            }
        }

        /// <remarks/>
        public WerteType RelMinDimFaktor
        {
            get
            {
                return this.relMinDimFaktorField;
            }
            set
            {
                this.relMinDimFaktorField = value;
            }
        }

        /// <remarks/>
        public WerteType AbsMaxDimFaktor
        {
            get
            {
                return this.absMaxDimFaktorField;
            }
            set
            {
                this.absMaxDimFaktorField = value;
            }
        }

        /// <remarks/>
        public WerteType RelMaxDimFaktor
        {
            get
            {
                return this.relMaxDimFaktorField;
            }
            set
            {
                this.relMaxDimFaktorField = value;
            }
        }

        /// <remarks/>
        public bool IstDimFaktorBerechnen
        {
            get
            {
                return this.istDimFaktorBerechnenField;
            }
            set
            {
                this.istDimFaktorBerechnenField = value;
            }
        }

        /// <remarks/>
        public WerteType RelMaxMPP_U_Faktor
        {
            get
            {
                return this.relMaxMPP_U_FaktorField;
            }
            set
            {
                this.relMaxMPP_U_FaktorField = value;
            }
        }

        /// <remarks/>
        public WerteType AbsMaxMPP_U_Faktor
        {
            get
            {
                return this.absMaxMPP_U_FaktorField;
            }
            set
            {
                this.absMaxMPP_U_FaktorField = value;
            }
        }

        /// <remarks/>
        public WerteType RelMinMPP_U_Faktor
        {
            get
            {
                return this.relMinMPP_U_FaktorField;
            }
            set
            {
                this.relMinMPP_U_FaktorField = value;
            }
        }

        /// <remarks/>
        public WerteType AbsMinMPP_U_Faktor
        {
            get
            {
                return this.absMinMPP_U_FaktorField;
            }
            set
            {
                this.absMinMPP_U_FaktorField = value;
            }
        }

        /// <remarks/>
        public WerteType RelMax_I_WR
        {
            get
            {
                return this.relMax_I_WRField;
            }
            set
            {
                this.relMax_I_WRField = value;
            }
        }

        /// <remarks/>
        public WerteType AbsMax_I_WR
        {
            get
            {
                return this.absMax_I_WRField;
            }
            set
            {
                this.absMax_I_WRField = value;
            }
        }

        /// <remarks/>
        public WerteType TMinMPP_U
        {
            get
            {
                return this.tMinMPP_UField;
            }
            set
            {
                this.tMinMPP_UField = value;
            }
        }

        /// <remarks/>
        public WerteType TMaxMPP_U
        {
            get
            {
                return this.tMaxMPP_UField;
            }
            set
            {
                this.tMaxMPP_UField = value;
            }
        }

        /// <remarks/>
        public WerteType TLeerU
        {
            get
            {
                return this.tLeerUField;
            }
            set
            {
                this.tLeerUField = value;
            }
        }

        /// <remarks/>
        public WerteType GMinMPP_U
        {
            get
            {
                return this.gMinMPP_UField;
            }
            set
            {
                this.gMinMPP_UField = value;
            }
        }

        /// <remarks/>
        public WerteType GMaxMPP_U
        {
            get
            {
                return this.gMaxMPP_UField;
            }
            set
            {
                this.gMaxMPP_UField = value;
            }
        }

        /// <remarks/>
        public WerteType GLeerU
        {
            get
            {
                return this.gLeerUField;
            }
            set
            {
                this.gLeerUField = value;
            }
        }

        /// <remarks/>
        public bool IstSchieflast
        {
            get
            {
                return this.istSchieflastField;
            }
            set
            {
                this.istSchieflastField = value;
            }
        }

        /// <remarks/>
        public WerteType Schieflast
        {
            get
            {
                return this.schieflastField;
            }
            set
            {
                this.schieflastField = value;
            }
        }

        /// <remarks/>
        public bool IstMaxSystemSpannung
        {
            get
            {
                return this.istMaxSystemSpannungField;
            }
            set
            {
                this.istMaxSystemSpannungField = value;
            }
        }

        /// <remarks/>
        public WerteType MaxSystemSpannung
        {
            get
            {
                return this.maxSystemSpannungField;
            }
            set
            {
                this.maxSystemSpannungField = value;
            }
        }

        /// <remarks/>
        public bool NEC_Temperatures
        {
            get
            {
                return this.nEC_TemperaturesField;
            }
            set
            {
                this.nEC_TemperaturesField = value;
            }
        }

        /// <remarks/>
        public WerteType CosPhi
        {
            get
            {
                return this.cosPhiField;
            }
            set
            {
                this.cosPhiField = value;
            }
        }

        /// <remarks/>
        public bool IstProzentualeAbregelung
        {
            get
            {
                return this.istProzentualeAbregelungField;
            }
            set
            {
                this.istProzentualeAbregelungField = value;
            }
        }

        /// <remarks/>
        public WerteType ProzentualeAbregelung
        {
            get
            {
                return this.prozentualeAbregelungField;
            }
            set
            {
                this.prozentualeAbregelungField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltungskriterien
    {
        #region Private Felder
        private WerteType anzahlWRTypenField;

        private bool isMaxBelegenField;

        private bool isFreeMPPField;
        #endregion

        /// <remarks/>
        public WerteType AnzahlWRTypen
        {
            get
            {
                return this.anzahlWRTypenField;
            }
            set
            {
                this.anzahlWRTypenField = value;
            }
        }

        /// <remarks/>
        public bool IsMaxBelegen
        {
            get
            {
                return this.isMaxBelegenField;
            }
            set
            {
                this.isMaxBelegenField = value;
            }
        }

        /// <remarks/>
        public bool IsFreeMPP
        {
            get
            {
                return this.isFreeMPPField;
            }
            set
            {
                this.isFreeMPPField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltung
    {
        #region Private Felder
        private PVDataWechselrichterVerschaltungWRObj[] wRObjField;

        private string iDField;
        #endregion

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WRObj")]
        public PVDataWechselrichterVerschaltungWRObj[] WRObj
        {
            get
            {
                return this.wRObjField;
            }
            set
            {
                this.wRObjField = value;
            }
        }

        /// <remarks/>
        public string ID
        {
            get
            {
                return this.iDField;
            }
            set
            {
                this.iDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltungWRObj
    {
        #region Private Felder
        private string inverterIDField;

        private string inverterVersionField;

        private string inverterHerstellerField;

        private string inverterNameField;

        private PVDataWechselrichterVerschaltungWRObjMPPListe[] mPPListeField;

        private int haeufigkeitField;

        private bool hatLeistungsOptField;

        private string[] connectedModulAreaIDsField;

        private bool withPolyStringConnectionField;

        private object withPowerOptimizerProductField;

        private string poweroptimizerCompanyField;
        #endregion

        /// <remarks/>
        public string InverterID
        {
            get
            {
                return this.inverterIDField;
            }
            set
            {
                this.inverterIDField = value;
            }
        }

        /// <remarks/>
        public string InverterVersion
        {
            get
            {
                return this.inverterVersionField;
            }
            set
            {
                this.inverterVersionField = value;
            }
        }

        /// <remarks/>
        public string InverterHersteller
        {
            get
            {
                return this.inverterHerstellerField;
            }
            set
            {
                this.inverterHerstellerField = value;
            }
        }

        /// <remarks/>
        public string InverterName
        {
            get
            {
                return this.inverterNameField;
            }
            set
            {
                this.inverterNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MPPListe")]
        public PVDataWechselrichterVerschaltungWRObjMPPListe[] MPPListe
        {
            get
            {
                return this.mPPListeField;
            }
            set
            {
                this.mPPListeField = value;
            }
        }

        /// <remarks/>
        public int Haeufigkeit
        {
            get
            {
                return this.haeufigkeitField;
            }
            set
            {
                this.haeufigkeitField = value;
            }
        }

        /// <remarks/>
        public bool HatLeistungsOpt
        {
            get
            {
                return this.hatLeistungsOptField;
            }
            set
            {
                this.hatLeistungsOptField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ConnectedModulAreaIDs")]
        public string[] ConnectedModulAreaIDs
        {
            get
            {
                return this.connectedModulAreaIDsField;
            }
            set
            {
                this.connectedModulAreaIDsField = value;
            }
        }

        /// <remarks/>
        public bool WithPolyStringConnection
        {
            get
            {
                return this.withPolyStringConnectionField;
            }
            set
            {
                this.withPolyStringConnectionField = value;
            }
        }

        /// <remarks/>
        public object WithPowerOptimizerProduct
        {
            get
            {
                return this.withPowerOptimizerProductField;
            }
            set
            {
                this.withPowerOptimizerProductField = value;
            }
        }

        /// <remarks/>
        public string PoweroptimizerCompany
        {
            get
            {
                return this.poweroptimizerCompanyField;
            }
            set
            {
                this.poweroptimizerCompanyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltungWRObjMPPListe
    {
        private PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil[] modulfeldTeilField;

        private sbyte[] mPPListeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ModulfeldTeil")]
        public PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil[] ModulfeldTeil
        {
            get
            {
                return this.modulfeldTeilField;
            }
            set
            {
                this.modulfeldTeilField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MPPListe")]
        public sbyte[] MPPListe
        {
            get
            {
                return this.mPPListeField;
            }
            set
            {
                this.mPPListeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil
    {

        private string modulfeldIdField;

        private int anzahlInReiheField;

        private int anzahlStringsField;

        private PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltung polyStringVerschaltungField;

        private powerOptimizerType powerOptimizerField;

        /// <remarks/>
        public string ModulfeldId
        {
            get
            {
                return this.modulfeldIdField;
            }
            set
            {
                this.modulfeldIdField = value;
            }
        }

        /// <remarks/>
        public int AnzahlInReihe
        {
            get
            {
                return this.anzahlInReiheField;
            }
            set
            {
                this.anzahlInReiheField = value;
            }
        }

        /// <remarks/>
        public int AnzahlStrings
        {
            get
            {
                return this.anzahlStringsField;
            }
            set
            {
                this.anzahlStringsField = value;
            }
        }

        /// <remarks/>
        public PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltung PolyStringVerschaltung
        {
            get
            {
                return this.polyStringVerschaltungField;
            }
            set
            {
                this.polyStringVerschaltungField = value;
            }
        }

        /// <remarks/>
        public powerOptimizerType powerOptimizer
        {
            get
            {
                return this.powerOptimizerField;
            }
            set
            {
                this.powerOptimizerField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltung
    {
        private PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltungStraenge[] straengeField;

        private bool straengeInReiheField;

        private int[] strangNrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Straenge")]
        public PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltungStraenge[] Straenge
        {
            get
            {
                return this.straengeField;
            }
            set
            {
                this.straengeField = value;
            }
        }

        /// <remarks/>
        public bool StraengeInReihe
        {
            get
            {
                return this.straengeInReiheField;
            }
            set
            {
                this.straengeInReiheField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("StrangNr")]
        public int[] StrangNr
        {
            get
            {
                return this.strangNrField;
            }
            set
            {
                this.strangNrField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltungStraenge
    {

        private string modulfeldIdField;

        private int anzahlInReiheField;

        private int anzahlStringsField;

        private powerOptimizerType powerOptimizerField;

        /// <remarks/>
        public string ModulfeldId
        {
            get
            {
                return this.modulfeldIdField;
            }
            set
            {
                this.modulfeldIdField = value;
            }
        }

        /// <remarks/>
        public int AnzahlInReihe
        {
            get
            {
                return this.anzahlInReiheField;
            }
            set
            {
                this.anzahlInReiheField = value;
            }
        }

        /// <remarks/>
        public int AnzahlStrings
        {
            get
            {
                return this.anzahlStringsField;
            }
            set
            {
                this.anzahlStringsField = value;
            }
        }

        /// <remarks/>
        public powerOptimizerType powerOptimizer
        {
            get
            {
                return this.powerOptimizerField;
            }
            set
            {
                this.powerOptimizerField = value;
            }
        }
    }


}
