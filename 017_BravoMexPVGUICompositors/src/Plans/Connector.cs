/*
 * Builds the SVG wiring between one point and several stacked points on a plan: a short horizontal
 * feed line, a vertical column line and one horizontal branch line per endpoint. Derived classes
 * call the protected draw methods to fill HorizontalLine, VerticalLine and ParallelLines, and
 * GetSvgGroup then gathers them into one group. The connection mode given to the constructor
 * decides which end of each line carries the connection marker. Unless DrawOnlyConnectors is set,
 * GetSvgGroup reads VerticalLine and HorizontalLine, so the draw methods must run before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Svg;
using BravoMex.PV.GUI.Compositors.Plans.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans;

internal class Connector : IConnector
{
    /// <summary>
    /// Fixed at construction; it chooses marker start or marker end in DrawHorizontalLine and
    /// DrawParallelLines, and any value other than the two handled modes throws there.
    /// </summary>
    private readonly ConnectionMode _connectionMode;

    public Connector(ConnectionMode connectionMode)
    {
        ParallelLines = new List<ISvgPlanElement>();
        HorizontalLinePosition = Position.Middle;
        LineMarkerForConnections = LineMarker.Circle;
        _connectionMode = connectionMode;
    }

    public LineMarker LineMarkerForConnections { get; set; }

    public Position HorizontalLinePosition { get; set; }

    public Color LineColor { get; set; }

    public List<ISvgPlanElement> ParallelLines { get; set; }

    public ISvgPlanElement VerticalLine { get; set; }

    public ISvgPlanElement HorizontalLine { get; set; }

    public bool DrawOnlyConnectors { get; set; }

    public SvgGroup GetSvgGroup()
    {
        var g = new SvgGroup
        {
            ID = Builder.BuildId
        };

        // A column of zero height, as drawn for a single endpoint, is left out of the group.
        if (!DrawOnlyConnectors && VerticalLine.Bounds.Height > 0)
            g.Children.Add(VerticalLine.SvgElement);

        foreach (var parallelLine in ParallelLines)
            g.Children.Add(parallelLine.SvgElement);

        if (!DrawOnlyConnectors)
            g.Children.Add(HorizontalLine.SvgElement);

        return g;
    }

    /// <summary>
    /// The feed line starts at the first candidate, the midpoint of first and last, or the last,
    /// according to HorizontalLinePosition; for Y values 10 and 30 with Middle, the start Y is 20.
    /// An empty list throws from First().
    /// </summary>
    protected void DrawHorizontalLine(List<Vector> possibleStartPositions)
    {
        Vector startPosition;
        switch (HorizontalLinePosition)
        {
            case Position.Top:
                startPosition = possibleStartPositions.First();
                break;
            case Position.Middle:
                startPosition = (possibleStartPositions.First() + possibleStartPositions.Last()) / 2;
                break;
            case Position.Bottom:
                startPosition = possibleStartPositions.Last();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        HorizontalLine = SvgPlanElementFactory.Instance.CreateHorizontalLine(LineDrawing.SeparatorLineLength, LineMarker.None, LineColor, startPosition);

        // With fewer than two endpoints there is nothing to fan out, so the feed line keeps no
        // marker.
        if (LineMarkerForConnections == LineMarker.None || possibleStartPositions.Count < 2)
            return;

        var lineMarker = PlanSvgMarker.GetMarkerUri(LineMarkerForConnections);

        // OneToMany marks the path end, which OneToManyConnector places on the column; ManyToOne
        // marks the path start instead.
        switch (_connectionMode)
        {
            case ConnectionMode.ManyToOne:
                HorizontalLine.SvgElement.Children.GetSvgElementOf<SvgPath>().MarkerStart = lineMarker;
                break;
            case ConnectionMode.OneToMany:
                HorizontalLine.SvgElement.Children.GetSvgElementOf<SvgPath>().MarkerEnd = lineMarker;
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// A fresh connection line gets its path points replaced by exactly start and end, forming the
    /// column that joins the branch lines.
    /// </summary>
    protected void DrawVerticalLine(Vector start, Vector end)
    {
        var verticalLine = SvgPlanElementFactory.Instance.CreateConnectionLine(LineColor);
        SvgManipulator.ChangePathElementsInSvgPath(verticalLine.SvgElement, new List<Vector> { start, end });

        VerticalLine = verticalLine;
    }

    /// <summary>
    /// Draws one line of SeparatorLineLength to the right of each vector, replaces ParallelLines
    /// and returns each line's right port in input order. Unless drawAllMarker is set, the first
    /// and last lines get no marker: for four vectors only the second and third are marked, as the
    /// outer ones meet the column at its ends.
    /// </summary>
    protected List<Vector> DrawParallelLines(IReadOnlyList<Vector> vectors, LineMarker lineMarker, bool drawAllMarker)
    {
        var parallelLines = new List<ISvgPlanElement>();
        var portRights = new List<Vector>();

        var endIndex = vectors.Count;

        for (var i = 1; i <= endIndex; i++)
        {
            var currentIndex = i - 1;
            var position = vectors[currentIndex];
            var endPosition = new Vector(position.X + LineDrawing.SeparatorLineLength, position.Y);
            var positions = new List<Vector> { position, endPosition };

            LineMarker markerStart, markerEnd;

            // The loop counts from 1 to Count so that i can test first and last directly;
            // currentIndex converts back to the list index.
            var isMarker = drawAllMarker || (i > 1 && i < endIndex);

            switch (_connectionMode)
            {
                case ConnectionMode.ManyToOne:
                    markerStart = LineMarker.None;
                    markerEnd = isMarker ? lineMarker : LineMarker.None;
                    break;
                case ConnectionMode.OneToMany:
                    markerStart = isMarker ? lineMarker : LineMarker.None;
                    markerEnd = LineMarker.None;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            var parallelLine = SvgPlanElementFactory.Instance.CreateLine(positions, LineColor, markerEnd, markerStart);
            portRights.Add(parallelLine.PortRight);
            parallelLines.Add(parallelLine);
        }

        ParallelLines = parallelLines;
        return portRights;
    }
}
