namespace QuareTix.PV.Main.Simulation
{
    /// <summary>
    /// Ids (as text) of messages that the simulation reports besides the notices of
    /// SimMeldungenDict: a general information, and a simulation year that is not complete.
    /// </summary>
    public enum ErrorMeldung
    {
        Information,
        UnvollstaendigesJahr
    }
}
