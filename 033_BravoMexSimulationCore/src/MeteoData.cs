/*
 * Supplies temperature and irradiance for each step from time-tabulated arrays, treating the table
 * as one repeating year of 31536000 seconds (365·24·60·60). Initialise loads the time column and
 * both value columns into a piecewise-constant function. Each step integrates that function over
 * the step interval, emitting mean temperature, mean irradiance and the irradiance integral as
 * energy.
 */
namespace BravoMex.Simulation.Core
{
    public class MeteoData : Component
    {
        #region Parameters
        /// <summary>
        /// Used to set the time column in the input data uploaded using the csv file.
        /// <br></br> Actual time internally stored in integer seconds.
        /// </summary>
        public ParameterArray<int> ZeitReihe;
        public ParameterArray<double> temperatur;
        public ParameterArray<double> einstrahlung;
        #endregion
        
        #region StateVariables
        /// <summary>
        /// Set after every step to the function's IdxLow following the GetIntegrals call.
        /// </summary>
        public StateVariable<int> aktuellerIndex;

        #endregion

        #region Ports
        public AveragePort temperaturOut;
        public AveragePort einstrahlungOut;
        public SumPort strahlungsEnergieBruttoOut;
        #endregion

        #region Fields
        PiecewiseConstantFunction PFunc;
        #endregion
        #region Constructors
        public MeteoData(string name, SimulationInfo info) : base(name, info)
        {
            ZeitReihe = new ParameterArray<int>(this, nameof(ZeitReihe), Contexts.Time);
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

            // The function is sized from the time column, and both value columns are set against
            // that abscissa.
            PFunc = new PiecewiseConstantFunction(nameof(PFunc), ZeitReihe.Value.Length);
            PFunc.SetAbscissa(ZeitReihe.Value);
            PFunc.SetOrdinates(temperatur.Value, einstrahlung.Value);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Filled by GetIntegrals through ref. Dividing them by StepSize below turns the
            // integrals into step means.
            double t = 0;
            double st = 0;
            // Simulation region: Fake cyclic continuation
            var tStart = (int)info.SimulationTime;
            // Force tStart region: [0, 31536000)
            while (tStart < 0) tStart += 31536000;
            while (tStart >= 31536000) tStart -= 31536000;

            // tEnd is not wrapped. Example: a 3600 s step starting at 31532400 gives tEnd =
            // 31536000, exactly the year's end.
            var tEnd = (int)(tStart + info.StepSize);

            PFunc.GetIntegrals(tStart, tEnd, ref t, ref st);

            // Example: st = 1800000 over a 3600 s step gives a mean irradiance of 500, while the
            // SumPort receives the full 1800000.
            einstrahlungOut.NewValue = st / info.StepSize;
            temperaturOut.NewValue = t / info.StepSize;
            strahlungsEnergieBruttoOut.NewValue = st;
            aktuellerIndex.Value = PFunc.IdxLow;

            return SimulationStatus.Success;
        }
        #endregion
    }
}
