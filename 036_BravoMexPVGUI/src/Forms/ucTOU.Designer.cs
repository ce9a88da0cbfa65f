namespace BravoMex.PV.GUI.Forms
{
    partial class ucTOU
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.dGVTimeOfUse = new System.Windows.Forms.DataGridView();
            this.Spalte1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dGVTimeOfUse)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVTimeOfUse
            // 
            this.dGVTimeOfUse.AllowUserToAddRows = false;
            this.dGVTimeOfUse.AllowUserToDeleteRows = false;
            this.dGVTimeOfUse.AllowUserToResizeColumns = false;
            this.dGVTimeOfUse.AllowUserToResizeRows = false;
            this.dGVTimeOfUse.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dGVTimeOfUse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGVTimeOfUse.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dGVTimeOfUse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dGVTimeOfUse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Spalte1});
            this.dGVTimeOfUse.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.dGVTimeOfUse.EnableHeadersVisualStyles = false;
            this.dGVTimeOfUse.Location = new System.Drawing.Point(2, 0);
            this.dGVTimeOfUse.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dGVTimeOfUse.MinimumSize = new System.Drawing.Size(400, 300);
            this.dGVTimeOfUse.Name = "dGVTimeOfUse";
            this.dGVTimeOfUse.ReadOnly = true;
            this.dGVTimeOfUse.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dGVTimeOfUse.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dGVTimeOfUse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dGVTimeOfUse.ShowCellErrors = false;
            this.dGVTimeOfUse.ShowRowErrors = false;
            this.dGVTimeOfUse.Size = new System.Drawing.Size(553, 330);
            this.dGVTimeOfUse.TabIndex = 2;
            this.dGVTimeOfUse.TabStop = false;
            this.dGVTimeOfUse.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dGVTimeOfUse_CellContextMenuStripNeeded);
            this.dGVTimeOfUse.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGVTimeOfUse_CellMouseUp);
            this.dGVTimeOfUse.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dGVTimeOfUse_CellPainting);
            this.dGVTimeOfUse.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.cellValueNeeded);
            this.dGVTimeOfUse.SelectionChanged += new System.EventHandler(this.dGVTimeOfUse_SelectionChanged);
            this.dGVTimeOfUse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGVTimeOfUse_KeyDown);
            // 
            // Spalte1
            // 
            this.Spalte1.HeaderText = "Spalte1";
            this.Spalte1.Name = "Spalte1";
            this.Spalte1.ReadOnly = true;
            this.Spalte1.Width = 549;
            // 
            // ucTOU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dGVTimeOfUse);
            this.Name = "ucTOU";
            this.Size = new System.Drawing.Size(553, 330);
            ((System.ComponentModel.ISupportInitialize)(this.dGVTimeOfUse)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn Spalte1;
    }
}
