namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// The items of the PV field page's shading option set, in their order: a shading percentage
    /// (index 0) or a horizon line (index 1).
    /// </summary>
    public enum EUoHorizontLineOrPercent
    {
        Percent,
        HorizontLine
    }
}
