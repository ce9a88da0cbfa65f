using System.Drawing;
using System.Windows.Forms;
namespace BravoMex.PV.Desktop.WinForms.Base
{
    using BravoMex.Infrastructure.Common.Interfaces;
    using BravoMex.PV.Main.ProgramManagement;

    public class TariffPanelBase : Panel
    {

        /// <summary>
        /// Draws a solid one-pixel border on all four sides in the program's border colour after
        /// the normal panel painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            int borderWidth = 1;
            var color = ((IAlsavexColors)ProgramManagement.Gui.Colors).BorderColor;
            // ClientRectangle covers the whole panel, so the border is drawn round its outer edge
            // rather than round the area being repainted.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, color, borderWidth, ButtonBorderStyle.Solid, color, borderWidth, ButtonBorderStyle.Solid, color, borderWidth, ButtonBorderStyle.Solid, color, borderWidth, ButtonBorderStyle.Solid);
        }
    }
}
