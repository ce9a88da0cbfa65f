/*
 * Mixes two brush types: the four named brushes are System.Drawing brushes, while the diagram
 * brushes are WPF System.Windows.Media brushes.
 */
using System.Drawing;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IBrushes
    {
        Brush Red { get; }
        Brush DarkRed { get; }
        Brush Green { get; }
        Brush Yellow { get; }

        public System.Windows.Media.Brush[] DiagramColors { get; }

        public System.Windows.Media.Brush DiagramColorBlue { get; }
    }
}
