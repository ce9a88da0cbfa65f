namespace BravoMex.Simulation.ElectricalSystems
{
    /// <summary>
    /// A simple electric conductor, that just passes over electricity from input to output without any losses.
    /// </summary>    
    public class Leitung : SubComponent
    {
        /// <summary>
        /// The current that is flowing through the conductor.
        /// </summary>
        public Port<double> InI;

        /// <summary>
        /// The voltage at the output of the conductor.
        /// </summary>
        public Port<double> OutU;
        

        public Leitung(Component parent, string name)
            : base(parent, name)
        {
            this.TypesOfComponentThatUseThisClass.Add(typeof(Laderegler));
            this.TypesOfComponentThatUseThisClass.Add(typeof(Verteiler));
            this.InI = new Port<double>(this, name + "." + "InI", parent.Info, Contexts.Current, PortClassification.Input);
            this.OutU = new Port<double>(this, name + "." + "OutU", parent.Info, Contexts.Voltage, PortClassification.Output);
        }
    }
}
