/*
 * Draws a horizontal scale bar with four numeric editors for two outer and two inner limits,
 * marking the range below the lowest limit and above the highest in red and the band between the
 * inner limits in green. A value change in any editor calls PaintBalken. It first chains the
 * editors' Min/Max bounds so the values stay ordered ebm4 ≤ ebm3 ≤ ebm2 ≤ ebm, then renders a
 * bitmap and moves each editor above its mark. PaintBalken stores the pixels-per-step factor in
 * aIntervall, which OrteAngeben reads, so positions are only valid after that step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.Common.Forms;
using Infragistics.Win.UltraWinEditors;

namespace BravoMex.PV.Desktop.WinForms
{
    public class BalkenVierZahlen : UserControl
    {
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ebm;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ebm2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ebm3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ebm4;
        /// <summary>
        /// Pixel width of one 10-unit scale step, set in PaintBalken and read by OrteAngeben.
        /// </summary>
        private double aIntervall;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;

        public BalkenVierZahlen()
        {
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            PaintBalken();
        }


        #region public properties

        public double AbsMax
        {
            get { return Convert.ToDouble(ebm.Value); }
            set { ebm.Value = value; }
        }

        public double AbsMin
        {
            get { return Convert.ToDouble(ebm4.Value); }
            set { ebm4.Value = value; }
        }

        /// <summary>
        /// From and To are editor bounds, not values: the scale runs from ebm4's MinValue to ebm's
        /// MaxValue, which Max_Wert_fixen leaves untouched.
        /// </summary>
        public double From
        {
            get { return Convert.ToDouble(ebm4.MinValue); }
            set { ebm4.MinValue = value; }
        }

        public bool IsEnabled
        {
            set
            {
                ebm.Enabled = value;
                ebm2.Enabled = value;
                ebm3.Enabled = value;
                ebm4.Enabled = value;
            }
        }

        public double RelMax
        {
            get { return Convert.ToDouble(ebm2.Value); }
            set { ebm2.Value = value; }
        }

        public double RelMin
        {
            get { return Convert.ToDouble(ebm3.Value); }
            set { ebm3.Value = value; }
        }

        public double To
        {
            get { return Convert.ToDouble(ebm.MaxValue); }
            set { ebm.MaxValue = value; }
        }

        #endregion
        #region private methods


        public void PaintBalken()
        {
            Max_Wert_fixen();
            // With both outer limits at 0 the method returns before drawing, so the picture keeps
            // its previous image.
            if (AbsMin == 0 && AbsMax == 0) return;
            Bitmap bild = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            using (Graphics g = Graphics.FromImage(bild))
            {
                SolidBrush sb = new SolidBrush(ProgramManagement.Gui.Colors.BordersMainMenuFonts);
                ProgramManagement.Gui.Pens.Yellow.Width = 1;
                Pen pb = new Pen(sb);
                pb.Width = 3;
                Pen pb1 = new Pen(sb);
                pb1.Width = 1;
                int breite = pictureBox1.Width - 30;
                g.Clear(Color.White);
                g.DrawRectangle(ProgramManagement.Gui.Pens.Yellow, 4, 35, breite - 4, 10);
                g.FillRectangle(ProgramManagement.Gui.Brushes.Yellow, 4, 35, breite - 4, 10);

                int hohl = 10;
                // intervall is the number of 10-unit steps and aIntervall the pixels per step;
                // e.g. From 0, To 100 and a 451-pixel picture give breite 421, intervall 10 and
                // aIntervall 42.1, so ticks sit at 4, 46, 88 and so on, labelled 0, 10, 20.
                double intervall = (To - From) / hohl;
                aIntervall = breite / intervall;
                for (int i = 0; i <= intervall; i++)

                {
                    int orte = 4 + Convert.ToInt32(aIntervall * i);
                    g.DrawLine(pb1, new Point(orte, 50), new Point(orte, 52));
                    g.DrawString((From + i * hohl).ToString(), GuiConfig.Instance.SmallFont, sb,
                        new PointF((float)orte - 5, 55));
                }

                int x = OrteAngeben(ebm4.Value);
                g.FillRectangle(ProgramManagement.Gui.Brushes.Red, 4, 35, x - 4, 10);
                g.DrawLine(pb, new Point(x, 28), new Point(x, 45));
                UltraNumericVorostionieren(ebm4, x);

                int x1 = OrteAngeben(ebm3.Value);
                UltraNumericVorostionieren(ebm3, x1);

                int x2 = OrteAngeben(ebm2.Value);
                // Green band between the two inner limits, bounded by thin lines.
                g.FillRectangle(ProgramManagement.Gui.Brushes.Green, x1, 35, x2 - x1, 10);
                g.DrawLine(pb1, new Point(x1, 31), new Point(x1, 45));
                g.DrawLine(pb1, new Point(x2, 31), new Point(x2, 45));
                UltraNumericVorostionieren(ebm2, x2);


                int x3 = OrteAngeben(ebm.Value);
                g.FillRectangle(ProgramManagement.Gui.Brushes.Red, x3, 35, breite - x3, 10);
                g.DrawLine(pb, new Point(x3, 28), new Point(x3, 45));
                UltraNumericVorostionieren(ebm, x3);

                // Runs after all four editors are placed, since it compares their final positions.
                AllesAufOkSetzen();
            }
            ImageHelper.SetPictureBoxImage(pictureBox1, bild);
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void ebm4_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
        {
            ((UltraNumericEditor)sender).Value = ((UltraNumericEditor)sender).Value;
        }

        /// <summary>
        /// Shared ValueChanged handler of all four editors, so any edit repaints the whole bar.
        /// </summary>
        private void ebm_ValueChanged(object sender, EventArgs e)
        {
            PaintBalken();
        }

        private int OrteAngeben(object o)
        {
            // Converts a value into 10-unit steps from From, then into pixels plus the 4-pixel
            // margin; with the numbers above, 30 gives 3 steps and 126.3 pixels, rounded to 126,
            // so x = 130.
            double startpunkt = (Convert.ToDouble(o) - From) / 10;
            int x = 4 + Convert.ToInt32(aIntervall * startpunkt);
            return x;
        }

        private bool TheyCross(UltraNumericEditor ebm, UltraNumericEditor ebm2)
        {
            // True when the first editor's right edge lies past the second's left edge.
            return ebm.Left + ebm.Width - ebm2.Left > 0 ? true : false;
        }

        /// <summary>
        /// Resolves overlaps in a fixed order. The inner editors split their overlap, the lowest
        /// editor moves left away from ebm3, and the highest moves right away from ebm2. A negative
        /// left edge, and then a right edge beyond the picture, is shifted back, and the shift is
        /// passed on only to editors still overlapping their neighbour.
        /// </summary>
        private void AllesAufOkSetzen()
        {
            int erg = ebm3.Left + ebm3.Width - ebm2.Left;
            if (erg > 0)
            {
                // Example: ebm3 at 100 with width 45 and ebm2 at 130 overlap by 15; integer halves
                // move them to 93 and 137, so an odd overlap keeps one pixel.
                ebm3.Left = ebm3.Left - erg / 2;
                ebm2.Left = ebm2.Left + erg / 2;
            }
            erg = ebm4.Left + ebm4.Width - ebm3.Left;
            if (erg > 0)
            {
                ebm4.Left = ebm4.Left - erg;
            }
            erg = ebm2.Left + ebm2.Width - ebm.Left;
            if (erg > 0)
            {
                ebm.Left = ebm.Left + erg;
            }
            int pos = ebm4.Left;
            if (pos < 0)
            {
                pos = Math.Abs(pos);
                ebm4.Left = ebm4.Left + pos;
                if (TheyCross(ebm4, ebm3))
                {
                    ebm3.Left = ebm3.Left + pos;
                }
                if (TheyCross(ebm3, ebm2))
                {
                    ebm2.Left = ebm2.Left + pos;
                }
                if (TheyCross(ebm2, ebm))
                {
                    ebm.Left = ebm.Left + pos;
                }
            }

            erg = ebm.Left + ebm.Width - pictureBox1.Width;
            if (erg > 0)
            {
                ebm.Left = ebm.Left - erg;
                if (TheyCross(ebm2, ebm))
                {
                    ebm2.Left = ebm2.Left - erg;
                }
                if (TheyCross(ebm3, ebm2))
                {
                    ebm3.Left = ebm3.Left - erg;
                }
                if (TheyCross(ebm4, ebm3))
                {
                    ebm4.Left = ebm4.Left - erg;
                }
            }
        }

        /// <summary>
        /// Places an editor 20 pixels left of its mark, clamped left first and then right, so an
        /// editor wider than the picture ends with a negative Left.
        /// </summary>
        private void UltraNumericVorostionieren(UltraNumericEditor ebm, int x)
        {
            ebm.Left = x - 20;
            if (ebm.Left < 0)
            {
                ebm.Left = 0;
            }
            if (ebm.Left + ebm.Width > pictureBox1.Width)
            {
                ebm.Left = pictureBox1.Width - ebm.Width;
            }
        }

        /// <summary>
        /// prueft das die richtigen Grenzen angegeben werden
        /// </summary>
        private void Max_Wert_fixen()
        {
            // Each editor's allowed range is bounded by its neighbours' current values, which
            // keeps later edits in order.
            ebm4.MaxValue = ebm3.Value;
            ebm3.MinValue = ebm4.Value;
            ebm3.MaxValue = ebm2.Value;
            ebm2.MinValue = ebm3.Value;
            ebm2.MaxValue = ebm.Value;
            ebm.MinValue = ebm2.Value;
        }

        #endregion



        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.ebm = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ebm2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ebm3 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ebm4 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ebm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebm2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebm3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebm4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // ebm
            // 
            this.ebm.AlwaysInEditMode = true;
            this.ebm.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ebm.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.ebm.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.VisualStudio2005;
            this.ebm.Location = new System.Drawing.Point(356, 4);
            this.ebm.MaskInput = "-{num}.{num}";
            this.ebm.Name = "ebm";
            this.ebm.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ebm.PromptChar = ' ';
            this.ebm.Size = new System.Drawing.Size(45, 21);
            this.ebm.TabIndex = 26;
            this.ebm.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ebm.ValueChanged += new System.EventHandler(this.ebm_ValueChanged);
            this.ebm.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.ebm4_ValidationError);
            // 
            // ebm2
            // 
            this.ebm2.AlwaysInEditMode = true;
            this.ebm2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ebm2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded3;
            this.ebm2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ebm2.Location = new System.Drawing.Point(206, 4);
            this.ebm2.MaskInput = "-{num}.{num}";
            this.ebm2.Name = "ebm2";
            this.ebm2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ebm2.PromptChar = ' ';
            this.ebm2.Size = new System.Drawing.Size(45, 22);
            this.ebm2.TabIndex = 25;
            this.ebm2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ebm2.ValueChanged += new System.EventHandler(this.ebm_ValueChanged);
            this.ebm2.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.ebm4_ValidationError);
            // 
            // ebm3
            // 
            this.ebm3.AlwaysInEditMode = true;
            this.ebm3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ebm3.Location = new System.Drawing.Point(119, 4);
            this.ebm3.MaskInput = "-{num}.{num}";
            this.ebm3.Name = "ebm3";
            this.ebm3.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ebm3.PromptChar = ' ';
            this.ebm3.Size = new System.Drawing.Size(45, 21);
            this.ebm3.TabIndex = 24;
            this.ebm3.ValueChanged += new System.EventHandler(this.ebm_ValueChanged);
            this.ebm3.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.ebm4_ValidationError);
            // 
            // ebm4
            // 
            this.ebm4.AlwaysInEditMode = true;
            this.ebm4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ebm4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ebm4.Location = new System.Drawing.Point(29, 4);
            this.ebm4.MaskInput = "-{num}.{num}";
            this.ebm4.MaxValue = 2147;
            this.ebm4.MinValue = -2147;
            this.ebm4.Name = "ebm4";
            this.ebm4.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.ebm4.PromptChar = ' ';
            this.ebm4.Size = new System.Drawing.Size(45, 22);
            this.ebm4.TabIndex = 23;
            this.ebm4.ValueChanged += new System.EventHandler(this.ebm_ValueChanged);
            this.ebm4.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.ebm4_ValidationError);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(451, 64);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // BalkenVierZahlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ebm);
            this.Controls.Add(this.ebm2);
            this.Controls.Add(this.ebm3);
            this.Controls.Add(this.ebm4);
            this.Controls.Add(this.pictureBox1);
            this.Name = "BalkenVierZahlen";
            this.Size = new System.Drawing.Size(451, 64);
            ((System.ComponentModel.ISupportInitialize)(this.ebm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebm4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
