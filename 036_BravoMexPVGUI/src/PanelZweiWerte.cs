/*
 * A WinForms user control that lays out two labelled numeric editors on one row, each with a
 * caption label in front and a unit label behind. Callers read and write captions, units, bounds
 * and values through paired properties suffixed 1 and 2, all passed straight through to the child
 * controls. The constructor builds the layout, applies the shared GUI configuration, then sets the
 * localized captions. Copy makes a new instance with the same texts, bounds and values, but not
 * the enabled state.
 */
using QuareTix.Common.Forms;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI
{
	public class PanelZweiWerte : UserControl
	{
		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private UltraNumericEditor uneditableInput2;
		private UltraNumericEditor uneditableInput1;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label5;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PanelZweiWerte()
		{
			InitializeComponent();
			// Configuration runs after InitializeComponent so the child controls exist.
			// LocalizeTexts runs last, so the resource captions are what label5 and label2 show
			// until a caller sets Text1 or Text2.
			GuiConfig.Instance.ConfigureControls(this);
			LocalizeTexts();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LocalizeTexts()
		{
			label5.Text = Resources.RS_Einstrahlung;
			label2.Text = Resources.RS_Temperatur;
		}

		/// <summary>
		/// Write-only, and it sets both editors, so it overrides any earlier SecondEditIsEnabled
		/// value.
		/// </summary>
		public bool IsEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput1.Enabled = value;
				uneditableInput2.Enabled = value;
			}
		}

		public double Max1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Convert.ToDouble(uneditableInput1.MaxValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput1.MaxValue = value;
			}
		}

		public double Max2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Convert.ToDouble(uneditableInput2.MaxValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput2.MaxValue = value;
			}
		}

		public double Min1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Convert.ToDouble(uneditableInput1.MinValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput1.MinValue = value;
			}
		}

		public double Min2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Convert.ToDouble(uneditableInput2.MinValue);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput2.MinValue = value;
			}
		}

		public bool SecondEditIsEnabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return uneditableInput2.Enabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput2.Enabled = value;
			}
		}

		/// <summary>
		/// The label mapping does not follow the label numbers: Text1 is label5, Text2 is label2,
		/// Unit1 is label3 and Unit2 is label1.
		/// </summary>
		public string Text1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label5.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				label5.Text = value;
			}
		}

		public string Text2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label2.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				label2.Text = value;
			}
		}

		public string Unit1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label3.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				label3.Text = value;
			}
		}

		public string Unit2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return label1.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				label1.Text = value;
			}
		}

		public double Value1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Convert.ToDouble(uneditableInput1.Value);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput1.Value = value;
			}
		}

		public double Value2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Convert.ToDouble(uneditableInput2.Value);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				uneditableInput2.Value = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PanelZweiWerte Copy()
		{
			// Initializers run in the written order, so each editor gets its Min and Max before
			// its Value.
			return new PanelZweiWerte
			{
				Text1 = Text1,
				Min1 = Min1,
				Max1 = Max1,
				Value1 = Value1,
				Unit1 = Unit1,
				Text2 = Text2,
				Min2 = Min2,
				Max2 = Max2,
				Value2 = Value2,
				Unit2 = Unit2
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Editor 1 sits at x=74 and editor 2 at x=354 inside a 459x24 panel that fills the
		/// control. Each unit label sits just to the right of its editor. Both editors are 55
		/// pixels wide, stay always in edit mode and share one mask.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			panel1 = new Panel();
			uneditableInput2 = new UltraNumericEditor();
			uneditableInput1 = new UltraNumericEditor();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label5 = new Label();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)uneditableInput2).BeginInit();
			((System.ComponentModel.ISupportInitialize)uneditableInput1).BeginInit();
			SuspendLayout();
			panel1.Controls.Add(uneditableInput2);
			panel1.Controls.Add(uneditableInput1);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(label3);
			panel1.Controls.Add(label5);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Margin = new Padding(0, 3, 3, 3);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(459, 24);
			panel1.TabIndex = 29;
			uneditableInput2.AlwaysInEditMode = true;
			uneditableInput2.Anchor = AnchorStyles.Left;
			uneditableInput2.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
			uneditableInput2.Font = new System.Drawing.Font("Tahoma", 8.25f);
			uneditableInput2.Location = new System.Drawing.Point(354, 1);
			uneditableInput2.MaskInput = "{LOC}nnnnnnnnn.nnnnn";
			uneditableInput2.Name = "uneditableInput2";
			uneditableInput2.NumericType = NumericType.Double;
			uneditableInput2.PromptChar = ' ';
			uneditableInput2.Size = new System.Drawing.Size(55, 22);
			uneditableInput2.TabIndex = 33;
			uneditableInput2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			uneditableInput1.AlwaysInEditMode = true;
			uneditableInput1.Anchor = AnchorStyles.Left;
			uneditableInput1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
			uneditableInput1.Font = new System.Drawing.Font("Tahoma", 8.25f);
			uneditableInput1.Location = new System.Drawing.Point(74, 1);
			uneditableInput1.MaskInput = "{LOC}nnnnnnnnn.nnnnn";
			uneditableInput1.Name = "uneditableInput1";
			uneditableInput1.NumericType = NumericType.Double;
			uneditableInput1.PromptChar = ' ';
			uneditableInput1.Size = new System.Drawing.Size(55, 22);
			uneditableInput1.TabIndex = 32;
			uneditableInput1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			label1.Anchor = AnchorStyles.Left;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(415, 5);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(18, 13);
			label1.TabIndex = 31;
			label1.Text = "xx";
			label2.Anchor = AnchorStyles.Left;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(287, 5);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(61, 13);
			label2.TabIndex = 30;
			label2.Text = "Temperatur";
			label3.Anchor = AnchorStyles.Left;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(135, 5);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(34, 13);
			label3.TabIndex = 29;
			label3.Text = "Wert1";
			label5.Anchor = AnchorStyles.Left;
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(3, 5);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(65, 13);
			label5.TabIndex = 28;
			label5.Text = "Einstrahlung";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(panel1);
			Margin = new Padding(0, 3, 3, 3);
			Name = "PanelZweiWerte";
			Size = new System.Drawing.Size(459, 24);
			panel1.ResumeLayout(performLayout: false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)uneditableInput2).EndInit();
			((System.ComponentModel.ISupportInitialize)uneditableInput1).EndInit();
			ResumeLayout(performLayout: false);
		}
	}
}
