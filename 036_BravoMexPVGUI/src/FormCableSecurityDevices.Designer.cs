namespace BravoMex.PV.GUI
{
    using System;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;

    partial class FormCableSecurityDevices
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.legendTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.grid = new System.Windows.Forms.DataGridView();
            this._panel = new System.Windows.Forms.Panel();
            this._helpButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._delayTimer = new System.Windows.Forms.Timer(this.components);
            this.legendTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // legendTableLayoutPanel
            // 
            this.legendTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.legendTableLayoutPanel.ColumnCount = 1;
            this.legendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.legendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.legendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.legendTableLayoutPanel.Controls.Add(this.grid, 0, 0);
            this.legendTableLayoutPanel.Controls.Add(this._panel, 0, 1);
            this.legendTableLayoutPanel.Dock = DockStyle.Fill;
            this.legendTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.legendTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.legendTableLayoutPanel.Name = "_tableLayoutPanel";
            this.legendTableLayoutPanel.RowCount = 2;
            this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.legendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.legendTableLayoutPanel.Size = new System.Drawing.Size(361, 428);
            this.legendTableLayoutPanel.TabIndex = 2;
            // 
            // grid
            // 
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Margin = new System.Windows.Forms.Padding(0);
            this.grid.Name = "_dataGridView";
            this.grid.Size = new System.Drawing.Size(361, 392);
            this.grid.TabIndex = 0;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellMouseEnter);
            this.grid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellMouseLeave);
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._helpButton);
            this._panel.Controls.Add(this._cancelButton);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(3, 395);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(355, 30);
            this._panel.TabIndex = 1;
            // 
            // _helpButton
            // 
            this._helpButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._helpButton.Image = global::BravoMex.PV.GUI.Images.help;
            this._helpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._helpButton.Location = new System.Drawing.Point(235, 4);
            this._helpButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this._helpButton.Name = "_helpButton";
            this._helpButton.Size = new System.Drawing.Size(30, 25);
            this._helpButton.TabIndex = 0;
            this._helpButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this._helpButton.UseVisualStyleBackColor = true;
            this._helpButton.Click += new System.EventHandler(this._helpButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._cancelButton.Location = new System.Drawing.Point(272, 4);
            this._cancelButton.Name = "_closeButton";
            this._cancelButton.Size = new System.Drawing.Size(80, 25);
            this._cancelButton.TabIndex = 2;
            this._cancelButton.Text = "_cancelButton";
            this._cancelButton.UseVisualStyleBackColor = true;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // FormCableSecurityDevices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 428);
            this.Controls.Add(this.legendTableLayoutPanel);
            this.Name = "FormCableSecurityDevices";
            this.Text = "FormCableSecurityDevices";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormCableSecurityDevices_HelpRequested);
            this.legendTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this._panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private TableLayoutPanel legendTableLayoutPanel;
        private DataGridView grid;
        private Panel _panel;
        private Button _helpButton;
        private Button _cancelButton;
        private Timer _delayTimer;
    }
}
