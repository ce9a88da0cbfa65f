/*
 * Fans one input point out to several Y layers. Draw chooses between stubs only, with PortLeft at
 * the middle of the layers and every stub marked, and the full form with a feed line, a column at
 * its right end and unmarked outer branches. Either way PortRights holds each branch's right end
 * in layer order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Svg;
using BravoMex.PV.GUI.Compositors.Plans.Enums;

namespace BravoMex.PV.GUI.Compositors.Plans;

internal class OneToManyConnector : Connector, IOneToManyConnector
{
    public OneToManyConnector() : base(ConnectionMode.OneToMany)
    {
        PortRights = new List<Vector>();
    }

    public Vector PortLeft { get; set; }

    public List<Vector> PortRights { get; private set; }

    public void Draw(Vector start, IReadOnlyList<double> yLayerOfEndpoints)
    {
        if (DrawOnlyConnectors)
            DrawWithoutHorizontalLine(start, yLayerOfEndpoints);
        else
            DrawWithHorizontalLine(start, yLayerOfEndpoints);
    }

    private void DrawWithoutHorizontalLine(Vector start, IReadOnlyList<double> yLayerOfEndpoints)
    {
        var possibleStartPositions = yLayerOfEndpoints.Select(endPoint => new Vector(start.X, endPoint)).ToList();
        // Layers at Y 0 and 40 give PortLeft at Y 20 on start.X; only first and last count.
        PortLeft = (possibleStartPositions.First() + possibleStartPositions.Last()) / 2;
        PortRights = DrawParallelLines(possibleStartPositions, LineMarkerForConnections, true);
    }


    private void DrawWithHorizontalLine(Vector start, IReadOnlyList<double> yLayerOfEndpoints)
    {
        var possibleStartPositions = yLayerOfEndpoints.Select(endPoint => new Vector(start.X, endPoint)).ToList();

        DrawHorizontalLine(possibleStartPositions);

        PortLeft = HorizontalLine.PortLeft;
        var columnX = HorizontalLine.PortRight.X;
        var verticalLineStart = new Vector(columnX, yLayerOfEndpoints.First());
        var verticalLineEnd = new Vector(columnX, yLayerOfEndpoints.Last());
        DrawVerticalLine(verticalLineStart, verticalLineEnd);

        // Branches start on the column, not at start.X, so they continue to the right of the feed
        // line.
        var pointsToDrawParallel = yLayerOfEndpoints.Select(endPoint => new Vector(columnX, endPoint)).ToList();
        PortRights = DrawParallelLines(pointsToDrawParallel, LineMarkerForConnections, false);
    }
}
