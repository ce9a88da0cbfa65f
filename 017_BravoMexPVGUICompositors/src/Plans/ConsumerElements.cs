/*
 * Groups the consumers that hang off one fan-out connector drawing only its branch lines.
 * Consumers are added first; Draw then lays the connector over the given Y layers, gives the i-th
 * connector right port to the i-th consumer and collects each consumer's right port. Because Draw
 * indexes the connector's ports by consumer, yLayerOfEndpoints needs at least one entry per
 * consumer.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans;

internal class ConsumerElements : IConsumerElements
{
    private readonly List<Consumer> _consumers;

    private Vector _portLeft;

    private readonly IOneToManyConnector _connector;

    private readonly List<Vector> _portRights;

    private readonly float _neededMinLineWidth;

    public ConsumerElements()
    {
        _consumers = new List<Consumer>();
        // With DrawOnlyConnectors the connector skips its feed and column lines and keeps only the
        // branch stubs.
        _connector = new OneToManyConnector { DrawOnlyConnectors = true };
        _portRights = new List<Vector>();
        _neededMinLineWidth = LineDrawing.SeparatorLineLength;
    }

    public IOneToManyConnector Connector => _connector;

    public IReadOnlyList<IConsumer> Consumers => _consumers;

    public bool HasConsumer => Consumers.Any();

    public Color LineColor { get; set; }

    public Vector PortLeft
    {
        get => _portLeft;
        set => _portLeft = value;
    }

    public List<Vector> PortRights => _portRights;

    public float NeededMinLineWidth => _neededMinLineWidth;

    public void AddConsumer(string name, string consumption, string maxPower)
    {
        var consumer = new Consumer();
        consumer.CreateConsumer(name, consumption, maxPower);
        _consumers.Add(consumer);
    }

    public void CreateHeatingRod()
    {
        var consumer = new Consumer();
        consumer.CreateHeatingRod();
        _consumers.Add(consumer);
    }

    public void CreateHeatPump()
    {
        var consumer = new Consumer();
        consumer.CreateHeatPump();
        _consumers.Add(consumer);
    }

    public void Draw(double lineLength, Vector startPosition, List<double> yLayerOfEndpoints)
    {
        Connector.LineColor = LineColor;
        Connector.Draw(startPosition, yLayerOfEndpoints);

        PortLeft = Connector.PortLeft;
        // Width taken by the connector stubs, subtracted so each consumer line gets the rest. With
        // lineLength 100 and stubs 20 wide, consumer lines are 80 long; the Max keeps lineLength
        // from falling under one separator length.
        var transmissionColumnDistance = Connector.PortRights.First().X - Connector.PortLeft.X;
        var availableLength = System.Math.Max(lineLength, NeededMinLineWidth) - transmissionColumnDistance;

        // Cleared so that repeated Draw calls do not pile up ports from earlier runs.
        _portRights.Clear();
        for (var i = 0; i < Consumers.Count; i++)
        {
            var consumer = Consumers[i];
            var position = Connector.PortRights[i];

            consumer.LineColor = LineColor;
            consumer.LineLength = (float)availableLength;
            // Assigned last, since this setter draws with the colour and length set just above.
            consumer.PortLeft = position;

            PortRights.Add(consumer.PortRight);
        }
    }

    public SvgGroup GetSvgGroup()
    {
        var g = new SvgGroup
        {
            ID = Builder.BuildId
        };

        // Without consumers an empty group is returned and the connector, which may never have
        // been drawn, is not read.
        if (!HasConsumer)
            return g;

        g.Children.Add(Connector.GetSvgGroup());

        foreach (var consumer in Consumers)
            g.Children.Add(consumer.GetSvgGroup());

        return g;
    }
}
