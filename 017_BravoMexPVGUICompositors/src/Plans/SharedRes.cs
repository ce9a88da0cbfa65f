namespace BravoMex.PV.GUI.Compositors.Plans
{
    /// <summary>
    /// Ids of the page and frame groups of a plan in the written SVG.
    /// </summary>
    internal static class SharedRes
    {
        internal const string csPageElementsId = "PageElements";
        internal const string csFrameElementId = "FrameElement";
        internal const string csFrameId = "Frame";
    }
}
