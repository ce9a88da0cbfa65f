/*
 * A wait dialog shows a picture, an optional progress bar and an optional status line. The bar and
 * the status line start hidden. The constructor colours the bar from the shared GUI config.
 * UpdateProgress takes a percentage and a state object, moves the bar, and shows a string state as
 * status text.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main.GUI.Helper;
using Infragistics.Win;
using Infragistics.Win.UltraWinProgressBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuareTix.PV.Main.GUI.Forms
{
	public class FromPleaseWait : Form, IUIBackgroundWorkerForm
	{
		private IContainer components;
		public UltraProgressBar ultraProgressBar;
		private Panel panel;
		private Label labelStatus;
		private PictureBox pictureBox;

		public FromPleaseWait(string title)
		{
			InitializeComponent();
			ultraProgressBar.Minimum = 0;
			ultraProgressBar.Maximum = 100;
			this.Text = title;
			GuiConfig.Instance.ConfigureControls(this);
			panel.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
			Color fillColor = GuiConfig.Instance.ProgrammColors.HeadersAndDiagram;
			// A black header colour is replaced by a fixed fill colour.
			if (fillColor.ToArgb() == Color.Black.ToArgb())
			{
				fillColor = Color.FromArgb(1, 99, 164);
			}
			// The gradient end lightens each channel by 70, capped at 255, so (1, 99, 164) becomes
			// (71, 169, 234).
			Color gradientColor = Color.FromArgb(Math.Min(fillColor.R + 70, 255), Math.Min(fillColor.G + 70, 255), Math.Min(fillColor.B + 70, 255));
			ultraProgressBar.FillAppearance.BackColor = fillColor;
			ultraProgressBar.FillAppearance.ForeColor = fillColor;
			ultraProgressBar.FillAppearance.BackColor2 = gradientColor;
			ultraProgressBar.Appearance.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
			ultraProgressBar.Appearance.BorderColor = GuiConfig.Instance.ProgrammColors.BorderColor;
			ultraProgressBar.Appearance.ForeColor = GuiConfig.Instance.ProgrammColors.BackGround;
			labelStatus.Visible = false;
			ultraProgressBar.Visible = false;
		}

		public bool UseProgressBar
		{
			set
			{
				ultraProgressBar.Visible = value;
			}
		}

		/// <summary>
		/// The chained constructor first sets the range to 0–100, and this constructor then
		/// overrides it.
		/// </summary>
		public FromPleaseWait(string title, int min, int max) : this(title)
		{
			ultraProgressBar.Minimum = min;
			ultraProgressBar.Maximum = max;
		}

		/// <summary>
		/// The value is set, lowered by one if above zero, then raised by one if below 100, so 50
		/// goes to 49 and back to 50, while 0 ends at 1.
		/// </summary>
		private void SetProgressValue(int value)
		{
			ultraProgressBar.Value = value;
			if (ultraProgressBar.Value > 0)
			{
				ultraProgressBar.Value -= 1;
			}
			if (ultraProgressBar.Value < 100)
			{
				ultraProgressBar.Value += 1;
			}
		}

		private void SetStatusText(string text)
		{
			if (text != null)
			{
				labelStatus.Visible = true;
				labelStatus.Text = text;
				return;
			}
			labelStatus.Visible = false;
			labelStatus.Text = string.Empty;
		}

		public void UpdateProgress(int progressPercentage, object userState)
		{
			SetProgressValue(progressPercentage);
			// Any state that is not a string becomes null here, which hides the status label.
			SetStatusText(userState as string);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The picture image is read from FormUIBackgroundWorker's resources, not from this form's
		/// own resources.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance fillAppearance = new Infragistics.Win.Appearance();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormUIBackgroundWorker));
			ultraProgressBar = new UltraProgressBar();
			panel = new Panel();
			labelStatus = new Label();
			pictureBox = new PictureBox();
			panel.SuspendLayout();
			((ISupportInitialize)pictureBox).BeginInit();
			this.SuspendLayout();
			// 
			// ultraProgressBar
			// 
			ultraProgressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			ultraProgressBar.BorderStyle = UIElementBorderStyle.Solid;
			fillAppearance.BackGradientStyle = GradientStyle.Vertical;
			ultraProgressBar.FillAppearance = fillAppearance;
			ultraProgressBar.ImeMode = ImeMode.NoControl;
			ultraProgressBar.Location = new Point(12, 33);
			ultraProgressBar.Name = "ultraProgressBar";
			ultraProgressBar.Size = new Size(179, 23);
			ultraProgressBar.Step = 1;
			ultraProgressBar.TabIndex = 56;
			ultraProgressBar.Text = string.Empty;
			ultraProgressBar.TextVisible = false;
			ultraProgressBar.UseAppStyling = false;
			ultraProgressBar.UseOsThemes = DefaultableBoolean.False;
			// 
			// panel
			// 
			panel.Controls.Add(pictureBox);
			panel.Controls.Add(labelStatus);
			panel.Controls.Add(ultraProgressBar);
			panel.Dock = DockStyle.Fill;
			panel.Location = new Point(0, 0);
			panel.Name = "panel";
			panel.Size = new Size(203, 152);
			panel.TabIndex = 57;
			// 
			// labelStatus
			// 
			labelStatus.AutoSize = true;
			labelStatus.Location = new Point(13, 66);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new Size(35, 13);
			labelStatus.TabIndex = 57;
			labelStatus.Text = string.Empty;
			// 
			// pictureBox
			// 
			pictureBox.Dock = DockStyle.Fill;
			pictureBox.Image = (Image)resources.GetObject("pictureBox.Image");
			pictureBox.ImageLocation = "";
			pictureBox.Location = new Point(0, 0);
			pictureBox.Name = "pictureBox";
			pictureBox.Size = new Size(203, 152);
			pictureBox.TabIndex = 58;
			pictureBox.TabStop = false;
			// 
			// FromPleaseWait
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(203, 152);
			this.ControlBox = false;
			this.Controls.Add(panel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FromPleaseWait";
			this.Text = string.Empty;
			panel.ResumeLayout(false);
			panel.PerformLayout();
			((ISupportInitialize)pictureBox).EndInit();
			this.ResumeLayout(false);
		}
	}
}
