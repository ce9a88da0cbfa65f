/*
 * Represents one consumer symbol on the plan together with the horizontal line that feeds it. One
 * of the Create methods must pick the symbol first. Setting PortLeft then draws the feed line from
 * that point, recolours the symbol's own line and moves the symbol so its left port meets the feed
 * line's right end, which also sets PortRight. GetSvgGroup returns both parts, so PortLeft must
 * have been set before it is called.
 */
using System;
using System.Drawing;
using System.Windows;
using Svg;
using BravoMex.Infrastructure.Common.Enums;
using static BravoMex.PV.GUI.Compositors.Plans.SvgElementIds;

namespace BravoMex.PV.GUI.Compositors.Plans;

internal class Consumer : IConsumer
{
    private readonly SvgElementIds _svgElementIds = new();

    private Vector _portLeft;

    public Consumer()
    {
    }

    public Color LineColor { get; set; }

    public float LineLength { get; set; }

    public ISvgPlanElement ConnectionLine { get; set; }

    public ISvgPlanElement ConsumerElement { get; set; }

    public Vector PortRight { get; private set; }

    /// <summary>
    /// Setting this redraws the feed line, so LineColor and LineLength must already hold their
    /// values; ConsumerElements.Draw keeps that order.
    /// </summary>
    public Vector PortLeft
    {
        get => _portLeft;
        set
        {
            _portLeft = value;
            DrawLine(value);
        }
    }

    /// <summary>
    /// The three texts go to the top, middle and bottom sub elements; only the name passes the
    /// extra true flag.
    /// </summary>
    public void CreateConsumer(string name, string consumption, string maxPower)
    {
        ConsumerElement = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.Consumer);
        SvgManipulator.ChangeText(ConsumerElement, _svgElementIds.GetSubId(Consumer_SubId.TextTop), name, true);
        SvgManipulator.ChangeText(ConsumerElement, _svgElementIds.GetSubId(Consumer_SubId.TextMiddle), consumption);
        SvgManipulator.ChangeText(ConsumerElement, _svgElementIds.GetSubId(Consumer_SubId.TextBottom), maxPower);
    }

    public void CreateHeatingRod()
    {
        ConsumerElement = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.HeatingRodWithStorage);
    }

    public void CreateHeatPump()
    {
        ConsumerElement = SvgPlanElementFactory.Instance.CreateSvgPlanElement(PlanElementType.HeatPump);
    }

    private void DrawLine(Vector portLeft)
    {
        ConnectionLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(LineLength, LineMarker.None, LineColor);
        ConnectionLine.PortLeft = portLeft;

        SvgPath connectionLine;

        // Each symbol type keeps its line under a different sub id; a type without a case here
        // throws.
        switch (ConsumerElement.PlanElementType)
        {
            case PlanElementType.Consumer: connectionLine = ConsumerElement.FindElementInSvgGroup<SvgPath>(_svgElementIds.GetSubId(Consumer_SubId.Line)); break;
            case PlanElementType.HeatingRodWithStorage: connectionLine = ConsumerElement.FindElementInSvgGroup<SvgPath>(_svgElementIds.GetSubId(HeatingRodWithStorage_SubId.Line)); break;
            case PlanElementType.HeatPump: connectionLine = ConsumerElement.FindElementInSvgGroup<SvgPath>(_svgElementIds.GetSubId(HeatPump_SubId.Line)); break;
            default: throw new ArgumentOutOfRangeException();
        }

        connectionLine.Stroke = new SvgColourServer(LineColor);

        // Moving the symbol is what produces the right port read next, so these two steps must
        // keep their order.
        ConsumerElement.PortLeft = ConnectionLine.PortRight;

        PortRight = ConsumerElement.PortRight;
    }

    public SvgGroup GetSvgGroup()
    {
        var g = new SvgGroup
        {
            ID = _svgElementIds.PlanMain_Id_Line
        };

        g.Children.Add(ConnectionLine.SvgElement);
        g.Children.Add(ConsumerElement.SvgElement);

        return g;
    }
}
