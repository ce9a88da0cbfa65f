using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Komponente stellt die Berechnungsfunktionalitäten für die boundary zwischen Simulationeinheit und Meteo bereit
    /// </summary>
    public class BilanzzoneMeteo : SubComponent
    {
        /// <summary>
        /// ID für die Bilanzzone Meteo
        /// </summary>
        public Parameter<string> ID;

        /// <summary>
        /// Meteorologische Strahlung am Einstrahlungswinkel
        /// </summary>
        public Port<double> MeteoEinstrahlungIn;

        /// <summary>
        /// Horizontale Einstrahlung
        /// </summary>
        public Port<double> HorizontalEinstrahlungIn;

        /// <summary>
        /// Reflektierte Strahlung am Boden
        /// </summary>
        public Port<double> BodenreflexionIn;

        /// <summary>
        /// Einstrahlung auf das Modul
        /// </summary>
        public Port<double> ModulEinstrahlungIn;

        /// <summary>
        /// Strahlungskennwert nach Verschattung
        /// </summary>
        public Port<double> VerschattungEinstrahlungIn;

        /// <summary>
        /// Strahlungskennwert nach Reflexion auf Modulen
        /// </summary>
        public Port<double> ReflexionEinstrahlungIn;

        /// <summary>
        /// Einstrahlung auf die Modulrückseite
        /// </summary>
        public Port<double> BacksideIrradianceIn;

        /// <summary>
        /// Meteorologische Strahlungsmenge in der Bilanzzone
        /// </summary>
        public StateVariable<double> MeteoStrahlungIn;

        /// <summary>
        /// Abweichung zwischen horizontaler und meteorologischer Einstrahlung
        /// </summary>
        public StateVariable<double> MeteoSpektrumsAbweichung;

        /// <summary>
        /// Bodenreflexion
        /// </summary>
        public StateVariable<double> MeteoBodenreflexion;

        /// <summary>
        /// Strahlungsbeitrag der Aufstaenderung
        /// </summary>
        public StateVariable<double> MeteoAufstaenderung;

        /// <summary>
        /// Strahlungsbeitrag der Verschattung
        /// </summary>
        public StateVariable<double> MeteoVerschattung;

        /// <summary>
        /// Strahlungsbeitrag der Reflexion
        /// </summary>
        public StateVariable<double> MeteoReflexion;

        /// <summary>
        /// Strahlungsmenge auf der Modulrückseite
        /// </summary>
        public StateVariable<double> MeteoBacksideIrradiance;

        /// <summary>
        /// Strahlungsbilanz am Einfallswinkel
        /// </summary>
        public StateVariable<double> MeteoStrahlungOut;

        /// <summary>
        /// Area and AreaRatio are not used by the balance in this class.
        /// </summary>
        public double Area;

        public double AreaRatio;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="parent">Übergeordnetes Objekt</param>
        /// <param name="name">Name der Subkomponente</param>
        public BilanzzoneMeteo(Component parent, string name)
            : base(parent, name)
        {
            //nur für EnergieBilanz und thermische Anlagen
            this.TypesOfComponentThatUseThisClass.Add(typeof(EnergieBilanz));
            // Restricts this sub component to the energy balance and solar thermal components.
            this.TypesOfComponentThatUseThisClass.Add(typeof(EnergyBalanceSolarThermal));

            // ID vergeben
            this.ID = new Parameter<string>(this, "ID", Contexts.IndikatorString);

            // Inputs
            this.MeteoEinstrahlungIn = new Port<double>(this, name + ".MeteoEinstrahlungZone.Strahlung.In", parent.Info, Contexts.Radiation, PortClassification.Input);
            this.HorizontalEinstrahlungIn = new Port<double>(this, name + ".MeteoHorizontaleEinstrahlungZone.Strahlung.In", parent.Info, Contexts.Radiation, PortClassification.Input);
            this.BodenreflexionIn = new Port<double>(this, name + ".MeteoBodenreflexionZone.Strahlung.In", parent.Info, Contexts.Radiation, PortClassification.Input);
            this.ModulEinstrahlungIn = new Port<double>(this, name + ".ModulEinstrahlungZone.Strahlung.In", parent.Info, Contexts.Radiation, PortClassification.Input);
            this.VerschattungEinstrahlungIn = new Port<double>(this, name + ".VerschattungEinstrahlungZone.Strahlung.In", parent.Info, Contexts.Radiation, PortClassification.Input);
            this.ReflexionEinstrahlungIn = new Port<double>(this, name + ".ReflexionEinstrahlungZone.Strahlung.In", parent.Info, Contexts.Radiation, PortClassification.Input);
            this.BacksideIrradianceIn = new Port<double>(this, name + ".BacksideIrradianceInZone.Strahlung.In", parent.Info, Contexts.Radiation, PortClassification.Input);

            // Berechnete Größen
            this.MeteoStrahlungIn = new StateVariable<double>(this, name + ".MeteoStrahlungZone.Strahlung.In", parent.Info, Contexts.Radiation, LogValueType.Sum);
            this.MeteoSpektrumsAbweichung = new StateVariable<double>(this, name + ".SpektrumsAbweichung.In", parent.Info, Contexts.Radiation, LogValueType.Sum);
            this.MeteoBodenreflexion = new StateVariable<double>(this, name + ".MeteoBodenreflexionZone.Strahlung.In", parent.Info, Contexts.Radiation, LogValueType.Sum);
            this.MeteoAufstaenderung = new StateVariable<double>(this, name + ".MeteoAufstaenderung.In", parent.Info, Contexts.Radiation, LogValueType.Sum);
            this.MeteoVerschattung = new StateVariable<double>(this, name + ".Verschattung.In", parent.Info, Contexts.Radiation, LogValueType.Sum);
            this.MeteoReflexion = new StateVariable<double>(this, name + ".Reflexion.In", parent.Info, Contexts.Radiation, LogValueType.Sum);
            this.MeteoBacksideIrradiance = new StateVariable<double>(this, name + ".BacksideIrradiance.In", parent.Info, Contexts.Radiation, LogValueType.Sum);
            this.MeteoStrahlungOut = new StateVariable<double>(this, name + ".StrahlungZone.Strahlung.Out", parent.Info, Contexts.Radiation, LogValueType.Sum);
        }

        /// <summary>
        /// Methode für Bilanzierung
        /// </summary>
        public void Bilanzieren()
        {
            // Port values are rates; multiplying by the step size turns each into an amount for
            // this step.
            double StepSize = this.component.Info.StepSize;

            //// Meteorologische Strahlung am Einstrahlungswinkel
            this.MeteoStrahlungIn.Value = this.MeteoEinstrahlungIn.NewValue * StepSize;

            //// Strahlungsspektrumsabweichung
            this.MeteoSpektrumsAbweichung.Value = (this.HorizontalEinstrahlungIn.NewValue - this.MeteoEinstrahlungIn.NewValue) * StepSize;
            
            //// Bodenreflexion
            this.MeteoBodenreflexion.Value = this.BodenreflexionIn.NewValue * StepSize;

            //// Aufstaenderung
            this.MeteoAufstaenderung.Value = (this.ModulEinstrahlungIn.NewValue - this.HorizontalEinstrahlungIn.NewValue) * StepSize - this.MeteoBodenreflexion.Value;
            
            //// Strahlungseinfall nach Verschattung
            this.MeteoVerschattung.Value = (this.VerschattungEinstrahlungIn.NewValue - this.ModulEinstrahlungIn.NewValue) * StepSize;
            
            //// Strahlung nach Reflexion
            this.MeteoReflexion.Value = (this.ReflexionEinstrahlungIn.NewValue - this.VerschattungEinstrahlungIn.NewValue) * StepSize;

            //// Strahlung auf der Modulrückseite, falls vorhanden
            this.MeteoBacksideIrradiance.Value = this.BacksideIrradianceIn.NewValueAvailable ? this.BacksideIrradianceIn.NewValue * StepSize : 0;

            //// Strahlungsbilanz am Einfallswinkel
            this.MeteoStrahlungOut.Value = this.ReflexionEinstrahlungIn.NewValue * StepSize + this.MeteoBacksideIrradiance.Value;
        }

        /// <summary>
        /// Prüft, ob an allen benötigten Eingängen neue Werte vorliegen
        /// </summary>
        public bool AllPortsAvailable()
        {
            bool result = true;
            result = result && this.MeteoEinstrahlungIn.NewValueAvailable;
            result = result && this.HorizontalEinstrahlungIn.NewValueAvailable;
            result = result && this.BodenreflexionIn.NewValueAvailable;
            result = result && this.ModulEinstrahlungIn.NewValueAvailable;
            result = result && this.VerschattungEinstrahlungIn.NewValueAvailable;
            result = result && this.ReflexionEinstrahlungIn.NewValueAvailable;

            return result;
        }
    }
}
