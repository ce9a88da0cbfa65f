/*
 * Turns yearly weather tables into per-step outputs. Initialise builds a piecewise constant
 * function with ZeitReihe as abscissa and the temperature and irradiance tables as ordinates. Each
 * step wraps the simulation time into one 365-day year in seconds and asks that function for
 * values over the step. It then writes averages, an energy total and the current table index to
 * the ports and state. Initialise must run before the first step, since SimulateTimeStep uses the
 * function it creates.
 */
using BravoMex.Simulation.General.Methods;

namespace BravoMex.Simulation.General
{
    /// <summary>
    /// Wetter- und Klimadaten
    /// </summary>
    public class MeteoData : Component
    {
        /// <summary>
        /// Zeitreihen in Tage des Jahres
        /// </summary>
        public ParameterArray<int> ZeitReihe;
        /// <summary>
        /// Temperaturzeitreihe
        /// </summary>
        public ParameterArray<double> temperatur;
        /// <summary>
        /// Einstrahlungszeitreihe
        /// </summary>
        public ParameterArray<double> einstrahlung;
        /// <summary>
        /// Aktueller Index
        /// </summary>
        public StateVariable<int> aktuellerIndex;

        /// <summary>
        /// Temperatur an Simulationsuhrzeit/-tag
        /// </summary>
        public AveragePort temperaturOut;
        /// <summary>
        /// Einstrahlung an Simulationsuhrzeit/-tag
        /// </summary>
        public AveragePort einstrahlungOut;
        /// <summary>
        /// Gesamtstrahlungsenergie 
        /// [W/m²] * PS
        /// </summary>
        public SumPort strahlungsEnergieBruttoOut;

        private BravoMex.Simulation.General.Methods.PiecewiseConstantFunction piecewiseConstantFunction;
        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="name"></param>
        /// <param name="info"></param>
        public MeteoData(string name, SimulationInfo info) : base(name, info)
        {
            ZeitReihe = new ParameterArray<int>(this, "ZeitReihe", Contexts.Time);
            temperatur = new ParameterArray<double>(this, "temperatur", Contexts.Temperature);
            einstrahlung = new ParameterArray<double>(this, "einstrahlung", Contexts.Radiation);
            aktuellerIndex = new StateVariable<int>(this, "aktuellerIndex", info);

            temperaturOut = new AveragePort(this, "temperaturOut", info, Contexts.Temperature, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, "einstrahlungOut", info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, "strahlungsEnergieBruttoOut", info, Contexts.RadiationEnergy, PortClassification.Output);
        }

        protected override void Initialise()
        {
            base.Initialise();

            // Sized from ZeitReihe alone; both ordinate arrays are set together in one call.
            piecewiseConstantFunction = new PiecewiseConstantFunction("piecewiseConstantFunction", this.ZeitReihe.Value.Length);
            piecewiseConstantFunction.SetAbscissa(this.ZeitReihe.Value);
            piecewiseConstantFunction.SetOrdinates(temperatur.Value, einstrahlung.Value);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            int currentTimeStep; // aktueller Simulations-Zeitschritt in Sekunden im Jahr
            int nextTimeStep; // nächster Simulations-Zeitschritt in Sekunden im Jahr

            // Zero starting values; both are passed by ref and filled by GetIntegrals.
            double temperatur = 0;
            double einstrahlung = 0;

            // 31536000 s is 365 days, and the loops wrap any time into [0, 31536000): −3600
            // becomes 31532400 and 31539600 becomes 3600. The cast to int drops fractional
            // seconds.
            currentTimeStep = (int) this.info.SimulationTime;
            while (currentTimeStep < 0) currentTimeStep = currentTimeStep + 31536000;
            while (currentTimeStep >= 31536000) currentTimeStep = currentTimeStep - 31536000;

            // The end of the step is not wrapped, so a step crossing year end passes an upper
            // bound above 31536000.
            nextTimeStep = (int)(currentTimeStep + this.info.StepSize);
            this.piecewiseConstantFunction.GetIntegrals(currentTimeStep, nextTimeStep, ref temperatur, ref einstrahlung);

            // The two filled values are treated as step totals. Dividing by StepSize gives the
            // mean for the average ports, while the energy port gets the irradiance total
            // unchanged.
            einstrahlungOut.NewValue = einstrahlung / this.info.StepSize;
            temperaturOut.NewValue = temperatur / this.info.StepSize;
            strahlungsEnergieBruttoOut.NewValue = einstrahlung;
            aktuellerIndex.Value = this.piecewiseConstantFunction.IdxLow;

            return SimulationStatus.Successful;
        }
    }
}
