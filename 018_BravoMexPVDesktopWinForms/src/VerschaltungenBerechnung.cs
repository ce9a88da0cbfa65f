namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// State of the wiring search in FormVerschaltung: not started, started, or stopped because
    /// memory ran short.
    /// </summary>
    public enum VerschaltungenBerechnung
    {
        Initial,
        Angetsarted,
        SpeicherNotEnough
    }
}
