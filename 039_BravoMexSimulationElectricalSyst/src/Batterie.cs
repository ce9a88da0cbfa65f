/*
 * Defines a battery component for the simulation framework. The constructor creates all of its
 * ports, both state variables and every parameter, each bound to this component and tagged with a
 * context. Ports and state variables also receive the simulation info, while parameters are built
 * without it. Initialise only forwards to the base class, and SimulateTimeStep itself reads and
 * writes none of these members before reporting Done.
 */
using BravoMex.Simulation;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Energiespeicher (Batterie)
    /// </summary>
    public class Batterie : Component
    {
        #region Ein- u. Ausgänge
        // Eingänge //
        public AveragePort PBatIn;
        /// <summary>
        /// The SOC input shares the SOC context with the SOCOut output.
        /// </summary>
        public AveragePort SOC;
        // Ausgänge //
        public AveragePort SOCOut;

        /// <summary>
        /// CBatOut and OutU are plain Port&lt;double&gt; outputs, while PBatOut, SOCOut and
        /// OutPMaxNext are AveragePort outputs.
        /// </summary>
        public Port<double> CBatOut;

        public AveragePort PBatOut;

        public Port<double> OutU;
        public AveragePort OutPMaxNext;

        #endregion
        #region Ein- u. Ausgänge, nicht im Manager
        // Eingänge //
        public Port<bool> InIsNowAvailable;
        // Ausgänge //
        public SumPort E_AhVerluste;
        #endregion
        #region Interne Ports im Manager
        /// <summary>
        /// Both state variables use the Factor0To1 context, the same one used by DODmax,
        /// Selbstentladung and ZyklenDOD.
        /// </summary>
        public StateVariable<double> Zyklenbelastung;

        public StateVariable<double> SOCOutOldValue;
        #endregion
        #region Parameter
        public Parameter<double> CBatRated;

        public Parameter<double> DODmax;

        public Parameter<double> Ri;

        public Parameter<double> Selbstentladung;

        /// <summary>
        /// Hier ist der DOD der vollen Zyklen hinterlegt
        /// </summary>
        public ParameterArray<double> ZyklenDOD;

        /// <summary>
        /// Hier ist die Anzahl der vollen Zyklen zum jeweiligen DOD hinterlegt
        /// </summary>
        public ParameterArray<double> ZyklenAnzahl;
        
        /// <summary>
        /// The cell counts are int parameters, unlike the double-valued electrical parameters
        /// above.
        /// </summary>
        public Parameter<int> AnzahlZellenSeriell;

        public Parameter<int> AnzahlZellenParallel;

        public Parameter<bool> IsElektroAuto;

        public Parameter<double> SocAfterCarAbsence;

        public Parameter<double> SocMinBeforeCarAbsence;
        #endregion



        /// <summary>
        /// Konstruktor
        /// </summary>
        public Batterie(string name, SimulationInfo info)
            : base(name, info)
        {
            // All members are created in the constructor, so each one exists before Initialise or
            // any time step can run.
            PBatIn = new AveragePort(this, 1020, info, Contexts.Power, PortClassification.Input);
            SOC = new AveragePort(this, 1036, info, Contexts.SOC, PortClassification.Input);

            SOCOut = new AveragePort(this, 1046, info, Contexts.SOC, PortClassification.Output);
            CBatOut = new Port<double>(this, 1062, info, Contexts.Capacitance, PortClassification.Output);
            PBatOut = new AveragePort(this, 1080, info, Contexts.Power, PortClassification.Output);
            OutU = new Port<double>(this, 1098, info, Contexts.Voltage, PortClassification.Output);

            OutPMaxNext = new AveragePort(this, 418, info, Contexts.Power, PortClassification.Output);

            InIsNowAvailable = new Port<bool>(this, 1110, info, Contexts.YesNo, PortClassification.Input);
            
            // E_AhVerluste is the only SumPort on this component, and its context is Energy.
            E_AhVerluste = new SumPort(this, 1146, info, Contexts.Energy, PortClassification.Output);
            Zyklenbelastung = new StateVariable<double>(this, 1174, info,Contexts.Factor0To1);

            SOCOutOldValue = new StateVariable<double>(this,1208,info, Contexts.Factor0To1);

            // The parameters are created without the simulation info, unlike the ports and state
            // variables.
            CBatRated = new Parameter<double>(this, 1240, Contexts.Capacitance);
            Ri = new Parameter<double>(this, 1262, Contexts.Resistance);
            Selbstentladung= new Parameter<double>(this, 1270, Contexts.Factor0To1);
            ZyklenDOD= new ParameterArray<double>(this, 1304, Contexts.Factor0To1);
            ZyklenAnzahl= new ParameterArray<double>(this, 1326, Contexts.NumberOf);
            DODmax= new Parameter<double>(this, 1354, Contexts.Factor0To1);
            AnzahlZellenSeriell= new Parameter<int>(this, 1370, Contexts.NumberOf);
            AnzahlZellenParallel= new Parameter<int>(this, 1412, Contexts.NumberOf);

            IsElektroAuto = new Parameter<bool>(this, 0, Contexts.YesNo);
            SocAfterCarAbsence = new Parameter<double>(this, 1456, Contexts.Factor0To1);
            SocMinBeforeCarAbsence = new Parameter<double>(this, 1496, Contexts.Factor0To1);
        }

        /// <summary>
        /// If setup is added here, keep the base call, or the base class initialisation is skipped.
        /// </summary>
        protected override void Initialise()
        {
            base.Initialise();
        }

        /// <summary>
        /// Both step-size requests are left as the caller passed them, and the method returns Done
        /// without touching any port, state variable or parameter.
        /// </summary>
        protected override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            return SimulationStatus.Done;
        }
    }
}
