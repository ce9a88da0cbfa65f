/*
 * Draws a static chart once, in the constructor, into a bitmap shown by a docked picture box. The
 * chart has an x axis labelled in steps of 4 up to 24, a y axis with 50 and 100 ticks only on a 0
 * to 100 scale, and one horizontal band per zone. Each band spans the zone's start and end times,
 * its thickness runs from its bottom value to its top value, and its text is centred on it.
 * Nothing here redraws later.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucChart : UserControl
    {
        private readonly Bitmap chartBitmap;
        public ucChart(List<Zone> zones, string yAxisLabel, int yAxisMax, int panelWidth, int panelHeight)
        {
            // Must run first, because it creates pictureBox, which receives the finished bitmap at
            // the end of the constructor.
            InitializeComponent();
            this.chartBitmap = new Bitmap(panelWidth, panelHeight);
            using (Graphics g = Graphics.FromImage(chartBitmap))
            {
                // X and y are the right and bottom ends of the axes, Y and x the top and left
                // margins; at the designer size 270x83 they are 235, 68, 15 and 15.
                float X = panelWidth - 35;
                float Y = 15;
                float x = 15;
                float y = panelHeight - 15;

                // Plot bounds inside the axes, for 270x83: xmin 22, xmax 229, ymin 22, ymax 65,
                // where ymax is also the x axis line drawn at y - 3.
                float xmin = x + 5 + 2;
                float xmax = X - 6;
                float ymin = Y + 6 + 1;
                float ymax = y - 3;

                // Usable plot width and height in pixels; 203 and 40 for 270x83.
                float X2 = xmax - xmin - 4;
                float Y2 = ymax - ymin - 3;

                // 1440 time units span X2, which the tick labels mark as 24, so each label step of
                // 4 is 240 units; for X2 = 203 this is about 0.141 pixels per unit.
                float xfaktor = X2 / 1440.0f;


                SolidBrush mBrush = new SolidBrush(Color.Black);
                SolidBrush ggBrush = new SolidBrush(ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars);

                Pen mPen = new Pen(mBrush) { Width = 1 };
                Pen ggPen = new Pen(ggBrush);

                // set width
                ggPen.Width = 1;

                // clear everything
                g.Clear(Color.White);

                g.DrawLine(mPen, x, y - 3, X, y - 3);
                g.DrawLine(mPen, x + 5, y + 3, x + 5, Y + 3);

                g.DrawString(yAxisLabel, QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, 0, 0);
                g.DrawString(Resources.RS_Zeit, QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, X, y - 10);


                // Any yAxisMax other than 100 gets a y axis with no value ticks.
                if (yAxisMax == 100)
                {
                    g.DrawLine(mPen, x, ymax - (Y2 / 2), x + 5, ymax - (Y2 / 2));
                    g.DrawString("50", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, x - 13, ymax - (Y2 / 2));
                    g.DrawLine(mPen, x, ymax - (Y2), x + 5, ymax - (Y2));
                    g.DrawString("100", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, x - 18, ymax - (Y2));
                }

                // Ticks sit at sixths of X2; labels shift left by 9 pixels, or 14 for two digits,
                // to sit roughly under the tick.
                g.DrawLine(mPen, xmin + (X2 * 1f / 6), y, xmin + (X2 * 1f / 6), y - 5);
                g.DrawString("4", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, xmin + (X2 * 1.0f / 6) - 9, y);
                g.DrawLine(mPen, xmin + (X2 * 2f / 6), y, xmin + (X2 * 2f / 6), y - 5);
                g.DrawString("8", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, xmin + (X2 * 2.0f / 6) - 9, y);
                g.DrawLine(mPen, xmin + (X2 * 3f / 6), y, xmin + (X2 * 3f / 6), y - 5);
                g.DrawString("12", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, xmin + (X2 * 3.0f / 6) - 14, y);
                g.DrawLine(mPen, xmin + (X2 * 4f / 6), y, xmin + (X2 * 4f / 6), y - 5);
                g.DrawString("16", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, xmin + (X2 * 4.0f / 6) - 14, y);
                g.DrawLine(mPen, xmin + (X2 * 5f / 6), y, xmin + (X2 * 5f / 6), y - 5);
                g.DrawString("20", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, xmin + (X2 * 5.0f / 6) - 14, y);
                g.DrawLine(mPen, xmin + (X2 * 6f / 6), y, xmin + (X2 * 6f / 6), y - 5);
                g.DrawString("24", QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, mBrush, xmin + (X2 * 6.0f / 6) - 14, y);

                foreach (Zone zone in zones)
                {
                    // Values become pixels through Y2 / yAxisMax; e.g. Y2 40, yAxisMax 100,
                    // ValueBottom 20 and ValueTop 60 give bottom 8 and width 16.
                    float xstart = xmin + zone.TimeStart * xfaktor;
                    float bottom = (float)zone.ValueBottom * Y2 / yAxisMax;
                    float width = ((float)(zone.ValueTop - zone.ValueBottom) * Y2 / (float)yAxisMax);
                    float widthhalf = width / 2;
                    float xwidth = (zone.TimeEnd - zone.TimeStart) * xfaktor;

                    // The pen is as thick as the band and the line runs half a width above the
                    // bottom, so the band fills from ValueBottom to ValueTop (ymax - 8 up to ymax
                    // - 24 in the example). The zone's own Pen keeps this width after the call.
                    zone.Pen.Width = width;
                    g.DrawLine(zone.Pen, xstart, (ymax - bottom) - widthhalf, xstart + xwidth, (ymax - bottom) - widthhalf);

                    // Half the measured text size centres the label on the middle of the band in
                    // both directions.
                    SizeF size = g.MeasureString(zone.Text, QuareTix.Common.Forms.GuiConfig.Instance.AlsavexFont);
                    float rtwidth = size.Width / 2;
                    float rtheight = size.Height / 2;

                    g.DrawString(zone.Text, QuareTix.Common.Forms.GuiConfig.Instance.AlsavexFont,
                                 mBrush, xstart + xwidth / 2 - rtwidth, ymax - bottom - widthhalf - rtheight);
                }

                ImageHelper.SetPictureBoxImage(pictureBox, chartBitmap);
            }
        }

        private IContainer components = null;
        private PictureBox pictureBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox = new PictureBox();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.Transparent;
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.ImeMode = ImeMode.NoControl;
            this.pictureBox.Location = new Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(270, 83);
            this.pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // ucChart
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Name = "ucChart";
            this.Size = new Size(270, 83);
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
