/*
 * Defines a subcomponent whose constructor creates seven ports and one power parameter. Each port
 * is named by appending a suffix to the given name and shares the parent's Info. Inselnetz and
 * Systemsteuerung are both registered as types that use it.
 */
namespace BravoMex.Simulation.Core
{
    public class AnschlussBatterieWechselrichter : SubComponent
    {
        #region Public Fields

        public Port<double> InIsoll;// Sollwert des Batteriestromes
        public Port<double> InIist;
        public Port<double> InSOC;
        public Port<int> InLoadStrategy;
        public Port<bool> GeneratorVorhanden;
        public Port<double> OutIsoll;
        public Port<double> OutUcluster;


        public Parameter<double> Pnenn;// Batteriewechselrichter Nennleistung Inselnetz

        /// <summary>
        /// A plain double rather than a port; it starts at 0 until assigned.
        /// </summary>
        public double SOC;


        #endregion

        #region Public Constructors

        public AnschlussBatterieWechselrichter(Component parent, string name) : base(parent, name)
        {
            TypesOfComponentThatUseThisClass.Add(typeof(Inselnetz));
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));

            //--> Eingänge<--
            InIsoll = new Port<double>(this, name + ".InIsoll", parent.Info, Contexts.Current, PortClassification.Input);
            InIist = new Port<double>(this, name + ".InIist", parent.Info, Contexts.Current, PortClassification.Input);
            InSOC = new Port<double>(this, name + ".InSOC", parent.Info, Contexts.SOC, PortClassification.Input);
            // This integer port carries the load strategy in the IndikatorNumber context.
            InLoadStrategy = new Port<int>(this, name + ".InLoadStrategy", parent.Info, Contexts.IndikatorNumber, PortClassification.Input);
            // Unlike the other ports, this one is created without a PortClassification argument,
            // so it takes whatever the Port constructor uses by default.
            GeneratorVorhanden = new Port<bool>(this, name + ".GeneratorVorhanden", parent.Info, Contexts.YesNo);

            //--> Ausgänge<--
            OutIsoll = new Port<double>(this, name + ".OutIsoll", parent.Info, Contexts.Current, PortClassification.Output);
            OutUcluster = new Port<double>(this, name + ".OutUcluster", parent.Info, Contexts.Voltage, PortClassification.Output);

            //--> Parameter
            Pnenn = new Parameter<double>(this, ".PNenn", Contexts.Power);
        }

        #endregion
    }
}
