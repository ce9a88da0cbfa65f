/*
 * Draws a bar with two numeric editors: a yellow track, green from the left edge up to the
 * relative value and red from the absolute value to the right end. Any value change in either
 * editor reruns PaintModulanzahl. It first couples the editors' limits, then renders a fresh
 * bitmap into the picture box and moves each editor above its marker. _scaleFactor is written
 * during drawing and read by GetXPosition, so positions follow the latest repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Infragistics.Win.UltraWinEditors;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.WpfGUI;
using Properties = PVSOLpremium.Properties.Resources;

namespace BravoMex.PV.GUI
{
public class BalkenZweiZahlen : UserControl
{
		public BalkenZweiZahlen()
		{
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			// Paints once at construction so the bar matches the designer's initial values before
			// any edit.
			PaintModulanzahl();
		}

		/// <summary>
		/// The lower bound of the relative editor; together with To it sets the outer range the two
		/// values can take.
		/// </summary>
		public double From
		{
			get => Convert.ToDouble(_numRel.MinValue);
			set => _numRel.MinValue = value;
		}


		public double To
		{
			get => Convert.ToDouble(_numAbs.MaxValue);
			set => _numAbs.MaxValue = value;
		}


		public double RelVal
		{
			get => Convert.ToDouble(_numRel.Value);
			set => _numRel.Value = value;
		}


		public double AbsVal
		{
			get => Convert.ToDouble(_numAbs.Value);
			set => _numAbs.Value = value;
		}

		public void PaintModulanzahl()
		{
			// Runs before drawing so that the relative value can never exceed the absolute value,
			// and the absolute value can never drop below the relative one.
			SetMaxMinValues();

			var bitmap = new Bitmap(_picture.Width, _picture.Height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				var baseBrush = new SolidBrush(ProgramManagement.Gui.Colors.BordersMainMenuFonts);
				var bluePenStrong = new Pen(baseBrush) { Width = 3f };
				var bluePenThin = new Pen(baseBrush) { Width = 1f };

				int picwidth = _picture.Width - 30;

				graphics.Clear(Color.White);

				// This pen is shared through ProgramManagement.Gui, so its width is set here
				// rather than relying on its current state.
				ProgramManagement.Gui.Pens.Yellow.Width = 1;
				graphics.DrawRectangle(ProgramManagement.Gui.Pens.Yellow, new Rectangle(1 * 4, 35, picwidth - 4, 10));
				graphics.FillRectangle(ProgramManagement.Gui.Brushes.Yellow, new Rectangle(1 * 4, 35, picwidth - 4, 10));

				//markers of the scale
				_scaleFactor = picwidth / 8;
				for (int i = 0; i <= 8; i++)
				{
					var x = 4 + Convert.ToInt32(_scaleFactor * i);
					graphics.DrawLine(bluePenThin, new Point(x, 50), new Point(x, 52));
					graphics.DrawString((From + i * 10).ToString(), GuiConfig.Instance.SmallFont, baseBrush, new PointF(x - 5, 55));
				}

				var x1 = GetXPosition(_numRel.Value);
				graphics.FillRectangle(ProgramManagement.Gui.Brushes.Green, new Rectangle(1 * 4, 35, x1 - 4, 10));
				graphics.DrawLine(bluePenThin, new Point(x1, 31), new Point(x1, 45));
				PositionControlletZahlen(_numRel, x1);

				int x2 = GetXPosition(_numAbs.Value);
				graphics.FillRectangle(ProgramManagement.Gui.Brushes.Red, new Rectangle(x2, 35, picwidth - x2, 10));
				graphics.DrawLine(bluePenStrong, new Point(x2, 28), new Point(x2, 45));
				PositionControlletZahlen(_numAbs, x2);

				CorrectControlPosition();
			}
			// The previous bitmap is disposed before the new one replaces it, so each repaint
			// keeps only one image alive.
			_picture.Image?.Dispose();
			_picture.Image = bitmap;
		}

		private void _numFrom_ValueChanged(object sender, EventArgs e)
		{
			PaintModulanzahl();
		}

		private void _numFrom_ValidationError(object sender, ValidationErrorEventArgs e)
		{
			var src = (UltraNumericEditor)sender;
			src.Value = src.Value;
		}

		/// <summary>
		/// Treats one scale step as 10 units: with _scaleFactor 52, a value of 25 gives 2.5 steps,
		/// 130 pixels, and x = 134.
		/// </summary>
		private int GetXPosition(object val)
		{
			double num = Convert.ToDouble(val) / 10.0;
			return 4 + Convert.ToInt32(_scaleFactor * num);
		}


		private static bool IsOverlapping(Control right, Control left)
		{
			return right.Left + right.Width - left.Left > 0;
		}


		/// <summary>
		/// First pushes the absolute editor right past the relative one, then shifts a negative
		/// relative editor to 0. Finally it pulls the absolute editor back inside the left half,
		/// dragging the relative editor along if they overlap again.
		/// </summary>
		private void CorrectControlPosition()
		{
			var num_to_distance = _numRel.Left + _numRel.Width - _numAbs.Left;
			if (num_to_distance > 0)
			{
				_numAbs.Left = _numAbs.Left + num_to_distance;
			}

			int num_from_distance = _numRel.Left;
			if (num_from_distance < 0)
			{
				num_from_distance = Math.Abs(num_from_distance);
				_numRel.Left = _numRel.Left + num_from_distance;
				if (IsOverlapping(_numRel, _numAbs))
				{
					_numAbs.Left = _numAbs.Left + num_from_distance;
				}
			}

			num_to_distance = _numAbs.Left + _numAbs.Width - _picture.Width / 2;
			if (num_to_distance <= 0)
			{
				return;
			}

			_numAbs.Left = _numAbs.Left - num_to_distance;
			if (IsOverlapping(_numRel, _numAbs))
			{
				_numRel.Left = _numRel.Left - num_to_distance;
			}
		}

		/// <summary>
		/// Centres the editor roughly 20 pixels left of its marker, then clamps it between 0 and
		/// half the picture width. For example, x = 134 gives Left 114.
		/// </summary>
		private void PositionControlletZahlen(Control numericEditor, int posX)
		{
			numericEditor.Left = posX - 20;
			if (numericEditor.Left < 0)
			{
				numericEditor.Left = 0;
			}

			if (numericEditor.Left + numericEditor.Width > _picture.Width / 2)
			{
				numericEditor.Left = _picture.Width / 2 - numericEditor.Width;
			}
		}

		private void SetMaxMinValues()
		{
			_numRel.MaxValue = _numAbs.Value;
			_numAbs.MinValue = _numRel.Value;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._numAbs = new UltraNumericEditor();
			this._numRel = new UltraNumericEditor();
			this._picture = new PictureBox();
			((ISupportInitialize)this._numAbs).BeginInit();
			((ISupportInitialize)this._numRel).BeginInit();
			((ISupportInitialize)this._picture).BeginInit();
			base.SuspendLayout();
			((UltraWinEditorMaskedControlBase)this._numAbs).AlwaysInEditMode = true;
			this._numAbs.Anchor = AnchorStyles.Left;
			this._numAbs.Location = new Point(88, 4);
			this._numAbs.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this._numAbs.MaskInput = Properties.strMaskInput5;
			this._numAbs.MaxValue = 200;
			this._numAbs.MinValue = 0;
			this._numAbs.Name = Properties.strName3;
			this._numAbs.NumericType = NumericType.Double;
			this._numAbs.PromptChar = ' ';
			this._numAbs.Size = new Size(45, 21);
			this._numAbs.TabIndex = 26;
			((UltraNumericEditorBase)this._numAbs).ValueChanged += this._numFrom_ValueChanged;
			((UltraNumericEditorBase)this._numAbs).ValidationError += this._numFrom_ValidationError;
			((UltraWinEditorMaskedControlBase)this._numRel).AlwaysInEditMode = true;
			this._numRel.Anchor = AnchorStyles.Left;
			this._numRel.Font = new Font(Properties.strFont, 8.25f);
			this._numRel.Location = new Point(20, 4);
			this._numRel.MaskInput = Properties.strMaskInput5;
			this._numRel.MaxValue = 1000;
			this._numRel.MinValue = 0;
			this._numRel.Name = Properties.strName4;
			this._numRel.NumericType = NumericType.Double;
			this._numRel.PromptChar = ' ';
			this._numRel.Size = new Size(45, 22);
			this._numRel.TabIndex = 25;
			((UltraNumericEditorBase)this._numRel).ValueChanged += this._numFrom_ValueChanged;
			((UltraNumericEditorBase)this._numRel).ValidationError += this._numFrom_ValidationError;
			this._picture.Dock = DockStyle.Fill;
			this._picture.Location = new Point(0, 0);
			this._picture.Name = Properties.strName5;
			this._picture.Size = new Size(451, 64);
			this._picture.TabIndex = 22;
			this._picture.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this._numAbs);
			base.Controls.Add(this._numRel);
			base.Controls.Add(this._picture);
			base.Name = Properties.strName6;
			base.Size = new Size(451, 64);
			((ISupportInitialize)this._numAbs).EndInit();
			((ISupportInitialize)this._numRel).EndInit();
			((ISupportInitialize)this._picture).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private double _scaleFactor;
		private System.ComponentModel.IContainer components = null;
		private UltraNumericEditor _numAbs;
		private UltraNumericEditor _numRel;
		private PictureBox _picture;
	}
}
