/*
 * Declares a cable subcomponent, used by Laderegler and Verteiler, that takes a current port in
 * and a voltage port out, with port names derived from the cable's name.
 */
namespace BravoMex.Simulation.Core
{
    public class Leitung : SubComponent
    {
        public Port<double> InI, OutU;
        public Leitung(Component parent, string name) : base(parent, name) {

            TypesOfComponentThatUseThisClass.Add(typeof(Laderegler));
            TypesOfComponentThatUseThisClass.Add(typeof(Verteiler));

            // Port names are the given name plus _I and _U, so two cables under one parent need
            // distinct names.
            InI   = new Port<double>(this, name + "_I", parent.Info, Contexts.Current, PortClassification.Input);
            OutU  = new Port<double>(this, name + "_U", parent.Info, Contexts.Voltage, PortClassification.Output);
        }
    }
}
