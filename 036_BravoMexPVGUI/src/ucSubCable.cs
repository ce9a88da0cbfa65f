/*
 * An abstract base for cable sub-panels. It lays out a colored side strip next to a group box that
 * holds a one-column table. The constructor empties the table's designer rows and controls.
 * Subclasses then append child controls one per row through AddCableProperties,
 * AddTableSecurityDevices or AddControllToTable. The first two methods also subscribe the child's
 * DataUpdated event to the abstract DataUpdated, so each subclass receives change notifications
 * from every control it added that way.
 */
using QuareTix.Common.Forms;
using System;
using System.Windows.Forms;
using BravoMex.PV.GUI.UserControls;

namespace BravoMex.PV.GUI
{
    public abstract class ucSubCable : UserControl
    {
        #region Fields

        /// <summary>
        /// Counts the controls appended through AddControllToTable.
        /// </summary>
        protected int AddedControlls;

        #endregion

        #region Constructor

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected ucSubCable()
        {
            InitializeComponent();

            GuiConfig.Instance.ConfigureControls(this);

            // Removes the designer's placeholder rows. RowCount stays at 1, so the first appended
            // control lands in row 0.
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.Controls.Clear();
        }

        #endregion

        #region ProtectedMethods

        /// <summary>
        /// Receives DataUpdated events from every child control added through AddCableProperties or
        /// AddTableSecurityDevices.
        /// </summary>
        protected abstract void DataUpdated(object sender, EventArgs e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void ApplyLocalizedResources(string groupBoxHeader)
        {
            groupBoxInhalt.Text = groupBoxHeader;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void AddCableProperties(ucCableProperties ucCableProperties)
        {
            ucCableProperties.DataUpdated += DataUpdated;
            AddControllToTable(ucCableProperties);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void AddTableSecurityDevices(ucCableSecurityDevices ucCableSecurityDevices)
        {
            ucCableSecurityDevices.DataUpdated += DataUpdated;
            AddControllToTable(ucCableSecurityDevices);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void AddControllToTable(Control control)
        {
            // Places the control in the last row and then increments RowCount, so each call fills
            // a new row. For example, the first call uses row 0 and sets RowCount to 2, and the
            // second call uses row 1.
            int rowCount = tableLayoutPanel1.RowCount;
            tableLayoutPanel1.Controls.Add(control, 0, rowCount - 1);
            control.Dock = DockStyle.Fill;
            // Adds one auto-size style per appended control, so each row's height follows its
            // content.
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowCount++;
            AddedControlls++;
        }

        #endregion
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            this.groupBoxInhalt = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutForControl = new System.Windows.Forms.TableLayoutPanel();
            this.panelColor = new System.Windows.Forms.Panel();
            this.groupBoxInhalt.SuspendLayout();
            this.tableLayoutForControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInhalt
            // 
            this.groupBoxInhalt.AutoSize = true;
            this.groupBoxInhalt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxInhalt.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxInhalt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInhalt.Location = new System.Drawing.Point(13, 3);
            this.groupBoxInhalt.Name = "groupBoxInhalt";
            this.groupBoxInhalt.Size = new System.Drawing.Size(728, 70);
            this.groupBoxInhalt.TabIndex = 0;
            this.groupBoxInhalt.TabStop = false;
            this.groupBoxInhalt.Text = "groupBoxInhalt";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(722, 51);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutForControl
            // 
            this.tableLayoutForControl.AutoSize = true;
            this.tableLayoutForControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutForControl.ColumnCount = 2;
            this.tableLayoutForControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutForControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutForControl.Controls.Add(this.panelColor, 0, 0);
            this.tableLayoutForControl.Controls.Add(this.groupBoxInhalt, 1, 0);
            this.tableLayoutForControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutForControl.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutForControl.Name = "tableLayoutForControl";
            this.tableLayoutForControl.RowCount = 1;
            this.tableLayoutForControl.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutForControl.Size = new System.Drawing.Size(744, 76);
            this.tableLayoutForControl.TabIndex = 0;
            // 
            // panelColor
            // 
            this.panelColor.AutoSize = true;
            this.panelColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelColor.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panelColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelColor.Location = new System.Drawing.Point(3, 10);
            this.panelColor.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.panelColor.Name = "panelColor";
            this.panelColor.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.panelColor.Size = new System.Drawing.Size(4, 61);
            this.panelColor.TabIndex = 1;
            // 
            // ucSubCable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
        private System.ComponentModel.IContainer components;
#pragma warning disable 1591
        #region Member Variables
        /// <summary>
        /// A side strip whose color subclasses set to mark the cable type.
        /// </summary>
        protected System.Windows.Forms.Panel panelColor;
        public QuareTix.Common.Forms.AlsavexGroupBox groupBoxInhalt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected TableLayoutPanel tableLayoutForControl;
        #endregion
#pragma warning restore 1591
    }
}
