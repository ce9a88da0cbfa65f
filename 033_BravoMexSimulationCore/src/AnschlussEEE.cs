/*
 * Defines three connection subcomponents. In its constructor, each registers the one component
 * type that uses it and creates ports named from the instance name plus a suffix, bound to the
 * parent's Info. AnschlussEEE and AnschlussLast each take a current input and give a current
 * output. AnschlussHochsetzsteller takes tracker voltage, current and power inputs and produces
 * one power output.
 */
namespace BravoMex.Simulation.Core
{
    public class AnschlussEEE : SubComponent
    {
        #region Public Fields

        public Port<double> InISoll;
        public Port<double> OutIIst;



        #endregion

        #region Public Constructors

        /// <summary>
        /// With name "X", the ports become "X.InISoll" and "X.OutIIst".
        /// </summary>
        public AnschlussEEE(Component parent, string name) : base(parent, name)
        {

            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));
            //--> Eingänge<--
            InISoll = new Port<double>(this, name + ".InISoll", parent.Info, Contexts.Current, PortClassification.Input);

            //--> Ausgänge<--
            OutIIst = new Port<double>(this, name + ".OutIIst", parent.Info, Contexts.Current, PortClassification.Output);
        }

        #endregion
    }
    /// <summary>
    /// Its four inputs mix contexts (one Voltage, one Current, two Power), and its single output
    /// uses the Power context.
    /// </summary>
    public class AnschlussHochsetzsteller : SubComponent
    {
        #region Public Fields
        public Port<double> InTrackerUDC;

        public Port<double> InTrackerIDC;

        public Port<double> InTrackerPDCTest;

        public Port<double> InSTCPower;

        public Port<double> OutPDCmaxACAbregelung;



        #endregion

        #region Public Constructors

        public AnschlussHochsetzsteller(Component parent, string name) : base(parent, name)
        {
            // Unlike the other two classes in this file, this one registers Hochsetzsteller rather
            // than Systemsteuerung as its user.
            TypesOfComponentThatUseThisClass.Add(typeof(Hochsetzsteller));

            //--> Eingänge<--
            InTrackerUDC = new Port<double>(this, name + ".InTrackerUDC", parent.Info, Contexts.Voltage, PortClassification.Input);
            InTrackerIDC = new Port<double>(this, name + ".InTrackerIDC", parent.Info, Contexts.Current, PortClassification.Input);
            InTrackerPDCTest = new Port<double>(this, name + ".InTrackerPDCTest", parent.Info, Contexts.Power, PortClassification.Input);
            InSTCPower = new Port<double>(this, name + ".InSTCPower", parent.Info, Contexts.Power, PortClassification.Input);

            //--> Ausgänge<--

            OutPDCmaxACAbregelung = new Port<double>(this, name + ".OutPDCmaxACAbregelung", parent.Info, Contexts.Power, PortClassification.Output);

        }

        #endregion
    }
    public class AnschlussLast : SubComponent
    {
        #region Public Fields

        public Port<double> InISoll;
        /// <summary>
        /// This boolean YesNo input is added to what is otherwise the same port set as
        /// AnschlussEEE.
        /// </summary>
        public Port<bool> InController;
        public Port<double> OutIIst;



        #endregion

        #region Public Constructors

        public AnschlussLast(Component parent, string name) : base(parent, name)
        {

            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));

            //--> Eingänge<--
            InISoll = new Port<double>(this, name + ".InISoll", parent.Info, Contexts.Current, PortClassification.Input);
            InController = new Port<bool>(this, name + ".InController", parent.Info, Contexts.YesNo, PortClassification.Input);



            //--> Ausgänge<--
            OutIIst = new Port<double>(this, name + ".OutIIst", parent.Info, Contexts.Current, PortClassification.Output);

        }

        #endregion
    }
}
