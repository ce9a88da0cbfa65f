
namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Load driven by an annual power profile sampled in equal intervals over a 365-day year.
    /// </summary>
    public class Verbraucher : Component
    {
        private int intervall;
        public ParameterArray<double> verbrauch;
        public Port<double> InU;
        public Port<double> OutI;
        public SumPort E;
        public AveragePort P;
        public StateVariable<int> aktuellerIndex;

        public Verbraucher(string name, SimulationInfo info)
            : base(name, info)
        {
            verbrauch = new ParameterArray<double>(this, "Verbrauch", Contexts.Power);
            aktuellerIndex = new StateVariable<int>(this, "aktuelleIndex", info);

            InU = new Port<double>(this, "U", info, Contexts.Voltage, PortClassification.Input);
            OutI = new Port<double>(this, "I", info, Contexts.Current, PortClassification.Output);
            E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.Output);
            P = new AveragePort(this, "P", info, Contexts.Power, PortClassification.Output);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (InU.NewValueAvailable == false)
            {
                return SimulationStatus.Waiting;
            }
            else if (info.StepSize > intervall && info.SimulationTime >= 0)
            {
                requestedStepSize = intervall;
                return SimulationStatus.RequestTimeStepReduction;
            }
            // Negative times are shifted by one year, e.g. -3600 s reads the sample for the last
            // hour of the year.
            int zeit = (int)info.SimulationTime;
            if (zeit < 0)
            {
                // Earlies times we do not have data. In this case we just use the first of the following year
                zeit += 60 * 60 * 24 * 365;
            }
            // Index is time within the year divided by interval; a time past one year wraps to the next year.
            // When the series length does not divide the year, the last seconds read the last value.
            int index = System.Math.Min((zeit % (60 * 60 * 24 * 365)) / intervall, verbrauch.Value.Length - 1);
            double leistung = verbrauch.Value[index];
            // Current follows from power and voltage, so a voltage of 0 yields an infinite
            // current.
            double strom = leistung / InU.NewValue;
            double energie = leistung * info.StepSize;
            P.NewValue = leistung;
            OutI.NewValue = strom;
            E.NewValue = energie;
            return SimulationStatus.Success;
        }

        public override void Initialise()
        {
            base.Initialise();
            // This works only if the array which is stored here contains the data exactly in
            // equal increments between beginnning and ending of every year
            intervall = (int)(60 * 60 * 24 * 365.0 / verbrauch.Value.Length);
            // simulation may start in the middle of the simulation range, this has to be taken into account.
            aktuellerIndex.Value = (int)info.StartTime / 60;
        }
    }
}
