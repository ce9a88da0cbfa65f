namespace QuareTix.PV.Main
{
    /// <summary>
    /// Parameters of the application that its input files are read with.
    /// </summary>
    public class AppParams
    {
        public static AppParams Instance { get; } = new AppParams();

        public GlobalParameters GlobalParameters { get; } = new GlobalParameters();
    }

    public class GlobalParameters
    {
        /// <summary>
        /// Separates azimuth and altitude on a line of a horizon file (CSV).
        /// </summary>
        public string HorizonInputItemSeperator { get; } = ";";
    }
}
