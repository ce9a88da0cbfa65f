namespace BravoMex.Simulation
{
    /// <summary>
    /// Quantity with no range bounds. Its text start value is handed to Convert.ChangeType when a
    /// connection is initialised.
    /// </summary>
    public class CP : ContextType
    {
        private CP()
        {
            name = PublicClassNames.CPName;
            unit = PublicClassNames.CPUnit;
            minValue = "";
            maxValue = "";
            initialValue = "।";
        }

        internal static CP Instance { get { return instance; } }
        private static readonly CP instance = new CP();
    }
}
