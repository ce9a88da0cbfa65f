namespace BravoMex.PV.Desktop.WinForms
{
	partial class ucClusterList
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucClusterList));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._selectNum = new System.Windows.Forms.Panel();
			this.lblSelected = new System.Windows.Forms.Label();
			this._oPrev = new Infragistics.Win.Misc.UltraButton();
			this._oNext = new Infragistics.Win.Misc.UltraButton();
			this._viewPanel = new System.Windows.Forms.Panel();
			this._lblTitle = new System.Windows.Forms.Label();
			this._headerPanel = new System.Windows.Forms.Panel();
			this._titleGroup = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.pb_info = new System.Windows.Forms.PictureBox();
			this._lblBat = new System.Windows.Forms.Label();
			this._lblClusterTotal = new System.Windows.Forms.Label();
			this._lblWRTotal = new System.Windows.Forms.Label();
			this._wrInfoPanel = new QuareTix.Common.Forms.AlsavexGroupBox();
			this._lblConfiguration = new System.Windows.Forms.Label();
			this._lblBatteryMode = new System.Windows.Forms.Label();
			this._lblBattery = new System.Windows.Forms.Label();
			this._lblWrTyp = new System.Windows.Forms.Label();
			this._lblWrNr = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._tableLayoutPanel.SuspendLayout();
			this._selectNum.SuspendLayout();
			this._viewPanel.SuspendLayout();
			this._headerPanel.SuspendLayout();
			this._titleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_info)).BeginInit();
			this._wrInfoPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _tableLayoutPanel
			// 
			this._tableLayoutPanel.ColumnCount = 1;
			this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._tableLayoutPanel.Controls.Add(this._selectNum, 0, 2);
			this._tableLayoutPanel.Controls.Add(this._viewPanel, 0, 1);
			this._tableLayoutPanel.Controls.Add(this._headerPanel, 0, 0);
			this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._tableLayoutPanel.Name = "_tableLayoutPanel";
			this._tableLayoutPanel.RowCount = 3;
			this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
			this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
			this._tableLayoutPanel.Size = new System.Drawing.Size(764, 216);
			this._tableLayoutPanel.TabIndex = 0;
			this._tableLayoutPanel.TabStop = true;
			// 
			// _selectNum
			// 
			this._selectNum.BackColor = System.Drawing.Color.Transparent;
			this._selectNum.Controls.Add(this.lblSelected);
			this._selectNum.Controls.Add(this._oPrev);
			this._selectNum.Controls.Add(this._oNext);
			this._selectNum.Dock = System.Windows.Forms.DockStyle.Fill;
			this._selectNum.Location = new System.Drawing.Point(3, 176);
			this._selectNum.Name = "_selectNum";
			this._selectNum.Size = new System.Drawing.Size(758, 37);
			this._selectNum.TabIndex = 5;
			// 
			// lblSelected
			// 
			this.lblSelected.AutoSize = true;
			this.lblSelected.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSelected.Location = new System.Drawing.Point(576, 10);
			this.lblSelected.Name = "lblSelected";
			this.lblSelected.Size = new System.Drawing.Size(141, 13);
			this.lblSelected.TabIndex = 7;
			this.lblSelected.Text = "";
			// 
			// _oPrev
			// 
			appearance1.Image = resources.GetObject("appearance1.Image");
			appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this._oPrev.Appearance = appearance1;
			this._oPrev.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this._oPrev.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance2.BorderColor = System.Drawing.Color.Transparent;
			appearance2.Image = resources.GetObject("appearance2.Image");
			this._oPrev.HotTrackAppearance = appearance2;
			this._oPrev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._oPrev.Location = new System.Drawing.Point(12, 2);
			this._oPrev.Name = "_oPrev";
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.Image = resources.GetObject("appearance3.Image");
			this._oPrev.PressedAppearance = appearance3;
			this._oPrev.ShowFocusRect = false;
			this._oPrev.ShowOutline = false;
			this._oPrev.Size = new System.Drawing.Size(19, 28);
			this._oPrev.TabIndex = 1;
			this._oPrev.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._oPrev.Click += new System.EventHandler(this.PrevCluster);
			// 
			// _oNext
			// 
			appearance4.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			appearance4.Image = resources.GetObject("appearance4.Image");
			appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
			this._oNext.Appearance = appearance4;
			this._oNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this._oNext.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance5.BorderColor = System.Drawing.Color.Transparent;
			appearance5.Image = resources.GetObject("appearance5.Image");
			this._oNext.HotTrackAppearance = appearance5;
			this._oNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._oNext.Location = new System.Drawing.Point(236, 2);
			this._oNext.Name = "_oNext";
			appearance6.BorderColor = System.Drawing.Color.Transparent;
			appearance6.Image = resources.GetObject("appearance6.Image");
			this._oNext.PressedAppearance = appearance6;
			this._oNext.ShowFocusRect = false;
			this._oNext.ShowOutline = false;
			this._oNext.Size = new System.Drawing.Size(28, 28);
			this._oNext.TabIndex = 2;
			this._oNext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this._oNext.Click += new System.EventHandler(this.NextCluster);
			// 
			// _viewPanel
			// 
			this._viewPanel.AutoScroll = true;
			this._viewPanel.CausesValidation = false;
			this._viewPanel.Controls.Add(this._lblTitle);
			this._viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._viewPanel.Location = new System.Drawing.Point(3, 65);
			this._viewPanel.Name = "_viewPanel";
			this._viewPanel.Size = new System.Drawing.Size(758, 105);
			this._viewPanel.TabIndex = 4;
			this._viewPanel.TabStop = true;
			// 
			// _lblTitle
			// 
			this._lblTitle.AutoSize = true;
			this._lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblTitle.Location = new System.Drawing.Point(7, 11);
			this._lblTitle.Name = "_lblTitle";
			this._lblTitle.Size = new System.Drawing.Size(28, 13);
			this._lblTitle.TabIndex = 0;
			this._lblTitle.Text = "";
			// 
			// _headerPanel
			// 
			this._headerPanel.Controls.Add(this._titleGroup);
			this._headerPanel.Controls.Add(this._wrInfoPanel);
			this._headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._headerPanel.Location = new System.Drawing.Point(3, 3);
			this._headerPanel.Name = "_headerPanel";
			this._headerPanel.Size = new System.Drawing.Size(758, 56);
			this._headerPanel.TabIndex = 3;
			// 
			// _titleGroup
			// 
			this._titleGroup.Controls.Add(this.pb_info);
			this._titleGroup.Controls.Add(this._lblBat);
			this._titleGroup.Controls.Add(this._lblClusterTotal);
			this._titleGroup.Controls.Add(this._lblWRTotal);
			this._titleGroup.ForeColor = System.Drawing.SystemColors.ControlText;
			this._titleGroup.Location = new System.Drawing.Point(3, 7);
			this._titleGroup.Name = "_titleGroup";
			this._titleGroup.Size = new System.Drawing.Size(469, 20);
			this._titleGroup.TabIndex = 2;
			this._titleGroup.TabStop = false;
			// 
			// pb_info
			// 
			this.pb_info.Image = Images.meldungen_info;
			this.pb_info.Location = new System.Drawing.Point(165, -3);
			this.pb_info.Name = "pb_info";
			this.pb_info.Size = new System.Drawing.Size(26, 26);
			this.pb_info.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pb_info.TabIndex = 6;
			this.pb_info.TabStop = false;
			this.toolTip.SetToolTip(this.pb_info, "");
			this.pb_info.EnabledChanged += new System.EventHandler(this.pb_info_EnabledChanged);
			// 
			// _lblBat
			// 
			this._lblBat.AutoSize = true;
			this._lblBat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblBat.Location = new System.Drawing.Point(191, 4);
			this._lblBat.Name = "_lblBat";
			this._lblBat.Size = new System.Drawing.Size(85, 13);
			this._lblBat.TabIndex = 5;
			this._lblBat.Text = "";
			// 
			// _lblClusterTotal
			// 
			this._lblClusterTotal.AutoSize = true;
			this._lblClusterTotal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblClusterTotal.Location = new System.Drawing.Point(358, 4);
			this._lblClusterTotal.Name = "_lblClusterTotal";
			this._lblClusterTotal.Size = new System.Drawing.Size(76, 13);
			this._lblClusterTotal.TabIndex = 4;
			this._lblClusterTotal.Text = "";
			// 
			// _lblWRTotal
			// 
			this._lblWRTotal.AutoSize = true;
			this._lblWRTotal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblWRTotal.Location = new System.Drawing.Point(4, 4);
			this._lblWRTotal.Name = "_lblWRTotal";
			this._lblWRTotal.Size = new System.Drawing.Size(115, 13);
			this._lblWRTotal.TabIndex = 0;
			this._lblWRTotal.Text = "";
			// 
			// _wrInfoPanel
			// 
			this._wrInfoPanel.Controls.Add(this._lblConfiguration);
			this._wrInfoPanel.Controls.Add(this._lblBatteryMode);
			this._wrInfoPanel.Controls.Add(this._lblBattery);
			this._wrInfoPanel.Controls.Add(this._lblWrTyp);
			this._wrInfoPanel.Controls.Add(this._lblWrNr);
			this._wrInfoPanel.Location = new System.Drawing.Point(25, 28);
			this._wrInfoPanel.Name = "_wrInfoPanel";
			this._wrInfoPanel.Size = new System.Drawing.Size(719, 20);
			this._wrInfoPanel.TabIndex = 1;
			this._wrInfoPanel.TabStop = false;
			// 
			// _lblConfiguration
			// 
			this._lblConfiguration.AutoSize = true;
			this._lblConfiguration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblConfiguration.Location = new System.Drawing.Point(594, 4);
			this._lblConfiguration.Name = "_lblConfiguration";
			this._lblConfiguration.Size = new System.Drawing.Size(98, 13);
			this._lblConfiguration.TabIndex = 4;
			this._lblConfiguration.Text = "";
			// 
			// _lblBatteryMode
			// 
			this._lblBatteryMode.AutoSize = true;
			this._lblBatteryMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblBatteryMode.Location = new System.Drawing.Point(472, 4);
			this._lblBatteryMode.Name = "_lblBatteryMode";
			this._lblBatteryMode.Size = new System.Drawing.Size(57, 13);
			this._lblBatteryMode.TabIndex = 3;
			this._lblBatteryMode.Text = "";
			// 
			// _lblBattery
			// 
			this._lblBattery.AutoSize = true;
			this._lblBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblBattery.Location = new System.Drawing.Point(303, 4);
			this._lblBattery.Name = "_lblBattery";
			this._lblBattery.Size = new System.Drawing.Size(104, 13);
			this._lblBattery.TabIndex = 2;
			this._lblBattery.Text = "";
			// 
			// _lblWrTyp
			// 
			this._lblWrTyp.AutoSize = true;
			this._lblWrTyp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblWrTyp.Location = new System.Drawing.Point(154, 4);
			this._lblWrTyp.Name = "_lblWrTyp";
			this._lblWrTyp.Size = new System.Drawing.Size(108, 13);
			this._lblWrTyp.TabIndex = 1;
			this._lblWrTyp.Text = "";
			// 
			// _lblWrNr
			// 
			this._lblWrNr.AutoSize = true;
			this._lblWrNr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._lblWrNr.Location = new System.Drawing.Point(6, 4);
			this._lblWrNr.Name = "_lblWrNr";
			this._lblWrNr.Size = new System.Drawing.Size(109, 13);
			this._lblWrNr.TabIndex = 0;
			this._lblWrNr.Text = "";
			// 
			// ucClusterList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this._tableLayoutPanel);
			this.Name = "ucClusterList";
			this.Size = new System.Drawing.Size(764, 216);
			this._tableLayoutPanel.ResumeLayout(false);
			this._selectNum.ResumeLayout(false);
			this._selectNum.PerformLayout();
			this._viewPanel.ResumeLayout(false);
			this._viewPanel.PerformLayout();
			this._headerPanel.ResumeLayout(false);
			this._titleGroup.ResumeLayout(false);
			this._titleGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_info)).EndInit();
			this._wrInfoPanel.ResumeLayout(false);
			this._wrInfoPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		private System.Windows.Forms.Panel _headerPanel;
		private QuareTix.Common.Forms.AlsavexGroupBox _titleGroup;
		private System.Windows.Forms.Label _lblBat;
		private System.Windows.Forms.Label _lblClusterTotal;
		private System.Windows.Forms.Label _lblWRTotal;
		private QuareTix.Common.Forms.AlsavexGroupBox _wrInfoPanel;
		private System.Windows.Forms.Label _lblConfiguration;
		private System.Windows.Forms.Label _lblBatteryMode;
		private System.Windows.Forms.Label _lblBattery;
		private System.Windows.Forms.Label _lblWrTyp;
		private System.Windows.Forms.Label _lblWrNr;
		private System.Windows.Forms.Panel _viewPanel;
		private System.Windows.Forms.Label _lblTitle;
		private System.Windows.Forms.Panel _selectNum;
		private System.Windows.Forms.Label lblSelected;
		private Infragistics.Win.Misc.UltraButton _oPrev;
		private Infragistics.Win.Misc.UltraButton _oNext;
		private System.Windows.Forms.PictureBox pb_info;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
