using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class simulates the behavior of an inverter.
    /// </summary>
    public class BatterieWechselrichter : Component
    {
        /// <summary>
        /// Two loop stages: stage 0 turns the target current into power, and stage 1 turns the
        /// confirmed battery power back into current.
        /// </summary>
        public Port<double> InUSystem;
        public AveragePort InIsoll;
        public Port<double> InUbatt;
        public Port<double> InSOC;
        public AveragePort InPBat;
        public AveragePort InPMaxBat;
        public AveragePort OutPbatt;
        public AveragePort OutIist;
        public Port<double> OutSOC;
        public Port<int> OutLoadStrategy;
        public ParameterArray<double> AuslastungX;
        public ParameterArray<double> WirkungsgradY;


        #region Constructor
        public BatterieWechselrichter(string name, SimulationInfo info) :
            base(name, info)
        {
            // The port names given here are the ones used when ports are connected and looked up.
            this.InUSystem = new Port<double>(this, "InUSystem", info, Contexts.Voltage, PortClassification.Input);
            this.InIsoll = new AveragePort(this, "InIsoll", info, Contexts.Current, PortClassification.Input);
            this.InUbatt = new Port<double>(this, "InUbatt", info, Contexts.Voltage, PortClassification.Input);
            this.InSOC = new Port<double>(this, "InSOC", info, Contexts.SOC, PortClassification.Input);
            this.InPBat = new AveragePort(this, "InPBat", info, Contexts.Power, PortClassification.Input);
            this.InPMaxBat = new AveragePort(this, "InPMaxBat", info, Contexts.Power, PortClassification.Input);
            this.OutPbatt = new AveragePort(this, "outPbatt", info, Contexts.Power, PortClassification.Output);
            this.OutIist = new AveragePort(this, "outIist", info, Contexts.Current, PortClassification.Output);
            this.OutSOC = new Port<double>(this, "outSOC", info, Contexts.SOC, PortClassification.Output);
            // This port is declared but SimulateTimeStep never sets it.
            this.OutLoadStrategy = new Port<int>(this, "LastmanagementWR_Bat", info, Contexts.IndikatorNumber, PortClassification.Output);

            // AuslastungX and WirkungsgradY are declared but SimulateTimeStep never reads them.
            this.AuslastungX = new ParameterArray<double>(this, "auslastung_X", Contexts.Factor0To1);
            this.WirkungsgradY = new ParameterArray<double>(this, "wirkungsgrad_Y", Contexts.Factor0To1);
        }
        #endregion

        #region SimulateTimeStep
        /// <summary>
        /// This method calculates the battery power from the requested current and the system voltage, and afterwards the actual current from the
        /// battery power and the system voltage.
        /// </summary>
        /// <param name="requestedStepSize">Not used.</param>
        /// <param name="requestedNextStepSize">Not used.</param>
        /// <returns>             
        /// SimulationStatus.Success if simulation could be completed successfully at this time step,
        /// SimulationStatus.Step if simulation  could be completed successfully however
        /// the solution has to be solved again at this time step,
        /// and SimulationStatus.Waiting if currently not all needed input signals for a proper simulation step are available.
        /// </returns>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            #region LoopKeyscheibenAussenleiste
            // approximation of charging power
            switch (loop)
            {
                // Stage 0 needs the target current and the system voltage; without both it waits
                // and loop stays at 0.
                case 0:
                    #region Loop 0
                    if (InIsoll.NewValueAvailable && InUSystem.NewValueAvailable)
                    {
                        // P = I × U; for example 10 A at 48 V gives 480 W.
                        double pBatt = InIsoll.NewValue * InUSystem.NewValue;

                        this.OutPbatt.NewValue = pBatt;

                        // Moving loop forward and returning Step makes the framework run this step
                        // again, so stage 1 runs on the next call.
                        loop++;
                        return SimulationStatus.Step;
                    }
                    else
                    {
                        return SimulationStatus.Waiting;
                    }
                    #endregion
                // Stage 1 still reads InUSystem.NewValue, the value that was available in stage 0.
                case 1:
                    #region Loop 1
                    if (InSOC.NewValueAvailable && InPBat.NewValueAvailable)
                    {
                        var pBatt = InPBat.NewValue;
                        // This divides by the system voltage; 480 W at 48 V gives 10 A back. A
                        // system voltage of 0 gives infinity or NaN, not an exception.
                        var iIst = pBatt / InUSystem.NewValue;

                        this.OutIist.NewValue = iIst;
                        this.OutSOC.NewValue = InSOC.NewValue;

                        // Going back to loop 0 means the next time step starts again with the
                        // power approximation.
                        loop = 0;
                        return SimulationStatus.Success;
                    }
                    else
                    {
                        return SimulationStatus.Waiting;
                    }
                    #endregion
                // Other loop values are only possible after a Reset to a loop index that was never
                // used; they end the step without any output.
                default:
                    return SimulationStatus.Success;
                    #endregion
            }
        }
        #endregion
    }
}
