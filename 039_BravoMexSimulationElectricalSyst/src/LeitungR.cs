/*
 * Declares a sub-component that holds two resistance parameters, one current input port and one
 * voltage output iteration port. It has no calculation of its own.
 */
using BravoMex.Infrastructure.Shared;

namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// Diese Komponente ist für einen ohmschen Widerstand für DC-Strom gedacht.
    /// </summary>
    public class LeitungR : SubComponent
    {
        public Parameter<double> Rs;
        public Parameter<double> Rp;
        public Port<double> InI;
        public IterationPort OutU;

        /// <summary>
        /// Registers KabelbaumR as a user of this class. Both ports are named with Name as a prefix
        /// and are created in the parent's Info, the input with the current context and the output
        /// with the voltage context.
        /// </summary>
        public LeitungR(Component parent, string name) : base(parent, name)
		{
            TypesOfComponentThatUseThisClass.Add(typeof(KabelbaumR));
            Rs = new Parameter<double>(this, "Kabelwiderstand (Rs)");
            Rp = new Parameter<double>(this, "Isolationsfehlerwiderstand (Rp)");
			InI = new Port<double>(this, Name + "In (InI)", parent.Info, Contexts.Current, PortClassification.Input);
			OutU = new IterationPort(this, Name + "InetI (OutU)", parent.Info, Contexts.Voltage, PortClassification.Output);
		}
	}
}
