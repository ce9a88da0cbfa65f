namespace BravoMex.Simulation
{
    /// <summary>
    /// Quantity with no range bounds and no start value of its own: a connection of it starts at
    /// the default of its value type.
    /// </summary>
    public class CP : ContextType
    {
        private CP()
        {
            name = PublicClassNames.CPName;
            unit = PublicClassNames.CPUnit;
            minValue = "";
            maxValue = "";
            initialValue = "";
        }

        internal static CP Instance { get { return instance; } }
        private static readonly CP instance = new CP();
    }
}
