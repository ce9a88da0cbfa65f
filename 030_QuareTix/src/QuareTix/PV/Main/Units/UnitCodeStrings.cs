namespace QuareTix.PV.Main.Units
{
    /// <summary>
    /// Unit codes for the export options: ExportOptions reads "Ws" and "Wh" as such and any other
    /// energy unit as kWh; "K" gives temperatures in Kelvin.
    /// </summary>
    public static class UnitCodeStrings
    {
        public const string KilowattHourPerYear = "kWh/a";

        public const string DegreeKelvin = BravoMex.Infrastructure.Resources.Enums.Units.K;
    }
}
