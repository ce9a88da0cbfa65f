using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.GUI;

public class HeaderBox : UserControl
{
	private IContainer components;

	private QuareTix.Common.Forms.AlsavexGroupBox groupBox;

	private Label countLabel;

	private ToolTip toolTip;

	private Label unbalancedLoadLabel;

	private QuareTix.Common.Forms.AlsavexPictureBox qualityPictureBox;

	private PictureBox infoPictureBox;

	private readonly BravoMex.PV.Models.AutomaticPvSystem configuration;

	private readonly int toleranceState;

	public EventHandler ClickEvent
	{
		set
		{
			groupBox.Click += value;
			countLabel.Click += value;
			Click += value;
		}
	}

	public EventHandler DoubleClickEvent
	{
		set
		{
			groupBox.DoubleClick += value;
			countLabel.DoubleClick += value;
			DoubleClick += value;
		}
	}

	public double Guete
	{
		set
		{
			infoPictureBox.Tag = configuration;
			DrawQuality(value);
		}
	}

	public bool KeineGueteBerechnet
	{
		set
		{
			infoPictureBox.Visible = !value;
			qualityPictureBox.Visible = !value;
		}
	}

	public MouseEventHandler HoverEvent
	{
		set
		{
			infoPictureBox.MouseClick += value;
		}
	}

	public bool IsRed
	{
		set
		{
			if (value)
			{
				unbalancedLoadLabel.ForeColor = ProgramManagement.Gui.Colors.RedFont;
				unbalancedLoadLabel.Font = GuiConfig.Instance.BoldFont;
			}
		}
	}

	public bool IsSchieflast
	{
		set
		{
			unbalancedLoadLabel.Visible = value;
		}
	}

	public double Schieflast
	{
		set
		{
			unbalancedLoadLabel.Text = string.Format(RuntimeSupport.MainHiddenStrings.Get(62670), value.Round(2));
		}
	}

	public HeaderBox(BravoMex.PV.Models.AutomaticPvSystem aKonfiguration, int isInTolerance)
	{
		RuntimeSupport.StartupHook.Run();
		InitializeComponent();
		GuiConfig.Instance.ConfigureControls(this);
		qualityPictureBox.BorderStyle = QuareTix.Common.Forms.AlsavexPictureBox.BorderStyles.FixedSingle;
		qualityPictureBox.BorderRadius = 0;
		qualityPictureBox.SetRegion();
		configuration = aKonfiguration;
		toleranceState = isInTolerance;
		ShowConfiguration();
	}

	private void ShowConfiguration()
	{
		countLabel.Text = configuration.GesAnzahlAutomatic.ToString();
		if (toleranceState == 1)
		{
			groupBox.BackColor = ProgramManagement.Gui.Colors.YellowFillColor;
			groupBox.BorderColor = ProgramManagement.Gui.Colors.YellowFillColor;
		}
		if (toleranceState == 2)
		{
			groupBox.BackColor = ProgramManagement.Gui.Colors.GreenFillColor;
			groupBox.BorderColor = ProgramManagement.Gui.Colors.GreenFillColor;
		}
	}

