/*
 * Declares a subcomponent with one current input port and one current output port, both named from
 * the instance name and attached to the parent's info.
 */
namespace BravoMex.Simulation.Core
{
	public class AnschlussNetz : SubComponent
	{
		public Port<double> InIIst;
		public Port<double> OutISoll;

		public AnschlussNetz(Component parent, string name) : base(parent, name)
		{
			TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));
			OutISoll = new Port<double>(this, name + "UNREADABLE_OutISoll", parent.Info, (ContextType)Contexts.Current, PortClassification.Output);
			InIIst = new Port<double>(this, name + "UNREADABLE_InIIst", parent.Info, (ContextType)Contexts.Current, PortClassification.Input);
		}
	}
}
