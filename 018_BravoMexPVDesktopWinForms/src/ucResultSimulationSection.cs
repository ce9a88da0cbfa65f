/*
 * Builds a results section of table rows, each pairing a read-only DataGridView with a chart
 * panel. AddRow appends a row sized to the chart and records its grid. The caller then fills
 * LatestDataTable and calls SetTableHeight, which grows that row, the table and the control to
 * fit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucResultSimulationSection : UserControl
    {
        List<DataGridView> dataTables;

        public ucResultSimulationSection()
        {
            this.dataTables = new List<DataGridView>();

            this.InitializeComponent();

            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
        }
        /// <summary>
        /// Last() throws if AddRow has not run yet.
        /// </summary>
        public DataGridView LatestDataTable
        {
            get => this.dataTables.Last();
        }

        public void AddRow(Chart.ChartPV chart, int legendCount)
        {
            Panel panel = new Panel();

            // Column 2 is the 250-pixel chart column, so the chart is as wide as that column.
            panel.Width = (int)this.tableLayoutPanel1.ColumnStyles[2].Width;

            // calculate size of the chart
            // 20 = height of one legend row
            int chartWidth = panel.Width;
            // For example, legendCount 3 gives 250 + 40 = 290, and a panel height of 295.
            int chartHeight = chartWidth + 20 * (legendCount - 1);

            chart.Size = new System.Drawing.Size(chartWidth, chartHeight);

            panel.Controls.Add(chart);
            panel.Height = chart.Height + 5;

            DataGridView dataGridView = new DataGridView()
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false,
                AllowUserToResizeRows = false,
                AllowUserToResizeColumns = false,
                ColumnHeadersVisible = false,
                RowHeadersVisible = false,
                EditMode = DataGridViewEditMode.EditProgrammatically,
                RowTemplate = new DataGridViewRow()
                {
                    Height = 18,
                    ReadOnly = true,
                },
                ShowCellToolTips = false,
                Name = "dataTableSummenwerte" + Environment.TickCount,
            };

            // Uses the control's width at call time, minus the chart column and 20 pixels.
            dataGridView.Width = this.Width - (int)this.tableLayoutPanel1.ColumnStyles[2].Width - 20;
            this.dataTables.Add(dataGridView);

            this.tableLayoutPanel1.RowCount++;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, panel.Height));
            // The new row is always the last one. The designer's first 10-pixel row stays as top
            // spacing, and columns 0 and 3 stay empty as margins.
            this.tableLayoutPanel1.Controls.Add(dataGridView, 1, this.tableLayoutPanel1.RowCount - 1);
            this.tableLayoutPanel1.Controls.Add(panel, 2, this.tableLayoutPanel1.RowCount - 1);

            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
        }

        internal void SetTableHeight()
        {
            // Rows count as 20 pixels each, and the row keeps at least the chart panel's height;
            // 10 rows give 200, so a 295-pixel row stays 295.
            int height = this.LatestDataTable.RowCount * 20;

            int requiredHeight = (int)Math.Max(this.tableLayoutPanel1.RowStyles[this.tableLayoutPanel1.RowCount - 1].Height, height);

            this.dataTables.Last().Height = requiredHeight;

            this.tableLayoutPanel1.RowStyles[this.tableLayoutPanel1.RowCount - 1].Height = requiredHeight + 3;
            // Heights are added, not set, so each call grows the control again; call it once per
            // AddRow, after the grid is filled.
            this.tableLayoutPanel1.Height += requiredHeight + 13;
            this.Height += requiredHeight + 13;
        }

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;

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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(795, 20);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // ucResultSimulationSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucResultSimulationSection";
            this.Size = new System.Drawing.Size(795, 20);
            this.ResumeLayout(false);
        }
    }
}
