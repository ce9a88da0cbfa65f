using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans;

/// <summary>
/// A plan element based on a group taken from an SVG document.
/// </summary>
internal class SvgPlanDocumentElement : SvgPlanElement
{
    protected string SvgId { get; }

    /// <summary>
    /// Returns a deep copy, so changes to the result leave the source document as it was. If no
    /// element has that id, this throws instead of returning null.
    /// </summary>
    private static SvgGroup GetFromDocument(string elementId, SvgDocument document)
    {
        var element = document.GetElementById<SvgGroup>(elementId);
        var copy = (SvgGroup)element.DeepCopy();

        return copy;
    }
}
