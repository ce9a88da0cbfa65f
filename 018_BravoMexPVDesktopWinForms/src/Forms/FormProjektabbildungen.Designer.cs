namespace BravoMex.PV.Desktop.WinForms.Forms
{
	partial class FormProjektabbildungen
	{
		private System.ComponentModel.IContainer components;
		private QuareTix.Common.Forms.AlsavexPictureBox pictureBoxAbbildung;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPictures;
		private System.Windows.Forms.Label lblProjektabbildung;
		private System.Windows.Forms.Label lblBeschriftung;
		private System.Windows.Forms.Button btnLaden;
		private System.Windows.Forms.Button btnLoeschen;
		private System.Windows.Forms.Button btnNewPic;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnFertig;
		private System.Windows.Forms.TableLayoutPanel tableLayoutTotalPanel;
		private System.Windows.Forms.Button btnHelp;
		private QuareTix.Common.Forms.AlsavexTextBox txtBeschriftung;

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
			this.tableLayoutPanelPictures = new System.Windows.Forms.TableLayoutPanel();
			this.pictureBoxAbbildung = new QuareTix.Common.Forms.AlsavexPictureBox();
			this.lblProjektabbildung = new System.Windows.Forms.Label();
			this.lblBeschriftung = new System.Windows.Forms.Label();
			this.btnLoeschen = new System.Windows.Forms.Button();
			this.btnLaden = new System.Windows.Forms.Button();
			this.btnNewPic = new System.Windows.Forms.Button();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnFertig = new System.Windows.Forms.Button();
			this.tableLayoutTotalPanel = new System.Windows.Forms.TableLayoutPanel();
			this.txtBeschriftung = new QuareTix.Common.Forms.AlsavexTextBox();
			this.tableLayoutPanelPictures.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxAbbildung).BeginInit();
			this.panelButtons.SuspendLayout();
			this.tableLayoutTotalPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelPictures
			// 
			this.tableLayoutPanelPictures.AutoScroll = true;
			this.tableLayoutPanelPictures.AutoSize = true;
			this.tableLayoutPanelPictures.ColumnCount = 3;
			this.tableLayoutPanelPictures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
			this.tableLayoutPanelPictures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelPictures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelPictures.Controls.Add(this.pictureBoxAbbildung, 0, 1);
			this.tableLayoutPanelPictures.Controls.Add(this.lblProjektabbildung, 0, 0);
			this.tableLayoutPanelPictures.Controls.Add(this.lblBeschriftung, 0, 4);
			this.tableLayoutPanelPictures.Controls.Add(this.btnLoeschen, 2, 3);
			this.tableLayoutPanelPictures.Controls.Add(this.btnLaden, 2, 2);
			this.tableLayoutPanelPictures.Controls.Add(this.btnNewPic, 2, 1);
			this.tableLayoutPanelPictures.Controls.Add(this.txtBeschriftung, 0, 5);
			this.tableLayoutPanelPictures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelPictures.Location = new System.Drawing.Point(4, 5);
			this.tableLayoutPanelPictures.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.tableLayoutPanelPictures.Name = "tableLayoutPanelPictures";
			this.tableLayoutPanelPictures.RowCount = 7;
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
			this.tableLayoutPanelPictures.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
			this.tableLayoutPanelPictures.Size = new System.Drawing.Size(656, 326);
			this.tableLayoutPanelPictures.TabIndex = 2;
			// 
			// pictureBoxAbbildung
			// 
			this.pictureBoxAbbildung.AllowDrop = true;
			this.tableLayoutPanelPictures.SetColumnSpan(this.pictureBoxAbbildung, 2);
			this.pictureBoxAbbildung.DefaultImage = null;
			this.pictureBoxAbbildung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxAbbildung.Image = null;
			this.pictureBoxAbbildung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBoxAbbildung.Location = new System.Drawing.Point(4, 51);
			this.pictureBoxAbbildung.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.pictureBoxAbbildung.Name = "pictureBoxAbbildung";
			this.tableLayoutPanelPictures.SetRowSpan(this.pictureBoxAbbildung, 3);
			this.pictureBoxAbbildung.Size = new System.Drawing.Size(470, 128);
			this.pictureBoxAbbildung.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxAbbildung.TabIndex = 1;
			this.pictureBoxAbbildung.TabStop = false;
			// 
			// lblProjektabbildung
			// 
			this.lblProjektabbildung.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblProjektabbildung.AutoSize = true;
			this.lblProjektabbildung.Location = new System.Drawing.Point(4, 13);
			this.lblProjektabbildung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblProjektabbildung.Name = "lblProjektabbildung";
			this.lblProjektabbildung.Size = new System.Drawing.Size(127, 20);
			this.lblProjektabbildung.TabIndex = 2;
			// 
			// lblBeschriftung
			// 
			this.lblBeschriftung.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblBeschriftung.AutoSize = true;
			this.lblBeschriftung.Location = new System.Drawing.Point(4, 197);
			this.lblBeschriftung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblBeschriftung.Name = "lblBeschriftung";
			this.lblBeschriftung.Size = new System.Drawing.Size(155, 20);
			this.lblBeschriftung.TabIndex = 3;
			// 
			// btnLoeschen
			// 
			this.btnLoeschen.AutoSize = true;
			this.btnLoeschen.Image = Images.loeschen;
			this.btnLoeschen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnLoeschen.Location = new System.Drawing.Point(482, 143);
			this.btnLoeschen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnLoeschen.Name = "btnLoeschen";
			this.btnLoeschen.Size = new System.Drawing.Size(144, 36);
			this.btnLoeschen.TabIndex = 6;
			this.btnLoeschen.TabStop = false;
			this.btnLoeschen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnLoeschen.UseVisualStyleBackColor = true;
			this.btnLoeschen.Click += new System.EventHandler(this.OnbtnNewPicDelete_Click);
			// 
			// btnLaden
			// 
			this.btnLaden.Image = Images.projekt_oeffnen;
			this.btnLaden.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnLaden.Location = new System.Drawing.Point(482, 97);
			this.btnLaden.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnLaden.Name = "btnLaden";
			this.btnLaden.Size = new System.Drawing.Size(120, 36);
			this.btnLaden.TabIndex = 5;
			this.btnLaden.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnLaden.UseVisualStyleBackColor = true;
			this.btnLaden.Click += new System.EventHandler(this.OnbtnNewPicLoad_Click);
			// 
			// btnNewPic
			// 
			this.btnNewPic.Image = Images.photo;
			this.btnNewPic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnNewPic.Location = new System.Drawing.Point(482, 51);
			this.btnNewPic.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnNewPic.Name = "btnNewPic";
			this.btnNewPic.Size = new System.Drawing.Size(170, 36);
			this.btnNewPic.TabIndex = 29;
			this.btnNewPic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnNewPic.UseVisualStyleBackColor = true;
			this.btnNewPic.Click += new System.EventHandler(this.OnbtnNewPic_Click);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.btnFertig);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelButtons.Location = new System.Drawing.Point(4, 341);
			this.panelButtons.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(656, 45);
			this.panelButtons.TabIndex = 30;
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Image = Images.help;
			this.btnHelp.Location = new System.Drawing.Point(606, 4);
			this.btnHelp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(45, 38);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.OnbtnHelp_Click);
			// 
			// btnFertig
			// 
			this.btnFertig.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnFertig.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnFertig.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFertig.Location = new System.Drawing.Point(255, 4);
			this.btnFertig.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.btnFertig.Name = "btnFertig";
			this.btnFertig.Size = new System.Drawing.Size(120, 38);
			this.btnFertig.TabIndex = 3;
			this.btnFertig.UseVisualStyleBackColor = true;
			this.btnFertig.Click += new System.EventHandler(this.OnbtnFertig_Click);
			// 
			// tableLayoutTotalPanel
			// 
			this.tableLayoutTotalPanel.ColumnCount = 1;
			this.tableLayoutTotalPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutTotalPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutTotalPanel.Controls.Add(this.panelButtons, 0, 1);
			this.tableLayoutTotalPanel.Controls.Add(this.tableLayoutPanelPictures, 0, 0);
			this.tableLayoutTotalPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutTotalPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutTotalPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.tableLayoutTotalPanel.Name = "tableLayoutTotalPanel";
			this.tableLayoutTotalPanel.RowCount = 2;
			this.tableLayoutTotalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutTotalPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
			this.tableLayoutTotalPanel.Size = new System.Drawing.Size(664, 391);
			this.tableLayoutTotalPanel.TabIndex = 31;
			// 
			// txtBeschriftung
			// 
			this.txtBeschriftung.BorderColor = System.Drawing.Color.FromArgb(156, 194, 215);
			this.txtBeschriftung.BorderColorFocused = System.Drawing.Color.FromArgb(120, 170, 200);
			this.tableLayoutPanelPictures.SetColumnSpan(this.txtBeschriftung, 2);
			this.txtBeschriftung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBeschriftung.Location = new System.Drawing.Point(3, 233);
			this.txtBeschriftung.Multiline = false;
			this.txtBeschriftung.Name = "txtBeschriftung";
			this.txtBeschriftung.Padding = new System.Windows.Forms.Padding(5);
			this.txtBeschriftung.Size = new System.Drawing.Size(472, 40);
			this.txtBeschriftung.TabIndex = 30;
			// 
			// FormProjektabbildungen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(664, 391);
			this.Controls.Add(this.tableLayoutTotalPanel);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "FormProjektabbildungen";
			this.Shown += new System.EventHandler(this.FormProjektabbildungen_Shown);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnFormProjektabbildungen_HelpRequested);
			this.tableLayoutPanelPictures.ResumeLayout(false);
			this.tableLayoutPanelPictures.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBoxAbbildung).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.tableLayoutTotalPanel.ResumeLayout(false);
			this.tableLayoutTotalPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