	private void DrawQuality(double c)
	{
		Bitmap image = new Bitmap(qualityPictureBox.Width, qualityPictureBox.Height);
		using (Graphics graphics = Graphics.FromImage(image))
		{
			graphics.Clear(Color.White);
			SolidBrush brush = new SolidBrush(ProgramManagement.Gui.Colors.BorderAndHeaderWiring);
			SolidBrush brush2 = new SolidBrush(ProgramManagement.Gui.Colors.BordersMainMenuFonts);
			SolidBrush brush3 = new SolidBrush(ProgramManagement.Gui.Colors.HeadersAndDiagram);
			Pen pen = new Pen(brush2);
			graphics.DrawRectangle(pen, 4, 0, qualityPictureBox.Width - 5, qualityPictureBox.Height - 1);
			graphics.FillRectangle(brush, 5, 1, Convert.ToInt32(c * (double)(qualityPictureBox.Width - 6)), qualityPictureBox.Height - 2);
			graphics.DrawString(string.Format(RuntimeSupport.MainHiddenStrings.Get(17756), c), GuiConfig.Instance.SmallFont, brush3, new PointF(35f, 1f));
		}
		qualityPictureBox.Image = image;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		groupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
		infoPictureBox = new System.Windows.Forms.PictureBox();
		qualityPictureBox = new QuareTix.Common.Forms.AlsavexPictureBox();
		unbalancedLoadLabel = new System.Windows.Forms.Label();
		countLabel = new System.Windows.Forms.Label();
		toolTip = new System.Windows.Forms.ToolTip(components);
		groupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)infoPictureBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)qualityPictureBox).BeginInit();
		SuspendLayout();
		groupBox.Controls.Add(infoPictureBox);
		groupBox.Controls.Add(qualityPictureBox);
		groupBox.Controls.Add(unbalancedLoadLabel);
		groupBox.Controls.Add(countLabel);
		groupBox.Dock = System.Windows.Forms.DockStyle.Left;
		groupBox.ForeColor = System.Drawing.SystemColors.ControlText;
		groupBox.Location = new System.Drawing.Point(0, 0);
		groupBox.Name = RuntimeSupport.MainHiddenStrings.Get(62688);
		groupBox.Size = new System.Drawing.Size(436, 20);
		groupBox.TabIndex = 3;
		groupBox.TabStop = false;
		infoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
		infoPictureBox.Image = Images.meldungen_info;
		infoPictureBox.Location = new System.Drawing.Point(158, -3);
		infoPictureBox.Name = RuntimeSupport.MainHiddenStrings.Get(62720);
		infoPictureBox.Size = new System.Drawing.Size(26, 26);
		infoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		infoPictureBox.TabIndex = 22;
		infoPictureBox.TabStop = false;
		qualityPictureBox.DefaultImage = null;
		qualityPictureBox.Image = null;
		qualityPictureBox.Location = new System.Drawing.Point(180, 4);
		qualityPictureBox.Name = RuntimeSupport.MainHiddenStrings.Get(62746);
		qualityPictureBox.Size = new System.Drawing.Size(100, 13);
		qualityPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		qualityPictureBox.TabIndex = 10;
		qualityPictureBox.TabStop = false;
		unbalancedLoadLabel.AutoSize = true;
		unbalancedLoadLabel.Location = new System.Drawing.Point(330, 4);
		unbalancedLoadLabel.Name = RuntimeSupport.MainHiddenStrings.Get(62766);
		unbalancedLoadLabel.Size = new System.Drawing.Size(19, 13);
		unbalancedLoadLabel.TabIndex = 9;
		unbalancedLoadLabel.Text = RuntimeSupport.MainHiddenStrings.Get(40222);
		countLabel.AutoSize = true;
		countLabel.Location = new System.Drawing.Point(6, 4);
		countLabel.Name = RuntimeSupport.MainHiddenStrings.Get(62796);
		countLabel.Size = new System.Drawing.Size(19, 13);
		countLabel.TabIndex = 0;
		countLabel.Text = RuntimeSupport.MainHiddenStrings.Get(40222);
		toolTip.AutomaticDelay = 300;
		toolTip.AutoPopDelay = 20000;
		toolTip.InitialDelay = 300;
		toolTip.ReshowDelay = 0;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(groupBox);
		base.Name = RuntimeSupport.MainHiddenStrings.Get(62818);
		base.Size = new System.Drawing.Size(609, 20);
		groupBox.ResumeLayout(false);
		groupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)infoPictureBox).EndInit();
		((System.ComponentModel.ISupportInitialize)qualityPictureBox).EndInit();
		ResumeLayout(false);
	}
}
