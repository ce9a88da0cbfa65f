/*
 * Declares one battery component as a set of ports, state variables and parameters, each built in
 * the constructor with this component as owner, a name string and a context. Initialise only
 * defers to the base class, and SimulateTimeStep returns Success at once without reading or
 * writing any of them. Within this class no output port therefore gets a value, no state variable
 * changes, and no parameter is read.
 */
namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// This class represents one li-Ion battery with its ports, state variables and parameters.
    /// </summary>
    public class Batterie : Component
    {
        //Power
        public AveragePort PBatIn;
        /// <summary>
        /// SOC and SOCOut are two distinct output ports, registered as "out_soc" and "SOCOut", both
        /// in the SOC context.
        /// </summary>
        public AveragePort SOC;
        public AveragePort SOCOut;
        public Port<double> CBatOut;
        public AveragePort PBatOut;
        public Port<double> OutU;
        public AveragePort OutPMaxNext;
        //
        public Port<bool> InIsNowAvailable;
        public SumPort E_AhVerluste;
        /// <summary>
        /// State variables take the SimulationInfo but, unlike ports, no input or output
        /// classification.
        /// </summary>
        public StateVariable<double> Zyklenbelastung;
        public StateVariable<double> SOCOutOldValue;

        /// <summary>
        /// Parameters are built without the SimulationInfo that ports and state variables receive.
        /// </summary>
        public Parameter<double> CBatRated;
        public Parameter<double> DODmax;
        public Parameter<double> Ri;
        public Parameter<double> Selbstentladung;
        /// <summary>
        /// ZyklenDOD and ZyklenAnzahl are two separate arrays, and nothing here checks that they
        /// hold the same number of entries.
        /// </summary>
        public ParameterArray<double> ZyklenDOD;
        public ParameterArray<double> ZyklenAnzahl;
        public Parameter<int> AnzahlZellenSeriell;
        public Parameter<int> AnzahlZellenParallel;
        public Parameter<bool> IsElektroAuto;
        public Parameter<double> SocAfterCarAbsence;
        public Parameter<double> SocMinBeforeCarAbsence;

        #region Constructor
        /// <summary>
        /// The string passed to each constructor, not the field name, is the name the object is
        /// given. For example, the field PBatIn is registered as "in_batteriepower" and OutU as
        /// "out_uBat".
        /// </summary>
        public Batterie(string name, SimulationInfo info) :
            base(name, info)
        {
            this.PBatIn = new AveragePort(this, "in_batteriepower", info, Contexts.Power, PortClassification.Input);
            this.SOC = new AveragePort(this, "out_soc", info, Contexts.SOC, PortClassification.Output);
            this.SOCOut = new AveragePort(this, "SOCOut", info, Contexts.SOC, PortClassification.Output);
            this.CBatOut = new Port<double>(this, "out_cBat", info, Contexts.Capacitance, PortClassification.Output);
            this.PBatOut = new AveragePort(this, "out_PBat", info, Contexts.Power, PortClassification.Output);
            this.OutU = new Port<double>(this, "out_uBat", info, Contexts.Voltage, PortClassification.Output);
            this.OutPMaxNext = new AveragePort(this, "out_PMaxBatNextStep", info, Contexts.Power, PortClassification.Output);

            // This is the only boolean input port, and no code in this class reads it.
            this.InIsNowAvailable = new Port<bool>(this, "isNowAvailable", info, Contexts.YesNo, PortClassification.Input);
            this.E_AhVerluste = new SumPort(this, "e_ah_Verluste", info, Contexts.Energy, PortClassification.Output);

            this.Zyklenbelastung = new StateVariable<double>(this, "Zyklenbelastung", info, Contexts.Factor0To1);
            this.SOCOutOldValue = new StateVariable<double>(this, "SOCOutOldValue", info, Contexts.Factor0To1);

            this.CBatRated = new Parameter<double>(this, "Ah", Contexts.Capacitance); //nominal Ah
            this.Ri = new Parameter<double>(this, "Ri", Contexts.Resistance); //internal Ri
            this.Selbstentladung = new Parameter<double>(this, "Self_discharge", Contexts.Factor0To1); //Self discharge
            this.ZyklenDOD = new ParameterArray<double>(this, "cycles_DOD", Contexts.Factor0To1); //Zyklen_DOD
            this.ZyklenAnzahl = new ParameterArray<double>(this, "cycles_number", Contexts.NumberOf); //Zyklen_Anzahl
            this.DODmax = new Parameter<double>(this, "DOD_max", Contexts.Factor0To1); //DOD_max
            this.AnzahlZellenSeriell = new Parameter<int>(this, "cellcount_in_series", Contexts.NumberOf);
            this.AnzahlZellenParallel = new Parameter<int>(this, "cellcount_in_parallel", Contexts.NumberOf);

            this.IsElektroAuto = new Parameter<bool>(this, "IsElektroAuto", Contexts.YesNo);
            this.SocAfterCarAbsence = new Parameter<double>(this, "SocAfterCarAbsence", Contexts.Factor0To1);
            this.SocMinBeforeCarAbsence = new Parameter<double>(this, "SocMinBeforeCarAbsence", Contexts.Factor0To1);
        }
        #endregion

        #region Methods

        #region Initialisation
        public override void Initialise()
        {
            // The override adds nothing beyond the base call, which stays so that the base
            // initialisation still runs.
            base.Initialise();
        }
        #endregion

        #region SimulateTimeStep
        /// <summary>
        /// This method performs no calculation and always completes the time step successfully.
        /// </summary>
        /// <param name="requestedStepSize">Not used.</param>
        /// <param name="requestedNextStepSize">Not used.</param>
        /// <returns>SimulationStatus.Success.</returns>
        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Success is returned without checking NewValueAvailable on any input, so this
            // component never reports Waiting or Step and never holds back a time step.
            return SimulationStatus.Success;
        }
        #endregion
        #endregion
    }
}
