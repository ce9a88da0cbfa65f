namespace BravoMex.PV.Desktop.WinForms {

    partial class ChooseDatabase {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Vom Designer generierter Code

        /// <summary>
        /// Initialisiert den Designer Support - Dateninhalt nicht mit
        /// Code-Editor verändern.
        /// </summary>
        private void InitializeComponent() {
            this.m_mastertablayoutpanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.m_buttonpanel = new global::System.Windows.Forms.Panel();
            this.m_okBtn = new global::System.Windows.Forms.Button();
            this.m_verticalLayoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
            this.m_optionpanel = new global::System.Windows.Forms.Panel();
            this.m_localDatabaseRb = new global::System.Windows.Forms.RadioButton();
            this.m_networkBackupDatabaseRb = new global::System.Windows.Forms.RadioButton();
            this.m_networkDatabaseRb = new global::System.Windows.Forms.RadioButton();
            this.m_lblActualOptions = new global::System.Windows.Forms.Label();
            this.m_mastertablayoutpanel.SuspendLayout();
            this.m_buttonpanel.SuspendLayout();
            this.m_verticalLayoutPanel.SuspendLayout();
            this.m_optionpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mastertablayoutpanel
            // 
            this.m_mastertablayoutpanel.BackColor = global::System.Drawing.Color.Transparent;
            this.m_mastertablayoutpanel.ColumnCount = 1;
            this.m_mastertablayoutpanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mastertablayoutpanel.Controls.Add(this.m_buttonpanel, 0, 0);
            this.m_mastertablayoutpanel.Controls.Add(this.m_verticalLayoutPanel, 0, 0);
            this.m_mastertablayoutpanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_mastertablayoutpanel.Location = new global::System.Drawing.Point(0, 0);
            this.m_mastertablayoutpanel.Margin = new global::System.Windows.Forms.Padding(2);
            this.m_mastertablayoutpanel.Name = "m_mastertablayoutpanel";
            this.m_mastertablayoutpanel.RowCount = 1;
            this.m_mastertablayoutpanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mastertablayoutpanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 36F));
            this.m_mastertablayoutpanel.Size = new global::System.Drawing.Size(427, 141);
            this.m_mastertablayoutpanel.TabIndex = 4;
            // 
            // m_buttonpanel
            // 
            this.m_buttonpanel.Controls.Add(this.m_okBtn);
            this.m_buttonpanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_buttonpanel.Location = new global::System.Drawing.Point(3, 108);
            this.m_buttonpanel.Name = "m_buttonpanel";
            this.m_buttonpanel.Size = new global::System.Drawing.Size(421, 30);
            this.m_buttonpanel.TabIndex = 2;
            // 
            // m_okBtn
            // 
            this.m_okBtn.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.m_okBtn.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.m_okBtn.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.m_okBtn.Location = new global::System.Drawing.Point(341, 0);
            this.m_okBtn.Name = "m_okBtn";
            this.m_okBtn.Size = new global::System.Drawing.Size(80, 30);
            this.m_okBtn.TabIndex = 3;
            this.m_okBtn.Text = "OK";
            this.m_okBtn.UseVisualStyleBackColor = true;
            // 
            // m_verticalLayoutPanel
            // 
            this.m_verticalLayoutPanel.ColumnCount = 4;
            this.m_verticalLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_verticalLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.m_verticalLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 200F));
            this.m_verticalLayoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_verticalLayoutPanel.Controls.Add(this.m_optionpanel, 1, 1);
            this.m_verticalLayoutPanel.Controls.Add(this.m_lblActualOptions, 2, 1);
            this.m_verticalLayoutPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_verticalLayoutPanel.Location = new global::System.Drawing.Point(3, 3);
            this.m_verticalLayoutPanel.Name = "m_verticalLayoutPanel";
            this.m_verticalLayoutPanel.RowCount = 3;
            this.m_verticalLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_verticalLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.m_verticalLayoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_verticalLayoutPanel.Size = new global::System.Drawing.Size(421, 99);
            this.m_verticalLayoutPanel.TabIndex = 1;
            // 
            // m_optionpanel
            // 
            this.m_optionpanel.Controls.Add(this.m_networkDatabaseRb);
            this.m_optionpanel.Controls.Add(this.m_networkBackupDatabaseRb);
            this.m_optionpanel.Controls.Add(this.m_localDatabaseRb);
            this.m_optionpanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_optionpanel.Location = new global::System.Drawing.Point(13, 13);
            this.m_optionpanel.Name = "m_optionpanel";
            this.m_optionpanel.Size = new global::System.Drawing.Size(185, 73);
            this.m_optionpanel.TabIndex = 0;
            // 
            // m_localDatabaseRb
            // 
            this.m_localDatabaseRb.AutoSize = true;
            this.m_localDatabaseRb.Location = new global::System.Drawing.Point(3, 3);
            this.m_localDatabaseRb.Name = "m_localDatabaseRb";
            this.m_localDatabaseRb.Size = new global::System.Drawing.Size(126, 17);
            this.m_localDatabaseRb.TabIndex = 0;
            this.m_localDatabaseRb.TabStop = true;
            this.m_localDatabaseRb.Text = "Lokal/Local";
            this.m_localDatabaseRb.UseVisualStyleBackColor = true;
            this.m_localDatabaseRb.CheckedChanged += new global::System.EventHandler(this.m_localDatabaseRb_CheckedChanged);
            // 
            // m_networkBackupDatabaseRb
            // 
            this.m_networkBackupDatabaseRb.AutoSize = true;
            this.m_networkBackupDatabaseRb.Location = new global::System.Drawing.Point(3, 26);
            this.m_networkBackupDatabaseRb.Name = "m_networkBackupDatabaseRb";
            this.m_networkBackupDatabaseRb.Size = new global::System.Drawing.Size(109, 17);
            this.m_networkBackupDatabaseRb.TabIndex = 1;
            this.m_networkBackupDatabaseRb.TabStop = true;
            this.m_networkBackupDatabaseRb.Text = "Backup Netzwerk";
            this.m_networkBackupDatabaseRb.UseVisualStyleBackColor = true;
            this.m_networkBackupDatabaseRb.CheckedChanged += new global::System.EventHandler(this.m_networkBackupDatabaseRb_CheckedChanged);
            // 
            // m_networkDatabaseRb
            // 
            this.m_networkDatabaseRb.AutoSize = true;
            this.m_networkDatabaseRb.Location = new global::System.Drawing.Point(3, 49);
            this.m_networkDatabaseRb.Name = "m_networkDatabaseRb";
            this.m_networkDatabaseRb.Size = new global::System.Drawing.Size(109, 17);
            this.m_networkDatabaseRb.TabIndex = 2;
            this.m_networkDatabaseRb.TabStop = true;
            this.m_networkDatabaseRb.Text = "Netzwerk";
            this.m_networkDatabaseRb.UseVisualStyleBackColor = true;
            this.m_networkDatabaseRb.CheckedChanged += new global::System.EventHandler(this.m_networkDatabaseRb_CheckedChanged);
            // 
            // m_lblActualOptions
            // 
            this.m_lblActualOptions.AutoSize = true;
            this.m_lblActualOptions.Location = new global::System.Drawing.Point(206, 15);
            this.m_lblActualOptions.Margin = new global::System.Windows.Forms.Padding(5);
            this.m_lblActualOptions.Name = "m_lblActualOptions";
            this.m_lblActualOptions.Size = new global::System.Drawing.Size(105, 13);
            this.m_lblActualOptions.TabIndex = 1;
            this.m_lblActualOptions.Text = "Derzeit aktiv: locale";
            // 
            // ChooseDatabase
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(427, 141);
            this.Controls.Add(this.m_mastertablayoutpanel);
            this.Name = "FormChooseDatabase";
            this.Text = "Datenbank-Auswahl";
            this.m_mastertablayoutpanel.ResumeLayout(false);
            this.m_buttonpanel.ResumeLayout(false);
            this.m_verticalLayoutPanel.ResumeLayout(false);
            this.m_verticalLayoutPanel.PerformLayout();
            this.m_optionpanel.ResumeLayout(false);
            this.m_optionpanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_mastertablayoutpanel;
        private System.Windows.Forms.Panel m_buttonpanel;
        private System.Windows.Forms.Button m_okBtn;
        private System.Windows.Forms.TableLayoutPanel m_verticalLayoutPanel;
        private System.Windows.Forms.Panel m_optionpanel;
        private System.Windows.Forms.RadioButton m_networkDatabaseRb;
        private System.Windows.Forms.RadioButton m_networkBackupDatabaseRb;
        private System.Windows.Forms.RadioButton m_localDatabaseRb;
        private System.Windows.Forms.Label m_lblActualOptions;
    }
}
