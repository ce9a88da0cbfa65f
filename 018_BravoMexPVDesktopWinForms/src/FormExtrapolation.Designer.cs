namespace BravoMex.PV.Desktop.WinForms
{
    partial class FormExtrapolation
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buCancel = new System.Windows.Forms.Button();
            this.buOk = new System.Windows.Forms.Button();
            this.tlpBackground = new System.Windows.Forms.TableLayoutPanel();
            this.lblUp = new System.Windows.Forms.Label();
            this.chaKuzeitprofil = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dgvWerte = new System.Windows.Forms.DataGridView();
            this.colMonat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelButtons.SuspendLayout();
            this.tlpBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaKuzeitprofil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWerte)).BeginInit();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.tlpBackground.SetColumnSpan(this.panelButtons, 2);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buCancel);
            this.panelButtons.Controls.Add(this.buOk);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 488);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(567, 36);
            this.panelButtons.TabIndex = 2;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Image = Images.help;
            this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonHelp.Location = new System.Drawing.Point(355, 7);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(4);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(30, 25);
            this.buttonHelp.TabIndex = 0;
            this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.ButtonHelpClick);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buCancel.Location = new System.Drawing.Point(481, 7);
            this.buCancel.Margin = new System.Windows.Forms.Padding(4);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(80, 25);
            this.buCancel.TabIndex = 2;
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            this.buOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buOk.Location = new System.Drawing.Point(393, 7);
            this.buOk.Margin = new System.Windows.Forms.Padding(4);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(80, 25);
            this.buOk.TabIndex = 1;
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // tlpBackground
            // 
            this.tlpBackground.ColumnCount = 2;
            this.tlpBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBackground.Controls.Add(this.panelButtons, 0, 3);
            this.tlpBackground.Controls.Add(this.lblUp, 0, 0);
            this.tlpBackground.Controls.Add(this.chaKuzeitprofil, 0, 1);
            this.tlpBackground.Controls.Add(this.dgvWerte, 0, 2);
            this.tlpBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBackground.Location = new System.Drawing.Point(0, 0);
            this.tlpBackground.Name = "tlpBackground";
            this.tlpBackground.RowCount = 4;
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpBackground.Size = new System.Drawing.Size(567, 524);
            this.tlpBackground.TabIndex = 3;
            // 
            // lblUp
            // 
            this.lblUp.AutoSize = true;
            this.tlpBackground.SetColumnSpan(this.lblUp, 2);
            this.lblUp.Location = new System.Drawing.Point(3, 0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(115, 13);
            this.lblUp.TabIndex = 3;
            // 
            // chaKuzeitprofil
            // 
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 94F;
            chartArea1.Position.Width = 75.28571F;
            chartArea1.Position.X = 3F;
            chartArea1.Position.Y = 3F;
            this.chaKuzeitprofil.ChartAreas.Add(chartArea1);
            this.tlpBackground.SetColumnSpan(this.chaKuzeitprofil, 2);
            this.chaKuzeitprofil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chaKuzeitprofil.Legends.Add(legend1);
            this.chaKuzeitprofil.Location = new System.Drawing.Point(3, 63);
            this.chaKuzeitprofil.Name = "chaKuzeitprofil";
            this.chaKuzeitprofil.Size = new System.Drawing.Size(561, 208);
            this.chaKuzeitprofil.TabIndex = 4;
            // 
            // dgvWerte
            // 
            this.dgvWerte.AllowUserToAddRows = false;
            this.dgvWerte.AllowUserToDeleteRows = false;
            this.dgvWerte.AllowUserToResizeRows = false;
            this.dgvWerte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWerte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMonat,
            this.colWert});
            this.tlpBackground.SetColumnSpan(this.dgvWerte, 2);
            this.dgvWerte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWerte.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvWerte.Location = new System.Drawing.Point(3, 277);
            this.dgvWerte.Name = "dgvWerte";
            this.dgvWerte.Size = new System.Drawing.Size(561, 208);
            this.dgvWerte.TabIndex = 5;
            this.dgvWerte.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWerte_CellValidated);
            this.dgvWerte.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvWerte_CellValidating);
            // 
            // colMonat
            // 
            this.colMonat.Name = "colMonat";
            this.colMonat.ReadOnly = true;
            // 
            // colWert
            // 
            this.colWert.Name = "colWert";
            this.colWert.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // FormExtrapolation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 524);
            this.Controls.Add(this.tlpBackground);
            this.Name = "FormExtrapolation";
            this.ShowIcon = false;
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormExtrapolation_HelpRequested);
            this.panelButtons.ResumeLayout(false);
            this.tlpBackground.ResumeLayout(false);
            this.tlpBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chaKuzeitprofil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWerte)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.TableLayoutPanel tlpBackground;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buCancel;
        private System.Windows.Forms.Button buOk;
        private System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.DataVisualization.Charting.Chart chaKuzeitprofil;
        private System.Windows.Forms.DataGridView dgvWerte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWert;
    }
}
