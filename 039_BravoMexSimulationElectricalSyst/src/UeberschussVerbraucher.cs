/*
 * Models a consumer that draws on surplus power, given as the current left after the load
 * (InIPvMinusLast) and the grid voltage. Each step it removes its own draw from that current and
 * passes on the rest as OutI. E reports the change as energy. With IsDynamic off, the consumer
 * runs only when the full RequiredPower is available. With it on, the consumer takes whatever
 * surplus lies between MinimalPower and RequiredPower.
 */
using BravoMex.Simulation;
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation.ElectricalSystems
{
    public class UeberschussVerbraucher : Component
    {
        public Port<double> OutI;
        public Port<double> InIPvMinusLast, InUGrid;
        public SumPort E;

        public Parameter<double> RequiredPower;
        public Parameter<bool> IsDynamic;
        public Parameter<double> MinimalPower;

        public UeberschussVerbraucher(string name, SimulationInfo info) : base(name, info)
        {
            
            MinimalPower = new Parameter<double>(this, "MinimalPower", Contexts.Power, 10);
            RequiredPower = new Parameter<double>(this, "Leistung", Contexts.Power, 100);
            IsDynamic = new Parameter<bool>(this, "IsDynamic", Contexts.YesNo, true);
            InIPvMinusLast = new Port<double>(this, "InIPvMinusLast", info, Contexts.Current, PortClassification.input);
            InUGrid = new Port<double>(this, "InUGrid", info, Contexts.Voltage, PortClassification.input);
            OutI = new Port<double>(this, "OutI", info, Contexts.Current, PortClassification.output);
            E = new SumPort(this, "E", info, Contexts.Energy, PortClassification.output);
        }

        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            if (!InIPvMinusLast.NewValueAvailable || !InUGrid.NewValueAvailable)
                return SimulationStatus.completed;

            var leistung = InIPvMinusLast.NewValue * InUGrid.NewValue;

            // Fixed-power mode. Example: 1 A at 230 V gives 230 W; with RequiredPower at its
            // default of 100 W, OutI is 130/230 ≈ 0.565 A. Below 100 W the consumer stays off and
            // all the current passes through.
            if (!IsDynamic.Value)
            {
                /// Constant Power
                if (leistung >= RequiredPower.Value)
                    OutI.NewValue = (leistung - RequiredPower.Value) / InUGrid.NewValue;
                else
                    OutI.NewValue = InIPvMinusLast.NewValue;
            }
            else
            {
                /// Dynamisch an und abschalten
                if (leistung >= MinimalPower.Value)
                {
                    // Between MinimalPower and RequiredPower the consumer takes the whole surplus,
                    // so OutI is zero. With the defaults of 10 and 100 W, a 50 W surplus gives
                    // OutI = 0. Above RequiredPower it draws exactly RequiredPower.
                    if (leistung <= RequiredPower.Value)
                        OutI.NewValue = 0 / InUGrid.NewValue;
                    else
                        OutI.NewValue = (leistung - RequiredPower.Value) / InUGrid.NewValue;
                }
                else
                {
                    // Below MinimalPower the consumer is off.
                    OutI.NewValue = InIPvMinusLast.NewValue;
                }
            }
            // Power taken by the consumer times the step. In the 230 W example, (0.565 − 1) × 230
            // = −100 W, times StepSize.
            E.NewValue = (OutI.NewValue - InIPvMinusLast.NewValue) * InUGrid.NewValue * info.StepSize;
            return SimulationStatus.maxPowerAvailable;
        }
    }
}
