namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Bestimmt die Thermischen Eigenschaften des Moduls.
    /// </summary>
    public abstract class ModulThermie
    {
        /// <summary>
        /// Zeitinformationen.
        /// </summary>
        public SimulationInfo info;

        /// <summary>
        /// Initialisiert das thermische Modell.
        /// </summary>
        internal abstract void Initialise();

        /// <summary>
        /// Berechnet die Temperatur des Moduls.
        /// </summary>
        /// <param name="g">Anteil der Strahlung die nicht von sich aus abgestrahlt wird.</param>
        /// <param name="tUmgebung">Umgebungstemperatur.</param>
        /// <param name="tvorher">Modultemperatur im vorhergehenden Zeitpunkt</param>
        /// <param name="tnachher">Modultemperatur im jetztigen Zeitpunkt</param>
        /// <param name="vWind">wirksame Windgeschwindigkeit</param>
        internal abstract double CalculateTemperature(double g, double tUmgebung, double tvorher, ref double tnachher, double vWind);
    }
}
