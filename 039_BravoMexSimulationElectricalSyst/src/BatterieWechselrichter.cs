using Utils;
using BravoMex.Infrastructure;
using BravoMex.Simulation;
using BravoMex.Simulation.Math;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Wechselrichter anderer Wirkungsgrad beim Laden als beim Entladen, Start mit Laden
    /// </summary>
    public class BatterieWechselrichter : Component
    {
        #region Ports und Parameter

        /// <summary>
        /// Eingang Spannung Netz, muss im Batterie Sub-System gleichgestzt werden
        /// </summary>
        public Port<double> InUSystem;

        /// <summary>
        /// Idealer Strom entsprechend der gewünschten Ladeleistung
        /// </summary>
        public AveragePort InIsoll;

        /// <summary>
        /// Spannung Batteriesammelschiene für das Netz, muss im Batterie Sub-System verschaltet werden
        /// </summary>
        public Port<double> InUbatt;

        /// <summary>
        /// Zustand der Batterie (0-1) , muss im Batterie Sub-System gleichgestzt werden
        /// </summary>
        public Port<double> InSOC;

        /// <summary>
        /// Batterieladeleistung aus vorheriger Iteration, muss im Batterie Sub-System verschaltet werden
        /// </summary>
        public AveragePort InPBat;
        
        /// <summary>
        /// Erlaubte Ladeleistung, muss im Batterie Sub-System verschaltet werden
        /// </summary>
        public AveragePort InPMaxBat;

        /// <summary>
        /// Leistung wird an den Batterie Sub-System ausgegeben
        /// </summary>
        public AveragePort OutPbatt;

        /// <summary>
        /// Ist-Strom der Batterie, muss im Batterie Sub-System verschaltet werden
        /// </summary>
        public AveragePort OutIist;

        /// <summary>
        /// Ausgang SOC, muss im Batterie Sub-System gleichgestzt werden
        /// </summary>
        public Port<double> OutSOC;

        /// <summary>
        /// Ausgang Ladestrategie, muss im Batterie Sub-System verschaltet werden
        /// </summary>
        public Port<int> OutLoadStrategy;

        public ParameterArray<double> AuslastungX;
        public ParameterArray<double> WirkungsgradY;

        #endregion


        public BatterieWechselrichter(string name, SimulationInfo info) : base(name, info)
        {
            #region Ports and Parameter 
            InUSystem = new Port<double>(component: this, name: nameof(InUSystem), info: info, context: Contexts.Voltage,
                classification: PortClassification.Input);

            InIsoll = new AveragePort(component: this, name: nameof(InIsoll), info: info, context: Contexts.Current,
                classification: PortClassification.Input);

            InUbatt = new Port<double>(component: this, name: nameof(InUbatt), info: info, context: Contexts.Voltage,
                classification: PortClassification.Input);

            InSOC = new Port<double>(component: this, name: nameof(InSOC), info, Contexts.SOC,
                classification: PortClassification.Input);

            InPBat = new AveragePort(component: this, name: nameof(InPBat), info: info, context: Contexts.Power,
                classification: PortClassification.Input);

            InPMaxBat = new AveragePort(component: this, name: nameof(InPMaxBat), info: info, context: Contexts.Power,
                classification: PortClassification.Input);


            OutPbatt = new AveragePort(component: this, name: nameof(OutPbatt), info: info, context: Contexts.Power,
                classification: PortClassification.Output);

            OutIist = new AveragePort(component: this, name: nameof(OutIist), info: info, context: Contexts.Current,
                classification: PortClassification.Output);

            OutSOC = new Port<double>(component: this, name: nameof(OutSOC), info: info, context: Contexts.SOC,
                classification: PortClassification.Output);

            OutLoadStrategy = new Port<int>(this, nameof(OutLoadStrategy), info, Contexts.IndikatorNumber,
                PortClassification.Output);

            AuslastungX = new ParameterArray<double>(this, nameof(AuslastungX), Contexts.Factor0To1);

            WirkungsgradY = new ParameterArray<double>(this, nameof(WirkungsgradY), Contexts.Factor0To1);
            #endregion
        }



        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize,
            ref double? requestedNextStepSize)
        {
            // The loop counter splits each step into two passes. The first pass publishes the
            // power setpoint, and the second returns the resulting current once the battery has
            // answered with InPBat and InSOC.
            switch (loop)
            {
                case 0:
                    #region Berechnung, ob die Eingänge vorhanden sind, sonst nicht berechnen
                    if (!InIsoll.NewValueAvailable || !InUSystem.NewValueAvailable)
                        return SimulationStatus.WaitForUpdatedInputPorts;

                    // The ideal power is the current setpoint times the system voltage. A negative
                    // current means charging.
                    var pbat = InIsoll.NewValue * InUSystem.NewValue;

                    OutPbatt.NewValue = pbat;
                    loop++;
                    // Returning this status stops the outer step so that OutPbatt can reach the
                    // battery before pass 1 runs.
                    return SimulationStatus.AbortStepNoOutputPortupdateSetStateVariable;
                 #endregion
                case 1:
                    #region Berechnung, ob die Eingänge vorhanden sind, sonst nicht berechnen
                    if (!InSOC.NewValueAvailable || !InPBat.NewValueAvailable)
                        return SimulationStatus.WaitForUpdatedInputPorts;

                    // The actual current is derived from the battery's reported power at the same
                    // system voltage used in pass 0. Because of that, a battery that does not
                    // limit its power returns the original InIsoll.
                    var iist = InPBat.NewValue / InUSystem.NewValue;
                    OutIist.NewValue = iist;
                    OutSOC.NewValue = InSOC.NewValue;
                    // The counter is reset so the next time step starts again with the setpoint
                    // pass.
                    loop = 0;
                    return SimulationStatus.Ready;
                    #endregion
                default:
                    // This case is only reachable if loop has been set outside 0 or 1. In that
                    // case no outputs are written.
                    return SimulationStatus.Ready;
            }
        }
    }
}
