/*
 * Shows a PV project's results page. The page has an overview of economic, technical and
 * grid-exchange figures with charts, and a navigation tree that opens result tables in a grid,
 * single charts, a graphics output control or an energy-flow image. LoadPage first rebuilds the
 * chart controls and the tab strip from the project's system type. It then creates a
 * ResultsPresenter that supplies the result groups and the flow image, and hands this view to
 * ShowResults when simulation data exists. The tree is built from Tabellen in list order, and tree
 * selection maps node positions back into that list, so building and lookup must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Results;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using static QuareTix.PV.Main.ProjectController;
using GuiConfig = QuareTix.Common.Forms.GuiConfig;

namespace BravoMex.PV.GUI
{

	public class ucResults : Page, IErgebnisView
	{

		#region Fields

		/// <summary>
		/// Result groups from the presenter; root tree node at index n (n ≥ 1) shows Tabellen[n -
		/// 1], because index 0 is the overview node.
		/// </summary>
		List<ResultsGroup> Tabellen;
		/// <summary>
		/// One chart description per overview tab; the selected tab index is used directly as the
		/// index into this list.
		/// </summary>
		List<ChartDTO> diagramResulte;
		/// <summary>
		/// Chart hosted in _panelRechteck, configured when a chart node is picked in the tree.
		/// </summary>
		ChartPV chartPV;
		/// <summary>
		/// Overview chart, moved into whichever overview tab is selected.
		/// </summary>
		ChartPV __diagram;
		ucGrafikAusgabe _ucGrafikAusgabe;
		ResultsPresenter Presenter;
		/// <summary>
		/// Number of extra child nodes placed before a group's tables and charts: 1 by default, 2
		/// once the Simulation group adds its GrafikAusgabe and EnergieFlussGrafik nodes;
		/// subtracted from node indexes in _tree_AfterSelect.
		/// </summary>
		int ItemIndexKorrektur;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel _tabelle;
		private System.Windows.Forms.SplitContainer _split;
		private QuareTix.Common.Forms.AlsavexGroupBox _wirtschaftlichkeit;
		private System.Windows.Forms.ImageList imageListFenster;
		private System.Windows.Forms.ImageList imageListTabellen;
		private System.Windows.Forms.Panel _labelDataGridViewPanel;
		private Infragistics.Win.UltraWinTree.UltraTree _tree;
		private System.Windows.Forms.Panel _panelRechteck;
		private System.Windows.Forms.DataGridView _grid;
		private System.Windows.Forms.ContextMenuStrip _menu;
		private System.Windows.Forms.ToolStripMenuItem _menuItemCopy;
		private System.Windows.Forms.Panel _splitPanel;
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel _weitereWirtschaftlichkeit;
		private QuareTix.Common.Forms.AlsavexGroupBox __ratingGroup;
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelWirtschaftlichkeit;
		private System.Windows.Forms.Label _labelPVGeneratorEnergy_AC;
		private System.Windows.Forms.Label _labelAmortisation;
		private System.Windows.Forms.Label _labelCumulatedCashFlowWert;
		private System.Windows.Forms.Label _labelCumulatedCashFlow;
		private System.Windows.Forms.Label _labelFeedInTarif;
		private System.Windows.Forms.Label _labelGesamtkapitalrendite;
		private QuareTix.Common.Forms.AlsavexGroupBox _groupBox2;
		private QuareTix.Common.Forms.AlsavexGroupBox _alsavexGroupBoxEnergieVerbrauchsdeckung;
		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanelTechGuete;
		private System.Windows.Forms.Label _labelGeneratorenergieWert;
		private System.Windows.Forms.Label _labelSpezErtragWert;
		private System.Windows.Forms.Label _labelNutzungsgradWert;
		private System.Windows.Forms.Label _labelNutzungsgradTitel;
		private System.Windows.Forms.Label _labelSpezErtragTitel;
		private System.Windows.Forms.Label _labelGeneratorenergieTitel;
		private System.Windows.Forms.TableLayoutPanel _alsavexTableLayoutPanelEnergieVerbrauchsdeckung;
		private System.Windows.Forms.Label _labelNetzbezugWert;
		private System.Windows.Forms.Label _labelNetzeinspeisungWert;
		private System.Windows.Forms.Label _labelNetzeinspeisungTitel;
		private System.Windows.Forms.Label _labelNetzbezugTitel;
		private System.Windows.Forms.Panel _panelDiagram;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel _panel__ucGrafikAusgabe;
		private System.Windows.Forms.Panel _panelWithGrid;
		private QuareTix.Common.Forms.AlsavexTabControl _shellTab;
		private System.Windows.Forms.TabPage _tab_Uebersicht;
		private System.Windows.Forms.TabPage _tab_tablesDiagrams;
		private System.Windows.Forms.Panel _panelEnergieFlussGrafik;
		private QuareTix.Common.Forms.AlsavexPictureBox pictureBoxFlowGraph;

		#endregion

		#region Properties

		/// <summary>
		/// Shows the first chart at once, so a list set here needs at least one entry; later tab
		/// changes pick other entries by index.
		/// </summary>
		public List<ChartDTO> DiagrammResults
		{
			set
			{
				diagramResulte = value;
				__diagram.ConfigureChart(diagramResulte[0]);
			}
		}

		/// <summary>
		/// An empty list leaves all labels unchanged; a non-empty one must hold at least 16
		/// entries, mapped in order to label/value pairs of the economic, technical and
		/// grid-exchange groups.
		/// </summary>
		public List<string> Ergebnisse
		{
			set
			{
				if (value.Count <= 0)
				{
					return;
				}
				_labelGesamtkapitalrendite.Text = value[0];
				_labelPVGeneratorEnergy_AC.Text = value[1];
				_labelFeedInTarif.Text = value[2];
				_labelAmortisation.Text = value[3];
				_labelCumulatedCashFlow.Text = value[4];
				_labelCumulatedCashFlowWert.Text = value[5];
				_labelGeneratorenergieTitel.Text = value[6];
				_labelGeneratorenergieWert.Text = value[7];
				_labelSpezErtragTitel.Text = value[8];
				_labelSpezErtragWert.Text = value[9];
				_labelNutzungsgradTitel.Text = value[10];
				_labelNutzungsgradWert.Text = value[11];
				_labelNetzbezugTitel.Text = value[12];
				_labelNetzbezugWert.Text = value[13];
				_labelNetzeinspeisungTitel.Text = value[14];
				_labelNetzeinspeisungWert.Text = value[15];
			}
		}

		#endregion

		#region Constructor

		public ucResults(string caption) : base(caption)
		{
			InitializeComponent();
			diagramResulte = new List<ChartDTO>();
			// Default correction for groups without the two extra Simulation nodes; raised to 2
			// while the tree is built.
			ItemIndexKorrektur = 1;

			STARTE__Uebersetzung();
		}

		#endregion

		#region Methods


		/// <summary>
		/// Replaces the designer's fixed German captions with localized resource texts.
		/// </summary>
		private void STARTE__Uebersetzung()
		{
			_alsavexGroupBoxEnergieVerbrauchsdeckung.Text = Resources.RS_Systemintegration;
			_groupBox2.Text = Resources.RS_TechnGueteDerPVAnlage;
			__ratingGroup.Text = Resources.RS_Wirtschaftlichkeit;
			_menuItemCopy.Text = Resources.RS_Kopieren;
			_labelCumulatedCashFlow.Text = Resources.RS_KumulierterCashflow;
			_labelFeedInTarif.Text = Resources.RS_Einspeiseverguetung;
			_labelGesamtkapitalrendite.Text = Resources.RS_Gesamtkapitalrendite;
			_labelGeneratorenergieTitel.Text = Resources.RS_PVGeneratorenergie_AC;
			_labelNutzungsgradTitel.Text = Resources.RS_Anlagennutzungsgrad;
			_labelSpezErtragTitel.Text = Resources.RS_SpezErtrag;
			_labelNetzbezugTitel.Text = Resources.RS_Netzbezug;
			_labelNetzeinspeisungTitel.Text = Resources.RS_Netzeinspeisung;

		}

		/// <summary>
		/// The order matters: EINSTELLUNGEN_OEFFNE creates the chart controls and _ucGrafikAusgabe
		/// that PRASEE_GrafikAnwendung and the DiagrammResults setter use.
		/// </summary>
		public override void LoadPage()
		{
			base.LoadPage();

			EINSTELLUNGEN_OEFFNE();

			PRASEE_GrafikAnwendung();

		}


		/// <summary>
		/// Builds the page layout for the current project; it is rerun on every load, so controls
		/// created last time are cleared or disposed first.
		/// </summary>
		private void EINSTELLUNGEN_OEFFNE()
		{
			_split.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
			_split.Panel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
			_split.Panel2.BackColor = ProgramManagement.Gui.Colors.BackGround;

			_panelWithGrid.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;

			//Hintergrund-Farben der Tabelle
			Color _forecolor = ProgramManagement.Gui.Colors.BackGround;
			// Compares ARGB values because Color equality also compares the colour's name. A white
			// background gets AliceBlue selection, and any other background is reused as the
			// selection colour.
			Color _color = _forecolor.ToArgb().Equals(Color.White.ToArgb()) ? Color.AliceBlue : ProgramManagement.Gui.Colors.BackGround;
			_grid.AlternatingRowsDefaultCellStyle.SelectionBackColor = _color;
			_grid.DefaultCellStyle.SelectionBackColor = _color;
			_grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			_grid.MultiSelect = true;
			_grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

			__diagram = new ChartPV();
			_panelDiagram.Controls.Clear();
			_panelDiagram.Controls.Add(__diagram);
			__diagram.Dock = DockStyle.Fill;

			// The designer tab control is taken out and replaced below only for systems with
			// consumption and no off-grid operation; other systems get the bare diagram panel in
			// the same cell.
			_tableLayoutPanel.Controls.Remove(_shellTab);

			//Wenn Verbrauch und kein Inselbetrieb
			if (ProjectModel.SystemTypeInfo.HasConsumption && !ProjectModel.SystemTypeInfo.HasOffGrid)
			{

				// Tab order must match the order of the entries in diagramResulte, since
				// _shellTab_SelectedIndexChanged indexes that list with SelectedIndex; net
				// metering gives two tabs, otherwise three, or four with storage.
				_shellTab = new AlsavexTabControl() { DrawTabs = true };
				if (ProjectModel.EinspeiseKonzeptNetmetering)
				{
					_shellTab.TabPages.Add("Tab1", Resources.RS_SolarErtrag);
					_shellTab.TabPages.Add("Tab2", Resources.RS_Stromkostenersparnis);
				}
				else
				{
					_shellTab.TabPages.Add("Tab1", Resources.RS_SolarErtrag);
					_shellTab.TabPages.Add("Tab2", Resources.RS_NutzungDerPVEnergie);
					_shellTab.TabPages.Add("Tab3", Resources.RS_DeckungDesVerbrauchs);
					if (ProjectModel.SystemTypeInfo.HasStorage)
						_shellTab.TabPages.Add("Tab4", Resources.RS_DeckungDesGesamtVerbrauchs);
				}

				_shellTab.Margin = new Padding(10, 3, 10, 3);
				_shellTab.TabPages[0].Controls.Clear();
				// _panelDiagram starts on the first tab and is moved on every tab change, because
				// a control has only one parent.
				_shellTab.TabPages[0].Controls.Add(_panelDiagram);
				_shellTab.SelectedIndexChanged += _shellTab_SelectedIndexChanged;

				_tableLayoutPanel.Controls.Add(_shellTab, 0, 3);
				_shellTab.Dock = DockStyle.Fill;
			}
			else
			{
				_tableLayoutPanel.Controls.Add(_panelDiagram, 0, 3);
			}

			chartPV = new ChartPV();
			_panelRechteck.Controls.Clear();
			_panelRechteck.Controls.Add(chartPV);
			chartPV.Dock = DockStyle.Fill;

			// Disposes the control from a previous load before creating a new one.
			_ucGrafikAusgabe?.Dispose();
			_ucGrafikAusgabe = new ucGrafikAusgabe() { Enabled = true };
			_panel__ucGrafikAusgabe.Controls.Clear();
			_panel__ucGrafikAusgabe.Controls.Add(_ucGrafikAusgabe);
			_ucGrafikAusgabe.Dock = DockStyle.Fill;

			GuiConfig.Instance.ConfigureControls(this);
		}

		/// <summary>
		/// Moves the single overview chart panel into the newly selected tab and redraws it with
		/// the matching chart; e.g. selecting the third tab configures diagramResulte[2].
		/// </summary>
		private void _shellTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			_shellTab.SelectedTab.Controls.Clear();
			if(!_shellTab.SelectedTab.Controls.Contains(_panelDiagram))
				_shellTab.SelectedTab.Controls.Add(_panelDiagram);

			__diagram.ConfigureChart(diagramResulte[_shellTab.SelectedIndex ]);
		}

		/// <summary>
		/// Sets up the presenter and everything fed by it, then builds the tree from the groups it
		/// returns.
		/// </summary>
		private void PRASEE_GrafikAnwendung()
		{
			// An empty list makes the Ergebnisse setter return at once, so the labels keep their
			// translated captions until results arrive.
			Ergebnisse = new List<string>();
			Presenter = new ResultsPresenter(ProjectModel);
			pictureBoxFlowGraph.AddContextMenu(Resources.RS_Kopieren, Images.kopieren);
			pictureBoxFlowGraph.BorderStyle = AlsavexPictureBox.BorderStyles.RoundedRectangle;
			pictureBoxFlowGraph.Image = Presenter.CreateEnergieflussGrafik();
			Tabellen = Presenter.ResultsTree;

			// ShowResults runs only when the simulation model string is non-empty; without it, no
			// figures or charts are pushed and the graphics control gets no presenter.
			if (!string.IsNullOrEmpty(ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString))
			{
				Presenter.ShowResults(this);
				_ucGrafikAusgabe.ResultsPresenter = Presenter;
			}

			UebersichDarstellungAufTreeView();
		}

		/// <summary>
		/// Baut die Übersicht der Ergebnistabellen und Diagramme im Baum auf
		/// </summary>
		private void UebersichDarstellungAufTreeView()
		{
			_tree.Nodes.Clear();
			_tree.Override.SelectionType = SelectType.Default;

			// The overview node is always root index 0, which is why group lookups subtract one
			// from root indexes.
			var nodeUebersicht = _tree.Nodes.Add("0");
			nodeUebersicht.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
			nodeUebersicht.Cells[0].Appearance.Image = Images.tabelle;
			nodeUebersicht.Cells[0].Value = Resources.RS_Ueberblick;
			nodeUebersicht.Tag = nodeUebersicht.Cells[0].Value;
			nodeUebersicht.Override.NodeStyle = NodeStyle.Default;
			nodeUebersicht.Expanded = false;

			// Running counter shared by groups, tables and charts, so every node gets a distinct
			// key: group 1 is "1", its first table "2", the next group "3", and sub-nodes are
			// "i.y".
			int i = 1;
			foreach (var gruppe in Tabellen)
			{
				var node1 = _tree.Nodes.Add(i.ToString());
				node1.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
				node1.Cells[0].Appearance.Image = Images.tabelle;
				node1.Cells[0].Value = gruppe.Name;
				// The "_Tb" suffix marks table nodes and ":_Gr" marks chart nodes;
				// _tree_AfterSelect tells grid from chart by testing for "_Tb".
				node1.Tag = gruppe.Name + "_Tb";
				node1.Override.NodeStyle = NodeStyle.Default;
				node1.Expanded = true;
				i++;
				if (gruppe.Name == Resources.RS_Simulation)
				{
					// These two nodes come before the group's tables, shifting their indexes;
					// ItemIndexKorrektur records that shift.
					var node6 = node1.Nodes.Add("GrafikAusgabe");
					node6.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
					node6.Cells[0].Appearance.Image = Images.grafik_edit;
					node6.Cells[0].Value = Resources.RS_GrafikAusgabe;
					node6.Tag = node6.Cells[0].Value;

					var node7 = node1.Nodes.Add("EnergieFlussGrafik");
					node7.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
					node7.Cells[0].Appearance.Image = Images.grafik;
					node7.Cells[0].Value = Resources.RS_EnergieFlussGrafik;
					node7.Tag = node7.Cells[0].Value;

					ItemIndexKorrektur = 2;
				}
				if (gruppe.Tables != null)
				{
					foreach (var table in gruppe.Tables)
					{

						var node2 = node1.Nodes.Add(i.ToString());
						node2.Tag = table.TableName + "_Tb";
						node2.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
						node2.Cells[0].Appearance.Image = Images.tabelle;
						node2.Cells[0].Value = table.TableName;

						int y = 0;
						foreach (var item in table.Tables)
						{
							var node3 = node2.Nodes.Add(i.ToInvString() + "." + y.ToInvString());
							node3.Tag = item.TableName + "_Tb";
							node3.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
							node3.Cells[0].Appearance.Image = Images.tabelle;
							node3.Cells[0].Value = item.TableName;
							y++;
						}

						i++;
					}
				}

				// Charts are added after all tables of the group, so a chart child's index minus
				// the table count (and the correction) gives its position in Diagramme.
				if (gruppe.Diagramme != null)
				{
					foreach (var chartDto in gruppe.Diagramme)
					{

						var node2 = node1.Nodes.Add(i.ToString());
						node2.Tag = chartDto.Titel + ":_Gr";
						node2.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
						node2.Cells[0].Appearance.Image = Images.grafik;
						node2.Cells[0].Value = chartDto.Titel;

						int y = 0;
						foreach (var item in chartDto.Diagrams)
						{
							var node3 = node2.Nodes.Add(i.ToInvString() + "." + y.ToInvString());
							node3.Tag = item.Titel + ":_Gr";
							node3.Override.ColumnSet = _tree.ColumnSettings.ColumnSets["Eben"];
							node3.Cells[0].Appearance.Image = Images.grafik;
							node3.Cells[0].Value = item.Titel;
							y++;
						}

						i++;

					}

				}


			}

			// Selects the overview node so it is the entry shown first.
			_tree.Nodes[0].Selected = true;
			GuiConfig.SizeUltraTree(_tree);
		}

		/// <summary>
		/// Ausgabe einer DataTabelle in einer AlsavexGrid des Datagridviews
		/// </summary>
		/// <param name="table"></param>
		private void AlsavexGridAusgabe(ResultsGroup.ResultsTable table)
		{
			//Datasource setzen
			_grid.DataSource = table;

			//Spalten auto size mode ermitteln
			foreach (DataGridViewColumn col in _grid.Columns)
			{
				// Keeps each column at least as wide as its widest cell, so neither autosize nor
				// fill weights can squeeze content.
				col.MinimumWidth = col.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, false);
			}

			//Für Ergebnisdateien ohne Fill-Weights soll die Spaltenbereite automatisch sein
			//als Funktion des Inhaltes

			if (table .FillWeights.Count == 0)
			{
				foreach (var col in _grid.Columns)
				{
					((DataGridViewColumn)col).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				}
			}
			else
			{
				// FillWeights are applied in column order; e.g. weights 3,1,1 give the first
				// column 60% of the spare width.
				_grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
				int y = 0;
				foreach (int i in table.FillWeights)
				{
					_grid.Columns[y].FillWeight = i;
					y++;
				}

			}

			// Row styling is driven by index lists in the table: headers, bold rows, spacer rows
			// and footers.
			foreach (var i in table .Headers)
			{
				Hervorhebung_Zeile(_grid.Rows[i]);
			}

			foreach (var i in table.BoldList)
			{
				VollText__Zeile(_grid.Rows[i]);
			}

			foreach (var i in table.EmptyRowList)
			{
				LeereZeile_Zeile(_grid.Rows[i]);
			}

			foreach (var i in table.Footer)
			{
				FusszeileXZeile(_grid.Rows[i]);
			}

			foreach (var i in table.NumericColumns)
			{
				_grid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}

			// Colours every non-header cell except column 0 by sign: GetPositiveNegative -1 gives
			// red, 1 green, anything else dark gray.
			for (int i = 0; i < _grid.Rows.Count; i++)
			{
				_grid.Rows[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
				if (!table.Headers.Contains(i))
				{
					for (int key = 1; key < _grid.Rows[i].Cells.Count; key++)
					{
						int x = table.GetPositiveNegative(_grid.Rows[i].Cells[key].Value.ToString());
						_grid.Rows[i].Cells[key].Style.ForeColor = (x == -1) ? ProgramManagement.Gui.Colors.RedFont :
							(x == 1) ? ProgramManagement.Gui.Colors.GreenFont : SystemColors.ControlDarkDark;
					}
				}
			}

			// Caps the panel width by column count: six or more columns allow 2000, four or five
			// 700, fewer than four 550 (both checks pass, the later wins); height 0 means no
			// height limit.
			_labelDataGridViewPanel.MaximumSize = new Size(2000, 0);
			if (_grid.ColumnCount < 6)
			{
				_labelDataGridViewPanel.MaximumSize = new Size(700, 0);
			}
			if (_grid.ColumnCount < 4)
			{
				_labelDataGridViewPanel.MaximumSize = new Size(550, 0);
			}
			// Triggers _grid_Layout, which sets row heights after the styles above are applied.
			_grid.PerformLayout();
			_grid.Focus();
			_grid.ClearSelection();
		}

		/// <summary>
		/// Sizes each row to fit its wrapped content, except spacer rows, which keep the fixed
		/// 8-pixel height from LeereZeile_Zeile.
		/// </summary>
		private void _grid_Layout(object sender, LayoutEventArgs e)
		{
			ResultsGroup.ResultsTable table = _grid.DataSource as ResultsGroup.ResultsTable;
			foreach (DataGridViewRow row in _grid.Rows)
			{
				if (!table.EmptyRowList.Contains(row.Index))
				{
					row.Height = row.GetPreferredHeight(row.Index, DataGridViewAutoSizeRowMode.AllCells, false);
				}
			}
		}

		private void Hervorhebung_Zeile(DataGridViewRow val)
		{
			val.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
			val.DefaultCellStyle.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			val.DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
		}

		private void VollText__Zeile(DataGridViewRow val)
		{
			val.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
		}

		private void LeereZeile_Zeile(DataGridViewRow val)
		{
			val.Height = 8;
		}

		private void FusszeileXZeile(DataGridViewRow val)
		{
			val.DefaultCellStyle.Font = GuiConfig.Instance.SmallFont;
			val.DefaultCellStyle.ForeColor = Color.FromArgb(102, 102, 102);
			// Sets wrapping for all rows of the grid, not only the footer row.
			val.DataGridView.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
		}

		/// <summary>
		/// Blendet die Gruppe Wirtschaftlichkeit aus
		/// und verändert die Struktur der TableLayoutPanel
		/// </summary>
		private void NUR_VERTEILUNG()
		{
			// Hides the economic group and rearranges the remaining two groups: technical quality
			// moves to column 0, the grid-exchange group to column 1 of row 0, and its feed-in
			// label pair moves under the grid-supply pair in two columns.
			__ratingGroup.Visible = false;
			_weitereWirtschaftlichkeit.SetColumn(_groupBox2, 0);
			_weitereWirtschaftlichkeit.SetColumn(_alsavexGroupBoxEnergieVerbrauchsdeckung, 1);
			_weitereWirtschaftlichkeit.SetColumnSpan(_alsavexGroupBoxEnergieVerbrauchsdeckung, 1);
			_weitereWirtschaftlichkeit.SetRow(_alsavexGroupBoxEnergieVerbrauchsdeckung, 0);
			_weitereWirtschaftlichkeit.RowCount = 2;
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.RowCount = 3;
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.SetRow(_labelNetzeinspeisungTitel, 1);
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.SetRow(_labelNetzeinspeisungWert, 1);
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.SetColumn(_labelNetzeinspeisungTitel, 0);
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.SetColumn(_labelNetzeinspeisungWert, 1);
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ColumnCount = 2;
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.RowStyles.Clear();
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
			_alsavexTableLayoutPanelEnergieVerbrauchsdeckung.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
		}

		/// <summary>
		/// Ereigniss das auf TreeView Ereignisse reagiert
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _tree_AfterSelect(object sender, SelectEventArgs e)
		{
			// Hides all five content panels first, so exactly one is shown after the branches
			// below.
			if (_tree.SelectedNodes.Count == 0) return;
			if (_ucGrafikAusgabe != null) _ucGrafikAusgabe.disposeChart(true);
			_labelDataGridViewPanel.Visible = false;
			_panelRechteck.Visible = false;
			_splitPanel.Visible = false;
			_panel__ucGrafikAusgabe.Visible = false;
			_panelEnergieFlussGrafik.Visible = false;

			// Node type is found by searching the tag text for localized resource strings, so tags
			// and resource texts must stay distinct.
			String nameFromTag = _tree.SelectedNodes[0].Tag.ToString();
			bool uebersicht = nameFromTag.Contains(Resources.RS_Ueberblick);
			bool grafikanwendung = nameFromTag.Contains(Resources.RS_GrafikAusgabe);
			bool parameters_pro_Modulflaeche = nameFromTag.Contains(Resources.rs_Ergebnisse_pro_Modulflaeche);
			bool energieertrag_für_EnEV = nameFromTag.Contains(Resources.RS_Energieertrag_für_EnEV);
			bool energieflussG = nameFromTag.Contains(Resources.RS_EnergieFlussGrafik);
			if (!uebersicht && !grafikanwendung && !energieflussG)
			{
				UltraTreeNode node = _tree.SelectedNodes[0];
				bool gridView = node.Tag.ToString().Contains("_Tb");
				int index = node.Index;
				if (gridView)
				{
					new StatisticsTracker().TrackView("Results_Grid?: " + node.Tag?.ToString());

					bool nodeLevelIsZero = node.Level == 0;
					_labelDataGridViewPanel.Visible = true;
					if (nodeLevelIsZero)
					{
						// Root-level group node: index minus one skips the overview node.
						AlsavexGridAusgabe(Tabellen[index - 1].Grid); // 1. Ebene
					}
					else
					{
						if (parameters_pro_Modulflaeche || energieertrag_für_EnEV)
						{
							// Only tables whose tag names these two result types get the shift for
							// the extra nodes placed before a group's tables.
							index -= ItemIndexKorrektur;
						}

						if (node.Level == 1)
						{
							int x2 = node.Parent.Index;
							// Second level: the parent's root index selects the group, the node's
							// own index the table.
							AlsavexGridAusgabe(Tabellen[x2 - 1].Tables[index]); // 2. Ebene
						}
						else if (node.Level == 2)
						{
							int x3 = node.Parent.Parent.Index;
							int y3 = node.Parent.Index;
							AlsavexGridAusgabe(Tabellen[x3 - 1].Tables[y3].Tables[index]); // 3. Ebene
						}
					}
				}
				else
				{
					bool nodeLevelIsTwo = node.Level == 2;
					// A chart can be a direct child of a group (level 1) or a sub-chart (level 2);
					// in both cases the group comes from the root ancestor.
					int indexGruppe = nodeLevelIsTwo ? node.Parent.Parent.Index : node.Parent.Index;
					ResultsGroup gruppe = Tabellen[indexGruppe - 1];
					int index2 = nodeLevelIsTwo ? node.Parent.Index : index;

					if (gruppe.Name == Resources.RS_Simulation)
					{
						// Simulation
						index2 -= ItemIndexKorrektur;
					}

					// Example: a Simulation group with 3 tables and 2 charts has children
					// GrafikAusgabe 0, EnergieFlussGrafik 1, tables 2–4, charts 5–6; selecting
					// index 6 gives 6 - 2 - 3 = 1, so Diagramme[1].
					ChartDTO chartDto = gruppe.Diagramme[index2 - gruppe.Tables.Count];
					ChartDTO _chartDTO = nodeLevelIsTwo ? chartDto.Diagrams[index] : chartDto;
					chartPV.ConfigureChart(_chartDTO);

					new StatisticsTracker().TrackView("Results_Chart?: " + node.Tag?.ToString());
				}

				_labelDataGridViewPanel.Visible = gridView;
				_panelRechteck.Visible = !gridView;
			}
			else if (!grafikanwendung)
			{
				// Reached for the overview node or the energy-flow node, which need no lookup in
				// Tabellen.
				if (energieflussG)
				{
					iMainPresenter.SetCursorWaiting();
					_panelEnergieFlussGrafik.Visible = true;

					iMainPresenter.SetCursorDefault();

					new StatisticsTracker().TrackView("Results_EnergyFlowChart");
				}
				else
				{
					_splitPanel.Visible = true;
					new StatisticsTracker().TrackView("Results_MainPage");
				}
			}
			else
			{
				// The graphics output control is redrawn each time it is shown, with the wait
				// cursor set around the redraw.
				iMainPresenter.SetCursorWaiting();
				_panel__ucGrafikAusgabe.Visible = true;
				_ucGrafikAusgabe.Redraw();
				iMainPresenter.SetCursorDefault();
			}
		}

		/// <summary>
		/// Kopiert nach Rechtsklick den Inhalt von AlsavexGrid in Zwischenablage
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _kopieren_Click(object sender, EventArgs e)
		{
			// With nothing selected the whole grid is copied; the selection is cleared again at
			// the end.
			DataGridView gridView = _grid;
			if (gridView.SelectedCells.Count == 0)
			{
				gridView.SelectAll();
			}
			DataObject dataObj = gridView.GetClipboardContent();
			if (dataObj == null) return;
			try
			{
				// Copies the data so it stays after the program exits, retrying 3 times at 200 ms
				// intervals when the clipboard is busy; a failure is only logged.
				Clipboard.SetDataObject(dataObj, true, 3, 200);
			}
			catch (Exception ex)
			{
				AlsavexLoggingConfiguration.GetLogger<ucResults>().Error("Clipboard.SetDataObject fehlgeschlagen. Einstellungen überprüfen!", ex);
			}
			gridView.ClearSelection();
		}

		#endregion

	/// <summary>
	/// Disposes the designer component container, which owns the image lists and the context menu.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
        if( disposing && (components != null) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
	}

	/// <summary>
	/// Designer layout; the tree's sample nodes and the tab control created here are replaced in
	/// LoadPage, and most label captions are overwritten by STARTE__Uebersetzung or the Ergebnisse
	/// setter.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucResults));
        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinTree.UltraTreeNodeColumn _nodeColumn = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
        Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
        Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet4 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
        Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
        Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
        Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
        Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
        this.imageListTabellen = new System.Windows.Forms.ImageList(this.components);
        this.imageListFenster = new System.Windows.Forms.ImageList(this.components);
        this._menu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this._menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this._tabelle = new System.Windows.Forms.TableLayoutPanel();
        this._wirtschaftlichkeit = new QuareTix.Common.Forms.AlsavexGroupBox();
        this._split = new System.Windows.Forms.SplitContainer();
        this._tree = new Infragistics.Win.UltraWinTree.UltraTree();
        this._panelEnergieFlussGrafik = new System.Windows.Forms.Panel();
        this.pictureBoxFlowGraph = new QuareTix.Common.Forms.AlsavexPictureBox();
        this._splitPanel = new System.Windows.Forms.Panel();
        this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this._shellTab = new QuareTix.Common.Forms.AlsavexTabControl();
        this._tab_Uebersicht = new System.Windows.Forms.TabPage();
        this._panelDiagram = new System.Windows.Forms.Panel();
        this._tab_tablesDiagrams = new System.Windows.Forms.TabPage();
        this._weitereWirtschaftlichkeit = new System.Windows.Forms.TableLayoutPanel();
        this.__ratingGroup = new QuareTix.Common.Forms.AlsavexGroupBox();
        this._tableLayoutPanelWirtschaftlichkeit = new System.Windows.Forms.TableLayoutPanel();
        this._labelGesamtkapitalrendite = new System.Windows.Forms.Label();
        this._labelPVGeneratorEnergy_AC = new System.Windows.Forms.Label();
        this._labelFeedInTarif = new System.Windows.Forms.Label();
        this._labelAmortisation = new System.Windows.Forms.Label();
        this._labelCumulatedCashFlow = new System.Windows.Forms.Label();
        this._labelCumulatedCashFlowWert = new System.Windows.Forms.Label();
        this._groupBox2 = new QuareTix.Common.Forms.AlsavexGroupBox();
        this._tableLayoutPanelTechGuete = new System.Windows.Forms.TableLayoutPanel();
        this._labelGeneratorenergieTitel = new System.Windows.Forms.Label();
        this._labelGeneratorenergieWert = new System.Windows.Forms.Label();
        this._labelSpezErtragTitel = new System.Windows.Forms.Label();
        this._labelSpezErtragWert = new System.Windows.Forms.Label();
        this._labelNutzungsgradTitel = new System.Windows.Forms.Label();
        this._labelNutzungsgradWert = new System.Windows.Forms.Label();
        this._alsavexGroupBoxEnergieVerbrauchsdeckung = new QuareTix.Common.Forms.AlsavexGroupBox();
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung = new System.Windows.Forms.TableLayoutPanel();
        this._labelNetzbezugTitel = new System.Windows.Forms.Label();
        this._labelNetzbezugWert = new System.Windows.Forms.Label();
        this._labelNetzeinspeisungTitel = new System.Windows.Forms.Label();
        this._labelNetzeinspeisungWert = new System.Windows.Forms.Label();
        this._labelDataGridViewPanel = new System.Windows.Forms.Panel();
        this._panelWithGrid = new System.Windows.Forms.Panel();
        this._grid = new System.Windows.Forms.DataGridView();
        this._panel__ucGrafikAusgabe = new System.Windows.Forms.Panel();
        this._panelRechteck = new System.Windows.Forms.Panel();
        this._menu.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this._tabelle.SuspendLayout();
        this._wirtschaftlichkeit.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._split)).BeginInit();
        this._split.Panel1.SuspendLayout();
        this._split.Panel2.SuspendLayout();
        this._split.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
        this._panelEnergieFlussGrafik.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlowGraph)).BeginInit();
        this._splitPanel.SuspendLayout();
        this._tableLayoutPanel.SuspendLayout();
        this._shellTab.SuspendLayout();
        this._tab_Uebersicht.SuspendLayout();
        this._weitereWirtschaftlichkeit.SuspendLayout();
        this.__ratingGroup.SuspendLayout();
        this._tableLayoutPanelWirtschaftlichkeit.SuspendLayout();
        this._groupBox2.SuspendLayout();
        this._tableLayoutPanelTechGuete.SuspendLayout();
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.SuspendLayout();
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.SuspendLayout();
        this._labelDataGridViewPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
        this.SuspendLayout();
        // 
        // imageListTabellen
        // 
        this.imageListTabellen.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabellen.ImageStream")));
        this.imageListTabellen.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListTabellen.Images.SetKeyName(0, "Chart.png");
        this.imageListTabellen.Images.SetKeyName(1, "tabelle_grafik_anzeige.jpg");
        // 
        // imageListFenster
        // 
        this.imageListFenster.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFenster.ImageStream")));
        this.imageListFenster.TransparentColor = System.Drawing.Color.Transparent;
        this.imageListFenster.Images.SetKeyName(0, "new_diagram.png");
        // 
        // _menu
        // 
        this._menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._menuItemCopy});
        this._menu.Name = "_menu";
        this._menu.Size = new System.Drawing.Size(164, 26);
        // 
        // _menuItemCopy
        // 
        this._menuItemCopy.Image = ((System.Drawing.Image)(resources.GetObject("_menuItemCopy.Image")));
        this._menuItemCopy.Name = "_menuItemCopy";
        this._menuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
        this._menuItemCopy.Size = new System.Drawing.Size(163, 22);
        this._menuItemCopy.Text = "Kopieren";
        this._menuItemCopy.Click += new System.EventHandler(this._kopieren_Click);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.pictureBox1.Location = new System.Drawing.Point(0, 0);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(607, 458);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 0;
        this.pictureBox1.TabStop = false;
        // 
        // _tabelle
        // 
        this._tabelle.BackColor = System.Drawing.SystemColors.HighlightText;
        this._tabelle.ColumnCount = 8;
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this._tabelle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._tabelle.Controls.Add(this._wirtschaftlichkeit, 1, 2);
        this._tabelle.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tabelle.Location = new System.Drawing.Point(0, 0);
        this._tabelle.Margin = new System.Windows.Forms.Padding(2, 30, 2, 2);
        this._tabelle.Name = "_tabelle";
        this._tabelle.RowCount = 4;
        this._tabelle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
        this._tabelle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._tabelle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._tabelle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._tabelle.Size = new System.Drawing.Size(814, 525);
        this._tabelle.TabIndex = 1;
        // 
        // _wirtschaftlichkeit
        // 
        this._tabelle.SetColumnSpan(this._wirtschaftlichkeit, 6);
        this._wirtschaftlichkeit.Controls.Add(this._split);
        this._wirtschaftlichkeit.Dock = System.Windows.Forms.DockStyle.Fill;
        this._wirtschaftlichkeit.Location = new System.Drawing.Point(13, 47);
        this._wirtschaftlichkeit.Name = "_wirtschaftlichkeit";
        this._wirtschaftlichkeit.Size = new System.Drawing.Size(788, 465);
        this._wirtschaftlichkeit.TabIndex = 0;
        this._wirtschaftlichkeit.TabStop = false;
        // 
        // _split
        // 
        this._split.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this._split.BackColor = System.Drawing.SystemColors.Control;
        this._split.Location = new System.Drawing.Point(3, 3);
        this._split.Name = "_split";
        // 
        // _split.Panel1
        // 
        this._split.Panel1.Controls.Add(this._tree);
        // 
        // _split.Panel2
        // 
        this._split.Panel2.Controls.Add(this._panelEnergieFlussGrafik);
        this._split.Panel2.Controls.Add(this._splitPanel);
        this._split.Panel2.Controls.Add(this._labelDataGridViewPanel);
        this._split.Panel2.Controls.Add(this._panel__ucGrafikAusgabe);
        this._split.Panel2.Controls.Add(this._panelRechteck);
        this._split.Size = new System.Drawing.Size(782, 458);
        this._split.SplitterDistance = 171;
        this._split.TabIndex = 1;
        // 
        // _tree
        // 
        this._tree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        appearance1.ForeColor = System.Drawing.Color.Black;
        this._tree.Appearance = appearance1;
        this._tree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        this._tree.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
        this._tree.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
        this._tree.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4;
        this._tree.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
        appearance2.BackColor = System.Drawing.Color.White;
        appearance2.BackColor2 = System.Drawing.Color.White;
        appearance2.BorderColor = System.Drawing.Color.White;
        appearance2.BorderColor2 = System.Drawing.Color.White;
        appearance2.BorderColor3DBase = System.Drawing.Color.White;
        appearance2.ForeColor = System.Drawing.Color.White;
        this._tree.ColumnSettings.ColumnHeaderAppearance = appearance2;
        appearance3.BorderColor = System.Drawing.Color.Transparent;
        appearance3.ForeColor = System.Drawing.Color.Black;
        ultraTreeColumnSet1.CellAppearance = appearance3;
        appearance4.BackColor = System.Drawing.Color.Transparent;
        _nodeColumn.ActiveCellAppearance = appearance4;
        _nodeColumn.Key = "NODE";
        _nodeColumn.LayoutInfo.PreferredCellSize = new System.Drawing.Size(150, 24);
        _nodeColumn.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(150, 26);
        _nodeColumn.LayoutInfo.SpanX = 2;
        _nodeColumn.LayoutInfo.SpanY = 2;
        ultraTreeColumnSet1.Columns.Add(_nodeColumn);
        ultraTreeColumnSet1.Key = "Eben";
        appearance5.BorderColor = System.Drawing.Color.Transparent;
        ultraTreeColumnSet2.CellAppearance = appearance5;
        ultraTreeNodeColumn1.Key = "NODE";
        ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn1);
        ultraTreeColumnSet2.Key = "Zwei";
        appearance6.BorderColor = System.Drawing.Color.Transparent;
        ultraTreeColumnSet3.CellAppearance = appearance6;
        ultraTreeNodeColumn2.Key = "Gr";
        ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn2);
        ultraTreeColumnSet3.Key = "Dr";
        this._tree.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
        this._tree.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
        this._tree.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet3);
        this._tree.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
        this._tree.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
        ultraTreeColumnSet4.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
        ultraTreeColumnSet4.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
        ultraTreeColumnSet4.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
        ultraTreeColumnSet4.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
        this._tree.ColumnSettings.RootColumnSet = ultraTreeColumnSet4;
        this._tree.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
        this._tree.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
        this._tree.Font = new System.Drawing.Font("Segoe UI", 8F);
        this._tree.FullRowSelect = true;
        this._tree.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
        this._tree.HideSelection = false;
        this._tree.ImageTransparentColor = System.Drawing.Color.Transparent;
        this._tree.Location = new System.Drawing.Point(0, 9);
        this._tree.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
        this._tree.Name = "_tree";
        this._tree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
        this._tree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
        ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
        ultraTreeNode1.LeftImages.Add("vesgroupbox.PNG");
        ultraTreeNode3.Text = "Geometrie der PV-Anlage";
        ultraTreeNode2.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode3});
        ultraTreeNode2.Text = "GeneratorFlaeche";
        ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2});
        ultraTreeNode1.Text = "Technische Beschreibung";
        this._tree.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
        appearance7.ForeColor = System.Drawing.Color.Black;
        _override1.ActiveNodeAppearance = appearance7;
        appearance8.ForeColor = System.Drawing.Color.Black;
        _override1.SelectedNodeAppearance = appearance8;
        this._tree.Override = _override1;
        this._tree.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Hide;
        this._tree.Size = new System.Drawing.Size(165, 469);
        this._tree.TabIndex = 3;
        this._tree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
        this._tree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this._tree_AfterSelect);
        // 
        // _panelEnergieFlussGrafik
        // 
        this._panelEnergieFlussGrafik.Controls.Add(this.pictureBoxFlowGraph);
        this._panelEnergieFlussGrafik.Dock = System.Windows.Forms.DockStyle.Fill;
        this._panelEnergieFlussGrafik.Location = new System.Drawing.Point(0, 0);
        this._panelEnergieFlussGrafik.Name = "_panelEnergieFlussGrafik";
        this._panelEnergieFlussGrafik.Size = new System.Drawing.Size(607, 458);
        this._panelEnergieFlussGrafik.TabIndex = 1;
        // 
        // pictureBoxFlowGraph
        // 
        this.pictureBoxFlowGraph.DefaultImage = null;
        this.pictureBoxFlowGraph.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pictureBoxFlowGraph.Image = null;
        this.pictureBoxFlowGraph.Location = new System.Drawing.Point(0, 0);
        this.pictureBoxFlowGraph.Name = "pictureBoxFlowGraph";
        this.pictureBoxFlowGraph.Size = new System.Drawing.Size(607, 458);
        this.pictureBoxFlowGraph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pictureBoxFlowGraph.TabIndex = 0;
        this.pictureBoxFlowGraph.TabStop = false;
        // 
        // _splitPanel
        // 
        this._splitPanel.Controls.Add(this._tableLayoutPanel);
        this._splitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._splitPanel.Location = new System.Drawing.Point(0, 0);
        this._splitPanel.Name = "_splitPanel";
        this._splitPanel.Size = new System.Drawing.Size(607, 458);
        this._splitPanel.TabIndex = 3;
        // 
        // _tableLayoutPanel
        // 
        this._tableLayoutPanel.ColumnCount = 1;
        this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._tableLayoutPanel.Controls.Add(this._shellTab, 0, 3);
        this._tableLayoutPanel.Controls.Add(this._weitereWirtschaftlichkeit, 0, 1);
        this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this._tableLayoutPanel.Name = "_tableLayoutPanel";
        this._tableLayoutPanel.RowCount = 4;
        this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
        this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this._tableLayoutPanel.Size = new System.Drawing.Size(607, 458);
        this._tableLayoutPanel.TabIndex = 0;
        // 
        // _shellTab
        // 
        this._shellTab.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
        this._shellTab.Controls.Add(this._tab_Uebersicht);
        this._shellTab.Controls.Add(this._tab_tablesDiagrams);
        this._shellTab.Dock = System.Windows.Forms.DockStyle.Fill;
        this._shellTab.Location = new System.Drawing.Point(10, 173);
        this._shellTab.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
        this._shellTab.Name = "_shellTab";
        this._shellTab.SelectedIndex = 0;
        this._shellTab.Size = new System.Drawing.Size(587, 282);
        this._shellTab.TabIndex = 0;
        // 
        // _tab_Uebersicht
        // 
        this._tab_Uebersicht.Controls.Add(this._panelDiagram);
        this._tab_Uebersicht.Location = new System.Drawing.Point(4, 28);
        this._tab_Uebersicht.Name = "_tab_Uebersicht";
        this._tab_Uebersicht.Padding = new System.Windows.Forms.Padding(3);
        this._tab_Uebersicht.Size = new System.Drawing.Size(579, 250);
        this._tab_Uebersicht.TabIndex = 0;
        this._tab_Uebersicht.Text = "_tab_Uebersicht";
        this._tab_Uebersicht.UseVisualStyleBackColor = true;
        // 
        // _panelDiagram
        // 
        this._panelDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
        this._panelDiagram.Location = new System.Drawing.Point(3, 3);
        this._panelDiagram.Name = "_panelDiagram";
        this._panelDiagram.Size = new System.Drawing.Size(573, 244);
        this._panelDiagram.TabIndex = 1;
        // 
        // _tab_tablesDiagrams
        // 
        this._tab_tablesDiagrams.Location = new System.Drawing.Point(4, 28);
        this._tab_tablesDiagrams.Name = "_tab_tablesDiagrams";
        this._tab_tablesDiagrams.Padding = new System.Windows.Forms.Padding(3);
        this._tab_tablesDiagrams.Size = new System.Drawing.Size(579, 250);
        this._tab_tablesDiagrams.TabIndex = 1;
        this._tab_tablesDiagrams.Text = "_tab_tablesDiagrams";
        this._tab_tablesDiagrams.UseVisualStyleBackColor = true;
        // 
        // _weitereWirtschaftlichkeit
        // 
        this._weitereWirtschaftlichkeit.ColumnCount = 2;
        this._weitereWirtschaftlichkeit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this._weitereWirtschaftlichkeit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this._weitereWirtschaftlichkeit.Controls.Add(this.__ratingGroup, 0, 0);
        this._weitereWirtschaftlichkeit.Controls.Add(this._groupBox2, 1, 0);
        this._weitereWirtschaftlichkeit.Controls.Add(this._alsavexGroupBoxEnergieVerbrauchsdeckung, 0, 1);
        this._weitereWirtschaftlichkeit.Dock = System.Windows.Forms.DockStyle.Fill;
        this._weitereWirtschaftlichkeit.Location = new System.Drawing.Point(3, 13);
        this._weitereWirtschaftlichkeit.Name = "_weitereWirtschaftlichkeit";
        this._weitereWirtschaftlichkeit.RowCount = 2;
        this._weitereWirtschaftlichkeit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65F));
        this._weitereWirtschaftlichkeit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
        this._weitereWirtschaftlichkeit.Size = new System.Drawing.Size(601, 144);
        this._weitereWirtschaftlichkeit.TabIndex = 18;
        // 
        // __ratingGroup
        // 
        this.__ratingGroup.Controls.Add(this._tableLayoutPanelWirtschaftlichkeit);
        this.__ratingGroup.Dock = System.Windows.Forms.DockStyle.Fill;
        this.__ratingGroup.Location = new System.Drawing.Point(10, 3);
        this.__ratingGroup.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
        this.__ratingGroup.Name = "__ratingGroup";
        this.__ratingGroup.Size = new System.Drawing.Size(287, 87);
        this.__ratingGroup.TabIndex = 0;
        this.__ratingGroup.TabStop = false;
        this.__ratingGroup.Text = "Technische Güte der PV-Anlage";
        // 
        // _tableLayoutPanelWirtschaftlichkeit
        // 
        this._tableLayoutPanelWirtschaftlichkeit.ColumnCount = 2;
        this._tableLayoutPanelWirtschaftlichkeit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
        this._tableLayoutPanelWirtschaftlichkeit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
        this._tableLayoutPanelWirtschaftlichkeit.Controls.Add(this._labelGesamtkapitalrendite, 0, 0);
        this._tableLayoutPanelWirtschaftlichkeit.Controls.Add(this._labelPVGeneratorEnergy_AC, 1, 0);
        this._tableLayoutPanelWirtschaftlichkeit.Controls.Add(this._labelFeedInTarif, 0, 1);
        this._tableLayoutPanelWirtschaftlichkeit.Controls.Add(this._labelAmortisation, 1, 1);
        this._tableLayoutPanelWirtschaftlichkeit.Controls.Add(this._labelCumulatedCashFlow, 0, 2);
        this._tableLayoutPanelWirtschaftlichkeit.Controls.Add(this._labelCumulatedCashFlowWert, 1, 2);
        this._tableLayoutPanelWirtschaftlichkeit.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tableLayoutPanelWirtschaftlichkeit.Location = new System.Drawing.Point(3, 16);
        this._tableLayoutPanelWirtschaftlichkeit.Name = "_tableLayoutPanelWirtschaftlichkeit";
        this._tableLayoutPanelWirtschaftlichkeit.RowCount = 3;
        this._tableLayoutPanelWirtschaftlichkeit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        this._tableLayoutPanelWirtschaftlichkeit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        this._tableLayoutPanelWirtschaftlichkeit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        this._tableLayoutPanelWirtschaftlichkeit.Size = new System.Drawing.Size(281, 68);
        this._tableLayoutPanelWirtschaftlichkeit.TabIndex = 0;
        // 
        // _labelGesamtkapitalrendite
        // 
        this._labelGesamtkapitalrendite.AutoSize = true;
        this._labelGesamtkapitalrendite.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelGesamtkapitalrendite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelGesamtkapitalrendite.Location = new System.Drawing.Point(3, 3);
        this._labelGesamtkapitalrendite.Margin = new System.Windows.Forms.Padding(3);
        this._labelGesamtkapitalrendite.Name = "netminternitti";
        this._labelGesamtkapitalrendite.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelGesamtkapitalrendite.Size = new System.Drawing.Size(162, 16);
        this._labelGesamtkapitalrendite.TabIndex = 0;
        this._labelGesamtkapitalrendite.Text = "Gesamtkapitalrendite";
        this._labelGesamtkapitalrendite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelPVGeneratorEnergy_AC
        // 
        this._labelPVGeneratorEnergy_AC.AutoSize = true;
        this._labelPVGeneratorEnergy_AC.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelPVGeneratorEnergy_AC.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelPVGeneratorEnergy_AC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelPVGeneratorEnergy_AC.Location = new System.Drawing.Point(171, 3);
        this._labelPVGeneratorEnergy_AC.Margin = new System.Windows.Forms.Padding(3);
        this._labelPVGeneratorEnergy_AC.Name = "_labelPVGeneratorEnergy_AC";
        this._labelPVGeneratorEnergy_AC.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelPVGeneratorEnergy_AC.Size = new System.Drawing.Size(107, 16);
        this._labelPVGeneratorEnergy_AC.TabIndex = 3;
        this._labelPVGeneratorEnergy_AC.Text = "PV-Generatorenergie (AC)";
        this._labelPVGeneratorEnergy_AC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _labelFeedInTarif
        // 
        this._labelFeedInTarif.AutoSize = true;
        this._labelFeedInTarif.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelFeedInTarif.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelFeedInTarif.Location = new System.Drawing.Point(3, 25);
        this._labelFeedInTarif.Margin = new System.Windows.Forms.Padding(3);
        this._labelFeedInTarif.Name = "_labelFeedInTarif";
        this._labelFeedInTarif.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelFeedInTarif.Size = new System.Drawing.Size(162, 16);
        this._labelFeedInTarif.TabIndex = 1;
        this._labelFeedInTarif.Text = "Einspeisevergütung";
        this._labelFeedInTarif.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelAmortisation
        // 
        this._labelAmortisation.AutoSize = true;
        this._labelAmortisation.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelAmortisation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelAmortisation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelAmortisation.Location = new System.Drawing.Point(171, 25);
        this._labelAmortisation.Margin = new System.Windows.Forms.Padding(3);
        this._labelAmortisation.Name = "_labelAmortisation";
        this._labelAmortisation.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelAmortisation.Size = new System.Drawing.Size(107, 16);
        this._labelAmortisation.TabIndex = 4;
        this._labelAmortisation.Text = "Amortisationsdauer";
        this._labelAmortisation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _labelCumulatedCashFlow
        // 
        this._labelCumulatedCashFlow.AutoSize = true;
        this._labelCumulatedCashFlow.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelCumulatedCashFlow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelCumulatedCashFlow.Location = new System.Drawing.Point(3, 47);
        this._labelCumulatedCashFlow.Margin = new System.Windows.Forms.Padding(3);
        this._labelCumulatedCashFlow.Name = "_labelCumulatedCashFlow";
        this._labelCumulatedCashFlow.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelCumulatedCashFlow.Size = new System.Drawing.Size(162, 18);
        this._labelCumulatedCashFlow.TabIndex = 2;
        this._labelCumulatedCashFlow.Text = "Kumulierter Cashflow";
        this._labelCumulatedCashFlow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelCumulatedCashFlowWert
        // 
        this._labelCumulatedCashFlowWert.AutoSize = true;
        this._labelCumulatedCashFlowWert.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelCumulatedCashFlowWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelCumulatedCashFlowWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelCumulatedCashFlowWert.Location = new System.Drawing.Point(171, 47);
        this._labelCumulatedCashFlowWert.Margin = new System.Windows.Forms.Padding(3);
        this._labelCumulatedCashFlowWert.Name = "_meanGrosscapitaltitti";
        this._labelCumulatedCashFlowWert.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelCumulatedCashFlowWert.Size = new System.Drawing.Size(107, 18);
        this._labelCumulatedCashFlowWert.TabIndex = 5;
        this._labelCumulatedCashFlowWert.Text = "Mittlere Grosscapitalrendite";
        this._labelCumulatedCashFlowWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _groupBox2
        // 
        this._groupBox2.Controls.Add(this._tableLayoutPanelTechGuete);
        this._groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
        this._groupBox2.Location = new System.Drawing.Point(303, 3);
        this._groupBox2.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
        this._groupBox2.Name = "_groupBox2";
        this._groupBox2.Size = new System.Drawing.Size(288, 87);
        this._groupBox2.TabIndex = 1;
        this._groupBox2.TabStop = false;
        this._groupBox2.Text = "Wirtschaftlichkeit";
        // 
        // _tableLayoutPanelTechGuete
        // 
        this._tableLayoutPanelTechGuete.ColumnCount = 2;
        this._tableLayoutPanelTechGuete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
        this._tableLayoutPanelTechGuete.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
        this._tableLayoutPanelTechGuete.Controls.Add(this._labelGeneratorenergieTitel, 0, 0);
        this._tableLayoutPanelTechGuete.Controls.Add(this._labelGeneratorenergieWert, 1, 0);
        this._tableLayoutPanelTechGuete.Controls.Add(this._labelSpezErtragTitel, 0, 1);
        this._tableLayoutPanelTechGuete.Controls.Add(this._labelSpezErtragWert, 1, 1);
        this._tableLayoutPanelTechGuete.Controls.Add(this._labelNutzungsgradTitel, 0, 2);
        this._tableLayoutPanelTechGuete.Controls.Add(this._labelNutzungsgradWert, 1, 2);
        this._tableLayoutPanelTechGuete.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tableLayoutPanelTechGuete.Location = new System.Drawing.Point(3, 16);
        this._tableLayoutPanelTechGuete.Name = "_tableLayoutPanelTechGuete";
        this._tableLayoutPanelTechGuete.RowCount = 3;
        this._tableLayoutPanelTechGuete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        this._tableLayoutPanelTechGuete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        this._tableLayoutPanelTechGuete.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        this._tableLayoutPanelTechGuete.Size = new System.Drawing.Size(282, 68);
        this._tableLayoutPanelTechGuete.TabIndex = 1;
        // 
        // _labelGeneratorenergieTitel
        // 
        this._labelGeneratorenergieTitel.AutoSize = true;
        this._labelGeneratorenergieTitel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelGeneratorenergieTitel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelGeneratorenergieTitel.Location = new System.Drawing.Point(3, 3);
        this._labelGeneratorenergieTitel.Margin = new System.Windows.Forms.Padding(3);
        this._labelGeneratorenergieTitel.Name = "unpatitel";
        this._labelGeneratorenergieTitel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelGeneratorenergieTitel.Size = new System.Drawing.Size(163, 16);
        this._labelGeneratorenergieTitel.TabIndex = 0;
        this._labelGeneratorenergieTitel.Text = "Anlagennutzungsgrad";
        this._labelGeneratorenergieTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelGeneratorenergieWert
        // 
        this._labelGeneratorenergieWert.AutoSize = true;
        this._labelGeneratorenergieWert.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelGeneratorenergieWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelGeneratorenergieWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelGeneratorenergieWert.Location = new System.Drawing.Point(172, 3);
        this._labelGeneratorenergieWert.Margin = new System.Windows.Forms.Padding(3);
        this._labelGeneratorenergieWert.Name = "unaspTitel";
        this._labelGeneratorenergieWert.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelGeneratorenergieWert.Size = new System.Drawing.Size(107, 16);
        this._labelGeneratorenergieWert.TabIndex = 3;
        this._labelGeneratorenergieWert.Text = "Spez. Ertrag";
        this._labelGeneratorenergieWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _labelSpezErtragTitel
        // 
        this._labelSpezErtragTitel.AutoSize = true;
        this._labelSpezErtragTitel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelSpezErtragTitel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelSpezErtragTitel.Location = new System.Drawing.Point(3, 25);
        this._labelSpezErtragTitel.Margin = new System.Windows.Forms.Padding(3);
        this._labelSpezErtragTitel.Name = "nagcTitel";
        this._labelSpezErtragTitel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelSpezErtragTitel.Size = new System.Drawing.Size(163, 16);
        this._labelSpezErtragTitel.TabIndex = 1;
        this._labelSpezErtragTitel.Text = "Netto-Solar-Strom";
        this._labelSpezErtragTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelSpezErtragWert
        // 
        this._labelSpezErtragWert.AutoSize = true;
        this._labelSpezErtragWert.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelSpezErtragWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelSpezErtragWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelSpezErtragWert.Location = new System.Drawing.Point(172, 25);
        this._labelSpezErtragWert.Margin = new System.Windows.Forms.Padding(3);
        this._labelSpezErtragWert.Name = "uln8Titel";
        this._labelSpezErtragWert.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelSpezErtragWert.Size = new System.Drawing.Size(107, 16);
        this._labelSpezErtragWert.TabIndex = 4;
        this._labelSpezErtragWert.Text = "Spez. Netto-Solar";
        this._labelSpezErtragWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _labelNutzungsgradTitel
        // 
        this._labelNutzungsgradTitel.AutoSize = true;
        this._labelNutzungsgradTitel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelNutzungsgradTitel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelNutzungsgradTitel.Location = new System.Drawing.Point(3, 47);
        this._labelNutzungsgradTitel.Margin = new System.Windows.Forms.Padding(3);
        this._labelNutzungsgradTitel.Name = "nagceTitel";
        this._labelNutzungsgradTitel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelNutzungsgradTitel.Size = new System.Drawing.Size(163, 18);
        this._labelNutzungsgradTitel.TabIndex = 2;
        this._labelNutzungsgradTitel.Text = "Eigenverbrauch";
        this._labelNutzungsgradTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelNutzungsgradWert
        // 
        this._labelNutzungsgradWert.AutoSize = true;
        this._labelNutzungsgradWert.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelNutzungsgradWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelNutzungsgradWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelNutzungsgradWert.Location = new System.Drawing.Point(172, 47);
        this._labelNutzungsgradWert.Margin = new System.Windows.Forms.Padding(3);
        this._labelNutzungsgradWert.Name = "unat8Titel";
        this._labelNutzungsgradWert.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelNutzungsgradWert.Size = new System.Drawing.Size(107, 18);
        this._labelNutzungsgradWert.TabIndex = 5;
        this._labelNutzungsgradWert.Text = "Netzanteil Speicher";
        this._labelNutzungsgradWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _alsavexGroupBoxEnergieVerbrauchsdeckung
        // 
        this._weitereWirtschaftlichkeit.SetColumnSpan(this._alsavexGroupBoxEnergieVerbrauchsdeckung, 2);
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.Controls.Add(this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung);
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.Dock = System.Windows.Forms.DockStyle.Fill;
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.Location = new System.Drawing.Point(10, 96);
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.Name = "_alsavexGroupBoxEnergieVerbrauchsdeckung";
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.Size = new System.Drawing.Size(581, 45);
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.TabIndex = 2;
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.TabStop = false;
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.Text = "Energieverbrauchsdeckung";
        // 
        // _alsavexTableLayoutPanelEnergieVerbrauchsdeckung
        // 
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ColumnCount = 5;
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Controls.Add(this._labelNetzbezugTitel, 0, 0);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Controls.Add(this._labelNetzbezugWert, 1, 0);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Controls.Add(this._labelNetzeinspeisungTitel, 3, 0);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Controls.Add(this._labelNetzeinspeisungWert, 4, 0);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Dock = System.Windows.Forms.DockStyle.Fill;
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Location = new System.Drawing.Point(3, 16);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Name = "_alsavexTableLayoutPanelEnergieVerbrauchsdeckung";
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.RowCount = 1;
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.Size = new System.Drawing.Size(575, 26);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.TabIndex = 1;
        // 
        // _labelNetzbezugTitel
        // 
        this._labelNetzbezugTitel.AutoSize = true;
        this._labelNetzbezugTitel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelNetzbezugTitel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelNetzbezugTitel.Location = new System.Drawing.Point(3, 3);
        this._labelNetzbezugTitel.Margin = new System.Windows.Forms.Padding(3);
        this._labelNetzbezugTitel.Name = "ucnagcTitel";
        this._labelNetzbezugTitel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelNetzbezugTitel.Size = new System.Drawing.Size(163, 20);
        this._labelNetzbezugTitel.TabIndex = 0;
        this._labelNetzbezugTitel.Text = "Verbrauchsdeckung";
        this._labelNetzbezugTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelNetzbezugWert
        // 
        this._labelNetzbezugWert.AutoSize = true;
        this._labelNetzbezugWert.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelNetzbezugWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelNetzbezugWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelNetzbezugWert.Location = new System.Drawing.Point(172, 3);
        this._labelNetzbezugWert.Margin = new System.Windows.Forms.Padding(3);
        this._labelNetzbezugWert.Name = "unvmTitel";
        this._labelNetzbezugWert.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelNetzbezugWert.Size = new System.Drawing.Size(107, 20);
        this._labelNetzbezugWert.TabIndex = 3;
        this._labelNetzbezugWert.Text = "PV-Überschuss in %";
        this._labelNetzbezugWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _labelNetzeinspeisungTitel
        // 
        this._labelNetzeinspeisungTitel.AutoSize = true;
        this._labelNetzeinspeisungTitel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelNetzeinspeisungTitel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelNetzeinspeisungTitel.Location = new System.Drawing.Point(295, 3);
        this._labelNetzeinspeisungTitel.Margin = new System.Windows.Forms.Padding(3);
        this._labelNetzeinspeisungTitel.Name = "unposmValue";
        this._labelNetzeinspeisungTitel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        this._labelNetzeinspeisungTitel.Size = new System.Drawing.Size(163, 20);
        this._labelNetzeinspeisungTitel.TabIndex = 1;
        this._labelNetzeinspeisungTitel.Text = "Netzeinspeisung";
        this._labelNetzeinspeisungTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _labelNetzeinspeisungWert
        // 
        this._labelNetzeinspeisungWert.AutoSize = true;
        this._labelNetzeinspeisungWert.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelNetzeinspeisungWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
        this._labelNetzeinspeisungWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this._labelNetzeinspeisungWert.Location = new System.Drawing.Point(464, 3);
        this._labelNetzeinspeisungWert.Margin = new System.Windows.Forms.Padding(3);
        this._labelNetzeinspeisungWert.Name = "unwposmValue";
        this._labelNetzeinspeisungWert.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
        this._labelNetzeinspeisungWert.Size = new System.Drawing.Size(108, 20);
        this._labelNetzeinspeisungWert.TabIndex = 4;
        this._labelNetzeinspeisungWert.Text = "in % von PV-Produkt";
        this._labelNetzeinspeisungWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // _labelDataGridViewPanel
        // 
        this._labelDataGridViewPanel.AutoSize = true;
        this._labelDataGridViewPanel.ContextMenuStrip = this._menu;
        this._labelDataGridViewPanel.Controls.Add(this._panelWithGrid);
        this._labelDataGridViewPanel.Controls.Add(this._grid);
        this._labelDataGridViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this._labelDataGridViewPanel.Location = new System.Drawing.Point(0, 0);
        this._labelDataGridViewPanel.Name = "_labelDataGridViewPanel";
        this._labelDataGridViewPanel.Padding = new System.Windows.Forms.Padding(25);
        this._labelDataGridViewPanel.Size = new System.Drawing.Size(607, 458);
        this._labelDataGridViewPanel.TabIndex = 1;
        // 
        // _panelWithGrid
        // 
        this._panelWithGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this._panelWithGrid.Location = new System.Drawing.Point(24, 23);
        this._panelWithGrid.Name = "_panelWithGrid";
        this._panelWithGrid.Size = new System.Drawing.Size(557, 4);
        this._panelWithGrid.TabIndex = 2;
        this._panelWithGrid.Visible = false;
        // 
        // _grid
        // 
        this._grid.AllowUserToAddRows = false;
        this._grid.AllowUserToDeleteRows = false;
        this._grid.AllowUserToResizeColumns = false;
        this._grid.AllowUserToResizeRows = false;
        this._grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this._grid.ColumnHeadersVisible = false;
        this._grid.ContextMenuStrip = this._menu;
        this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this._grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this._grid.Location = new System.Drawing.Point(25, 25);
        this._grid.Margin = new System.Windows.Forms.Padding(50, 50, 50, 10);
        this._grid.Name = "_grid";
        this._grid.RowHeadersVisible = false;
        this._grid.RowTemplate.Height = 18;
        this._grid.RowTemplate.ReadOnly = true;
        this._grid.ShowCellToolTips = false;
        this._grid.Size = new System.Drawing.Size(557, 408);
        this._grid.TabIndex = 1;
        this._grid.Layout += new System.Windows.Forms.LayoutEventHandler(this._grid_Layout);
        // 
        // _panel__ucGrafikAusgabe
        // 
        this._panel__ucGrafikAusgabe.Dock = System.Windows.Forms.DockStyle.Fill;
        this._panel__ucGrafikAusgabe.Location = new System.Drawing.Point(0, 0);
        this._panel__ucGrafikAusgabe.Name = "_panel__ucGrafikAusgabe";
        this._panel__ucGrafikAusgabe.Size = new System.Drawing.Size(607, 458);
        this._panel__ucGrafikAusgabe.TabIndex = 1;
        // 
        // _panelRechteck
        // 
        this._panelRechteck.Dock = System.Windows.Forms.DockStyle.Fill;
        this._panelRechteck.Location = new System.Drawing.Point(0, 0);
        this._panelRechteck.Name = "_panelRechteck";
        this._panelRechteck.Padding = new System.Windows.Forms.Padding(20);
        this._panelRechteck.Size = new System.Drawing.Size(607, 458);
        this._panelRechteck.TabIndex = 17;
        // 
        // ucResults
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.AutoScroll = true;
        this.AutoScrollMinSize = new System.Drawing.Size(700, 430);
        this.BackColor = System.Drawing.SystemColors.HighlightText;
        this.Controls.Add(this._tabelle);
        this.Name = "ucResults";
        this.Size = new System.Drawing.Size(814, 525);
        this.Tag = "Ergebnisse";
        this._menu.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this._tabelle.ResumeLayout(false);
        this._wirtschaftlichkeit.ResumeLayout(false);
        this._split.Panel1.ResumeLayout(false);
        this._split.Panel2.ResumeLayout(false);
        this._split.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this._split)).EndInit();
        this._split.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
        this._panelEnergieFlussGrafik.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlowGraph)).EndInit();
        this._splitPanel.ResumeLayout(false);
        this._tableLayoutPanel.ResumeLayout(false);
        this._shellTab.ResumeLayout(false);
        this._tab_Uebersicht.ResumeLayout(false);
        this._weitereWirtschaftlichkeit.ResumeLayout(false);
        this.__ratingGroup.ResumeLayout(false);
        this._tableLayoutPanelWirtschaftlichkeit.ResumeLayout(false);
        this._tableLayoutPanelWirtschaftlichkeit.PerformLayout();
        this._groupBox2.ResumeLayout(false);
        this._tableLayoutPanelTechGuete.ResumeLayout(false);
        this._tableLayoutPanelTechGuete.PerformLayout();
        this._alsavexGroupBoxEnergieVerbrauchsdeckung.ResumeLayout(false);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.ResumeLayout(false);
        this._alsavexTableLayoutPanelEnergieVerbrauchsdeckung.PerformLayout();
        this._labelDataGridViewPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
        this.ResumeLayout(false);

	}}
}
