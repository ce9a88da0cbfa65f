using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement.Internal.Gui.Colors;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    /// <summary>
    /// Slips in 026's common library, reached as the program's pages use it.
    /// </summary>
    public class CommonLibrarySlipsTests
    {
        /// <summary>
        /// The 3D page paints its compass panel with Compass.DrawCompass and the program's colours.
        /// The west-east axis runs across the ring to the east letter (at the panel's width), as the
        /// north-south axis runs to the south letter (at its height); on a panel wider than high it
        /// reaches the right half too.
        /// </summary>
        [Fact]
        public void CompassWestEastAxisSpansThePanelWidth()
        {
            using (var panel = new Panel { Width = 200, Height = 100 })
            using (var bitmap = new Bitmap(200, 100))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    Compass.DrawCompass(0f, panel, new PaintEventArgs(graphics, panel.ClientRectangle), new ColorsController());
                }

                // Right of the centre, inside the ring and away from the needle (which points north).
                Assert.Contains(new[] { 49, 50, 51 }, y => bitmap.GetPixel(150, y).A > 0);
            }
        }

        /// <summary>
        /// The project page fills its text boxes (AlsavexTextBox) with the project's texts in one
        /// go, as a paste does: the box rebuilds the new text as plain text once and keeps it.
        /// </summary>
        [Fact]
        public void TextBoxKeepsATextSetInOneGo()
        {
            using (var box = new AlsavexTextBox())
            {
                box.Text = "Solar roof Berlin";

                Assert.Equal("Solar roof Berlin", box.Text);
            }
        }
    }
}
