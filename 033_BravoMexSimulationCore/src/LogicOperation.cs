using System;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class builds a component which executes a logical operation of two given inputs(ports).
    /// </summary>
    public class LogicOperation : Component
    {
        /// <summary>
        /// The OperationType which will be executed, could be AND, OR, XOR(exclusiv OR)
        /// </summary>
        public Parameter<string> OperationType;

        /// <summary>
        /// The first Operand inport, has no data type yet and needs to be null, 1 or 0!
        /// </summary>
        public Port<int> In1;

        /// <summary>
        /// The second Operand inport, has no data type yet and needs to be null, 1 or 0!
        /// </summary>
        public Port<int> In2;

        /// <summary>
        /// The result of logical operation of In1 and In2 referring to OperationType will be written to the Out port.
        /// </summary>
        public Port<int> Out;

        /// <summary>
        /// There is no AND member: undefined is the fallback, and the default branch below computes
        /// AND.
        /// </summary>
        private enum operationType {undefined = 0, OR = 1, XOR = 2};
        private operationType opType;

        /// <summary>
        /// Constructor, here you can access an instance of SimulationInfo information that stores global simulation properties.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="info"></param>
        public LogicOperation(string name, SimulationInfo info) : base(name, info)
        {
            OperationType = new Parameter<string>(this, "OperationType");
            In1 = new Port<int>(this, "In1", info, Contexts.YesNo, PortClassification.Input);
            In2 = new Port<int>(this, "In2", info, Contexts.YesNo, PortClassification.Input);
            Out = new Port<int>(this, "Out", info, Contexts.YesNo, PortClassification.Output);
        }

        /// <summary>
        /// Initialize the component's state before the start of the simulation. Overwrite this to implement component-specific behavior.
        /// Complete the initialisation with base.Initialise().
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
            // Any text other than exactly "OR" or "XOR", in this case, becomes AND. A null
            // parameter value throws here.
            opType = operationType.undefined;
            if (OperationType.Value.Equals("OR"))
            {
                opType = operationType.OR;
            }
            if (OperationType.Value.Equals("XOR"))
            {
                opType = operationType.XOR;
            }
        }

        /// <summary>
        /// Don't use this method to advance the component's time. To accomplish this, implement Simulate(Timespan).
        /// </summary>
        /// <returns></returns>
        public override SimulationStatus SimulateTimeStep(ref Double? requestedStepSize, ref Double? requestedNextStepSize)
        {
            // Waits until both inputs have a value for this step, so the output is never computed
            // from a stale operand.
            if (In1.NewValueAvailable && In2.NewValueAvailable)
            {
                switch (opType)
                {
                    case operationType.OR:
                        // Any nonzero input counts as true, so values other than 0 and 1 still
                        // give 0 or 1.
                        if (In1.NewValue == 0 && In2.NewValue == 0)
                        {
                            Out.NewValue = 0;
                        }
                        else
                        {
                            Out.NewValue = 1;
                        }
                        break;
                    case operationType.XOR:
                        // Exact only for 0 and 1: inputs such as 2 and 0 give 1, but 2 and 2 also
                        // give 1 because the product is 4.
                        if (In1.NewValue * In2.NewValue == 1 || ((In1.NewValue + In2.NewValue) == 0))
                        {
                            Out.NewValue = 0;
                        }
                        else
                        {
                            Out.NewValue = 1;
                        }
                        break;
                    default:
                        // AND as a product: 1 for two 1s, but other nonzero inputs pass through as
                        // their product, e.g. 2 and 3 give 6.
                        Out.NewValue = (In1.NewValue * In2.NewValue);
                        break;
                }
                return SimulationStatus.Success;
            }
            else
            {
                return SimulationStatus.Waiting;
            }
        }
    }
}
