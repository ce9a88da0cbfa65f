/*
 * A dialog that lists cable rows and component rows, each handed in as a list of string lists, in
 * two read-only grids on separate tabs. The constructor builds the controls, sets localized texts,
 * applies the shared GUI config, restyles both grids and then fills them. The border and grip
 * settings come after ConfigureControls, so they are the last ones set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.HelpController;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
	public class FormKabel : Form
	{
		public FormKabel(List<List<string>> tableContentKabel, List<List<string>> tableContentKomponenten, bool showContentCable)
		{
			InitializeComponent();
			SetLabelContent();

			GuiConfig.Instance.ConfigureControls(this);

            // This overrides the SizableToolWindow style that InitializeComponent sets.
            FormBorderStyle = FormBorderStyle.Sizable;
            SizeGripStyle = SizeGripStyle.Show;
            KabelDataGridView_Formatieren(dataGridView_Kabel);
			KabelDataGridView_Formatieren(dataGridView_Komponenten);

			InitializeDataGridViews(tableContentKabel, tableContentKomponenten, showContentCable);
		}

		/// <summary>
		/// This must run after InitializeComponent, which creates the controls. It replaces the
		/// German design-time texts with resource strings.
		/// </summary>
		private void SetLabelContent()
		{
            Text = Resources.RS_Kabeluebersicht;
			button_Schliessen.Text = Resources.RS_Schliessen;
			tabPage_Kabel.Text = Resources.RS_Kabels;
			tabPageKomponenten.Text = Resources.RS_Komponenten;

			dataGridViewTextBoxColumn1.HeaderText = Resources.RS_Kabeltyp;
			dataGridViewTextBoxColumn2.HeaderText = Resources.RS_Querschnitt;
			dataGridViewTextBoxColumn3.HeaderText = Resources.RS_Material;
			dataGridViewTextBoxColumn4.HeaderText = Resources.RS_Gesamtlaenge;

			dataGridViewTextBoxColumn5.HeaderText = Resources.RS_Typ;
			dataGridViewTextBoxColumn6.HeaderText = Resources.RS_Anzahl;
		}

		/// <summary>
		/// Alternating rows get the same stripe color for normal and selected states, so a selected
		/// striped row keeps its stripe. Other rows show the GUI background color when selected.
		/// </summary>
		private void KabelDataGridView_Formatieren(DataGridView aDataGridView)
		{
			aDataGridView.DefaultCellStyle.SelectionBackColor = GuiConfig.Instance.BackGround;
			aDataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
			aDataGridView.AlternatingRowsDefaultCellStyle.BackColor = ProgramManagement.Gui.Colors.StripedTableAndBackgroundStatusPanel;
		}

		/// <summary>
		/// Each cable entry needs at least four strings and each component entry at least two,
		/// because the code indexes them directly. For example, three cable lists give RowCount 3,
		/// filling rows 0 to 2.
		/// </summary>
		private void InitializeDataGridViews(List<List<string>> contentKabel, List<List<string>> contentKomponenten, bool showContentCable)
		{
			// An empty cable list still leaves one blank row.
			dataGridView_Kabel.RowCount = 1;
			if (contentKabel.Count > 0)
			{
				dataGridView_Kabel.RowCount = contentKabel.Count;
			}

			// Kabel füllen
			int row = 0;
			foreach (List<string> lst in contentKabel)
			{
				dataGridView_Kabel.Rows[row].Cells[0].Value = lst[0]; // Typ
				dataGridView_Kabel.Rows[row].Cells[1].Value = lst[1]; // Querschnitt
				dataGridView_Kabel.Rows[row].Cells[2].Value = lst[2]; // Material
				dataGridView_Kabel.Rows[row].Cells[3].Value = lst[3]; // Gesamtlänge

				row++;
			}
			// Komponenten füllen
			if (contentKomponenten.Count > 0)
			{
				dataGridView_Komponenten.RowCount = contentKomponenten.Count;
				row = 0;
				foreach (List<string> lst in contentKomponenten)
				{
					dataGridView_Komponenten.Rows[row].Cells[0].Value = lst[0]; //Typ
					dataGridView_Komponenten.Rows[row].Cells[1].Value = lst[1]; //Anzahl
					row++;
				}
			}
			else
			{
				// With no components, a single row of empty cells is shown.
				dataGridView_Komponenten.RowCount = 1;
				dataGridView_Komponenten.Rows[0].Cells[0].Value = "";
				dataGridView_Komponenten.Rows[0].Cells[1].Value = "";
			}



			// The page is removed here, so the next check always adds it back, and the components
			// tab always ends up as the last tab.
			if (tabControl1.TabPages.Contains(tabPageKomponenten))
			{
				tabControl1.TabPages.Remove(tabPageKomponenten);
			}
			if (!tabControl1.TabPages.Contains(tabPageKomponenten))
			{
				tabControl1.TabPages.Add(tabPageKomponenten);
			}

			// Hiding the cable tab leaves only the components tab visible.
			if (!showContentCable)
			{
				tabControl1.TabPages.Remove(tabPage_Kabel);
			}
		}

		private void button_Help_Click(object sender, EventArgs e)
		{
			var helpController = new HelpController();
			helpController.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Cables);
		}




		/// <summary>
		/// This is wired to the help button's HelpRequested event and opens the same cables topic
		/// as a click.
		/// </summary>
		private void FormKabel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			var helpController = new HelpController();
			helpController.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.Cables);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The outer table puts the tab panel in the top row, which fills the space, and the button
		/// panel in a 36-pixel row below it. The close button ends the dialog with DialogResult.OK.
		/// </summary>
		private void InitializeComponent()
		{
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new Panel();
            button_Help = new Button();
            button_Schliessen = new Button();
            panel1 = new Panel();
            tabControl1 = new TabControl();
            tabPage_Kabel = new TabPage();
            dataGridView_Kabel = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            tabPageKomponenten = new TabPage();
            dataGridView_Komponenten = new DataGridView();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage_Kabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_Kabel).BeginInit();
            tabPageKomponenten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView_Komponenten).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 1);
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(462, 358);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Controls.Add(button_Help);
            tableLayoutPanel2.Controls.Add(button_Schliessen);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 325);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.Size = new Size(456, 30);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // button_Help
            // 
            button_Help.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Help.FlatStyle = FlatStyle.System;
            button_Help.Image = Images.help;
            button_Help.ImeMode = ImeMode.NoControl;
            button_Help.Location = new Point(324, 4);
            button_Help.Margin = new Padding(4);
            button_Help.Name = "button_Help";
            button_Help.Size = new Size(30, 25);
            button_Help.TabIndex = 6;
            button_Help.TextImageRelation = TextImageRelation.ImageAboveText;
            button_Help.UseVisualStyleBackColor = true;
            button_Help.Click += button_Help_Click;
            button_Help.HelpRequested += FormKabel_HelpRequested;
            // 
            // button_Schliessen
            // 
            button_Schliessen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_Schliessen.DialogResult = DialogResult.OK;
            button_Schliessen.FlatStyle = FlatStyle.System;
            button_Schliessen.Location = new Point(361, 4);
            button_Schliessen.Name = "button_Schliessen";
            button_Schliessen.Size = new Size(92, 25);
            button_Schliessen.TabIndex = 0;
            button_Schliessen.Text = "?";
            button_Schliessen.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.Controls.Add(tabControl1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(456, 316);
            panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage_Kabel);
            tabControl1.Controls.Add(tabPageKomponenten);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(456, 316);
            tabControl1.TabIndex = 0;
            // 
            // tabPage_Kabel
            // 
            tabPage_Kabel.Controls.Add(dataGridView_Kabel);
            tabPage_Kabel.Location = new Point(4, 22);
            tabPage_Kabel.Name = "tabPage_Kabel";
            tabPage_Kabel.Padding = new Padding(3);
            tabPage_Kabel.Size = new Size(448, 290);
            tabPage_Kabel.TabIndex = 0;
            tabPage_Kabel.Text = "Kabel";
            tabPage_Kabel.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Kabel
            // 
            dataGridView_Kabel.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridView_Kabel.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_Kabel.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn1, dataGridViewTextBoxColumn2, dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4 });
            dataGridView_Kabel.Dock = DockStyle.Fill;
            dataGridView_Kabel.Location = new Point(3, 3);
            dataGridView_Kabel.Name = "dataGridView_Kabel";
            dataGridView_Kabel.ReadOnly = true;
            dataGridView_Kabel.RowHeadersVisible = false;
            dataGridView_Kabel.RowTemplate.Height = 21;
            dataGridView_Kabel.Size = new Size(442, 284);
            dataGridView_Kabel.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.HeaderText = "Kabeltyp";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.HeaderText = "Querschnitt";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.HeaderText = "Material";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn4.HeaderText = "Gesamtlänge";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // tabPageKomponenten
            // 
            tabPageKomponenten.Controls.Add(dataGridView_Komponenten);
            tabPageKomponenten.Location = new Point(4, 22);
            tabPageKomponenten.Name = "tabPageKomponenten";
            tabPageKomponenten.Padding = new Padding(3);
            tabPageKomponenten.Size = new Size(448, 290);
            tabPageKomponenten.TabIndex = 1;
            tabPageKomponenten.Text = "Komponenten";
            tabPageKomponenten.UseVisualStyleBackColor = true;
            // 
            // dataGridView_Komponenten
            // 
            dataGridView_Komponenten.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView_Komponenten.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridView_Komponenten.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView_Komponenten.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn5, dataGridViewTextBoxColumn6 });
            dataGridView_Komponenten.Dock = DockStyle.Fill;
            dataGridView_Komponenten.Location = new Point(3, 3);
            dataGridView_Komponenten.Name = "dataGridView_Komponenten";
            dataGridView_Komponenten.ReadOnly = true;
            dataGridView_Komponenten.RowHeadersVisible = false;
            dataGridView_Komponenten.Size = new Size(442, 284);
            dataGridView_Komponenten.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn5.FillWeight = 80F;
            dataGridViewTextBoxColumn5.HeaderText = "Typ";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn6.FillWeight = 20F;
            dataGridViewTextBoxColumn6.HeaderText = "Anzahl";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // FormKabel
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(462, 358);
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
            tableLayoutPanel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage_Kabel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView_Kabel).EndInit();
            tabPageKomponenten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView_Komponenten).EndInit();
            ResumeLayout(false);
            PerformLayout();
		}
		private System.ComponentModel.IContainer components;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

		private TableLayoutPanel tableLayoutPanel1;
		private Panel tableLayoutPanel2;
        private Button button_Schliessen;
		private Panel panel1;
		private TabControl tabControl1;
		private TabPage tabPage_Kabel;
		private DataGridView dataGridView_Kabel;
		private Button button_Help;

		private TabPage tabPageKomponenten;
		private DataGridView dataGridView_Komponenten;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
	}
}
