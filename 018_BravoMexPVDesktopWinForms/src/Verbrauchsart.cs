namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Kind of a consumption row in the load list, in the order the list shows them; the row's
    /// first cell keeps it as its tag.
    /// </summary>
    public enum Verbrauchsart
    {
        ImportierterVerbrauch,
        Lastprofil,
        EinzelVerbraucher,
        NetMetering,
        GenerierterVerbrauch,
        EinzelVerbraucherNeu,
        Ueberschussverbrauch
    }
}
