/*
 * Looks up temperature and irradiance from two arrays whose entries are spread evenly over a
 * 365-day year, with no time column. Initialise derives each array's sample interval from its
 * length, and each step picks the entry covering the current time of year. Steps longer than the
 * finer sample interval are refused with a step-reduction request, so every step stays within one
 * sample's span.
 */
using System;

namespace BravoMex.Simulation.Core
{
    public class MeteoDataCompact : Component
    {
        #region Parameters
        public ParameterArray<double> temperatur;
        public ParameterArray<double> einstrahlung;
        #endregion
        #region StateVariables
        public StateVariable<int> aktuellerIndex;

        #endregion

        #region Ports
        public AveragePort temperaturOut;
        public AveragePort einstrahlungOut;
        public SumPort strahlungsEnergieBruttoOut;
        #endregion

        #region Fields
        /// <summary>
        /// Seconds per array entry for temperature and for irradiance, and the smaller of the two,
        /// which is the largest step allowed.
        /// </summary>
        int intervallStromMin;
        int intervallStrahlungMin;
        int intervallGes;
        #endregion
        #region Constructors
        public MeteoDataCompact(string name, SimulationInfo info) : base(name, info)
        {
            temperatur = new ParameterArray<double>(this, nameof(temperatur), Contexts.Temperature);
            einstrahlung = new ParameterArray<double>(this, nameof(einstrahlung), Contexts.Radiation);
            aktuellerIndex = new StateVariable<int>(this, nameof(aktuellerIndex), info);
            temperaturOut = new AveragePort(this, nameof(temperaturOut), info, Contexts.Temperature, PortClassification.Output);
            einstrahlungOut = new AveragePort(this, nameof(einstrahlungOut), info, Contexts.Radiation, PortClassification.Output);
            strahlungsEnergieBruttoOut = new SumPort(this, nameof(strahlungsEnergieBruttoOut), info, Contexts.RadiationEnergy, PortClassification.Output);
        }
        #endregion
        #region Methods
        public override void Initialise()
        {
            base.Initialise();
            const int secondsInYear = 365 * 24 * 60 * 60;
            // Integer division. Example: 8760 entries give 31536000 / 8760 = 3600 s per entry. An
            // empty array throws DivideByZeroException here.
            intervallStromMin = secondsInYear / temperatur.Value.Length;
            intervallStrahlungMin = secondsInYear / einstrahlung.Value.Length;
            intervallGes = Math.Min(intervallStrahlungMin, intervallStromMin);
            // Initialisieren von Datenportindex auf Startzeitpunkt
            aktuellerIndex.Value = (int)info.StartTime / 60;
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Only non-negative simulation times are checked, so steps before time zero may exceed
            // the sample interval. Example: a 7200 s step with 3600 s data asks for 3600.
            if (info.StepSize > intervallGes && info.SimulationTime >= 0)
            {
                requestedStepSize = intervallGes;
                return SimulationStatus.RequestTimeStepReduction;
            }
            const int secondsInYear = 365 * 24 * 60 * 60;
            // C# % keeps the sign of SimulationTime and the cast truncates, so -3600 yields -3600
            // before the correction below turns it into 31532400.
            int intervallsekunden = (int)(info.SimulationTime % secondsInYear);
            // Times are wrapped into one year, and one year is added for negative remainders, so
            // the lookup stays within the year.
            if (intervallsekunden < 0)
            {
                intervallsekunden += secondsInYear;
            }
            // The cap covers the leftover seconds when the length does not divide the year.
            // Example: 7 entries give 4505142 s each, covering 31535994 s, so the last 6 seconds
            // would give index 7, which is capped to 6.
            int aktuellerTemperaturindex = Math.Min(intervallsekunden / intervallStromMin, temperatur.Value.Length - 1);
            int aktuellerEinstrahlungindex = Math.Min(intervallsekunden / intervallStrahlungMin, einstrahlung.Value.Length - 1);
            var t = temperatur.Value[aktuellerTemperaturindex];
            var st = einstrahlung.Value[aktuellerEinstrahlungindex];
            einstrahlungOut.NewValue = st;
            temperaturOut.NewValue = t;
            // The looked-up irradiance is held constant over the step, so energy is simply that
            // value times StepSize.
            strahlungsEnergieBruttoOut.NewValue = st * info.StepSize;
            return SimulationStatus.Success;
        }
        #endregion
    }
}
