/*
 * Number box that paints its own rounded border to show the state of the input. The border is red,
 * with a range tooltip, while the typed text can't be parsed or is out of range. It is lime green
 * while focused, edited text is valid, and BorderColor otherwise. OnTextChanged recomputes the
 * flags and repaints, and ValueChanged clears the edit flag. Enter records the current Value, and
 * Leave or LostFocus restore that value if the text is invalid when focus goes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

namespace QuareTix.Common.Forms
{
	public class AlsavexNumericEditor : NumericUpDown
	{
		public AlsavexNumericEditor()
		{
			this.BorderColor = Color.Gray;
			this.BorderRadius = 5;
			this.InitializeComponent();
			this.LostFocus += this.AlsavexNumericEditor_LostFocus;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(SystemColors.Window);
			if (!this.InputValidityFlag)
			{
				this.DrawBox(e.Graphics, Color.Red, this.BorderRadius);
				// The tooltip appears just below the control, at Height + 2, and names Minimum and
				// Maximum. It is hidden again once the edited text is valid or focus leaves.
				this.toolTip.Show(string.Format(Resources.RS_DerWertMussZwischenXUndYLiegen, this.Minimum, this.Maximum), this, 0, this.Height + 2);
			}
			else
			{
				if (this.InputChangeFlag && base.Focused)
				{
					this.DrawBox(e.Graphics, Color.LimeGreen, this.BorderRadius);
					this.toolTip.Hide(this);
				}
				else
				{
					this.DrawBox(e.Graphics, this.BorderColor, this.BorderRadius);
				}
			}
		}

		private void DrawBox(Graphics g, Color customBorderColor, int customBorderRadius)
		{
			Pen pen = new Pen(customBorderColor);
			Rectangle rectangle = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			int num = customBorderRadius / 2;
			g.DrawLine(pen, new Point(rectangle.X, rectangle.Y + num), new Point(rectangle.X, rectangle.Y + rectangle.Height - num));
			g.DrawLine(pen, new Point(rectangle.X + rectangle.Width, rectangle.Y + num), new Point(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height - num));
			g.DrawLine(pen, new Point(rectangle.X + num, rectangle.Y + rectangle.Height), new Point(rectangle.X + rectangle.Width - num, rectangle.Y + rectangle.Height));
			g.DrawLine(pen, new Point(rectangle.X + num, rectangle.Y), new Point(rectangle.X + rectangle.Width - num, rectangle.Y));
			if (customBorderRadius > 0)
			{
				g.DrawArc(pen, new Rectangle(rectangle.X, rectangle.Y, customBorderRadius, customBorderRadius), 180f, 90f);
				g.DrawArc(pen, new Rectangle(rectangle.X, rectangle.Y + rectangle.Height - customBorderRadius, customBorderRadius, customBorderRadius), 180f, -90f);
				g.DrawArc(pen, new Rectangle(rectangle.X + rectangle.Width - customBorderRadius, rectangle.Y + rectangle.Height - customBorderRadius, customBorderRadius, customBorderRadius), 0f, 90f);
				g.DrawArc(pen, new Rectangle(rectangle.X + rectangle.Width - customBorderRadius, rectangle.Y, customBorderRadius, customBorderRadius), 0f, -90f);
			}
			pen.Dispose();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.InputChangeFlag = true;
			// Validity follows the raw text on each change, so the border reacts while the user
			// types rather than only when Value updates.
			this.InputValidityFlag = this.HasValidValue();
			this.Invalidate();
		}

		/// <summary>
		/// Parses Text the way the control is set up. Hex text is read as an int, so "FF" gives
		/// 255. Other text is read as a decimal in the current culture and may carry signs,
		/// parentheses, thousands separators or an exponent. The result is valid only within
		/// Minimum and Maximum inclusive, so with a range of 0..100 both "150" and "abc" return
		/// false.
		/// </summary>
		public bool HasValidValue()
		{
			decimal num;
			if (this.Hexadecimal)
			{
				int num2;
				if (!int.TryParse(this.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out num2))
				{
					return false;
				}
				num = (decimal)num2;
			}
			else
			{
				NumberStyles number = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowParentheses | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent;
				if (!decimal.TryParse(this.Text, number, CultureInfo.CurrentCulture, out num))
				{
					return false;
				}
			}
			return num >= this.Minimum && num <= this.Maximum;
		}

		private void RevertToOriginalValueIfInvalid()
		{
			this.InputChangeFlag = false;
			this.toolTip.Hide(this);
			if (!this.InputValidityFlag)
			{
				// Assigning Text re-enters OnTextChanged, which recomputes the validity flag from
				// the restored value.
				this.Text = this.oldValue.ToString(CultureInfo.CurrentCulture);
			}
			this.Invalidate();
		}

		private void AlsavexNumericEditor_ValueChanged(object sender, EventArgs e)
		{
			this.InputChangeFlag = false;
			this.Invalidate();
		}

		private void AlsavexNumericEditor_Leave(object sender, EventArgs e)
		{
			this.RevertToOriginalValueIfInvalid();
		}

		private void AlsavexNumericEditor_LostFocus(object sender, EventArgs e)
		{
			this.RevertToOriginalValueIfInvalid();
		}

		private void AlsavexNumericEditor_Enter(object sender, EventArgs e)
		{
			// The value in force when focus arrives is the one an invalid entry is reverted to
			// when focus leaves.
			this.oldValue = this.Value;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.toolTip = new ToolTip(this.components);
			((ISupportInitialize)this).BeginInit();
			this.SuspendLayout();
			this.BorderStyle = BorderStyle.None;
			this.Size = new Size(120, 20);
			base.ValueChanged += this.AlsavexNumericEditor_ValueChanged;
			this.Enter += this.AlsavexNumericEditor_Enter;
			this.Leave += this.AlsavexNumericEditor_Leave;
			((ISupportInitialize)this).EndInit();
			this.ResumeLayout(false);
		}

		public Color BorderColor;

		public int BorderRadius;

		private bool InputChangeFlag;

		private bool InputValidityFlag;

		private decimal oldValue;

		private IContainer components;

		private ToolTip toolTip;
	}
}
