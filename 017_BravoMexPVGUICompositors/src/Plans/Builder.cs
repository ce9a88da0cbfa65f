namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Id of the groups the connectors write; the SVG document makes repeated ids unique.
    /// </summary>
    internal static class Builder
    {
        internal const string BuildId = "Connector";
    }
}
