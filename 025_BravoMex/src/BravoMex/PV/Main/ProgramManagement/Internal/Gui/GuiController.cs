using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Internal.Gui.Colors;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Gui
{
    /// <summary>
    /// The program's GUI colours, brushes and pens.
    /// </summary>
    internal class GuiController : IGui
    {
        private readonly ColorsController _colors = new ColorsController();

        public IColors Colors => _colors;

        public IBrushes Brushes => _colors.Brushes;

        public IPens Pens => _colors.Pens;
    }
}
