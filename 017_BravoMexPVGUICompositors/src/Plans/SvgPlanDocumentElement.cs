using Svg;
using BravoMex.Infrastructure.Common.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans;

/// <summary>
/// A plan element based on a group taken from an SVG document.
/// </summary>
internal class SvgPlanDocumentElement : SvgPlanElement
{
    protected string SvgId { get; }

    /// <summary>
    /// Takes a copy of the symbol svgId from the document, drawn with the plans' line width.
    /// </summary>
    internal SvgPlanDocumentElement(string svgId, SvgDocument svgDocument, PlanElementType planElementType,
        double relativePositionPortLeft, double relativePositionPortRight)
        : base(GetFromDocument(svgId, svgDocument), 0.2f, planElementType, relativePositionPortLeft, relativePositionPortRight)
    {
        SvgId = svgId;
    }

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
