namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// How the inverter page configures the inverters: the standard wiring, or the automatic
    /// configuration with one string of the power optimizer maker.
    /// </summary>
    public enum Umsetzervariante
    {
        Standard,
        ZalbeRaAutomatischeKonfigurationMitEinemStrang
    }
}
