/*
 * Declares a connection subcomponent with one boolean YesNo input and one current output, both
 * named after the instance and bound to the parent's Info.
 */
namespace BravoMex.Simulation.Core
{
    public class AnschlussBackupGenerator : SubComponent
    {
        #region Public Fields

        public Port<bool> InController;

        public Port<double> OutISoll;

        #endregion

        #region Public Constructors

        public AnschlussBackupGenerator(Component parent, string name) : base(parent, name)
        {
            // Registers Systemsteuerung as a component type that uses this class.
            TypesOfComponentThatUseThisClass.Add(typeof(Systemsteuerung));

            //--> Eingänge<--
            InController = new Port<bool>(this, name + ".InController", parent.Info, Contexts.YesNo, PortClassification.Input);

            //--> Ausgänge<--
            OutISoll = new Port<double>(this, name + ".OutISoll", parent.Info, Contexts.Current, PortClassification.Output);
        }

        #endregion
    }
}
