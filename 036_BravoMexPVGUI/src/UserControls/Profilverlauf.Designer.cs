namespace BravoMex.PV.GUI.UserControls
{
    partial class Profilverlauf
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Profilverlauf));
            this.dataGridViewProfil = new System.Windows.Forms.DataGridView();
            this.columnZeit = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
            this.columnWert = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.kopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.einfuegen = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSummeWert = new System.Windows.Forms.Label();
            this.labelSumme = new System.Windows.Forms.Label();
            this.panelChart = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.calc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProfil)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewProfil
            // 
            this.dataGridViewProfil.AllowUserToAddRows = false;
            this.dataGridViewProfil.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewProfil.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProfil.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnZeit,
            this.columnWert});
            this.tableLayoutPanel.SetColumnSpan(this.dataGridViewProfil, 2);
            this.dataGridViewProfil.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridViewProfil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProfil.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewProfil.Name = "dataGridViewProfil";
            this.dataGridViewProfil.RowHeadersVisible = false;
            this.dataGridViewProfil.Size = new System.Drawing.Size(194, 224);
            this.dataGridViewProfil.TabIndex = 1;
            this.dataGridViewProfil.EditModeChanged += new System.EventHandler(this.DataGridViewProfil_EditModeChanged);
            this.dataGridViewProfil.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewProfil_CellEndEdit);
            this.dataGridViewProfil.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridViewProfil_CellValidating);
            // 
            // columnZeit
            // 
            this.columnZeit.DefaultNewRowValue = ((object)(((long)(0))));
            this.columnZeit.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.columnZeit.HeaderText = "";
            this.columnZeit.MaskInput = null;
            this.columnZeit.Name = "columnZeit";
            this.columnZeit.PadChar = '\0';
            this.columnZeit.PromptChar = ' ';
            this.columnZeit.ReadOnly = true;
            this.columnZeit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnZeit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnZeit.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            // 
            // columnWert
            // 
            this.columnWert.DefaultNewRowValue = ((object)(((long)(0))));
            this.columnWert.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.columnWert.HeaderText = "Tarif";
            this.columnWert.MaskInput = "nnnnnnnn.nn";
            this.columnWert.Name = "columnWert";
            this.columnWert.PadChar = '\0';
            this.columnWert.PromptChar = ' ';
            this.columnWert.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.columnWert.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.columnWert.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kopieren,
            this.einfuegen});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(166, 48);
            // 
            // kopieren
            // 
            this.kopieren.Image = global::BravoMex.PV.GUI.Images.kopieren;
            this.kopieren.Name = "kopieren";
            this.kopieren.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.kopieren.Size = new System.Drawing.Size(165, 22);
            this.kopieren.Text = "Kopieren";
            this.kopieren.Click += new System.EventHandler(this.Kopieren_Click);
            // 
            // einfuegen
            // 
            this.einfuegen.Image = global::BravoMex.PV.GUI.Images.einfuegen;
            this.einfuegen.Name = "einfuegen";
            this.einfuegen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.einfuegen.Size = new System.Drawing.Size(165, 22);
            this.einfuegen.Text = "Einfügen";
            this.einfuegen.Click += new System.EventHandler(this.Einfuegen_Click);
            // 
            // labelSummeWert
            // 
            this.labelSummeWert.AutoSize = true;
            this.labelSummeWert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSummeWert.Location = new System.Drawing.Point(103, 230);
            this.labelSummeWert.Name = "labelSummeWert";
            this.labelSummeWert.Size = new System.Drawing.Size(46, 13);
            this.labelSummeWert.TabIndex = 4;
            this.labelSummeWert.Text = "100,00 ";
            // 
            // labelSumme
            // 
            this.labelSumme.AutoSize = true;
            this.labelSumme.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSumme.Location = new System.Drawing.Point(3, 230);
            this.labelSumme.Name = "labelSumme";
            this.labelSumme.Size = new System.Drawing.Size(51, 13);
            this.labelSumme.TabIndex = 3;
            this.labelSumme.Text = "Summe:";
            // 
            // panelChart
            // 
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(203, 3);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(574, 224);
            this.panelChart.TabIndex = 5;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.labelSummeWert, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelChart, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.dataGridViewProfil, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelSumme, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.calc, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(780, 290);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // calc
            // 
            this.calc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.calc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.calc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.calc.Location = new System.Drawing.Point(3, 263);
            this.calc.Name = "calc";
            this.calc.Size = new System.Drawing.Size(80, 24);
            this.calc.TabIndex = 6;
            this.calc.Text = "Normieren";
            this.calc.UseVisualStyleBackColor = true;
            this.calc.Click += new System.EventHandler(this.Calc_Click);
            // 
            // Profilverlauf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "Profilverlauf";
            this.Size = new System.Drawing.Size(780, 290);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProfil)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewProfil;
        private System.Windows.Forms.Label labelSummeWert;
        private System.Windows.Forms.Label labelSumme;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem kopieren;
        private System.Windows.Forms.ToolStripMenuItem einfuegen;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn columnZeit;
        private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn columnWert;
        private System.Windows.Forms.Button calc;
    }
}
