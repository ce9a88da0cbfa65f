/*
 * Shows a resizable dialog with two read-only grids on tabs: cable rows with four text columns and
 * component rows with two. The constructor builds the controls, replaces the designer captions
 * with resource strings, applies the shared GUI configuration and the grid colours, and then fills
 * both grids from the lists of string rows it is given. The cable tab can be removed so that only
 * components show. The OK button closes the dialog with DialogResult.OK, and the help button opens
 * the cables help topic.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main.ProgramConfiguration;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.GUI
{
    public class FormKabel : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.DataGridView dgvKabel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgvKomponenten;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;

        public FormKabel(List<List<String>> tableContentKabel, List<List<String>> tableContentKomponenten, bool showContentCable)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes captions into the controls that
            // call creates; called earlier, it would hit null fields.
            InitializeControls();

            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
            // Set after ConfigureControls, so these values win over anything that call sets, and
            // over the SizableToolWindow style from InitializeComponent.
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.SizeGripStyle = SizeGripStyle.Show;

            setGridViewColors(dgvKomponenten);
            setGridViewColors(dgvKabel);

            setContent(tableContentKabel, tableContentKomponenten, showContentCable);
        }

        private void InitializeControls()
        {
            this.Text = Resources.RS_Kabeluebersicht;
            this.btnOk.Text = Resources.RS_Schliessen;
            this.tabPage1.Text = Resources.RS_Kabels;
            this.tabPage2.Text = Resources.RS_Komponenten;
            this.Column10.HeaderText = Resources.RS_Kabeltyp;
            this.Column9.HeaderText = Resources.RS_Querschnitt; ;
            this.Column7.HeaderText = Resources.RS_Material;
            this.Column8.HeaderText = Resources.RS_Gesamtlaenge;
            this.Column6.HeaderText = Resources.RS_Typ;
            this.Column5.HeaderText = Resources.RS_Anzahl;
        }

        /// <summary>
        /// Selected cells on non-alternating rows take the configured background colour.
        /// Alternating rows use one striped colour for both their normal and selected back colour,
        /// so selecting them shows no change of colour.
        /// </summary>
        private void setGridViewColors(DataGridView c)
        {
            c.DefaultCellStyle.SelectionBackColor = GuiConfig.Instance.BackGround;
            c.AlternatingRowsDefaultCellStyle.SelectionBackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
            c.AlternatingRowsDefaultCellStyle.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
        }

        /// <summary>
        /// Each cable row needs at least four entries and each component row at least two, or
        /// indexing throws ArgumentOutOfRangeException. Extra entries are ignored, and a null list
        /// throws.
        /// </summary>
        private void setContent(List<List<string>> tableCablesContent, List<List<string>> tableKomponentenContent, bool showCables)
        {
            // Kabel
            dgvKabel.RowCount = 1;
            // An empty cable list keeps the single blank row set just above. Three entries give
            // RowCount 3, filled by index i from 0 to 2.
            if (tableCablesContent.Count != 0)
            {
                dgvKabel.RowCount = tableCablesContent.Count;
            }

            int i = 0;
            foreach (List<string> list in tableCablesContent)
            {
                dgvKabel.Rows[i].Cells[0].Value = list[0];
                dgvKabel.Rows[i].Cells[1].Value = list[1];
                dgvKabel.Rows[i].Cells[2].Value = list[2];
                dgvKabel.Rows[i].Cells[3].Value = list[3];
                i++;
            }

            // Komponenten
            if (tableKomponentenContent.Count > 0)
            {
                dgvKomponenten.RowCount = tableKomponentenContent.Count;
                i = 0;
                foreach (List<string> list in tableKomponentenContent)
                {
                    dgvKomponenten.Rows[i].Cells[0].Value = list[0];
                    dgvKomponenten.Rows[i].Cells[1].Value = list[1];
                    i++;
                }
            }
            else
            {
                // An empty component list still shows one row, with both cells set to empty
                // strings.
                dgvKomponenten.RowCount = 1;
                dgvKomponenten.Rows[0].Cells[0].Value = "";
                dgvKomponenten.Rows[0].Cells[1].Value = "";
            }

            // Removing the components tab and adding it again leaves it present and placed last
            // among the tabs.
            if (tabControl1.TabPages.Contains(tabPage2))
            {
                tabControl1.TabPages.Remove(tabPage2);
            }
            if (!tabControl1.TabPages.Contains(tabPage2))
            {
                tabControl1.TabPages.Add(tabPage2);
            }

            // Wenn nicht die Kabelanzeige gewünscht wird, Kabelreiter entfernen
            if (!showCables)
            {
                // Without the cable tab, the components tab is the only one left and becomes the
                // selected tab.
                tabControl1.TabPages.Remove(tabPage1);
            }
        }

        private void OnClick_btnHelp(object sender, EventArgs e)
        {
            (new HelpController()).ShowHelp(HelpIDs.Cables);
        }
        /// <summary>
        /// F1 on the help button opens the same help topic as clicking it.
        /// </summary>
        private void OnHelpRequested_btnHelp(object sender, HelpEventArgs e)
        {
            (new HelpController()).ShowHelp(HelpIDs.Cables);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The captions set here are overwritten by InitializeControls. Layout is suspended until
        /// every control has been added, so the layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            pnlButtons = new Panel();
            btnHelp = new Button();
            btnOk = new Button();
            pnlContent = new Panel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            dgvKabel = new DataGridView();
            Column10 = new DataGridViewTextBoxColumn();
            Column9 = new DataGridViewTextBoxColumn();
            Column7 = new DataGridViewTextBoxColumn();
            Column8 = new DataGridViewTextBoxColumn();
            tabPage2 = new TabPage();
            dgvKomponenten = new DataGridView();
            Column6 = new DataGridViewTextBoxColumn();
            Column5 = new DataGridViewTextBoxColumn();
            tableLayoutPanel1.SuspendLayout();
            pnlButtons.SuspendLayout();
            pnlContent.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvKabel).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvKomponenten).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(pnlButtons, 0, 1);
            tableLayoutPanel1.Controls.Add(pnlContent, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(462, 358);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // pnlButtons
            // 
            pnlButtons.Controls.Add(btnHelp);
            pnlButtons.Controls.Add(btnOk);
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.Location = new System.Drawing.Point(3, 325);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new System.Drawing.Size(456, 30);
            pnlButtons.TabIndex = 1;
            // 
            // btnHelp
            // 
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnHelp.FlatStyle = FlatStyle.System;
            btnHelp.Image = Images.help;
            btnHelp.ImeMode = ImeMode.NoControl;
            btnHelp.Location = new System.Drawing.Point(324, 4);
            btnHelp.Margin = new Padding(4);
            btnHelp.Name = "btnHelp";
            btnHelp.Size = new System.Drawing.Size(30, 25);
            btnHelp.TabIndex = 6;
            btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += new System.EventHandler(OnClick_btnHelp);
            btnHelp.HelpRequested += new System.Windows.Forms.HelpEventHandler(OnHelpRequested_btnHelp);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.FlatStyle = FlatStyle.System;
            btnOk.Location = new System.Drawing.Point(361, 4);
            btnOk.Name = "cmdOk";
            btnOk.Size = new System.Drawing.Size(92, 25);
            btnOk.TabIndex = 0;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // pnlContent
            // 
            pnlContent.Controls.Add(tabControl1);
            pnlContent.Dock = DockStyle.Fill;
            pnlContent.Location = new System.Drawing.Point(3, 3);
            pnlContent.Name = "m_pnlContent";
            pnlContent.Size = new System.Drawing.Size(456, 316);
            pnlContent.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(456, 316);
            tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(dgvKabel);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new System.Drawing.Size(448, 290);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Kabels";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvKabel
            // 
            dgvKabel.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvKabel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvKabel.Columns.AddRange(new DataGridViewColumn[] { Column10, Column9, Column7, Column8 });
            dgvKabel.Dock = DockStyle.Fill;
            dgvKabel.Location = new System.Drawing.Point(3, 3);
            dgvKabel.Name = "m_dgvKabel";
            dgvKabel.ReadOnly = true;
            dgvKabel.RowHeadersVisible = false;
            dgvKabel.RowTemplate.Height = 21;
            dgvKabel.Size = new System.Drawing.Size(442, 284);
            dgvKabel.TabIndex = 0;
            // 
            // Column10
            // 
            Column10.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column10.HeaderText = "Kabel-Typ";
            Column10.Name = "Column10";
            Column10.ReadOnly = true;
            // 
            // Column9
            // 
            Column9.HeaderText = "Querschnitt";
            Column9.Name = "Column9";
            Column9.ReadOnly = true;
            // 
            // Column7
            // 
            Column7.HeaderText = "Material";
            Column7.Name = "Column7";
            Column7.ReadOnly = true;
            // 
            // Column8
            // 
            Column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column8.HeaderText = "Gesamtlänge (m)";
            Column8.Name = "Column8";
            Column8.ReadOnly = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(dgvKomponenten);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new System.Drawing.Size(448, 290);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Komponenten";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgvKomponenten
            // 
            dgvKomponenten.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgvKomponenten.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvKomponenten.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvKomponenten.Columns.AddRange(new DataGridViewColumn[] { Column6, Column5 });
            dgvKomponenten.Dock = DockStyle.Fill;
            dgvKomponenten.Location = new System.Drawing.Point(3, 3);
            dgvKomponenten.Name = "m_dgvKomponenten";
            dgvKomponenten.ReadOnly = true;
            dgvKomponenten.RowHeadersVisible = false;
            dgvKomponenten.Size = new System.Drawing.Size(442, 284);
            dgvKomponenten.TabIndex = 1;
            // 
            // Column6
            // 
            Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column6.FillWeight = 80F;
            Column6.HeaderText = "Typ";
            Column6.Name = "Column6";
            Column6.ReadOnly = true;
            Column6.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // Column5
            // 
            Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column5.FillWeight = 20F;
            Column5.HeaderText = "Anzahl";
            Column5.Name = "Column5";
            Column5.ReadOnly = true;
            Column5.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // FormKabel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(462, 358);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormKabel";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Kabelübersicht";
            tableLayoutPanel1.ResumeLayout(false);
            pnlButtons.ResumeLayout(false);
            pnlContent.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvKabel).EndInit();
            tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvKomponenten).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
