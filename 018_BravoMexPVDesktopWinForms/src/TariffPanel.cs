using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
    public class TariffPanel : Panel
    {
        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base panel paints first, so the border drawn below lands on top of it.
            base.OnPaint(e);

            int border = 1;
            Color color = Main.ProgramManagement.ProgramManagement.Gui.Colors.BorderColor;
            // This draws a one-pixel solid border on all four sides of the whole panel, in the
            // themed border colour.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, color, border, ButtonBorderStyle.Solid, color, border, ButtonBorderStyle.Solid, color, border, ButtonBorderStyle.Solid, color, border, ButtonBorderStyle.Solid);
        }
        #endregion
    }
}
