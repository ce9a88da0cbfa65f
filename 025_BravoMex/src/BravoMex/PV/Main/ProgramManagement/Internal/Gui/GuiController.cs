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

        /// <summary>
        /// Hands the colours on to the forms' styling (GuiConfig), as the program info controller
        /// hands on the icon.
        /// </summary>
        public GuiController()
        {
            QuareTix.Common.Forms.GuiConfig.Instance.ProgrammColors = _colors;
        }

        public IColors Colors => _colors;

        public IBrushes Brushes => _colors.Brushes;

        public IPens Pens => _colors.Pens;
    }
}
