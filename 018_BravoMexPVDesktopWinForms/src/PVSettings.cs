namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// The part of the PV field page that is shown: field properties, shading or degradation.
    /// </summary>
    public enum PVSettings
    {
        PVFeldEigenschaften,
        Verschattung,
        Degradation
    }
}
