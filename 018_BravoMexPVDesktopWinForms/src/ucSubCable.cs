/*
 * Base control for cable sections: a coloured strip beside a group box whose one-column table
 * stacks child controls, one per auto-sized row. Subclasses build it through the protected
 * constructor and add controls with the Add methods. They override CablePropertiesChanged to react
 * to edits in added cable property controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace BravoMex.PV.Desktop.WinForms
{
    public class ucSubCable : UserControl
    {
        protected ucSubCable()
        {
            InitializeComponent();

            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

            // Removes the designer's rows and controls, but RowCount stays 1, so the first added
            // control lands in row 0.
            this.ucTableCapale.RowStyles.Clear();
            this.ucTableCapale.Controls.Clear();
        }
        protected void ApplyLocalizedResources(string groupBoxHeader)
        {
            groupBoxInhalt.Text = groupBoxHeader;
        }

        protected void AddCableProperties(ucCableProperties ucCableProperties)
        {
            ucCableProperties.CablePropertiesChanged += CablePropertiesChanged;
            this.AddControlToTable(ucCableProperties);
        }

        protected void AddTableSecurityDevices(ucCableSecurityDevices ucCableSecurityDevices)
        {
            this.AddControlToTable(ucCableSecurityDevices);
        }

        protected void AddControlToTable(Control control)
        {
            // Each control goes into the last row, and then a new row is added. The first control
            // fills row 0 and leaves RowCount at 2, so one empty row always trails.
            int newrow = this.ucTableCapale.RowCount;

            this.ucTableCapale.Controls.Add(control, 0, newrow - 1);
            control.Dock = DockStyle.Fill;
            this.ucTableCapale.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.ucTableCapale.RowCount++;
        }

        /// <summary>
        /// Does nothing here; subclasses override it to respond.
        /// </summary>
        protected virtual void CablePropertiesChanged(object sender, EventArgs e)
        {
        }

        private IContainer components = null;
        protected Panel panelColor;
        public QuareTix.Common.Forms.AlsavexGroupBox groupBoxInhalt;
        private TableLayoutPanel ucTableCapale;
        protected TableLayoutPanel tableLayoutForControl;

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
            this.groupBoxInhalt = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.ucTableCapale = new TableLayoutPanel();
            this.tableLayoutForControl = new TableLayoutPanel();
            this.panelColor = new Panel();
            this.groupBoxInhalt.SuspendLayout();
            this.tableLayoutForControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInhalt
            // 
            this.groupBoxInhalt.AutoSize = true;
            this.groupBoxInhalt.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.groupBoxInhalt.Controls.Add(this.ucTableCapale);
            this.groupBoxInhalt.Dock = DockStyle.Fill;
            this.groupBoxInhalt.Location = new System.Drawing.Point(13, 3);
            this.groupBoxInhalt.Name = "groupBoxInhalt";
            this.groupBoxInhalt.Size = new System.Drawing.Size(728, 70);
            this.groupBoxInhalt.TabIndex = 0;
            this.groupBoxInhalt.TabStop = false;
            this.groupBoxInhalt.Text = "groupBoxInhalt";
            // 
            // ucTableCapale
            // 
            this.ucTableCapale.AutoSize = true;
            this.ucTableCapale.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ucTableCapale.ColumnCount = 1;
            this.ucTableCapale.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.ucTableCapale.Dock = DockStyle.Fill;
            this.ucTableCapale.Location = new System.Drawing.Point(3, 16);
            this.ucTableCapale.Name = "ucTableCapale";
            this.ucTableCapale.RowCount = 1;
            this.ucTableCapale.RowStyles.Add(new RowStyle());
            this.ucTableCapale.RowStyles.Add(new RowStyle(SizeType.Absolute, 51F));
            this.ucTableCapale.Size = new System.Drawing.Size(722, 51);
            this.ucTableCapale.TabIndex = 3;
            // 
            // tableLayoutForControl
            // 
            this.tableLayoutForControl.AutoSize = true;
            this.tableLayoutForControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutForControl.ColumnCount = 2;
            this.tableLayoutForControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutForControl.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutForControl.Controls.Add(this.panelColor, 0, 0);
            this.tableLayoutForControl.Controls.Add(this.groupBoxInhalt, 1, 0);
            this.tableLayoutForControl.Dock = DockStyle.Fill;
            this.tableLayoutForControl.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutForControl.Name = "tableLayoutForControl";
            this.tableLayoutForControl.RowCount = 1;
            this.tableLayoutForControl.RowStyles.Add(new RowStyle());
            this.tableLayoutForControl.Size = new System.Drawing.Size(744, 76);
            this.tableLayoutForControl.TabIndex = 0;
            // 
            // panelColor
            // 
            this.panelColor.AutoSize = true;
            this.panelColor.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelColor.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelColor.Dock = DockStyle.Fill;
            this.panelColor.Location = new System.Drawing.Point(3, 10);
            this.panelColor.Margin = new Padding(3, 10, 3, 5);
            this.panelColor.Name = "panelColor";
            this.panelColor.Padding = new Padding(0, 15, 0, 0);
            this.panelColor.Size = new System.Drawing.Size(4, 61);
            this.panelColor.TabIndex = 1;
            // 
            // ucSubCable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutForControl);
            this.Name = "ucSubCable";
            this.Size = new System.Drawing.Size(744, 76);
            this.groupBoxInhalt.ResumeLayout(false);
            this.groupBoxInhalt.PerformLayout();
            this.tableLayoutForControl.ResumeLayout(false);
            this.tableLayoutForControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
