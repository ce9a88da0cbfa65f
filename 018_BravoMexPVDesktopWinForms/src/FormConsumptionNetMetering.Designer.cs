namespace BravoMex.PV.Desktop.WinForms
{
	partial class FormConsumptionNetMetering
	{
		private System.ComponentModel.IContainer components = null;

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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panelOkCancel = new System.Windows.Forms.Panel();
			this.buttonHELP = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.columnMonat = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.radioButtonJahreswert = new System.Windows.Forms.RadioButton();
			this.labelEigenerName = new System.Windows.Forms.Label();
			this.textBoxEigenerName = new System.Windows.Forms.TextBox();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
			this.labelAdmin = new System.Windows.Forms.Label();
			this.labelAnzahlTarifzeiten = new System.Windows.Forms.Label();
			this.radioButtonMonatswerte = new System.Windows.Forms.RadioButton();
			this.radioButtonTageslastprofil = new System.Windows.Forms.CheckBox();
			this.panelTageslastprofil = new System.Windows.Forms.Panel();
			this.labelGewaehltesProfil = new System.Windows.Forms.Label();
			this.buttonTageslastprofilAuswahl = new System.Windows.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelOkCancel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.panelInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
			this.panelTageslastprofil.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
			this.tableLayoutPanel1.Controls.Add(this.panelOkCancel, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.radioButtonJahreswert, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelEigenerName, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxEigenerName, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.panelInfo, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelAnzahlTarifzeiten, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.radioButtonMonatswerte, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.radioButtonTageslastprofil, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.panelTageslastprofil, 2, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 98F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.75697F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.24303F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(586, 458);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panelOkCancel
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panelOkCancel, 4);
			this.panelOkCancel.Controls.Add(this.buttonHELP);
			this.panelOkCancel.Controls.Add(this.buttonCancel);
			this.panelOkCancel.Controls.Add(this.buttonOK);
			this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOkCancel.Location = new System.Drawing.Point(3, 417);
			this.panelOkCancel.Name = "panelOkCancel";
			this.panelOkCancel.Size = new System.Drawing.Size(580, 38);
			this.panelOkCancel.TabIndex = 12;
			// 
			// buttonHELP
			// 
			this.buttonHELP.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonHELP.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonHELP.Image = Images.help;
			this.buttonHELP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonHELP.Location = new System.Drawing.Point(364, 7);
			this.buttonHELP.Margin = new System.Windows.Forms.Padding(4);
			this.buttonHELP.Name = "buttonHELP";
			this.buttonHELP.Size = new System.Drawing.Size(30, 25);
			this.buttonHELP.TabIndex = 5;
			this.buttonHELP.TabStop = false;
			this.buttonHELP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonHELP.UseVisualStyleBackColor = true;
			this.buttonHELP.Click += new System.EventHandler(this.buttonHELP_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonCancel.Location = new System.Drawing.Point(487, 7);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 25);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(401, 7);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 25);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToOrderColumns = true;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.columnMonat});
			this.tableLayoutPanel1.SetColumnSpan(this.dataGridView1, 2);
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Location = new System.Drawing.Point(173, 201);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersWidth = 100;
			this.tableLayoutPanel1.SetRowSpan(this.dataGridView1, 2);
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView1.ShowEditingIcon = false;
			this.dataGridView1.Size = new System.Drawing.Size(410, 205);
			this.dataGridView1.TabIndex = 3;
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
			// 
			// columnMonat
			// 
			this.columnMonat.Name = "columnMonat";
			this.columnMonat.Width = 62;
			// 
			// radioButtonJahreswert
			// 
			this.radioButtonJahreswert.AutoSize = true;
			this.radioButtonJahreswert.Location = new System.Drawing.Point(13, 201);
			this.radioButtonJahreswert.Name = "radioButtonJahreswert";
			this.radioButtonJahreswert.Size = new System.Drawing.Size(76, 16);
			this.radioButtonJahreswert.TabIndex = 0;
			this.radioButtonJahreswert.TabStop = true;
			this.radioButtonJahreswert.UseVisualStyleBackColor = true;
			this.radioButtonJahreswert.CheckedChanged += new System.EventHandler(this.radioButtonJahreswert_CheckedChanged);
			// 
			// labelEigenerName
			// 
			this.labelEigenerName.AutoSize = true;
			this.labelEigenerName.Location = new System.Drawing.Point(13, 20);
			this.labelEigenerName.Name = "labelEigenerName";
			this.labelEigenerName.Size = new System.Drawing.Size(35, 13);
			this.labelEigenerName.TabIndex = 13;
			// 
			// textBoxEigenerName
			// 
			this.textBoxEigenerName.Location = new System.Drawing.Point(173, 23);
			this.textBoxEigenerName.Name = "textBoxEigenerName";
			this.textBoxEigenerName.Size = new System.Drawing.Size(388, 20);
			this.textBoxEigenerName.TabIndex = 14;
			// 
			// panelInfo
			// 
			this.panelInfo.Controls.Add(this.pictureBoxInfo);
			this.panelInfo.Controls.Add(this.labelAdmin);
			this.panelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelInfo.Location = new System.Drawing.Point(173, 63);
			this.panelInfo.Name = "panelInfo";
			this.panelInfo.Size = new System.Drawing.Size(388, 92);
			this.panelInfo.TabIndex = 15;
			// 
			// pictureBoxInfo
			// 
			this.pictureBoxInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxInfo.Image = Images.meldungen_info;
			this.pictureBoxInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBoxInfo.Location = new System.Drawing.Point(0, 30);
			this.pictureBoxInfo.Name = "pictureBoxInfo";
			this.pictureBoxInfo.Size = new System.Drawing.Size(20, 22);
			this.pictureBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxInfo.TabIndex = 12;
			this.pictureBoxInfo.TabStop = false;
			// 
			// labelAdmin
			// 
			this.labelAdmin.ForeColor = System.Drawing.Color.Red;
			this.labelAdmin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAdmin.Location = new System.Drawing.Point(26, 0);
			this.labelAdmin.Name = "labelAdmin";
			this.labelAdmin.Size = new System.Drawing.Size(368, 92);
			this.labelAdmin.TabIndex = 11;
			this.labelAdmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelAnzahlTarifzeiten
			// 
			this.labelAnzahlTarifzeiten.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelAnzahlTarifzeiten.AutoSize = true;
			this.labelAnzahlTarifzeiten.Location = new System.Drawing.Point(13, 102);
			this.labelAnzahlTarifzeiten.Name = "labelAnzahlTarifzeiten";
			this.labelAnzahlTarifzeiten.Size = new System.Drawing.Size(92, 13);
			this.labelAnzahlTarifzeiten.TabIndex = 7;
			// 
			// radioButtonMonatswerte
			// 
			this.radioButtonMonatswerte.AutoSize = true;
			this.radioButtonMonatswerte.Location = new System.Drawing.Point(13, 223);
			this.radioButtonMonatswerte.Name = "radioButtonMonatswerte";
			this.radioButtonMonatswerte.Size = new System.Drawing.Size(86, 17);
			this.radioButtonMonatswerte.TabIndex = 9;
			this.radioButtonMonatswerte.TabStop = true;
			this.radioButtonMonatswerte.UseVisualStyleBackColor = true;
			this.radioButtonMonatswerte.CheckedChanged += new System.EventHandler(this.radioButtonMonatswerte_CheckedChanged);
			// 
			// radioButtonTageslastprofil
			// 
			this.radioButtonTageslastprofil.AutoSize = true;
			this.radioButtonTageslastprofil.Location = new System.Drawing.Point(13, 161);
			this.radioButtonTageslastprofil.Name = "radioButtonTageslastprofil";
			this.radioButtonTageslastprofil.Size = new System.Drawing.Size(150, 17);
			this.radioButtonTageslastprofil.TabIndex = 17;
			this.radioButtonTageslastprofil.UseVisualStyleBackColor = true;
			this.radioButtonTageslastprofil.CheckedChanged += new System.EventHandler(this.radioButtonTageslastprofil_CheckedChanged);
			// 
			// panelTageslastprofil
			// 
			this.panelTageslastprofil.Controls.Add(this.labelGewaehltesProfil);
			this.panelTageslastprofil.Controls.Add(this.buttonTageslastprofilAuswahl);
			this.panelTageslastprofil.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTageslastprofil.Location = new System.Drawing.Point(173, 161);
			this.panelTageslastprofil.Name = "panelTageslastprofil";
			this.panelTageslastprofil.Size = new System.Drawing.Size(388, 34);
			this.panelTageslastprofil.TabIndex = 18;
			// 
			// labelGewaehltesProfil
			// 
			this.labelGewaehltesProfil.Location = new System.Drawing.Point(3, 1);
			this.labelGewaehltesProfil.Name = "labelGewaehltesProfil";
			this.labelGewaehltesProfil.Size = new System.Drawing.Size(304, 33);
			this.labelGewaehltesProfil.TabIndex = 1;
			// 
			// buttonTageslastprofilAuswahl
			// 
			this.buttonTageslastprofilAuswahl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonTageslastprofilAuswahl.Location = new System.Drawing.Point(313, 0);
			this.buttonTageslastprofilAuswahl.Name = "buttonTageslastprofilAuswahl";
			this.buttonTageslastprofilAuswahl.Size = new System.Drawing.Size(75, 23);
			this.buttonTageslastprofilAuswahl.TabIndex = 0;
			this.buttonTageslastprofilAuswahl.UseVisualStyleBackColor = true;
			this.buttonTageslastprofilAuswahl.Click += new System.EventHandler(this.buttonTageslastprofilAuswahl_Click);
			// 
			// FormConsumptionNetMetering
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(586, 458);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "FormConsumptionNetMetering";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormConsumptionNetMetering_HelpRequested);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panelOkCancel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panelInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
			this.panelTageslastprofil.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.RadioButton radioButtonJahreswert;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn columnMonat;
		private System.Windows.Forms.Label labelAnzahlTarifzeiten;
		private System.Windows.Forms.RadioButton radioButtonMonatswerte;
		private System.Windows.Forms.Panel panelOkCancel;
		private System.Windows.Forms.Button buttonHELP;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelEigenerName;
		private System.Windows.Forms.TextBox textBoxEigenerName;
		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.Label labelAdmin;
		public System.Windows.Forms.PictureBox pictureBoxInfo;
		private System.Windows.Forms.CheckBox radioButtonTageslastprofil;
		private System.Windows.Forms.Panel panelTageslastprofil;
		private System.Windows.Forms.Button buttonTageslastprofilAuswahl;
		private System.Windows.Forms.Label labelGewaehltesProfil;
	}
}
