namespace BravoMex.PV.Desktop.WinForms
{
    using System.Windows.Forms;

    public partial class FormNeuerEinzelverbraucher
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            m_outerPanel = new System.Windows.Forms.TableLayoutPanel();
            m_backgroundPanel = new System.Windows.Forms.Panel();
            m_toolstrip_help = new System.Windows.Forms.Button();
            m_cancelButton = new System.Windows.Forms.Button();
            m_okButton = new System.Windows.Forms.Button();
            m_innerPanel = new System.Windows.Forms.TableLayoutPanel();
            m_einzelverbraucherPanel = new System.Windows.Forms.Panel();
            m_outerPanel.SuspendLayout();
            m_backgroundPanel.SuspendLayout();
            m_innerPanel.SuspendLayout();
            SuspendLayout();
            //
            // m_outerPanel
            //
            m_outerPanel.BackColor = System.Drawing.Color.Transparent;
            m_outerPanel.ColumnCount = 1;
            m_outerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_outerPanel.Controls.Add(m_backgroundPanel, 0, 1);
            m_outerPanel.Controls.Add(m_innerPanel, 0, 0);
            m_outerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_outerPanel.Location = new System.Drawing.Point(0, 0);
            m_outerPanel.Margin = new System.Windows.Forms.Padding(2);
            m_outerPanel.Name = "m_outerPanel";
            m_outerPanel.RowCount = 2;
            m_outerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_outerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            m_outerPanel.Size = new System.Drawing.Size(801, 620);
            m_outerPanel.TabIndex = 3;
            //
            // m_backgroundPanel
            //
            m_backgroundPanel.Controls.Add(m_toolstrip_help);
            m_backgroundPanel.Controls.Add(m_cancelButton);
            m_backgroundPanel.Controls.Add(m_okButton);
            m_backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_backgroundPanel.Location = new System.Drawing.Point(3, 587);
            m_backgroundPanel.Name = "m_backgroundPanel";
            m_backgroundPanel.Size = new System.Drawing.Size(795, 30);
            m_backgroundPanel.TabIndex = 2;
            //
            // m_toolstrip_help
            //
            this.m_toolstrip_help.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_toolstrip_help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_toolstrip_help.Image = global::BravoMex.PV.Desktop.WinForms.Images.help;
            this.m_toolstrip_help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_toolstrip_help.Location = new System.Drawing.Point(589, 4);
            this.m_toolstrip_help.Margin = new System.Windows.Forms.Padding(4);
            this.m_toolstrip_help.Name = "m_toolstrip_help";
            this.m_toolstrip_help.Size = new System.Drawing.Size(30, 25);
            this.m_toolstrip_help.TabIndex = 12;
            this.m_toolstrip_help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.m_toolstrip_help.UseVisualStyleBackColor = true;
            this.m_toolstrip_help.Click += new System.EventHandler(Toolstrip_help_Click);
            //
            // m_cancelButton
            //
            this.m_cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_cancelButton.Location = new System.Drawing.Point(712, 4);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(80, 25);
            this.m_cancelButton.TabIndex = 4;
            this.m_cancelButton.Text = "";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(m_cancelButton_Click);
            //
            // m_okButton
            //
            this.m_okButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_okButton.Location = new System.Drawing.Point(626, 4);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(80, 25);
            this.m_okButton.TabIndex = 3;
            this.m_okButton.Text = "";
            this.m_okButton.UseVisualStyleBackColor = true;
            m_okButton.Click += new System.EventHandler(m_okButton_Click);
            //
            // m_innerPanel
            //
            m_innerPanel.ColumnCount = 4;
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_innerPanel.Controls.Add(m_einzelverbraucherPanel, 1, 1);
            m_innerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_innerPanel.Location = new System.Drawing.Point(3, 3);
            m_innerPanel.Name = "m_innerPanel";
            m_innerPanel.RowCount = 6;
            m_innerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            m_innerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            m_innerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            m_innerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            m_innerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            m_innerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            m_innerPanel.Size = new System.Drawing.Size(795, 578);
            m_innerPanel.TabIndex = 1;
            m_innerPanel.SetColumnSpan(m_einzelverbraucherPanel, 2);
            //
            // m_einzelverbraucherPanel
            //
            m_einzelverbraucherPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_einzelverbraucherPanel.Location = new System.Drawing.Point(13, 13);
            m_einzelverbraucherPanel.Name = "m_einzelverbraucherPanel";
            m_innerPanel.SetRowSpan(m_einzelverbraucherPanel, 4);
            m_einzelverbraucherPanel.Size = new System.Drawing.Size(768, 550);
            m_einzelverbraucherPanel.TabIndex = 0;
            //
            // FormNeuerEinzelverbraucher
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(801, 620);
            MinimumSize = new System.Drawing.Size(700, 400);
            Controls.Add(m_outerPanel);
            Name = "FormNeuerEinzelverbraucher";
            Text = "Definiere Verbraucher";
            HelpRequested += new HelpEventHandler(FormNeuerEinzelverbraucher_HelpRequested);
            m_outerPanel.ResumeLayout(false);
            m_backgroundPanel.ResumeLayout(false);
            m_innerPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_outerPanel;
        private System.Windows.Forms.Panel m_backgroundPanel;
        private System.Windows.Forms.Button m_toolstrip_help;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.TableLayoutPanel m_innerPanel;
        private System.Windows.Forms.Panel m_einzelverbraucherPanel;
    }
}
