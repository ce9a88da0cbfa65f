using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    partial class UserControlMeteoFastSelection
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelLand;
        private System.Windows.Forms.Label labelStandort;
        private System.Windows.Forms.ComboBox cmbLaender;
        private System.Windows.Forms.ComboBox cmbStandorte;
        private System.Windows.Forms.Panel panelExtendedSelection;
        public System.Windows.Forms.Button buttonExtendedSelection;
        private System.Windows.Forms.Panel panelSave;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ToolTip toolTip;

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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelSave = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelLand = new System.Windows.Forms.Label();
            this.labelStandort = new System.Windows.Forms.Label();
            this.cmbLaender = new System.Windows.Forms.ComboBox();
            this.cmbStandorte = new System.Windows.Forms.ComboBox();
            this.panelExtendedSelection = new System.Windows.Forms.Panel();
            this.buttonExtendedSelection = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.panelSave.SuspendLayout();
            this.panelExtendedSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 5;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel.Controls.Add(this.panelSave, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.labelLand, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelStandort, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.cmbLaender, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.cmbStandorte, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panelExtendedSelection, 3, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(523, 77);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // panelSave
            // 
            this.panelSave.Controls.Add(this.button1);
            this.panelSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSave.Location = new System.Drawing.Point(482, 24);
            this.panelSave.Margin = new System.Windows.Forms.Padding(0);
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new System.Drawing.Size(41, 30);
            this.panelSave.TabIndex = 16;
            // 
            // button1
            // 
            this.button1.Image = Images.speichern;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(2, 1);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(25, 24);
            this.button1.TabIndex = 17;
            this.toolTip.SetToolTip(this.button1, "");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 54);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(242, 23);
            this.panelBottom.TabIndex = 15;
            // 
            // labelLand
            // 
            this.labelLand.AutoSize = true;
            this.labelLand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLand.Location = new System.Drawing.Point(3, 6);
            this.labelLand.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelLand.Name = "labelLand";
            this.labelLand.Size = new System.Drawing.Size(31, 13);
            this.labelLand.TabIndex = 7;
            this.labelLand.Text = "";
            // 
            // labelStandort
            // 
            this.labelStandort.AutoSize = true;
            this.labelStandort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStandort.Location = new System.Drawing.Point(245, 6);
            this.labelStandort.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelStandort.Name = "labelStandort";
            this.labelStandort.Size = new System.Drawing.Size(47, 13);
            this.labelStandort.TabIndex = 6;
            this.labelStandort.Text = "";
            // 
            // cmbLaender
            // 
            this.cmbLaender.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbLaender.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLaender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbLaender.FormattingEnabled = true;
            this.cmbLaender.Location = new System.Drawing.Point(3, 27);
            this.cmbLaender.Name = "cmbLaender";
            this.cmbLaender.Size = new System.Drawing.Size(236, 21);
            this.cmbLaender.TabIndex = 9;
            this.cmbLaender.Tag = "";
            this.cmbLaender.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLaenderSelectedIndexChanged);
            // 
            // cmbStandorte
            // 
            this.cmbStandorte.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbStandorte.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbStandorte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStandorte.Location = new System.Drawing.Point(245, 27);
            this.cmbStandorte.Name = "cmbStandorte";
            this.cmbStandorte.Size = new System.Drawing.Size(192, 21);
            this.cmbStandorte.TabIndex = 10;
            this.cmbStandorte.Tag = "";
            this.cmbStandorte.SelectedIndexChanged += new System.EventHandler(this.ComboBoxStandortSelectedIndexChanged);
            // 
            // panelExtendedSelection
            // 
            this.panelExtendedSelection.Controls.Add(this.buttonExtendedSelection);
            this.panelExtendedSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExtendedSelection.Location = new System.Drawing.Point(450, 24);
            this.panelExtendedSelection.Margin = new System.Windows.Forms.Padding(0);
            this.panelExtendedSelection.Name = "panelExtendedSelection";
            this.panelExtendedSelection.Size = new System.Drawing.Size(32, 30);
            this.panelExtendedSelection.TabIndex = 14;
            // 
            // buttonExtendedSelection
            // 
            this.buttonExtendedSelection.Image = Images.laender;
            this.buttonExtendedSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonExtendedSelection.Location = new System.Drawing.Point(2, 1);
            this.buttonExtendedSelection.Name = "buttonExtendedSelection";
            this.buttonExtendedSelection.Size = new System.Drawing.Size(25, 24);
            this.buttonExtendedSelection.TabIndex = 17;
            this.toolTip.SetToolTip(this.buttonExtendedSelection, "");
            this.buttonExtendedSelection.UseVisualStyleBackColor = true;
            this.buttonExtendedSelection.Click += new System.EventHandler(this.ButtonExtendedSelectionClick);
            // 
            // UserControlMeteoFastSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "UserControlMeteoFastSelection";
            this.Size = new System.Drawing.Size(523, 77);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelSave.ResumeLayout(false);
            this.panelExtendedSelection.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
