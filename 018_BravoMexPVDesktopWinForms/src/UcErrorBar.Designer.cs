using System.Windows.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
	public partial class UcErrorBar
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.DataGridViewTextBoxColumn MeldungsTextColumn;

		public System.Windows.Forms.DataGridView DgvFehler;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcErrorBar));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.DgvFehler = new System.Windows.Forms.DataGridView();
			this.MeldungsTextColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.DgvFehler)).BeginInit();
			this.SuspendLayout();
			// 
			// DgvFehler
			// 
			this.DgvFehler.AllowUserToAddRows = false;
			this.DgvFehler.AllowUserToDeleteRows = false;
			this.DgvFehler.AllowUserToResizeColumns = false;
			this.DgvFehler.AllowUserToResizeRows = false;
			this.DgvFehler.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DgvFehler.ColumnHeadersVisible = false;
			this.DgvFehler.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MeldungsTextColumn});
			this.DgvFehler.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DgvFehler.EnableHeadersVisualStyles = false;
			this.DgvFehler.Location = new System.Drawing.Point(0, 0);
			this.DgvFehler.MultiSelect = false;
			this.DgvFehler.Name = "DgvFehler";
			this.DgvFehler.ReadOnly = true;
			this.DgvFehler.RowHeadersVisible = false;
			this.DgvFehler.RowTemplate.ReadOnly = true;
			this.DgvFehler.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.DgvFehler.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DgvFehler.Size = new System.Drawing.Size(952, 73);
			this.DgvFehler.TabIndex = 0;
			this.DgvFehler.TabStop = false;
			this.DgvFehler.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DgvFehler_RowsAdded);
			this.DgvFehler.SelectionChanged += new System.EventHandler(this.DgvFehler_SelectionChanged);
			// 
			// MeldungsTextColumn
			// 
			dataGridViewCellStyle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.MeldungsTextColumn.DefaultCellStyle = dataGridViewCellStyle;
			this.MeldungsTextColumn.HeaderText = "";
			this.MeldungsTextColumn.Name = "MeldungsTextColumn";
			this.MeldungsTextColumn.ReadOnly = true;
			this.MeldungsTextColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.MeldungsTextColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.MeldungsTextColumn.Width = 700;
			// 
			// UcErrorBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.DgvFehler);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "UcErrorBar";
			this.Size = new System.Drawing.Size(952, 73);
			((System.ComponentModel.ISupportInitialize)(this.DgvFehler)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
