/*
 * Declares a resistive cable subcomponent for KabelbaumR with series and parallel resistance
 * parameters, a current input port and a voltage output that is an IterationPort.
 */
namespace BravoMex.Simulation.Core
{
    public class LeitungR : SubComponent
    {
        public Parameter<double> Rs;
        public Parameter<double> Rp;
        public Port<double> InI;
        public IterationPort OutU;
        public LeitungR(Component parent, string name) : base(parent, name) {

            TypesOfComponentThatUseThisClass.Add(typeof(KabelbaumR));

            Rs       = new Parameter<double>(this, "Rs");
            Rp       = new Parameter<double>(this, "Rp");
            // Port names are built from the Name property plus _I and _U.
            InI      = new Port<double>(this, Name + "_I", parent.Info, Contexts.Current, PortClassification.Input);
            OutU     = new IterationPort(this, Name + "_U", parent.Info, Contexts.Voltage, PortClassification.Output);
        }
    }
}
