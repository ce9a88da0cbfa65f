/*
 * Replays a power profile spread evenly over a 31536000-second year. It outputs current (power
 * divided by voltage), energy per step and average power. Initialise must run first, because it
 * fixes how many seconds each profile entry covers. A step longer than one entry is refused and a
 * shorter one is requested, so each step reads exactly one entry.
 */
using BravoMex.Simulation;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class Verbraucher : Component
    {

        /// <summary>
        /// Seconds per profile entry, for example 3600 for 8760 entries. Zero until Initialise
        /// runs.
        /// </summary>
        private int actualResolution;
        public ParameterArray<double> verbrauch;
        public Port<double> InU;
        public Port<double> OutI;
        public SumPort E;
        public AveragePort P;
        public StateVariable<int> aktuellerIndex;

        public Verbraucher(string name, SimulationInfo info) : base(name, info)
        {
            
            verbrauch = new ParameterArray<double>(this, "Verbrauch", Contexts.Power);
            aktuellerIndex = new StateVariable<int>(this, "AktuellerIndex", info);
            InU = new Port<double>(this, "InU", info, Contexts.Voltage, PortClassification.input);
            OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.output);
            E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.output);
            P = new AveragePort(this, "P", info, Contexts.Power, PortClassification.output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!InU.NewValueAvailable)
            {
                return SimulationStatus.completed;
            }
            // When the step is too long and time is not negative, the component asks for a step of
            // one entry length and sets no outputs.
            if (info.StepSize > actualResolution && info.SimulationTime >= 0)
            {
                requestedStepSize = actualResolution;

                return SimulationStatus.requestChangeStepSize;
            }
            int actualIndex = (int)info.SimulationTime;
            if (actualIndex < 0)
            {
                // Negative times wrap into the final part of the year: −3600 becomes 31532400,
                // which is index 8759 with hourly entries.
                actualIndex = actualIndex + 31536000;
            }
            // Integer division selects the entry that covers the current second.
            int arrayIndex = actualIndex / actualResolution;

         double valueP = verbrauch.Value[arrayIndex];
            double currentFlow = valueP / InU.NewValue;
            double valueE = valueP * info.StepSize;

            P.NewValue = valueP;
            OutI.NewValue = currentFlow;
            E.NewValue = valueE;

             return SimulationStatus.maxPowerAvailable;


        }
        protected override void Initialise()
        {
            base.Initialise();
            actualResolution = 31536000 / verbrauch.Value.Length;
            // Stores the start time in minutes, truncated toward zero.
            aktuellerIndex.Value = (int)info.StartTime / 60;
        }
    }
}
