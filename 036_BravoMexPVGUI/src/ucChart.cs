/*
 * Renders a fixed chart into a bitmap of the requested size and shows it in a docked PictureBox;
 * the whole drawing happens once, in the constructor. The horizontal axis is one day of 1440
 * minutes, and the vertical axis runs from 0 to 100 percent of the plot height. A green band
 * covers the time from t1 to t2. Yellow bands cover the time from 0 to t1 and from t2 to the end
 * of the day. Each band spans vertically from its Limit value up to its oLimit value, and is drawn
 * as a single thick line whose width equals that span.
 */
using QuareTix.Common.Forms;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.GUI
{
    public class ucChart : UserControl
    {
        #region Fields

        /// <summary>
        /// Kept after construction because the PictureBox displays it; only the Graphics used for
        /// drawing is disposed.
        /// </summary>
        private readonly Bitmap imageBitmap;

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ucChart(
            int uNETimet1, int uNETimet2,
            int uNELimit1, int uNELimit2,
            int uNEoLimit1, int uNEoLimit2,
            int PanelWidth, int Panelheight)
        {
            InitializeComponent();

            imageBitmap = new Bitmap(PanelWidth, Panelheight);

            using (Graphics g = Graphics.FromImage(imageBitmap))
            {
                // Plot geometry example for 270 x 83: PanelWidthKor is 235 and AtBottom is 68. The
                // plot runs from x 22 to 228 and from y 22 to 64, which gives Breite_Panel 202 and
                // Hoehe_Panel 39.
                float PanelWidthKor = PanelWidth - 35;
                float AtLeft = 15;
                float AtTop = 15;
                float AtBottom = Panelheight - 15;

                float x_PanelLinks = AtLeft + 5 + 2;
                float x_PanelRechts = PanelWidthKor - 6 - 1;
                float y_PanelOben = AtTop + 6 + 1;
                float y_PanelUnten = AtBottom - 3 - 1;

                float Breite_Panel = x_PanelRechts - x_PanelLinks - 4;
                float Hoehe_Panel = y_PanelUnten - y_PanelOben - 3;

                // Pixels per minute, with the width split over 24 hours of 60 minutes. For a width
                // of 202, this is about 0.14.
                float Minutenbreite = Breite_Panel / 60 / 24;

                // Half the band thickness. Adding it to the Limit offset puts the line's center
                // midway between Limit and oLimit. For example, with Hoehe_Panel 100, Limit 20 and
                // oLimit 60, the center is 40 pixels above the bottom. A pen 40 wide then covers
                // the 20 to 60 range.
                float uNEoLimit2_Zoom = (uNEoLimit2 - uNELimit2) * Hoehe_Panel / 200;
                float uNEoLimit1_Zoom = (uNEoLimit1 - uNELimit1) * Hoehe_Panel / 200;
                float uNETime_1_2 = (uNETimet2 - uNETimet1) * Minutenbreite;
                float uNETimet1_Zoom = uNETimet1 * Minutenbreite;
                // Length of the trailing yellow band, from t2 to minute 1440. With t2 of 1200 and
                // 0.14 pixels per minute, this is about 34 pixels, so the band ends at the plot's
                // right edge.
                float uNETimet2_Zoom = (1440 - uNETimet2) * Minutenbreite;

                float uNELimit1_Zoom = uNELimit1 * Hoehe_Panel / 100;
                float uNELimit2_Zoom = uNELimit2 * Hoehe_Panel / 100;
                float x_1 = x_PanelLinks + uNETimet1 * Minutenbreite;
                float x_2 = x_PanelLinks + uNETimet2 * Minutenbreite;

                // The first yellow band starts at the plot's left edge, which is minute 0.
                float x_2b = x_PanelLinks;

                SolidBrush solidblack = new SolidBrush(Color.Black);
                SolidBrush solidgrau = new SolidBrush(ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars);
                Pen blackpen = new Pen(solidblack) { Width = 1 };
                Pen graupen = new Pen(solidgrau) { Width = 1 };
                // Sets the thickness directly on the shared pens in ProgramManagement.Gui.Pens.
                // The new widths therefore remain in effect for any other code that draws with
                // those pens.
                ProgramManagement.Gui.Pens.Yellow.Width = (uNEoLimit2 - uNELimit2) * Hoehe_Panel / 100;
                ProgramManagement.Gui.Pens.Green.Width = (uNEoLimit1 - uNELimit1) * Hoehe_Panel / 100;

                g.Clear(Color.White);
                g.DrawLine(blackpen, AtLeft, AtBottom - 3, PanelWidthKor, AtBottom - 3);
                // Vertical axis, drawn 5 pixels right of AtLeft. The short scale ticks below run
                // from AtLeft to that axis.
                g.DrawLine(blackpen, AtLeft + 5, AtBottom + 3, AtLeft + 5, AtTop + 3);
                g.DrawString(
                    Infrastructure.Resources.Properties.Resources.RS_SOC +
                    RuntimeSupport.MainHiddenStrings.Get(104686),
                    GuiConfig.Instance.SmallFont,
                    solidblack,
                    0f, 0f);

                g.DrawString(
                    Infrastructure.Resources.Properties.Resources.RS_Zeit,
                    GuiConfig.Instance.SmallFont, solidblack,
                    PanelWidthKor, AtBottom - 10);

                //Skala
                g.DrawLine(blackpen, AtLeft, y_PanelUnten - Hoehe_Panel / 2, AtLeft + 5, y_PanelUnten - Hoehe_Panel / 2);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(40246), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, AtLeft - 13, y_PanelUnten - Hoehe_Panel / 2);

                g.DrawLine(blackpen, AtLeft, y_PanelUnten - Hoehe_Panel, AtLeft + 5, y_PanelUnten - Hoehe_Panel);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104698), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, AtLeft - 18, y_PanelUnten - Hoehe_Panel);

                // Six time ticks at equal sixths of the plot width, each 240 minutes apart. Their
                // labels are shifted left by a fixed number of pixels: 9 for the first two ticks
                // and 14 for the rest.
                g.DrawLine(blackpen, x_PanelLinks + Breite_Panel * 1 / 6, AtBottom, x_PanelLinks + Breite_Panel * 1 / 6, AtBottom - 5);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104708), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, x_PanelLinks + Breite_Panel * 1 / 6 - 9, AtBottom);
                
                g.DrawLine(blackpen, x_PanelLinks + Breite_Panel * 2 / 6, AtBottom, x_PanelLinks + Breite_Panel * 2 / 6, AtBottom - 5);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104720), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, x_PanelLinks + Breite_Panel * 2 / 6 - 9, AtBottom);

                g.DrawLine(blackpen, x_PanelLinks + Breite_Panel * 3 / 6, AtBottom, x_PanelLinks + Breite_Panel * 3 / 6, AtBottom - 5);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104732), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, x_PanelLinks + Breite_Panel * 3 / 6 - 14, AtBottom);

                g.DrawLine(blackpen, x_PanelLinks + Breite_Panel * 4 / 6, AtBottom, x_PanelLinks + Breite_Panel * 4 / 6, AtBottom - 5);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104746), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, x_PanelLinks + Breite_Panel * 4 / 6 - 14, AtBottom);

                g.DrawLine(blackpen, x_PanelLinks + Breite_Panel * 5 / 6, AtBottom, x_PanelLinks + Breite_Panel * 5 / 6, AtBottom - 5);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104760), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, x_PanelLinks + Breite_Panel * 5 / 6 - 14, AtBottom);

                g.DrawLine(blackpen, x_PanelLinks + Breite_Panel * 6 / 6, AtBottom, x_PanelLinks + Breite_Panel * 6 / 6, AtBottom - 5);
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104774), 
                    GuiConfig.Instance.SmallFont,
                    solidblack, x_PanelLinks + Breite_Panel * 6 / 6 - 14, AtBottom);

                // Green band from x_1 (time t1) across t2 - t1 minutes.
                g.DrawLine(ProgramManagement.Gui.Pens.Green,
                    x_1,
                    y_PanelUnten - uNELimit1_Zoom - uNEoLimit1_Zoom,
                    x_1 + uNETime_1_2,
                    y_PanelUnten - uNELimit1_Zoom - uNEoLimit1_Zoom);
                
                g.DrawLine(ProgramManagement.Gui.Pens.Yellow,
                    x_2b,
                    y_PanelUnten - uNELimit2_Zoom - uNEoLimit2_Zoom,
                    x_2b + uNETimet1_Zoom,
                    y_PanelUnten - uNELimit2_Zoom - uNEoLimit2_Zoom);
                g.DrawLine(ProgramManagement.Gui.Pens.Yellow,
                    x_2,
                    y_PanelUnten - uNELimit2_Zoom - uNEoLimit2_Zoom,
                    x_2 + uNETimet2_Zoom,
                    y_PanelUnten - uNELimit2_Zoom - uNEoLimit2_Zoom);

                //Text im Chart einfügen
                SizeF textsize = g.MeasureString(
                    RuntimeSupport.MainHiddenStrings.Get(104788), 
                    GuiConfig.Instance.AlsavexFont);

                // Half the measured text size is subtracted from the band center, so each label is
                // centered on its band. The size measured here is reused for both label strings.
                float textsizeX = textsize.Width / 2, textsizeY = textsize.Height / 2;
                g.DrawString(
                    RuntimeSupport.MainHiddenStrings.Get(104788), 
                    GuiConfig.Instance.AlsavexFont,
                    solidblack,
                    x_1 + uNETime_1_2 / 2 - textsizeX,
                    y_PanelUnten - uNELimit1_Zoom - uNEoLimit1_Zoom - textsizeY);

                g.DrawString(RuntimeSupport.MainHiddenStrings.Get(104796), 
                    GuiConfig.Instance.AlsavexFont,
                    solidblack,
                    x_2b + uNETimet1_Zoom / 2 - textsizeX,
                    y_PanelUnten - uNELimit2_Zoom - uNEoLimit2_Zoom - textsizeY);

                g.DrawString(RuntimeSupport.MainHiddenStrings.Get(104796), 
                    GuiConfig.Instance.AlsavexFont,
                    solidblack,
                    x_2 + uNETimet2_Zoom / 2 - textsizeX,
                    y_PanelUnten - uNELimit2_Zoom - uNEoLimit2_Zoom - textsizeY);

                pictureBox1.Image = imageBitmap;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The PictureBox fills the control and auto-sizes to the image assigned to it in the
        /// constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "ucChart";
            this.pictureBox1.Size = new System.Drawing.Size(270, 83);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ucChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "ucChart";
            this.Size = new System.Drawing.Size(270, 83);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.ComponentModel.IContainer components;
#pragma warning disable 1591
        #region Member Variables
        private System.Windows.Forms.PictureBox pictureBox1;
        #endregion
#pragma warning restore 1591
    }
}
