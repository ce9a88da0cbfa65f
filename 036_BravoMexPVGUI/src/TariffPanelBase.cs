#region USAGES

using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement;

#endregion

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Class TariffPanelBase.
    /// Implements the <see cref="Panel" />.
    /// </summary>
    /// <seealso cref="Panel" />
    public class TariffPanelBase : Panel
    {
        #region CONSTRUCTOR

        /// <summary>
        /// Initializes a new instance of the <see cref="TariffPanelBase" /> class.
        /// </summary>
        public TariffPanelBase()
        {
        }

        #endregion

        #region PROTECTED METHODS

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint" /> event.
        /// </summary>
        /// <param name="e">The <see cref="PaintEventArgs" /> instance containing the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first so the border is drawn on top of the panel's contents.
            base.OnPaint(e);
            int bordersize = 1;

            // The colour is read on each paint, so a theme change shows on the next repaint.
            IAlsavexColors color = ProgramManagement.Gui.Colors;

            // Draws the border around the clip rectangle, not the client area. When only part of
            // the panel is repainted, the 1-pixel border is drawn around that part.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, color.BorderColor, bordersize, ButtonBorderStyle.Solid, color.BorderColor, bordersize, ButtonBorderStyle.Solid, color.BorderColor, bordersize, ButtonBorderStyle.Solid, color.BorderColor, bordersize, ButtonBorderStyle.Solid);
        }

        #endregion
    }
}
