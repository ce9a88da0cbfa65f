/*
 * Draws a horizontal scale bar with four numeric editors above it, for an outer (absolute) and an
 * inner (relative) range, and redraws the bar whenever any editor's value changes. Each paint pass
 * does four things in order. It chains the editors' min/max limits so their values stay ordered.
 * It renders ticks and coloured segments into a new bitmap. It moves each editor above its marker.
 * Then it nudges the editors apart so they neither overlap nor leave the picture box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace BravoMex.PV.GUI
{
	public class BalkenVierZahlen : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Pixel distance between neighbouring ticks, set on each paint pass before ValueToPosition
		/// reads it.
		/// </summary>
		private double tickSpacing;
		private System.ComponentModel.IContainer components = null;

		#region Controls

		/// <summary>
		/// Left to right on the bar the editors run absMin, relMin, relMax, absMax, and
		/// UpdateLimits keeps their values in that order.
		/// </summary>
		UltraNumericEditor absMaxEditor;
		UltraNumericEditor relMaxEditor;
		UltraNumericEditor relMinEditor;
		UltraNumericEditor absMinEditor;
		private System.Windows.Forms.PictureBox barPictureBox;

		#endregion

		#region Events
		/// <summary>
		/// Every edit triggers a full repaint, which also re-chains the limits of all four editors.
		/// </summary>
		void Editor_ValueChanged(object sender, EventArgs e)
		{
			PaintModulanzahl();
		}

		/// <summary>
		/// Assigns the editor's current Value back to itself when the typed input fails validation.
		/// </summary>
		void Editor_ValidationError(object sender, ValidationErrorEventArgs e)
		{
			UltraNumericEditor uned = (UltraNumericEditor)sender;
			uned.Value = uned.Value;
		}

		#endregion

		#region Startup

		public BalkenVierZahlen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

			// The first paint sets tickSpacing, lays out the editors and applies the limit chain
			// before the control is shown.
			PaintModulanzahl();
		}

		#endregion

		#region Misc

		/// <summary>
		/// Absolut bis
		/// </summary>
		public double AbsMax
		{
			get { return Convert.ToDouble(absMaxEditor.Value); }
			set { absMaxEditor.Value = value; }
		}

		/// <summary>
		/// Absolut von
		/// </summary>
		public double AbsMin
		{
			get { return Convert.ToDouble(absMinEditor.Value); }
			set { absMinEditor.Value = value; }
		}

		/// <summary>
		/// Von
		/// </summary>
		public double From
		{
			// The lower bound of the absMin editor is also the origin of the scale: tick 0 is
			// labelled with this value.
			get { return Convert.ToDouble(absMinEditor.MinValue); }
			set { absMinEditor.MinValue = value; }
		}

		/// <summary>
		/// Relativ bis
		/// </summary>
		public double RelMax
		{
			get { return Convert.ToDouble(relMaxEditor.Value); }
			set { relMaxEditor.Value = value; }
		}

		/// <summary>
		/// Relativ von
		/// </summary>
		public double RelMin
		{
			get { return Convert.ToDouble(relMinEditor.Value); }
			set { relMinEditor.Value = value; }
		}

		/// <summary>
		/// Bis
		/// </summary>
		public double To
		{
			// Only limits the absMax editor; the drawn scale always spans From to From + 150,
			// whatever this is.
			get { return Convert.ToDouble(absMaxEditor.MaxValue); }
			set { absMaxEditor.MaxValue = value; }
		}

		#endregion

		#region Methods

		#region Methods to set position

		/// <summary>
		/// Each tick stands for 10 units, offset 4 px from the left. With tickSpacing 28 and From
		/// 0, the value 25 gives 2.5 steps, so the result is 4 + 70 = 74. Convert.ToInt32 rounds
		/// half to even.
		/// </summary>
		private int ValueToPosition(object value)
		{
			double steps = (Convert.ToDouble(value) - From) / 10;
			return (4 + Convert.ToInt32(tickSpacing * steps));
		}

		private bool Overlaps(UltraNumericEditor left, UltraNumericEditor right)
		{
			return (left.Left + left.Width - right.Left) > 0;
		}

		/// <summary>
		/// The inner pair is separated first. Then the outer editors are pushed outward. Then the
		/// whole row is shifted back inside the left edge and afterwards the right edge, moving a
		/// neighbour only if it now overlaps.
		/// </summary>
		private void ResolveOverlaps()
		{
			int overlap;

			#region Nach links schieben
			//Links so weit wie möglich
			overlap = relMinEditor.Left + relMinEditor.Width - relMaxEditor.Left;
			if (overlap > 0)
			{
				// Integer halves: an overlap of 5 moves each editor by 2, so 1 px of overlap
				// remains.
				relMinEditor.Left = relMinEditor.Left - overlap / 2;
				relMaxEditor.Left = relMaxEditor.Left + overlap / 2;
			}

			overlap = absMinEditor.Left + absMinEditor.Width - relMinEditor.Left;
			if (overlap > 0)
				absMinEditor.Left = absMinEditor.Left - overlap;

			overlap = relMaxEditor.Left + relMaxEditor.Width - absMaxEditor.Left;
			if (overlap > 0)
				absMaxEditor.Left = absMaxEditor.Left + overlap;

			//Letztes Texfeld links am Rand prüfen
			overlap = absMinEditor.Left;
			// A negative Left means absMin sticks out past the left edge by that many pixels.
			if (overlap < 0)
			{
				overlap = Math.Abs(overlap);
				absMinEditor.Left = absMinEditor.Left + overlap;
				if (Overlaps(absMinEditor, relMinEditor))
					relMinEditor.Left = relMinEditor.Left + overlap;
				if (Overlaps(relMinEditor, relMaxEditor))
					relMaxEditor.Left = relMaxEditor.Left + overlap;
				if (Overlaps(relMaxEditor, absMaxEditor))
					absMaxEditor.Left = absMaxEditor.Left + overlap;
			}
			#endregion

			#region Nach rechts schieben
			//Rechts so weit wie möglich
			overlap = absMaxEditor.Left + absMaxEditor.Width - barPictureBox.Width;
			// The right-edge pass runs last, so when the row is wider than the box the right edge
			// wins.
			if (overlap > 0)
			{
				absMaxEditor.Left = absMaxEditor.Left - overlap;
				if (Overlaps(relMaxEditor, absMaxEditor))
					relMaxEditor.Left = relMaxEditor.Left - overlap;
				if (Overlaps(relMinEditor, relMaxEditor))
					relMinEditor.Left = relMinEditor.Left - overlap;
				if (Overlaps(absMinEditor, relMinEditor))
					absMinEditor.Left = absMinEditor.Left - overlap;
			}
			#endregion
		}

		/// <summary>
		/// The editor's left edge goes 20 px left of the marker, which roughly centres a 45 px
		/// editor. It is then clamped to stay within the picture box.
		/// </summary>
		private void PlaceEditor(UltraNumericEditor editor, int position)
		{
			editor.Left = position - 20;
			if (editor.Left < 0)
				editor.Left = 0;

			if(editor.Left + editor.Width > barPictureBox.Width)
				editor.Left = barPictureBox.Width - editor.Width;
		}

		#endregion

		/// <summary>
		/// Makes each editor's bounds its neighbours' values, so entries must satisfy absMin ≤
		/// relMin ≤ relMax ≤ absMax. The outermost bounds, From and To, are not touched here.
		/// </summary>
		private void UpdateLimits()
		{
			absMinEditor.MaxValue = relMinEditor.Value;
			relMinEditor.MinValue = absMinEditor.Value;
			relMinEditor.MaxValue = relMaxEditor.Value;
			relMaxEditor.MinValue = relMinEditor.Value;
			relMaxEditor.MaxValue = absMaxEditor.Value;
			absMaxEditor.MinValue = relMaxEditor.Value;
		}

        /// <summary>
        /// Write-only; switches the four editors together but leaves the bar itself unchanged.
        /// </summary>
        public bool IsEnabled
        {
            set
            {
                absMaxEditor.Enabled = value;
                relMaxEditor.Enabled = value;
                relMinEditor.Enabled = value;
                absMinEditor.Enabled = value;
            }
        }

        public void PaintModulanzahl()
		{
			// Limits are re-chained before drawing so that the values just read match the ordering
			// rule.
			UpdateLimits();
			Bitmap img = new Bitmap(barPictureBox.Width, barPictureBox.Height);
			using (Graphics g = Graphics.FromImage(img))
			{
				SolidBrush sb = new SolidBrush(((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BordersMainMenuFonts);
				BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Pens.Yellow.Width = 1;
				Pen p = new Pen(sb);
				p.Width = 3;
				Pen p2 = new Pen(sb);
				p2.Width = 1;

                int laengeLeiste = barPictureBox.Width - 30;

                g.Clear(Color.White);

				g.DrawRectangle(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Pens.Yellow, 4, 35, laengeLeiste - 4, 10);
				g.FillRectangle(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Brushes.Yellow, 4, 35, laengeLeiste - 4, 10);
                // The division is integer: width 451 gives a bar length of 421 and a spacing of
                // 28, not 28.07.
                tickSpacing = (laengeLeiste / 15);
                for (int i = 0; i <= 15; i++)
				{
					int tickX = 4 + Convert.ToInt32(tickSpacing * i);
					g.DrawLine(p2, new Point(tickX, 50), new Point(tickX, 52));
					// Sixteen labels, From, From+10 … From+150, are drawn under the ticks.
					g.DrawString((From + i * 10).ToString(),
						QuareTix.Common.Forms.GuiConfig.Instance.SmallFont, sb, 
						new PointF(tickX - 5, 55));
				}

				#region Balken
				int absMinPos;
				absMinPos = ValueToPosition(absMinEditor.Value);
				// Red from the bar start to absMin marks the area below the absolute range.
				g.FillRectangle(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Brushes.Red, 
					4, 35, absMinPos - 4, 10);
				g.DrawLine(p, new Point(absMinPos, 28), new Point(absMinPos, 45));
				PlaceEditor(absMinEditor, absMinPos);

				int relMinPos;
				relMinPos = ValueToPosition(relMinEditor.Value);
				PlaceEditor(relMinEditor, relMinPos);

				int relMaxPos;
				relMaxPos = ValueToPosition(relMaxEditor.Value);
				// Green spans the relative range between relMin and relMax.
				g.FillRectangle(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Brushes.Green, 
					relMinPos, 35, relMaxPos - relMinPos, 10);
				g.DrawLine(p2, new Point(relMinPos, 31), new Point(relMinPos, 45));
				g.DrawLine(p2, new Point(relMaxPos, 31), new Point(relMaxPos, 45));
				PlaceEditor(relMaxEditor, relMaxPos);

				int absMaxPos;
				absMaxPos = ValueToPosition(absMaxEditor.Value);
				// Red from absMax to the bar end marks the area above the absolute range.
				g.FillRectangle(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Brushes.Red, 
					absMaxPos, 35, laengeLeiste - absMaxPos, 10);

				g.DrawLine(p, new Point(absMaxPos, 28), new Point(absMaxPos, 45));
				PlaceEditor(absMaxEditor, absMaxPos);

				// Overlaps can only be resolved once all four editors have their marker positions.
				ResolveOverlaps();
				#endregion

			}
			// The previous bitmap is disposed before the new one replaces it, so each repaint does
			// not leave an old image behind.
			if (barPictureBox.Image != null)
			{
				barPictureBox.Image.Dispose();
			}
			barPictureBox.Image = img;
		}

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.absMaxEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.relMaxEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.relMinEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.absMinEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.barPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.absMaxEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relMaxEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.relMinEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.absMinEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // absMaxEditor
            // 
            this.absMaxEditor.AlwaysInEditMode = true;
            this.absMaxEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.absMaxEditor.BorderStyle = (Infragistics.Win.UIElementBorderStyle)16;
            this.absMaxEditor.DisplayStyle = (Infragistics.Win.EmbeddableElementDisplayStyle)5;
            this.absMaxEditor.Location = new System.Drawing.Point(356, 4);
            this.absMaxEditor.MaskInput = "";
            this.absMaxEditor.Name = "textBox4";
            this.absMaxEditor.NumericType = (Infragistics.Win.UltraWinEditors.NumericType)1;
            this.absMaxEditor.PromptChar = ' ';
            this.absMaxEditor.Size = new System.Drawing.Size(45, 21);
            this.absMaxEditor.TabIndex = 26;
            this.absMaxEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.absMaxEditor.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            this.absMaxEditor.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
            // 
            // relMaxEditor
            // 
            this.relMaxEditor.AlwaysInEditMode = true;
            this.relMaxEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.relMaxEditor.BorderStyle = (Infragistics.Win.UIElementBorderStyle)12;
            this.relMaxEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.relMaxEditor.Location = new System.Drawing.Point(206, 4);
            this.relMaxEditor.MaskInput = "";
            this.relMaxEditor.Name = "textBox3";
            this.relMaxEditor.NumericType = (Infragistics.Win.UltraWinEditors.NumericType)1;
            this.relMaxEditor.PromptChar = ' ';
            this.relMaxEditor.Size = new System.Drawing.Size(45, 22);
            this.relMaxEditor.TabIndex = 25;
            this.relMaxEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.relMaxEditor.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            this.relMaxEditor.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
            // 
            // relMinEditor
            // 
            this.relMinEditor.AlwaysInEditMode = true;
            this.relMinEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.relMinEditor.Location = new System.Drawing.Point(119, 4);
            this.relMinEditor.MaskInput = "";
            this.relMinEditor.Name = "textBox2";
            this.relMinEditor.NumericType = (Infragistics.Win.UltraWinEditors.NumericType)1;
            this.relMinEditor.PromptChar = ' ';
            this.relMinEditor.Size = new System.Drawing.Size(45, 21);
            this.relMinEditor.TabIndex = 24;
            this.relMinEditor.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            this.relMinEditor.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
            // 
            // absMinEditor
            // 
            this.absMinEditor.AlwaysInEditMode = true;
            this.absMinEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.absMinEditor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.absMinEditor.Location = new System.Drawing.Point(29, 4);
            this.absMinEditor.MaskInput = "";
            this.absMinEditor.MaxValue = 2147;
            this.absMinEditor.MinValue = -2147;
            this.absMinEditor.Name = "textBox1";
            this.absMinEditor.NumericType = (Infragistics.Win.UltraWinEditors.NumericType)1;
            this.absMinEditor.PromptChar = ' ';
            this.absMinEditor.Size = new System.Drawing.Size(45, 22);
            this.absMinEditor.TabIndex = 23;
            this.absMinEditor.ValueChanged += new System.EventHandler(this.Editor_ValueChanged);
            this.absMinEditor.ValidationError += new UltraNumericEditorBase.ValidationErrorEventHandler(this.Editor_ValidationError);
            // 
            // barPictureBox
            // 
            this.barPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.barPictureBox.Location = new System.Drawing.Point(0, 0);
            this.barPictureBox.Name = "pictureBox1";
            this.barPictureBox.Size = new System.Drawing.Size(451, 64);
            this.barPictureBox.TabIndex = 22;
            this.barPictureBox.TabStop = false;
            // 
            // BalkenVierZahlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.absMaxEditor);
            this.Controls.Add(this.relMaxEditor);
            this.Controls.Add(this.relMinEditor);
            this.Controls.Add(this.absMinEditor);
            this.Controls.Add(this.barPictureBox);
            this.Name = "BalkenVierZahlen";
            this.Size = new System.Drawing.Size(451, 64);
            ((System.ComponentModel.ISupportInitialize)(this.absMaxEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relMaxEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.relMinEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.absMinEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
