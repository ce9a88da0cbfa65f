/*
 * Declares a subcomponent with a current input, a yes/no input and a voltage output, each port
 * named from the instance name and attached to the parent's info.
 */
namespace BravoMex.Simulation.Core
{
	public class AnschlussVerbraucher : SubComponent
	{
		public Port<double> InIver_soll;
		public Port<bool> LastAbwurf;
		public Port<double> OutUver;

		public AnschlussVerbraucher(Component parent, string name) : base(parent, name)
		{
			TypesOfComponentThatUseThisClass.Add(typeof(Inselnetz));
			TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));
			// Each port name starts with the instance name, so two instances under one parent with
			// different names get different port names.
			InIver_soll = new Port<double>(this, name + "UNREADABLE_InIver_soll", parent.Info, (ContextType)Contexts.Current, PortClassification.Input);
			LastAbwurf = new Port<bool>(this, name + "UNREADABLE_LastAbwurf", parent.Info, (ContextType)Contexts.YesNo, PortClassification.Input);
			OutUver = new Port<double>(this, name + "UNREADABLE_OutUver", parent.Info, (ContextType)Contexts.Voltage, PortClassification.Output);
		}
	}
}
