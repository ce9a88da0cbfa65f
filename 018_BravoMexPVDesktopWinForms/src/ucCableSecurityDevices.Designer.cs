namespace BravoMex.PV.Desktop.WinForms
{
    partial class ucCableSecurityDevices
    {
        private System.ComponentModel.IContainer components = null;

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
            this.dgvSecurityDevices = new System.Windows.Forms.DataGridView();
            this.tlpLabelAkkusSicherung = new System.Windows.Forms.TableLayoutPanel();
            this.lblLabelAkkusSicherung = new System.Windows.Forms.Label();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tlpToolbarSecDevice = new System.Windows.Forms.TableLayoutPanel();
            this.btnDeleteDevice = new System.Windows.Forms.Button();
            this.btnBottom = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnTop = new System.Windows.Forms.Button();
            this.btnLoadTemplate = new System.Windows.Forms.Button();
            this.btnSaveSecDevices = new System.Windows.Forms.Button();
            this.btnTempsBearbeiten = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityDevices)).BeginInit();
            this.tlpLabelAkkusSicherung.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.tlpToolbarSecDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvSecurityDevices
            // 
            this.dgvSecurityDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSecurityDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSecurityDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSecurityDevices.Location = new System.Drawing.Point(213, 23);
            this.dgvSecurityDevices.Name = "dgvSecurityDevices";
            this.dgvSecurityDevices.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvSecurityDevices.RowHeadersVisible = false;
            this.dgvSecurityDevices.Size = new System.Drawing.Size(447, 196);
            this.dgvSecurityDevices.TabIndex = 0;
            this.dgvSecurityDevices.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSecurityDevices_CellMouseEnter);
            this.dgvSecurityDevices.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSecurityDevices_CellMouseLeave);
            this.dgvSecurityDevices.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSecurityDevices_CellPainting);
            this.dgvSecurityDevices.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvSecurityDevices_RowsAdded);
            // 
            // tlpLabelAkkusSicherung
            // 
            this.tlpLabelAkkusSicherung.AutoSize = true;
            this.tlpLabelAkkusSicherung.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLabelAkkusSicherung.ColumnCount = 5;
            this.tlpLabelAkkusSicherung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.tlpLabelAkkusSicherung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 453F));
            this.tlpLabelAkkusSicherung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLabelAkkusSicherung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLabelAkkusSicherung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLabelAkkusSicherung.Controls.Add(this.dgvSecurityDevices, 1, 1);
            this.tlpLabelAkkusSicherung.Controls.Add(this.tlpButtons, 2, 1);
            this.tlpLabelAkkusSicherung.Controls.Add(this.tlpToolbarSecDevice, 0, 1);
            this.tlpLabelAkkusSicherung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLabelAkkusSicherung.Location = new System.Drawing.Point(0, 0);
            this.tlpLabelAkkusSicherung.Name = "tlpLabelAkkusSicherung";
            this.tlpLabelAkkusSicherung.RowCount = 2;
            this.tlpLabelAkkusSicherung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLabelAkkusSicherung.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLabelAkkusSicherung.Size = new System.Drawing.Size(904, 222);
            this.tlpLabelAkkusSicherung.TabIndex = 1;
            // 
            // lblLabelAkkusSicherung
            // 
            this.lblLabelAkkusSicherung.AutoSize = true;
            this.lblLabelAkkusSicherung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLabelAkkusSicherung.Location = new System.Drawing.Point(5, 5);
            this.lblLabelAkkusSicherung.Margin = new System.Windows.Forms.Padding(5);
            this.lblLabelAkkusSicherung.MaximumSize = new System.Drawing.Size(200, 0);
            this.lblLabelAkkusSicherung.Name = "lblLabelAkkusSicherung";
            this.lblLabelAkkusSicherung.Size = new System.Drawing.Size(194, 13);
            this.lblLabelAkkusSicherung.TabIndex = 2;
            this.lblLabelAkkusSicherung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpButtons
            // 
            this.tlpButtons.AutoSize = true;
            this.tlpButtons.ColumnCount = 2;
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpButtons.Controls.Add(this.btnSaveSecDevices, 1, 4);
            this.tlpButtons.Controls.Add(this.btnLoadTemplate, 1, 3);
            this.tlpButtons.Controls.Add(this.btnTempsBearbeiten, 1, 2);
            this.tlpButtons.Controls.Add(this.btnDeleteDevice, 0, 6);
            this.tlpButtons.Controls.Add(this.btnBottom, 0, 5);
            this.tlpButtons.Controls.Add(this.btnDown, 0, 4);
            this.tlpButtons.Controls.Add(this.btnUp, 0, 3);
            this.tlpButtons.Controls.Add(this.btnTop, 0, 2);
            this.tlpButtons.Location = new System.Drawing.Point(666, 23);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.RowCount = 7;
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpButtons.Size = new System.Drawing.Size(235, 196);
            this.tlpButtons.TabIndex = 19;
            // 
            // tlpToolbarSecDevice
            // 
            this.tlpToolbarSecDevice.AutoSize = true;
            this.tlpToolbarSecDevice.ColumnCount = 1;
            this.tlpToolbarSecDevice.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpToolbarSecDevice.Controls.Add(this.lblLabelAkkusSicherung, 0, 0);
            this.tlpToolbarSecDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpToolbarSecDevice.Location = new System.Drawing.Point(3, 23);
            this.tlpToolbarSecDevice.Name = "tlpToolbarSecDevice";
            this.tlpToolbarSecDevice.RowCount = 2;
            this.tlpToolbarSecDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpToolbarSecDevice.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpToolbarSecDevice.Size = new System.Drawing.Size(204, 196);
            this.tlpToolbarSecDevice.TabIndex = 21;
            // 
            // btnDeleteDevice
            // 
            this.btnDeleteDevice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeleteDevice.Image = Images.loeschen;
            this.btnDeleteDevice.Location = new System.Drawing.Point(5, 166);
            this.btnDeleteDevice.Margin = new System.Windows.Forms.Padding(5);
            this.btnDeleteDevice.Name = "btnDeleteDevice";
            this.btnDeleteDevice.Size = new System.Drawing.Size(25, 25);
            this.btnDeleteDevice.TabIndex = 9;
            this.btnDeleteDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteDevice.UseVisualStyleBackColor = true;
            this.btnDeleteDevice.Click += new System.EventHandler(this.btnDeleteDevice_Click);
            // 
            // btnBottom
            // 
            this.btnBottom.Image = Images.ArrowListBottom16;
            this.btnBottom.Location = new System.Drawing.Point(5, 131);
            this.btnBottom.Margin = new System.Windows.Forms.Padding(5);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(25, 25);
            this.btnBottom.TabIndex = 8;
            this.btnBottom.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBottom.UseVisualStyleBackColor = true;
            this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
            // 
            // btnDown
            // 
            this.btnDown.Image = Images.ArrowListDown16;
            this.btnDown.Location = new System.Drawing.Point(5, 89);
            this.btnDown.Margin = new System.Windows.Forms.Padding(5);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 25);
            this.btnDown.TabIndex = 7;
            this.btnDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Image = Images.ArrowListUp16;
            this.btnUp.Location = new System.Drawing.Point(5, 47);
            this.btnUp.Margin = new System.Windows.Forms.Padding(5);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 25);
            this.btnUp.TabIndex = 6;
            this.btnUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnTop
            // 
            this.btnTop.Image = Images.ArrowListTop16;
            this.btnTop.Location = new System.Drawing.Point(5, 5);
            this.btnTop.Margin = new System.Windows.Forms.Padding(5);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(25, 25);
            this.btnTop.TabIndex = 5;
            this.btnTop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTop.UseVisualStyleBackColor = true;
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // btnLoadTemplate
            // 
            this.btnLoadTemplate.AutoSize = true;
            this.btnLoadTemplate.Image = Images.zeile_hinzufuegen;
            this.btnLoadTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoadTemplate.Location = new System.Drawing.Point(40, 47);
            this.btnLoadTemplate.Margin = new System.Windows.Forms.Padding(5);
            this.btnLoadTemplate.Name = "btnLoadTemplate";
            this.btnLoadTemplate.Size = new System.Drawing.Size(190, 32);
            this.btnLoadTemplate.TabIndex = 2;
            this.btnLoadTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoadTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLoadTemplate.UseVisualStyleBackColor = true;
            this.btnLoadTemplate.Click += new System.EventHandler(this.OnBtnLFExplorerClick);
            // 
            // btnSaveSecDevices
            // 
            this.btnSaveSecDevices.AutoSize = true;
            this.btnSaveSecDevices.Image = Images.speichern;
            this.btnSaveSecDevices.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveSecDevices.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSaveSecDevices.Location = new System.Drawing.Point(40, 89);
            this.btnSaveSecDevices.Margin = new System.Windows.Forms.Padding(5);
            this.btnSaveSecDevices.Name = "btnSaveSecDevices";
            this.btnSaveSecDevices.Size = new System.Drawing.Size(190, 32);
            this.btnSaveSecDevices.TabIndex = 18;
            this.btnSaveSecDevices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveSecDevices.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSaveSecDevices.UseVisualStyleBackColor = true;
            this.btnSaveSecDevices.Click += new System.EventHandler(this.btnSaveDefaultTemp_Click);
            // 
            // btnTempsBearbeiten
            // 
            this.btnTempsBearbeiten.Image = Images.zeile_hinzufuegen;
            this.btnTempsBearbeiten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTempsBearbeiten.Location = new System.Drawing.Point(40, 5);
            this.btnTempsBearbeiten.Margin = new System.Windows.Forms.Padding(5);
            this.btnTempsBearbeiten.Name = "btnTempsBearbeiten";
            this.btnTempsBearbeiten.Size = new System.Drawing.Size(190, 32);
            this.btnTempsBearbeiten.TabIndex = 1;
            this.btnTempsBearbeiten.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTempsBearbeiten.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTempsBearbeiten.UseVisualStyleBackColor = true;
            this.btnTempsBearbeiten.Click += new System.EventHandler(this.btnBtnEdit_Click);
            // 
            // ucCableSecurityDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tlpLabelAkkusSicherung);
            this.MinimumSize = new System.Drawing.Size(600, 70);
            this.Name = "ucCableSecurityDevices";
            this.Size = new System.Drawing.Size(904, 222);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSecurityDevices)).EndInit();
            this.tlpLabelAkkusSicherung.ResumeLayout(false);
            this.tlpLabelAkkusSicherung.PerformLayout();
            this.tlpButtons.ResumeLayout(false);
            this.tlpButtons.PerformLayout();
            this.tlpToolbarSecDevice.ResumeLayout(false);
            this.tlpToolbarSecDevice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSecurityDevices;
        private System.Windows.Forms.TableLayoutPanel tlpLabelAkkusSicherung;
        private System.Windows.Forms.Label lblLabelAkkusSicherung;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private System.Windows.Forms.Button btnLoadTemplate;
        private System.Windows.Forms.Button btnBottom;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnTop;
        private System.Windows.Forms.Button btnDeleteDevice;
        private System.Windows.Forms.Button btnSaveSecDevices;
        private System.Windows.Forms.TableLayoutPanel tlpToolbarSecDevice;
        private System.Windows.Forms.Button btnTempsBearbeiten;
    }
}
