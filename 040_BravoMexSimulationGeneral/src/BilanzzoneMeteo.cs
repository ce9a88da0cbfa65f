namespace BravoMex.Simulation.General
{
    /// <summary> 
    /// Energiebilanzzone
    /// </summary>
    public class BilanzzoneMeteo : SubComponent
    {
        //Parameter
        /// <summary> 
        /// Bezeichnung der Energiebilanzzone
        /// </summary> 
        public Parameter<string> ID;

        //Eingänge
        /// <summary> 
        /// Energie der hemisphärischen Sonneneinstrahlung auf horizontale Fläche
        /// </summary> 
        public Port<double> MeteoEinstrahlungIn;
        /// <summary> 
        /// Energie der hemisphärischen Sonneneinstrahlung auf horizontale Fläche
        /// </summary> 
        public Port<double> HorizontalEinstrahlungIn;
        /// <summary> 
        /// Einstrahlung Bodenreflexion
        /// </summary> 
        public Port<double> BodenreflexionIn;
        /// <summary> 
        /// Einstrahlung des Moduls
        /// </summary> 
        public Port<double> ModulEinstrahlungIn;
        /// <summary> 
        /// Einstrahlung nach der Verschattung
        /// </summary> 
        public Port<double> VerschattungEinstrahlungIn;
        /// <summary> 
        /// Einstrahlung nach der Reflexion
        /// </summary> 
        public Port<double> ReflexionEinstrahlungIn;
        /// <summary>
        /// RÜckseitien Einstrahlung im SV-Modul
        /// </summary>
        public Port<double> BacksideIrradianceIn;

        //Zustandsvariablen

        /// <summary> 
        /// Energie der direkten und diffusen Einstrahlung oberhalb des Meteostandortes in J
        /// </summary> 
        public StateVariable<double> MeteoStrahlungIn;
        /// <summary> 
        /// Energie Differenz zwischen Meteoeinstrahlung und horizontale Einstrahlung
        /// </summary> 
        public StateVariable<double> MeteoSpektrumsAbweichung;
        /// <summary> 
        /// Energieinstrahlung aus Bodenreflexion
        /// </summary> 
        public StateVariable<double> MeteoBodenreflexion;
        /// <summary> 
        /// Energieinstrahlung aus der Aufstaenderung
        /// </summary> 
        public StateVariable<double> MeteoAufstaenderung;
        /// <summary> 
        /// Energieinstrahlung Verschattung
        /// </summary> 
        public StateVariable<double> MeteoVerschattung;
        /// <summary> 
        /// Energieinstrahlung Reflektion
        /// </summary> 
        public StateVariable<double> MeteoReflexion;
        public StateVariable<double> MeteoBacksideIrradiance;
        /// <summary> 
        /// Energieinstrahlung am Ausgang der Energiebilanzzone
        /// </summary> 
        public StateVariable<double> MeteoStrahlungOut;
 
        /// <summary> 
        /// Area der Energiebilanzzonec
        /// </summary> 
        public double Area;
        /// <summary> 
        /// Anteil der Fläche an der Gesamtfläche
        /// </summary> 
        public double AreaRatio;

        /// <summary>
        /// Initialisiert die Bilanzzone. Anlegen der Variablen.
        /// </summary>
        /// <param name="parent">Orignal Component</param>
        /// <param name="name">Bezeichnung</param>
        public BilanzzoneMeteo(Component parent, string name) : base(parent, name)
        {
            // Records which component types may host this subcomponent.
            TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));
            TypesOfComponentThatUseThisClass.Add(typeof(EnergyBalanceSolarThermal));
            
            ID = new Parameter<string>(this, "ID", Contexts.IndikatorString);
            //Eingangsports
            MeteoEinstrahlungIn = new Port<double>(this, name + ".MeteoEinstrahlungIn", parent.Info, Contexts.Radiation, PortClassification.Input);
            HorizontalEinstrahlungIn = new Port<double>(this, name + ".HorizontalEinstrahlungIn", parent.Info, Contexts.Radiation, PortClassification.Input);
            BodenreflexionIn = new Port<double>(this, name + ".BodenreflexionIn", parent.Info, Contexts.Radiation, PortClassification.Input);
            ModulEinstrahlungIn = new Port<double>(this, name + ".ModulEinstrahlungIn", parent.Info, Contexts.Radiation, PortClassification.Input);
            VerschattungEinstrahlungIn = new Port<double>(this, name + ".VerschattungEinstrahlungIn", parent.Info, Contexts.Radiation, PortClassification.Input);
            ReflexionEinstrahlungIn = new Port<double>(this, name + ".ReflexionEinstrahlungIn", parent.Info, Contexts.Radiation, PortClassification.Input);
            BacksideIrradianceIn = new Port<double>(this, name + ".BacksideIrradianceIn", parent.Info, Contexts.Radiation, PortClassification.Input);

            //Zustandsvariablen
            MeteoStrahlungIn = new StateVariable<double>(this, name + ".MeteoStrahlungIn", parent.Info, Contexts.Radiation, LogValueType.Sum);
            MeteoSpektrumsAbweichung = new StateVariable<double>(this, name + ".MeteoSpektrumsAbweichung", parent.Info, Contexts.Radiation, LogValueType.Sum);
            MeteoBodenreflexion = new StateVariable<double>(this, name + ".MeteoBodenreflexion", parent.Info, Contexts.Radiation, LogValueType.Sum);
            MeteoAufstaenderung = new StateVariable<double>(this, name + ".MeteoAufstaenderung", parent.Info, Contexts.Radiation, LogValueType.Sum);
            MeteoVerschattung = new StateVariable<double>(this, name + ".MeteoVerschattung", parent.Info, Contexts.Radiation, LogValueType.Sum);
            MeteoReflexion = new StateVariable<double>(this, name + ".MeteoReflexion", parent.Info, Contexts.Radiation, LogValueType.Sum);
            MeteoBacksideIrradiance = new StateVariable<double>(this, name + ".MeteoBacksideIrradiance", parent.Info, Contexts.Radiation, LogValueType.Sum);
            MeteoStrahlungOut = new StateVariable<double>(this, name + ".MeteoStrahlungOut", parent.Info, Contexts.Radiation, LogValueType.Sum);
}

        /// <summary>
        /// Bilanzieren
        /// </summary>
        public void Bilanzieren()
        {
            double stepSize = this.component.Info.StepSize;
            MeteoStrahlungIn.Value = MeteoEinstrahlungIn.NewValue * stepSize;
            MeteoSpektrumsAbweichung.Value = (HorizontalEinstrahlungIn.NewValue - MeteoEinstrahlungIn.NewValue) * stepSize;
            MeteoBodenreflexion.Value = BodenreflexionIn.NewValue * stepSize;
            // Mounting gain is module irradiance minus horizontal irradiance without ground
            // reflection, so ground reflection is not counted twice.
            MeteoAufstaenderung.Value = (ModulEinstrahlungIn.NewValue - HorizontalEinstrahlungIn.NewValue) * stepSize - MeteoBodenreflexion.Value;
            // Each step is the difference to the previous stage, so the parts from
            // MeteoStrahlungIn through MeteoReflexion add up to the front irradiance at the output
            // times step size.
            MeteoVerschattung.Value = (VerschattungEinstrahlungIn.NewValue - ModulEinstrahlungIn.NewValue) * stepSize;
            MeteoReflexion.Value = (ReflexionEinstrahlungIn.NewValue - VerschattungEinstrahlungIn.NewValue) * stepSize;
            // Rear irradiance is optional; when it has no new value it counts as zero, and it is
            // the only port read this way.
            MeteoBacksideIrradiance.Value = BacksideIrradianceIn.NewValueAvailable ? BacksideIrradianceIn.NewValue * stepSize : 0;
            // Output energy is front irradiance after reflection plus rear energy.
            MeteoStrahlungOut.Value = ReflexionEinstrahlungIn.NewValue * stepSize + MeteoBacksideIrradiance.Value;
        }

        /// <summary>
        /// Checks the six required ports; the rear port is left out on purpose because Bilanzieren
        /// treats it as optional. The non-short-circuit &amp; evaluates every port.
        /// </summary>
        public bool AllPortsAvailable()
        {
            bool result = true;
            return result & 
                this.MeteoEinstrahlungIn.NewValueAvailable & 
                this.HorizontalEinstrahlungIn.NewValueAvailable & 
                this.BodenreflexionIn.NewValueAvailable & 
                this.ModulEinstrahlungIn.NewValueAvailable & 
                this.VerschattungEinstrahlungIn.NewValueAvailable & 
                this.ReflexionEinstrahlungIn.NewValueAvailable;
        }
    }
}
