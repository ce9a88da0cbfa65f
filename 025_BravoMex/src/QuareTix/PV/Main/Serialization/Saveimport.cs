namespace QuareTix.PV.Main.Serialization
{
    /// <summary>
    /// Separators of value lists written as one text in the project file; loading splits at the
    /// same characters (LoadThermalModel, LoadConsumptionModel).
    /// </summary>
    internal static class Saveimport
    {
        internal static class TextSavingMarker
        {
            public const string ProfileValueMarker = " ";
            public const string MonthlyValuesMarker = ";";
        }
    }
}
