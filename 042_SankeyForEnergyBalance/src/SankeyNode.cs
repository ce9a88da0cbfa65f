/*
 * Holds the WPF visuals and layout values for one Sankey diagram node: a rectangle, an arrow path
 * and three text blocks. The full constructor derives every visual's Tag from the rectangle's
 * existing Tag, so that rectangle must already carry a non-null Tag. The other values are plain
 * settable properties.
 */
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;

namespace SankeyForEnergyBalance
{
    public class SankeyNode
    {
        /// <summary>
        /// Leaves every property at its default: null visuals, zero numbers and false flags.
        /// </summary>
        public SankeyNode() { }

        public SankeyNode(Rectangle shape, Path arrowPath, TextBlock label, TextBlock numberLabel, TextBlock percentLabel)
        {
            Shape = shape;
            // The rectangle's Tag is rewritten first, so every later Tag builds on the suffixed
            // value.
            Shape.Tag = Shape.Tag.ToString() + "_shape";
            Label = label;
            // Example: a rectangle tagged "n1" becomes "n1_shape", and its label becomes
            // "n1_shape_label".
            Label.Tag = Shape.Tag.ToString() + "_label";
            NumberLabel = numberLabel;
            NumberLabel.Tag = Shape.Tag.ToString() + "_numberlabel";
            PercentLabel = percentLabel;
            PercentLabel.Tag = Shape.Tag.ToString() + "_percentlabel";
            ArrowPath = arrowPath;
            // The arrow path follows the same pattern and becomes "n1_shape_arrowpath".
            ArrowPath.Tag = Shape.Tag.ToString() + "_arrowpath";
        }

        public Rectangle Shape { get; set; }
        public Brush OriginalBrush { get; set; }
        public Path ArrowPath { get; set; }
        public Point Arrowhead { get; set; }
        public TextBlock Label { get; set; }
        public double LabelHeight { get; set; }
        public double LabelWidth { get; set; }
        public TextBlock NumberLabel { get; set; }
        public bool IsLabelSizeMeasured { get; set; }
        public string Name { get; set; }
        public double Y { get; set; }
        public double X { get; set; }
        public double Total { get; set; }
        public double Number { get; set; }
        public TextBlock PercentLabel { get; set; }
        public double PercentLabelHeight { get; set; }
        public double PercentLabelWidth { get; set; }
        public double Percentage { get; set; }
        public bool MainPart { get; set; }
        public int Part { get; set; }
        public double Shift { get; set; }
        public int Order { get; set; }
        public bool DCSpeicher { get; set; }
    }
}
