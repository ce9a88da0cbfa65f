namespace BravoMex.PV.GUI.Forms
{
    partial class FormNeuesGeneriertesProfil
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components;

        /// Clean up any resources being used.
        /// true if managed resources should be disposed; otherwise, false.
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
            this.panelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelBottomMenu = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonHilfe = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOkGeneriertesProfil = new System.Windows.Forms.Button();
            this.panelInnerMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelGeneriertesProfil = new System.Windows.Forms.Panel();
            this.panelMain.SuspendLayout();
            this.panelBottomMenu.SuspendLayout();
            this.panelInnerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.ColumnCount = 1;
            this.panelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelMain.Controls.Add(this.panelBottomMenu, 0, 1);
            this.panelMain.Controls.Add(this.panelInnerMain, 0, 0);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelMain.Name = "panelMain";
            this.panelMain.RowCount = 2;
            this.panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.panelMain.Size = new System.Drawing.Size(800, 450);
            this.panelMain.TabIndex = 2;
            // 
            // panelBottomMenu
            // 
            this.panelBottomMenu.Controls.Add(this.label1);
            this.panelBottomMenu.Controls.Add(this.buttonHilfe);
            this.panelBottomMenu.Controls.Add(this.buttonCancel);
            this.panelBottomMenu.Controls.Add(this.buttonOkGeneriertesProfil);
            this.panelBottomMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomMenu.Location = new System.Drawing.Point(3, 417);
            this.panelBottomMenu.Name = "panelBottomMenu";
            this.panelBottomMenu.Size = new System.Drawing.Size(794, 30);
            this.panelBottomMenu.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "label1";
            // 
            // buttonHilfe
            // 
            this.buttonHilfe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonHilfe.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHilfe.Image = global::BravoMex.PV.GUI.Images.help;
            this.buttonHilfe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonHilfe.Location = new System.Drawing.Point(588, 4);
            this.buttonHilfe.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonHilfe.Name = "buttonHilfe";
            this.buttonHilfe.Size = new System.Drawing.Size(30, 25);
            this.buttonHilfe.TabIndex = 12;
            this.buttonHilfe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonHilfe.UseVisualStyleBackColor = true;
            this.buttonHilfe.Click += new System.EventHandler(this.Help_Clicked);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(711, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "RS_Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOkGeneriertesProfil
            // 
            this.buttonOkGeneriertesProfil.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOkGeneriertesProfil.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOkGeneriertesProfil.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOkGeneriertesProfil.Location = new System.Drawing.Point(625, 4);
            this.buttonOkGeneriertesProfil.Name = "buttonOkGeneriertesProfil";
            this.buttonOkGeneriertesProfil.Size = new System.Drawing.Size(80, 25);
            this.buttonOkGeneriertesProfil.TabIndex = 3;
            this.buttonOkGeneriertesProfil.Text = "RS_OK";
            this.buttonOkGeneriertesProfil.UseVisualStyleBackColor = true;
            this.buttonOkGeneriertesProfil.Click += new System.EventHandler(this.ButtonOkGeneriertesProfil_Click);
            // 
            // panelInnerMain
            // 
            this.panelInnerMain.ColumnCount = 4;
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelInnerMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelInnerMain.Controls.Add(this.panelGeneriertesProfil, 1, 1);
            this.panelInnerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInnerMain.Location = new System.Drawing.Point(3, 3);
            this.panelInnerMain.Name = "panelInnerMain";
            this.panelInnerMain.RowCount = 6;
            this.panelInnerMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelInnerMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelInnerMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelInnerMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelInnerMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.panelInnerMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelInnerMain.Size = new System.Drawing.Size(794, 408);
            this.panelInnerMain.TabIndex = 1;
            // 
            // panelGeneriertesProfil
            // 
            this.panelInnerMain.SetColumnSpan(this.panelGeneriertesProfil, 2);
            this.panelGeneriertesProfil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGeneriertesProfil.Location = new System.Drawing.Point(13, 13);
            this.panelGeneriertesProfil.Name = "panelGeneriertesProfil";
            this.panelInnerMain.SetRowSpan(this.panelGeneriertesProfil, 4);
            this.panelGeneriertesProfil.Size = new System.Drawing.Size(768, 382);
            this.panelGeneriertesProfil.TabIndex = 0;
            // 
            // FormNeuesGeneriertesProfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panelMain);
            this.MinimumSize = new System.Drawing.Size(780, 400);
            this.Name = "FormNeuesGeneriertesProfil";
            this.Text = "Lastprofil definieren";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormHelp_Clicked);
            this.panelMain.ResumeLayout(false);
            this.panelBottomMenu.ResumeLayout(false);
            this.panelBottomMenu.PerformLayout();
            this.panelInnerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel panelMain;
        private System.Windows.Forms.Panel panelBottomMenu;
        private System.Windows.Forms.Button buttonHilfe;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOkGeneriertesProfil;
        private System.Windows.Forms.TableLayoutPanel panelInnerMain;
        private System.Windows.Forms.Panel panelGeneriertesProfil;
        private System.Windows.Forms.Label label1;
    }
}
