using System.Collections.Generic;
using System.Windows.Media;

namespace SankeyForEnergyBalance
{
    /// <summary>
    /// Colours of the diagram: 1 for the steps of the irradiated energy (up to step 3), 2 for the
    /// electric steps from step 4 on, 111 for the zoom arrow into step 4, and one each for losses,
    /// gains and the DC storage.
    /// </summary>
    public class SankeyStyleManager
    {
        private readonly SankeyDiagram _diagram;

        private readonly Dictionary<int, Brush> _colors = new Dictionary<int, Brush>
        {
            { 1, new SolidColorBrush(Color.FromRgb(245, 183, 0)) },
            { 2, new SolidColorBrush(Color.FromRgb(70, 130, 180)) },
            { 3, new SolidColorBrush(Color.FromRgb(200, 60, 50)) },
            { 4, new SolidColorBrush(Color.FromRgb(90, 170, 80)) },
            { 5, new SolidColorBrush(Color.FromRgb(130, 100, 170)) },
            { 111, new SolidColorBrush(Color.FromRgb(250, 215, 110)) }
        };

        public SankeyStyleManager(SankeyDiagram diagram)
        {
            _diagram = diagram;
        }

        public Brush ColorsUsed(int index)
        {
            return _colors[index];
        }

        /// <summary>
        /// Fills the bar and the arrow of a node with the colour of its kind and keeps it as the
        /// node's original brush.
        /// </summary>
        public void SetNodeBrush(SankeyNode node)
        {
            int index;
            if (node.MainPart)
            {
                index = node.Part < 4 ? 1 : 2;
            }
            else if (node.DCSpeicher)
            {
                index = 5;
            }
            else
            {
                index = node.Number < 0 ? 3 : 4;
            }

            Brush brush = ColorsUsed(index);
            node.OriginalBrush = brush;
            node.Shape.Fill = brush;
            node.ArrowPath.Fill = brush;
        }
    }
}
