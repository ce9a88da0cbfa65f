/*
 * Lets the user connect module areas to inverters and shows the connection state of each group.
 * LoadPage stores the project's module areas and connection list, builds the connection table, and
 * calls UpdatePage, which rebuilds the tree, the inverter-count label and the favourites checkbox.
 * Selecting one tree node refills the table and the area grid for that node's module areas. The
 * automatic, optimizer and manual wiring handlers each produce a WRVerschaltung, insert it when
 * the node had none, and hand it to ChangedVerschaltung, which writes it back and refreshes the
 * icon and status panel. _ZalbeRaModus, set by the two mode radio buttons, decides whether
 * GardazoId inverters or all other inverters are counted, and which buttons are shown.
 */
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main._oldStructure.Model.Inverter;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.Wow6432;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Tools.CalculationModule;
using BravoMex.PV.Tools.InverterConfiguration;

namespace BravoMex.PV.Desktop.WinForms
{
	public partial class ucInverters : Page, IInverterView
	{
		/// <summary>
		/// Set by ControlFreeSpaceClick on every mouse down in the tree. CancelClicked cancels the
		/// context menu when it is false, so the menu opens only after a mouse down while at least
		/// one node is selected.
		/// </summary>
		private bool _isOKToOpenOrClose;
		
		/// <summary>
		/// Connection table control, created in InitializeControlsSize, so it is null until
		/// LoadPage has run; ucAuswahlWRLeave checks for that.
		/// </summary>
		private ucVerschaltungsTabelle _ptVerschaltung;
		
		/// <summary>
		/// Connection list being edited, as passed to LoadPage. Handlers change it in place through
		/// the indexer, InsertVs, RemoveVs and Remove rather than replacing it.
		/// </summary>
		private WRVerschaltungen _pWrVerschaltungen;
		
		/// <summary>
		/// All module areas of the project; FillTreeSystem groups them into tree nodes and
		/// GetCheckSystem looks up each inverter's areas here.
		/// </summary>
		private ModuleAreaList _pModuleAreas;
		
		/// <summary>
		/// Index of the node FillTreeSystem selects after a rebuild, counted among connected
		/// (tagged) nodes only. Set by TreeNodeSelected and ErstellenClicked, and reset to 0 by
		/// InitializeControlsSize.
		/// </summary>
		private int _selectedNodeIndex;
		
		private readonly DatabaseWrapper _databaseWrapper;

		/// <summary>
		/// Every inverter list on this page is split by comparing CompanyId against this id.
		/// </summary>
		private readonly Guid GardazoId = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa;

		/// <summary>
		/// Backing field of SelectedMethodSimStroing; only the two mode radio handlers assign it.
		/// </summary>
		private Umsetzervariante _ZalbeRaModus;

		private readonly IAlsavexLogger _logger;

		/// <summary>
		/// Re-entry guard for UpdatePage; a nested call returns at once while a rebuild is running.
		/// </summary>
		private bool _isUpdating;

		/// <summary>
		/// Designer container for the context menu and tooltip; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Outer;
		private System.Windows.Forms.SplitContainer splitContainerArea;
		private System.Windows.Forms.ContextMenuStrip contextMenuAnlagenWR;
		private System.Windows.Forms.ToolStrip toolStripSystemen;
		private System.Windows.Forms.ToolStripButton toolStripButtonNeu;
		private System.Windows.Forms.ToolStripButton toolStripButtonKopieren;
		private System.Windows.Forms.ToolStripButton toolStripButtonLoeschen;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolStripButtonWertePruefen;
		private QuareTix.Common.Forms.AlsavexGroupBox VsGroupBox1;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.ToolStripButton erstellen;
		private System.Windows.Forms.ToolStripMenuItem erstellenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dlt;
		private System.Windows.Forms.LinkLabel linkLabelVerschaltungsgrenzen;
		private System.Windows.Forms.LinkLabel linkLabelAnlagePruefen;
		private System.Windows.Forms.Label lblVerschaltungVorschlagen;
		private System.Windows.Forms.Button btn_vs_vorschlagen;
		/// <summary>
		/// Each node's Tag holds its WRVerschaltung, or null when the areas are not connected yet,
		/// and Cells[0].Tag holds the node's ModuleAreaList.
		/// </summary>
		private Infragistics.Win.UltraWinTree.UltraTree treeSystem;
		private System.Windows.Forms.Button btnVerschaltungBerechnen;
		private System.Windows.Forms.Label lblVerschaltungAuswaehlen;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ucAuswahlWRLinkLabel;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Its checked state is written to the inverter favourites settings by ucAuswahlWRFavCheck.
		/// </summary>
		private System.Windows.Forms.CheckBox _checkBoxFastSelectionOnlyFromFavorites;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ucAuswahlWRLinkLabelFavor1;
		private System.Windows.Forms.Panel panelOptionen;
		private System.Windows.Forms.Panel panelModulflaechen;
		private System.Windows.Forms.Label lblOptionen;
		private System.Windows.Forms.Panel panelTrennlinie;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem entfernenToolStripMenuItem;
		private System.Windows.Forms.Panel panelCasePowerVers;
		private System.Windows.Forms.Panel panelTabelle;
		private System.Windows.Forms.ToolStripButton loschen;
		private System.Windows.Forms.ToolStripButton entfernen;
		private System.Windows.Forms.Button btn_vs_vorschlagen_zalbera;
		private System.Windows.Forms.Panel autoSVLabelLine;
		private System.Windows.Forms.Label lbl_RadioAutomat;
		private System.Windows.Forms.Label lbl_hinweis_zalberatrennung;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ucAuswahlPowerOptimizer;
		private System.Windows.Forms.Panel panel_simodus;
		private System.Windows.Forms.RadioButton radio_zalberamodus;
		private System.Windows.Forms.RadioButton radio_standardmodus;
		private QuareTix.Common.Forms.AlsavexGroupBox groupVersLogik;
		/// <summary>
		/// Together with radio_AutomatVerschaltunkZalbeRa it picks the last argument, 1 or 2, in
		/// BtnZalbeRaPowerOptimizerCheck.
		/// </summary>
		private System.Windows.Forms.RadioButton radio_AutomatVerschaltunkZalbeRa_WYO;
		private System.Windows.Forms.RadioButton radio_AutomatVerschaltunkZalbeRa;
		private System.Windows.Forms.RadioButton radio_standard;


		/// <summary>
		/// InitializeComponent must run before InitializeText, because the latter writes into the
		/// designer controls. The connection table is built later, in LoadPage.
		/// </summary>
		public ucInverters(string caption)
			:base(caption)
		{
			InitializeComponent();
			InitializeText();
			_databaseWrapper = new DatabaseWrapper();
            _logger = AlsavexLoggingConfiguration.GetLogger<ucInverters>();
        }

        /// <summary>
        /// Does nothing while the 3D view is open. Otherwise it replaces the stored last-selected
        /// inverter list with the one the database wrapper returns and writes the elapsed
        /// milliseconds to the console.
        /// </summary>
        private void RemoveLastSelectedProductsThanDontExistAnymore()
        {
            if (Wow6432.Visual3DController.Is3DOpen)
            {
                return;
            }
            // TickCount is in milliseconds, so the difference printed below is the run time of the
            // database call.
            var stopwatch = Environment.TickCount;
            var lastSelectedInverterst = _databaseWrapper.RemoveLastSelectedInvertersThanDontExistAnymore();
            ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters = lastSelectedInverterst;
			Console.WriteLine("ucVs RemoveLastSelectedProductsThanDontExistAnymore " + (Environment.TickCount - stopwatch).ToString() + " ms");
		}

		/// <summary>
		/// True when any selected node carries a connection in its Tag.
		/// </summary>
		private bool IsAreaInverterSelected
		{
			get => SelectedWrVerschaltung() != null;
		}

		/// <summary>
		/// Standard selects the non-GardazoId inverters;
		/// ZalbeRaAutomatischeKonfigurationMitEinemStrang selects the GardazoId ones.
		/// </summary>
		private Umsetzervariante SelectedMethodSimStroing
		{
			set => _ZalbeRaModus = value;
			get => _ZalbeRaModus;
		}
		
		/// <summary>
		/// Overwrites several designer texts with localized resources, so the designer literals
		/// only show until this runs.
		/// </summary>
		private void InitializeText()
		{
			toolTip1.SetToolTip(btn_vs_vorschlagen, Infrastructure.Resources.Properties.Resources.RS_VerschaltungAutomatischVorschlagen);
			toolTip1.SetToolTip(btnVerschaltungBerechnen, Infrastructure.Resources.Properties.Resources.RS_VerschaltungBerechnen);
			lblVerschaltungAuswaehlen.Text = Infrastructure.Resources.Properties.Resources.RS_VerschaltungAuswaehlen;
			lblOptionen.Text = Infrastructure.Resources.Properties.Resources.RS_Optionen + " :";
			lblVerschaltungVorschlagen.Text = Infrastructure.Resources.Properties.Resources.RS_VerschaltungVorschlagen;
			linkLabelVerschaltungsgrenzen.Text = Infrastructure.Resources.Properties.Resources.RS_Verschaltungsgrenzen;
			linkLabelAnlagePruefen.Text = Infrastructure.Resources.Properties.Resources.RS_Anlage_prüfen;
			erstellenToolStripMenuItem.Text = Infrastructure.Resources.Properties.Resources.RS_SelektierteModulflaechenGemeinsamVerschalten;
			dlt.Text = Infrastructure.Resources.Properties.Resources.RS_ModulflaechenGetrenntVerschalten;
			toolStripButtonNeu.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_Neu;
			toolStripButtonKopieren.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_Kopieren;
			toolStripButtonLoeschen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_Loeschen;
			toolStripButtonWertePruefen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_WertePruefen;
			loschen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_ModulflaechenGetrenntVerschalten;
			entfernen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_WechselrichterFuerAlleUebernehmen;

			// Leading spaces keep the text clear of the button image.
			erstellen.Text = @"    " + Infrastructure.Resources.Properties.Resources.RS_ModulflaechenGemeinsamVerschalten;
			erstellen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_SelektierteModulflaechenGemeinsamVerschalten;
			ucAuswahlWRLinkLabelFavor1.Value = Infrastructure.Resources.Properties.Resources.RS_WechselrichterNurAusFavoritenAuwählen_Link;
			entfernenToolStripMenuItem.Text = Infrastructure.Resources.Properties.Resources.RS_WechselrichterFuerAlleUebernehmen;

			lbl_hinweis_zalberatrennung.Text = @"*" + Infrastructure.Resources.Properties.Resources.RS_ZalbeRaVerschaltungsDisclaimer;

			groupVersLogik.Text = Infrastructure.Resources.Properties.Resources.RS_AutomatischeVerschaltung;
			radio_standardmodus.Text = Infrastructure.Resources.Properties.Resources.RS_Standard;
			// The trailing asterisk points to the disclaimer label, which gets the matching "*"
			// prefix above.
			radio_zalberamodus.Text =  @"ZalbeRa*";
		}
		/// <summary>
		/// Runs on every LoadPage. It swaps the cell at column 1, row 2 of tableLayoutPanel2 for a
		/// fresh ucVerschaltungsTabelle that reports back to this page through InverterView, then
		/// applies the theme colours and link styles.
		/// </summary>
		private void InitializeControlsSize()
		{
			SuspendLayout();

			// On the first call this is the designer's panelTabelle, and later it is the previous
			// table, so repeated loads never stack two tables in the cell.
			Control objectAt_1_2 = tableLayoutPanel2.GetControlFromPosition(1, 2);
			if (objectAt_1_2 != null)
			{
				tableLayoutPanel2.Controls.Remove(objectAt_1_2);
			}
			_ptVerschaltung = new ucVerschaltungsTabelle(Handle)
                              {
                                  InverterView = this
                              };
			_ptVerschaltung.TabIndex = 1;
			_ptVerschaltung.TabStop = true;
			tableLayoutPanel2.Controls.Add(_ptVerschaltung, 1, 2);
			_ptVerschaltung.Dock = DockStyle.Fill;

			splitContainerArea.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BottomPanelsBordersToolBars;
			splitContainerArea.Panel1.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BackGround;
			splitContainerArea.Panel2.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BackGround;
			toolStripSystemen.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BottomPanelsBordersToolBars;
			panelTrennlinie.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BottomPanelsBordersToolBars;

			SetViewLinkLabelsStyle(linkLabelVerschaltungsgrenzen);
			SetViewLinkLabelsStyle(linkLabelAnlagePruefen);
			SetUltraLinkLabelsStyle(ucAuswahlWRLinkLabel);
			SetUltraLinkLabelsStyle(ucAuswahlWRLinkLabelFavor1);

			// A new load starts on the first connected node.
			_selectedNodeIndex = 0;
			lbl_hinweis_zalberatrennung.ForeColor = Color.DarkGray;

			ResumeLayout();
		}

		/// <summary>
		/// Chains one RGB value (41,105,163) into the normal, active and visited link appearance;
		/// the local only receives the chained value.
		/// </summary>
		private void SetUltraLinkLabelsStyle(UltraFormattedLinkLabel linkLabel)
		{
			Color blueLabelsColor;
			linkLabel.LinkAppearance.ForeColor = blueLabelsColor = linkLabel.ActiveLinkAppearance.ForeColor = linkLabel.VisitedLinkAppearance.ForeColor = Color.FromArgb(41, 105, 163);
		}

		/// <summary>
		/// Same colour for all three link states, with a permanent underline so the label reads as
		/// a link.
		/// </summary>
		private void SetViewLinkLabelsStyle(LinkLabel linkLabel)
		{
			Color blueLabelsColor;
			linkLabel.LinkColor = blueLabelsColor = linkLabel.VisitedLinkColor = Color.FromArgb(41, 105, 163);
			linkLabel.ActiveLinkColor = blueLabelsColor;
			linkLabel.LinkBehavior = LinkBehavior.AlwaysUnderline;
		}


		/// <summary>
		/// Items[1] is dlt in the designer's order, so the toolbar button and the context menu
		/// entry, which both run LoeschenClicked, stay in step.
		/// </summary>
		public void AnlagenWrDeleteAllowed(bool isAllowed)
		{
			loschen.Enabled = isAllowed;
			contextMenuAnlagenWR.Items[1].Enabled = isAllowed;
		}

		/// <summary>
		/// Loads from the current project model; the overload below takes the lists directly.
		/// </summary>
		public override void LoadPage()
		{
			this.LoadPage(ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList, ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen);
		}

		/// <summary>
		/// The fields must be set before the table is built, and the table must exist before
		/// UpdatePage, because the tree rebuild and the selection handlers it triggers read
		/// _ptVerschaltung and both lists.
		/// </summary>
		public void LoadPage(ModuleAreaList areaList, WRVerschaltungen verschaltungen)
		{
			_pModuleAreas = areaList;
			_pWrVerschaltungen = verschaltungen;
			base.LoadPage();
			InitializeControlsSize();
			UpdatePage(true);
		}

		/// <summary>
		/// Pass true to prune stored inverter selections that no longer exist; LoadPage does this,
		/// while the handlers pass false.
		/// </summary>
		public void UpdatePage(bool withFilteringLastSelectedInverters)
		{
			if (_isUpdating)
			{
				return;
			}

			_isUpdating = true;

			if (withFilteringLastSelectedInverters)
			{
				RemoveLastSelectedProductsThanDontExistAnymore();
			}

			// The tree is rebuilt first so that SetAuswahlInverterLabel reads the new node
			// selection.
			FillTreeSystem();
			SetAuswahlInverterLabel();
			SetUpFavorites();

			base.UpdateStatusPanel();
			ErrorController.Instance.CollectErrorsAndSend();

			_isUpdating = false;
		}

		/// <summary>
		/// Changes to other product types' favourites are ignored here.
		/// </summary>
		public override void OnFavoritesChanged(DbEntryType dbEntryType)
		{
			if (dbEntryType != DbEntryType.Inverter)
			{
				return;
			}

			base.OnFavoritesChanged(dbEntryType);
			SetUpFavorites();
		}

		/// <summary>
		/// The checkbox is enabled only when at least one favourite company or product exists. It
		/// is checked only if the stored flag is also set. For example, a stored flag of true with
		/// no favourites gives a disabled, unchecked box.
		/// </summary>
		public void SetUpFavorites()
		{
			var favoritesInverter = ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter];

			var isEnabled = favoritesInverter.Companies.Any() || favoritesInverter.Products.Any();

			var isChecked = favoritesInverter.FastSelectionOnlyFromFavorites && isEnabled;

			// Changing Checked raises CheckedChanged, so ucAuswahlWRFavCheck writes the shown
			// state back to the settings and reloads the table.
			SetFavorites(isEnabled, isChecked);
		}

		public void SetFavorites(bool isEnabled, bool isChecked)
		{
			_checkBoxFastSelectionOnlyFromFavorites.Enabled = isEnabled;
			_checkBoxFastSelectionOnlyFromFavorites.Checked = isChecked;
		}

		/// <summary>
		/// Builds "&lt;text&gt;  Geeignet: n,   Auswahl: m" for inverters and for power optimizers,
		/// then adapts the mode controls. For example, with 5 suitable inverters of which 2 are
		/// GardazoId, Standard shows 3 and the other mode shows 2.
		/// </summary>
		public void SetAuswahlInverterLabel()
		{
			var inverterList = _databaseWrapper.FilterList(SelectedModulAreasList(), true);

			// Inverters of the GardazoId company are only offered in optimizer mode, and all
			// others only in standard mode. The count and the selection figure are filtered the
			// same way so the two numbers match.
			inverterList = SelectedMethodSimStroing == Umsetzervariante.Standard ? inverterList.Where(p => p.CompanyId != GardazoId).ToList() :
					inverterList.Where(p => p.CompanyId == GardazoId).ToList();

			// The stored selection is split by the same rule, so the "Auswahl" count matches the
			// "Geeignet" count.
			var selectedInvertersCount = SelectedMethodSimStroing == Umsetzervariante.Standard
				? ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(p => p.CompanyId != GardazoId)
					.ToList().Count
				: ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(p => p.CompanyId == GardazoId)
					.ToList().Count;

			ucAuswahlWRLinkLabel.Value = Infrastructure.Resources.Properties.Resources.RS_WechselrichterAuswahlFuerAutomatischeVerschaltung
			                            + string.Format(@"  {0}: {1},   {2}: {3}", Infrastructure.Resources.Properties.Resources.RS_Geeignet, 
			                                inverterList.Count, 
			                                Infrastructure.Resources.Properties.Resources.RS_Auswahl, 
							selectedInvertersCount);

			// Power optimizers are counted the same way in both modes.
			var powerOptimizerList = _databaseWrapper.FilterListOfPowerOptimizers(SelectedModulAreasList(), true);

			ucAuswahlPowerOptimizer.Value = Infrastructure.Resources.Properties.Resources.RS_LeistungsoptimiererAuswahl
										 + string.Format(@"  {0}: {1},   {2}: {3}", Infrastructure.Resources.Properties.Resources.RS_Geeignet,
											 powerOptimizerList.Count,
											 Infrastructure.Resources.Properties.Resources.RS_Auswahl,
											 ProgramManagement.Ini.Verschaltung.PowerOptimizer.LastSelectedPowerOptimizers.Count);

			// The list passed on is already mode-filtered. In Standard mode it has no GardazoId
			// inverter, and in the other mode it has only GardazoId inverters, so each mode can
			// enable only its own buttons.
			SetSuchmodus(inverterList, powerOptimizerList);

		}

		/// <summary>
		/// Shows the standard buttons in Standard mode and the optimizer controls in the other
		/// mode. It then enables and moves them based on what the filtered lists contain.
		/// </summary>
		private void SetSuchmodus(List<ProductsPVInverter> inverterList, List<ProductsPowerOptimizer> powerOptimizerList)
		{
			btn_vs_vorschlagen.Visible = SelectedMethodSimStroing == Umsetzervariante.Standard;
			btnVerschaltungBerechnen.Visible = SelectedMethodSimStroing == Umsetzervariante.Standard;
			lblVerschaltungVorschlagen.Visible = SelectedMethodSimStroing == Umsetzervariante.Standard;
			lblVerschaltungAuswaehlen.Visible = SelectedMethodSimStroing == Umsetzervariante.Standard;

			btn_vs_vorschlagen_zalbera.Visible = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang;
			lbl_RadioAutomat.Visible = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang;
			ucAuswahlPowerOptimizer.Visible = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang;
			radio_AutomatVerschaltunkZalbeRa.Visible = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang;
			radio_AutomatVerschaltunkZalbeRa_WYO.Visible = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang;

			// In optimizer mode the optimizer controls move up into the row of the hidden standard
			// buttons (y 48, like btn_vs_vorschlagen). Otherwise they go back to their designer
			// positions.
			btn_vs_vorschlagen_zalbera.Location = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang ? new Point(23, 48) : new Point(23, 84);
			lbl_RadioAutomat.Location = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang ? new Point(59, 55) : new Point(59, 94);
			ucAuswahlPowerOptimizer.Location = SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang ? new Point(59, 74) : new Point(59, 110);

			// True when at least one listed inverter belongs to GardazoId.
			var powerOptimizerInverterList = inverterList.Any(p => p.CompanyId == GardazoId);

			var hasPowerOptimizers = powerOptimizerList.Any();

			// True when at least one listed inverter does not belong to GardazoId.
			var hasIntelligentSmartPowerOptimizerClients = inverterList.Any(p => p.CompanyId != GardazoId);

			// The standard buttons need at least one suitable inverter outside GardazoId. The
			// optimizer button needs both a GardazoId inverter and at least one power optimizer.
			btn_vs_vorschlagen.Enabled = hasIntelligentSmartPowerOptimizerClients;
			btnVerschaltungBerechnen.Enabled = hasIntelligentSmartPowerOptimizerClients;

			btn_vs_vorschlagen_zalbera.Enabled = powerOptimizerInverterList && hasPowerOptimizers;

			// ZalbeRa Tooltip / label text Button 
			lbl_RadioAutomat.Text = powerOptimizerInverterList ?
				Infrastructure.Resources.Properties.Resources.RS_ZalbeRaVerschaltungVorschlagen : Infrastructure.Resources.Properties.Resources.RS_KeineZalbeRaWechselrichterGewaehlt;
			// Grey marks the "no GardazoId inverter chosen" state shown by the text above.
			lbl_RadioAutomat.ForeColor = powerOptimizerInverterList ? Color.Black : Color.DarkGray;

			ucAuswahlPowerOptimizer.Enabled = powerOptimizerInverterList;
			ucAuswahlPowerOptimizer.ForeColor = powerOptimizerInverterList ? Color.Black : Color.DarkGray;

			// The VS and WYO radios sit level with the label at y 55, or drop to y 70 when the
			// label shows the longer "none chosen" text.
			radio_AutomatVerschaltunkZalbeRa.Location = powerOptimizerInverterList ? new Point(385, 55) : new Point(385, 70);
			radio_AutomatVerschaltunkZalbeRa_WYO.Location = powerOptimizerInverterList ? new Point(434, 55) : new Point(434, 70);
		}

		/// <summary>
		/// Scans the table's client area for WrGrid controls whose InverterConfigurationGuid
		/// matches the given inverter and refreshes the power of each match.
		/// </summary>
		public void ChangedWRPower(WrModel wr)
		{
			foreach (object cControl in this._ptVerschaltung.GetuPVerschaltung.ClientArea.Controls)
			{
				if (cControl is WrGrid && wr.Data.InverterConfigurationGuid == (cControl as WrGrid).WrModel.Data.InverterConfigurationGuid)
					(cControl as WrGrid).UpdateWRPower();
			}
		}

		/// <summary>
		/// Needs at least one selected node. For a connected node, the row is the current
		/// connection's position in the list. For an unconnected node, the callers have just
		/// inserted the new connection, and the row is the number of connected nodes above it, so
		/// list order has to follow tree order.
		/// </summary>
		public void ChangedVerschaltung(WRVerschaltung newSystem)
		{
			UltraTreeNode node1 = this.treeSystem.SelectedNodes[0];
			int row = GetWrNodeSelectedIndex();
			if (this.IsAreaInverterSelected)
			{
				WRVerschaltung tag = node1.Tag as WRVerschaltung;
				row = this._pWrVerschaltungen.IndexOf(tag);
			}
			// The node Tag must be replaced too, so that SelectedWrVerschaltung returns the new
			// object from now on.
			this._pWrVerschaltungen[row] = newSystem;
			node1.Tag = (object)newSystem;
			// The icon is recomputed against the selected areas with GetCheckSystem.
			node1.Cells[0].Appearance.Image = (object)this.GetCheckSystem(this.SelectedModulAreasList(), newSystem);
			linkLabelAnlagePruefen.Visible = this.IsAreaInverterSelected;

            var projectModel = ProjectController.ProjectModel;
            var allInverterModel = projectModel.AllInverterModel;

			allInverterModel.HasImportedAndChangedInverters = false;
			
			// 3D Export darf hier nicht beeinflußt werden, auf Verdacht gemacht bis ein besserer Ort gefunden wurde
            if (!projectModel.SystemTypeInfo.Has3D)
			{
				projectModel.AllCablesModel.MapInverterGuid(allInverterModel);
			}
			

            // An ObjectDisposedException from the header rebuild is logged and swallowed, so the
            // status panel, error collection and power refresh below still run.
            try
			{
                SetSelectedModulflaechenHeader();
				SetScrollMinSize();
			}
			catch (ObjectDisposedException e)
			{
                _logger.Error("Ignorierter Fehler Wenn ich im Inverter Modul bin und ins 3DModuls schalte, dann irgendwann dieser Fehler. Kenne ich die Reproduktion?", e);
			}
			
			base.UpdateStatusPanel();
			ErrorController.Instance.CollectErrorsAndSend();

			// Refreshes the power display of every inverter in the new connection.
			ChangedWRPowers(newSystem);
		}

		/// <summary>
		/// Delete is offered only for exactly one selected node whose connection is an IsAnlagenWr
		/// one; the separator and entfernen need exactly one node of any kind.
		/// </summary>
		private void SetupTableAndToolStrip(int selectedNodesCount)
		{
			var enableWrDelete = IsAreaInverterSelected && SelectedWrVerschaltung().IsAnlagenWr;
			AnlagenWrDeleteAllowed(enableWrDelete && selectedNodesCount == 1);
			toolStripSeparator1.Enabled = selectedNodesCount == 1;
			entfernen.Enabled = selectedNodesCount == 1;
		}

		/// <summary>
		/// Picks the status icon. A module count that differs from the areas gives the red X.
		/// Otherwise each inverter is checked for green; after the first one that is not green, the
		/// rest are checked only for yellow. A failed yellow check returns the warning icon if the
		/// inverter is orange, else the red X. For example, green, yellow, green gives the yellow
		/// tick.
		/// </summary>
		private Image GetCheckSystem(ModuleAreaList listFlaechen, WRVerschaltung system)
		{
			var isCheckOptimizerYELLOW = true;
			var isCheckOptimizerGREEN = true;

			if (!listFlaechen.IsEqual(system.Modulanzahl))
			{
				return Images.RotesX;
			}
			
			foreach (WrModel currentWr in system)
			{
				var projectModel = ProjectController.ProjectModel;
				var verschaltungsGrenzen = projectModel.AllInverterModel.Verschaltungsgrenzen;
				// Per-area check results for this inverter, keyed by module area id.
				var listWithPruefergebnisse = new Dictionary<Guid, PruefstellenResultsDTO>();

				foreach (var wrModuleAreaId in currentWr.ConnectedModulAreaIDs)
				{
					var currentModuleArea = listFlaechen.FirstOrDefault(x => x.Data.Id.Equals(wrModuleAreaId));

					var necTemperatures = new NecTemperatures(projectModel);

					// Each area is checked against the project's wiring limits and temperatures,
					// using its own mounting situation and PV module.
					var pruefstellenDto = new PruefstellenDTO
                    {
						Einbausituation = currentModuleArea.UsedEinbausituation,
						PvModuleModel = currentModuleArea.Data.PvModuleModel,
                        GLeer = verschaltungsGrenzen.GLeerU.Value,
						GMax = verschaltungsGrenzen.GMaxMppU.Value, 
						GMin = verschaltungsGrenzen.GMinMppU.Value,
						TLeer = necTemperatures.TLeerlauf, 
						TMax = necTemperatures.TMax, 
						TMin = necTemperatures.TMin,
					};

					// A module area id listed twice for one inverter makes Dictionary.Add throw
					// ArgumentException.
					listWithPruefergebnisse.Add(wrModuleAreaId, CalculatePruefstellen.Instance.Calculate(pruefstellenDto));
				}

				// Areas are looked up in the full project list rather than in listFlaechen.
				var wr = ValidationFactory.GetValidationWr(currentWr, _pModuleAreas.AreaList(currentWr.ConnectedModulAreaIDs), projectModel);
				isCheckOptimizerGREEN = isCheckOptimizerGREEN && wr.IsGreenIV(projectModel, listWithPruefergebnisse);
				if (!isCheckOptimizerGREEN)
				{
					isCheckOptimizerYELLOW = isCheckOptimizerYELLOW && wr.IsYellowIV(projectModel, listWithPruefergebnisse);
					if (!isCheckOptimizerYELLOW)
					{
						if (wr.IsWrOrange(projectModel, listWithPruefergebnisse))
						{
							return Images.meldungen_warnung;
						}

						return Images.RotesX;
					}
				}
			}

			if (!isCheckOptimizerGREEN)
			{
				return Images.GelberHaken;
			}

			return Images.GruenerHaken;
		}

		/// <summary>
		/// Creates one node per group. The first area found with a connection adds all of that
		/// connection's area ids to addedAreaIds, so the other areas of the group are skipped.
		/// Unconnected areas get their own node with no icon and a null Tag. For example, areas A
		/// and B sharing V1 plus an unconnected C give two nodes: A+B tagged V1, and C untagged.
		/// </summary>
		private void FillTreeSystem()
		{
			treeSystem.Nodes.Clear();
			treeSystem.Override.SelectionType = SelectType.Default;
			treeSystem.Override.BorderStyleNode = Infragistics.Win.UIElementBorderStyle.Solid;
			treeSystem.Override.NodeAppearance.BorderColor = Color.Transparent;

			var addedAreaIds = new List<Guid>();
			foreach (ModuleAreaModel moduleArea in _pModuleAreas)
			{
				if (addedAreaIds.Contains(moduleArea.Data.Id))
				{
					continue;
				}

				WRVerschaltung wrSystem = ProjectController.ProjectModel.AllInverterModel.VsForModulArea(_pWrVerschaltungen, moduleArea.Data.Id);

				bool hasWrSystem = wrSystem != null;
				var tempModuleAreas = hasWrSystem ? _pModuleAreas.AreaList(wrSystem.ConnectedModulAreaIDs) : new ModuleAreaList { moduleArea };

				if (hasWrSystem)
				{
					addedAreaIds.AddRange(wrSystem.ConnectedModulAreaIDs);
				}
				else if (treeSystem.SelectedNodes.Count == 0)
				{
					// Converts the stored connected-node index into a tree index. Each untagged
					// node met before a selection pushes the target down by one. For example,
					// target 0 with the nodes untagged then tagged becomes 1, which selects the
					// tagged node.
					_selectedNodeIndex++;
				}

				// A fresh Guid key keeps node keys unique on every rebuild.
				UltraTreeNode node = treeSystem.Nodes.Add(Guid.NewGuid().ToString(), tempModuleAreas.Bezeichnung);
				// "ColumnSet1" is the column set defined in InitializeComponent.
				node.Override.ColumnSet = treeSystem.ColumnSettings.ColumnSets["ColumnSet1"];
				node.Cells[0].Appearance.Image = hasWrSystem ? GetCheckSystem(tempModuleAreas, wrSystem) : null;
				node.Cells[0].Value = tempModuleAreas.Bezeichnung;
				node.Expanded = true;
				// SelectedModulAreasList reads the areas from this cell Tag, and
				// SelectedWrVerschaltung reads the connection from the node Tag set next.
				node.Cells[0].Tag = tempModuleAreas;
				node.Tag = wrSystem;
				node.Selected = node.Index.Equals(_selectedNodeIndex);
			}

			// If no index matched, the first node is selected so the page never shows an empty
			// selection.
			if (treeSystem.SelectedNodes.Count == 0)
			{
				treeSystem.Nodes[0].Selected = true;
			}

			GuiConfig.SizeUltraTree(treeSystem);
		}

		/// <summary>
		/// Loads the table with the selected areas and connection plus the full lists, then
		/// rebuilds the area header and the scroll size. The header rebuild also refreshes the
		/// inverter label.
		/// </summary>
		private void FillTablePanel()
		{
            _ptVerschaltung.LoadTable(SelectedModulAreasList(), SelectedWrVerschaltung(), _pWrVerschaltungen, _pModuleAreas);
			
			linkLabelAnlagePruefen.Visible = IsAreaInverterSelected;

			try
			{
				SetSelectedModulflaechenHeader();
			}
			catch (ObjectDisposedException e)
			{
				_logger.Error("Fehler entsteht, wenn ich im 3dModul auf 2D Modul klicke, auf Verdacht dann ignoriert. Kann ich es provozieren, kann ich es logisch nachvollziehen?", e);
			}

			SetScrollMinSize();
		}

		private void ChangedWRPowers(WRVerschaltung wrVerschaltung)
		{
			foreach (WrModel wr in wrVerschaltung)
			{
				ChangedWRPower(wr);
			}
		}

		/// <summary>
		/// Rebuilds the area panel: a 20 px header row with a singular or plural label and a
		/// "Verschaltet" label at x 750, then the AreaGrid. Row 5 of tableLayoutPanel2 is sized to
		/// 20 plus the grid height plus 8; a 100 px grid gives 128.
		/// </summary>
		private void SetSelectedModulflaechenHeader()
		{
			panelModulflaechen.Controls.Clear();

			var headerPanel = new Panel { Height = 20 };
			var headerLabel = new Label
			{
				Text = (SelectedModulAreasList().Count > 1
					? Infrastructure.Resources.Properties.Resources.RS_Modulflaechen
					: Infrastructure.Resources.Properties.Resources.RS_Modulflaeche) + ":",
				AutoSize = true,
				ForeColor = SystemColors.ControlDarkDark
			};
			headerPanel.Controls.Add(headerLabel);

			headerLabel = new Label
			{
				Text = Infrastructure.Resources.Properties.Resources.RS_Verschaltet,
				AutoSize = true,
				ForeColor = SystemColors.ControlDarkDark
			};
			headerLabel.Left = 750;
			headerPanel.Controls.Add(headerLabel);

			var moduleAreaController = new VerschaltungModuleAreaController(SelectedWrVerschaltung(), SelectedModulAreasList());
			var areaGrid = new AreaGrid(Handle);
			areaGrid.LoadGrid(this, SelectedModulAreasList(), moduleAreaController.listFlaechen);

			tableLayoutPanel2.RowStyles[5].Height = headerPanel.Height + areaGrid.Height + 8;

			panelModulflaechen.Controls.Add(areaGrid);
			// The header is added last, so in dock order it takes the top edge and the grid sits
			// below it.
			panelModulflaechen.Controls.Add(headerPanel);
			headerPanel.Dock = DockStyle.Top;
			areaGrid.Dock = DockStyle.Top;

			// Every table refill therefore also refreshes the inverter and optimizer counts.
			SetAuswahlInverterLabel();
		}

		/// <summary>
		/// The selection dialog is modal. The cached company list is then cleared so the table
		/// reloads it, and the counts are refreshed.
		/// </summary>
		private void ucAuswahlWR_LinkLabel_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			ShowEingabeWR();
			_ptVerschaltung.WRCompanyList = null;
			SetAuswahlInverterLabel();

		}

		private void ucAuswahlWRFavCheck(object sender, EventArgs e)
		{
			ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].FastSelectionOnlyFromFavorites = _checkBoxFastSelectionOnlyFromFavorites.Checked;
			ReloadPvVssSystem();
		}

		/// <summary>
		/// After the modal favourites dialog closes, the checkbox is resynced and the table
		/// reloaded so that changed favourites take effect.
		/// </summary>
		private void ucAuswahlWR_FavLink_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			DbProductListWindowModel productListWindowModel = new DbProductListWindowModel(ProductType.Inverter);

			MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, productListWindowModel, this.Handle)).ShowDialog();

			SetUpFavorites();
			ReloadPvVssSystem();
		}

		/// <summary>
		/// Both cached company lists are cleared before the refill so the table rebuilds them; a
		/// wait cursor is shown meanwhile.
		/// </summary>
		private void ReloadPvVssSystem()
		{
			iMainPresenter.SetCursorWaiting();
			_ptVerschaltung.WRCompanyList = null;
			_ptVerschaltung.POCompanyList = null;
			FillTablePanel();
			iMainPresenter.SetCursorDefault();
		}

		/// <summary>
		/// Leaving the page drops the cached company lists; the null check covers a page that was
		/// never loaded.
		/// </summary>
		private void ucAuswahlWRLeave(object sender, EventArgs e)
		{
			if (_ptVerschaltung != null)
			{
				_ptVerschaltung.WRCompanyList = null;
				_ptVerschaltung.POCompanyList = null;
			}
		}

		private void ucInverters_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			new HelpController().ShowHelp(HelpIDs.Inverter);
		}

		/// <summary>
		/// On OK the page is rebuilt without pruning the stored inverter selection.
		/// </summary>
		private void LinkLabelVerschaltungsgrenzenClick(object sender, EventArgs e)
		{
			var formParameter = new FormParameter(OptionsGroup.Inst.Verschaltung);
			if (formParameter.ShowDialog() == DialogResult.OK)
			{
				UpdatePage(false);
			}
		}

		/// <summary>
		/// The check dialog opens on the first selected area's id and is disposed after it closes.
		/// </summary>
		private void LinkLabelAnlagePruefenClick(object sender, EventArgs e)
		{
			var formVsUeberpruefung = new FormVSUeberpruefung(_pWrVerschaltungen, SelectedModulAreasList()[0].Data.Id, _pModuleAreas);
			formVsUeberpruefung.ShowDialog();
			formVsUeberpruefung.Dispose();
		}

		private void CancelClicked(object sender, CancelEventArgs e)
		{
			e.Cancel = !_isOKToOpenOrClose;
		}

		/// <summary>
		/// Joins the selected areas into one shared connection and needs at least two areas. It
		/// reuses the first inverter of the first selected connection if that inverter has at least
		/// as many MPP trackers as there are areas. Otherwise it takes the default for that area
		/// count, and falls back to the default for one area after a message.
		/// </summary>
		private void ErstellenClicked(object sender, EventArgs e)
		{
			if (SelectedModulAreasList().Count <= 1)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_Anleitung_AnlagenWR);
				return;
			}

			ProductsPVInverter inverter = null;
			try
			{
				// Any failure reading the current inverter, such as no connected node being
				// selected, is printed and leaves inverter null, which leads to the default choice
				// below.
				inverter = SelectedWrVerschaltungen()?[0][0].Data.Inverter.Data.DbInverter;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception);
			}

			// For example, 3 areas and an inverter with 2 trackers switch to the default inverter
			// for 3 areas.
			if (inverter == null || inverter.GetNrOfMPPTrackers() < SelectedModulAreasList().Count)
			{
				inverter = ProjectController.GetDefaultProductsPVInverter(SelectedModulAreasList().Count);
				if (inverter == null)
				{
					MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_KeineBatterieWRVerschaltung);
					inverter = ProjectController.GetDefaultProductsPVInverter(1);
				}
				iMainPresenter.SetCursorDefault();
			}

			_pWrVerschaltungen.RemoveVs(SelectedWrVerschaltungen());
			// The old connections are removed first. GenerateAnlagenWr returns the node index that
			// the rebuild below selects.
			_selectedNodeIndex = AllInverterController.GenerateAnlagenWr(_pWrVerschaltungen, SelectedModulAreasList(), inverter, _pModuleAreas);
			UpdatePage(false);
		}

		/// <summary>
		/// Splits the selected shared connection: each of its areas gets its own new connection
		/// with the same inverter, or with the default inverter when none can be read. The shared
		/// connection is then removed and the page rebuilt.
		/// </summary>
		private void LoeschenClicked(object sender, EventArgs e)
		{
			iMainPresenter.SetCursorWaiting();
			WRVerschaltung selectedWrVerschaltung = SelectedWrVerschaltung();

			ProductsPVInverter inverter = null;
			try
			{
				inverter = SelectedWrVerschaltungen()?[0][0].Data.Inverter.Data.DbInverter;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception);
			}

			if (inverter == null)
			{
				inverter = ProjectController.GetDefaultProductsPVInverter(SelectedModulAreasList().Count);
				if (inverter == null)
				{
					MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_KeineBatterieWRVerschaltung);
					inverter = ProjectController.GetDefaultProductsPVInverter(1);
				}
				iMainPresenter.SetCursorDefault();
			}

			foreach (Guid moduleAreaId in SelectedWrVerschaltung().ConnectedModulAreaIDs)
			{
				AllInverterController.New(_pWrVerschaltungen, _pModuleAreas, moduleAreaId, inverter);
			}

			_pWrVerschaltungen.Remove(selectedWrVerschaltung);
			UpdatePage(false);
			iMainPresenter.SetCursorDefault();
		}

		/// <summary>
		/// Applies NewInverter to the selected connection and rebuilds only the tree, error list
		/// and status panel, not the labels or favourites.
		/// </summary>
		private void EntfernenClicked(object sender, EventArgs e)
		{
			if (SelectedWrVerschaltung() != null)
			{
				AllInverterController.NewInverter(_pWrVerschaltungen, SelectedWrVerschaltung());
				FillTreeSystem();
				ErrorController.Instance.CollectErrorsAndSend();
				base.UpdateStatusPanel();
			}
		}

		/// <summary>
		/// The content panel is enabled only for exactly one selected node. With none selected, the
		/// method returns before the toolbar update. With several, only the toolbar is updated and
		/// the table keeps its last content.
		/// </summary>
		private void TreeNodeSelected(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
			var selectedNodesCount = this.treeSystem.SelectedNodes.Count;
			panelContent.Enabled = selectedNodesCount == 1;

			if (selectedNodesCount == 0)
			{
				return;
			}
		
			if (selectedNodesCount == 1)
			{
				if (IsAreaInverterSelected)
				{
					// Stored as a connected-node index, as FillTreeSystem expects.
					_selectedNodeIndex = GetWrNodeSelectedIndex();
				}
				_ptVerschaltung.NameListForWRCompany = null;
				FillTablePanel();
			}
			SetupTableAndToolStrip(selectedNodesCount);
		}
		
		private void ControlFreeSpaceClick(object sender, MouseEventArgs e)
		{
			this._isOKToOpenOrClose = (this.treeSystem.SelectedNodes.Count != 0);
		}

		/// <summary>
		/// Returns the selected node's position among connected nodes by subtracting the untagged
		/// nodes above it. For example, with the nodes tagged, untagged, tagged and the last one
		/// selected, the result is 2 - 1 = 1.
		/// </summary>
		private int GetWrNodeSelectedIndex()
		{
			UltraTreeNode selectednode = treeSystem.SelectedNodes[0];
			var index = selectednode.Index;
			for (int i = 0; i < selectednode.Index; i++)
			{
				if (treeSystem.Nodes[i].Tag == null)
				{
					index--;
				}
			}

			return index;
		}
		/// <summary>
		/// Collects the connections of the selected nodes in selection order, skipping untagged
		/// nodes; with no connected node selected the list is empty.
		/// </summary>
		private WRVerschaltungen SelectedWrVerschaltungen()
		{
			var selectedModuleAreaIds = new WRVerschaltungen();
			foreach (UltraTreeNode temp_node in treeSystem.SelectedNodes)
			{
				if (temp_node != null && temp_node.Tag != null)
				{
					selectedModuleAreaIds.Add(temp_node.Tag as WRVerschaltung);
				}
			}
			return selectedModuleAreaIds;
		}

		/// <summary>
		/// Returns the connection of the last selected connected node, or null when none is
		/// selected.
		/// </summary>
		private WRVerschaltung SelectedWrVerschaltung()
		{
			WRVerschaltung selectedWrVerschaltung = null;

			foreach (UltraTreeNode temp_node in treeSystem.SelectedNodes)
			{
				if (temp_node != null && temp_node.Tag != null)
				{
					selectedWrVerschaltung = temp_node.Tag as WRVerschaltung;
				}
			}
			
			return selectedWrVerschaltung;
		}

		/// <summary>
		/// Concatenates the area lists of all selected nodes, so selecting a two-area node and a
		/// one-area node gives three areas.
		/// </summary>
		private ModuleAreaList SelectedModulAreasList()
		{
			ModuleAreaList selectedModuleAreas = new ModuleAreaList();
			foreach (UltraTreeNode temp_node in treeSystem.SelectedNodes)
			{
				if (temp_node != null)
				{
					selectedModuleAreas.AddRange((ModuleAreaList)temp_node.Cells[0].Tag);
				}

			}
			return selectedModuleAreas;
		}
		
		/// <summary>
		/// The minimum scroll size is the layout's preferred size plus the options panel height;
		/// for example, 1026x500 and a height of 90 give 1026x590.
		/// </summary>
		private void SetScrollMinSize()
		{
			panelContent.AutoScrollMinSize = tableLayoutPanel2.PreferredSize + new Size(0, panelOptionen.Size.Height);
		}

		/// <summary>
		/// Disables the page and the table while the automatic search runs. If no suitable
		/// non-GardazoId inverter is selected, the selection dialog opens first. The search itself
		/// draws on all non-GardazoId inverters that fit the selected areas. After the await,
		/// control returns to the UI thread, where only the first result is applied.
		/// </summary>
		private async void BtnWrAutomatischeVerschaltungClick(object sender, EventArgs e)
		{
			new StatisticsTracker().TrackView("BtnInverterAutomaticInterconnection");
			iMainPresenter.SetCursorWaiting();
			this.Enabled = false;
			this._ptVerschaltung.Enabled = false;

			// With no suitable non-GardazoId inverter chosen, the selection dialog opens before
			// the search starts.
			if (ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(p => p.CompanyId != GardazoId).Where(p => p.IsSuitable).ToList().Count == 0)
			{
				ShowEingabeWR();
				this._ptVerschaltung.WRCompanyList = null;
				SetAuswahlInverterLabel();
			}
			int timeout = 60;
			var Loading = new FormMessage(ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Where(p => p.CompanyId != GardazoId).Where(p => p.IsSuitable).ToList().Count,
				SelectedModulAreasList().Count);

			var automaticPvSystemWithValidation = new PvSystemBoundary(AutomaticVsFactory.CreateAutomaticVs(ProjectController.ProjectModel, this.SelectedModulAreasList(), Loading,
				this._databaseWrapper.AllInverters(this.SelectedModulAreasList()).Where(p => p.CompanyId != GardazoId)
					.ToList(),
				ProgramManagement.Ini.Verschaltung.Wechselrichter.IsToleranz));

			Loading.StartPosition = FormStartPosition.CenterScreen;
			Loading.Show(this);
			Loading.BeginFirstStep();

			// The timeout value 60 is passed to AutomatischeVerschaltung unchanged.
			var automatischeVerschaltung = await automaticPvSystemWithValidation.AutomatischeVerschaltung(timeout, false);
			
			// On no result the page and table are re-enabled before returning, since otherwise
			// they would stay disabled.
			if (automatischeVerschaltung == null || automatischeVerschaltung.Count == 0)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt);
				this.Enabled = true;
				this._ptVerschaltung.Enabled = true;
				iMainPresenter.SetCursorDefault();
				return;
			}

			// A node without a connection first needs the result inserted, so that
			// ChangedVerschaltung can find its row.
			if (!IsAreaInverterSelected)
			{
				this._pWrVerschaltungen.InsertVs(_pModuleAreas, automatischeVerschaltung[0]);
			}

			ChangedVerschaltung(automatischeVerschaltung[0]);
			_ptVerschaltung.WRCompanyList = null;
			FillTablePanel();
			this.Enabled = true;
			this._ptVerschaltung.Enabled = true;
			iMainPresenter.SetCursorDefault();
		}

		/// <summary>
		/// Opens the manual wiring dialog with the selected areas and the other connections. Cancel
		/// only refreshes the counts, and OK without a result does nothing. A result follows the
		/// same insert-then-change path as the automatic search, and the using block disposes the
		/// dialog.
		/// </summary>
		private void BtnVerschaltungBerechnenClick(object sender, EventArgs e)
		{
			new StatisticsTracker().TrackView("BtnInverterManualInterconnection");
			iMainPresenter.SetCursorWaiting();
			using (var formVerschaltung = new FormVerschaltung(SelectedModulAreasList(), ProjectController.ProjectModel.AllInverterModel.Other(_pWrVerschaltungen, SelectedWrVerschaltung())))
			{
				iMainPresenter.SetCursorDefault();
				if (formVerschaltung.ShowDialog() != DialogResult.OK)
				{
					SetAuswahlInverterLabel();
					return;
				}

				if (formVerschaltung.WRVerschaltung == null)
				{
					return;
				}

				if (!IsAreaInverterSelected)
				{
					_pWrVerschaltungen.InsertVs(_pModuleAreas, formVerschaltung.WRVerschaltung);
				}

				ChangedVerschaltung(formVerschaltung.WRVerschaltung);
				FillTablePanel();
				SetAuswahlInverterLabel();
			}
		}

		/// <summary>
		/// In optimizer mode the dialog gets true as its second argument, so the two modes open it
		/// differently.
		/// </summary>
		private void ShowEingabeWR()
		{
			DbProductListWindowModel productListWindowModel = new DbProductListWindowModel(SelectedModulAreasList(), SelectedMethodSimStroing == Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang);

			MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, productListWindowModel, this.Handle)).ShowDialog();
		}

		private void ShowEingabePowerOptimizer()
		{
			DbProductListWindowModel productListWindowModel = new DbProductListWindowModel(SelectedModulAreasList(), true, true);

			MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, productListWindowModel, this.Handle)).ShowDialog();
		}

		/// <summary>
		/// Runs the optimizer wiring synchronously, taking the GardazoId inverters that fit the
		/// selected areas. It passes no progress object, uses the PV module of the first selected
		/// area, and passes 1 when the VS radio is checked or 2 otherwise. With no GardazoId
		/// inverter it re-enables the page and returns without a message.
		/// </summary>
		private void BtnZalbeRaPowerOptimizerCheck(object sender, EventArgs e)
		{
			new StatisticsTracker().TrackView("BtnPowerOptimizerAutomaticInterconnection");
			iMainPresenter.SetCursorWaiting();
			Enabled = false;
			this._ptVerschaltung.Enabled = false;

			var zalbeRaInverters = this._databaseWrapper.AllInverters(this.SelectedModulAreasList()).Where(p => p.CompanyId == GardazoId).ToList();
			if (zalbeRaInverters.Count == 0)
			{
				this.Enabled = true;
				this._ptVerschaltung.Enabled = true;
				iMainPresenter.SetCursorDefault();
				return;
			}

			var powerOptimizers = _databaseWrapper.FilterListOfPowerOptimizers(SelectedModulAreasList(), false);
			IVerschaltungsFortschritt verschaltungsFortschritt = null;
			var automaticVs = AutomaticVsFactory.CreateAutomaticVs(ProjectController.ProjectModel, SelectedModulAreasList(), verschaltungsFortschritt,
				zalbeRaInverters, ProgramManagement.Ini.Verschaltung.Wechselrichter.IsToleranz);
			var pvModule = SelectedModulAreasList()[0].Data.PvModuleModel.Data;

			var automaticPvSystemWithValidation = new AutomaticConfigurationZalbeRa(ProjectController.ProjectModel)
				.GetAutomaticPvSystemZalbeRa(zalbeRaInverters, powerOptimizers, SelectedModulAreasList(), automaticVs, pvModule, null,
					radio_AutomatVerschaltunkZalbeRa.Checked ? 1 : 2);
			
			if (automaticPvSystemWithValidation == null || automaticPvSystemWithValidation.AutomaticPvSystem.Count == 0)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_EsWurdenKeinePassendenWechselrichterkonfigurationenErmittelt);
				this.Enabled = true;
				this._ptVerschaltung.Enabled = true;
				iMainPresenter.SetCursorDefault();
				return;
			}

			var automaticPvSystem = automaticPvSystemWithValidation.AutomaticPvSystem;
			// Every returned connection is marked WithPolyStringConnection before it is stored.
			for (int i = 0; i < automaticPvSystem.Count; i++)
			{
				automaticPvSystem[i].WithPolyStringConnection = true;
			}

			if (!IsAreaInverterSelected)
			{
				this._pWrVerschaltungen.InsertVs(_pModuleAreas, automaticPvSystem);
			}
			
			ChangedVerschaltung(automaticPvSystem);
			_ptVerschaltung.WRCompanyList = null;
			FillTablePanel();
			this.Enabled = true;
			this._ptVerschaltung.Enabled = true;
			iMainPresenter.SetCursorDefault();
		}

		private void PowerOptimizerAuswahlClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
		{
			ShowEingabePowerOptimizer();
			SetAuswahlInverterLabel();
		}

		/// <summary>
		/// Switching modes raises CheckedChanged on both radios; both handlers compute the same
		/// mode, so the label is simply refreshed twice.
		/// </summary>
		private void radioBtn_SuchmodusChangedNorm(object sender, EventArgs e)
		{
			SelectedMethodSimStroing = radio_standardmodus.Checked ? Umsetzervariante.Standard : Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang;
			SetAuswahlInverterLabel();
		}

		private void radioBtn_SuchmodusChangedZalbeRa(object sender, EventArgs e)
		{
			SelectedMethodSimStroing = radio_zalberamodus.Checked ? Umsetzervariante.ZalbeRaAutomatischeKonfigurationMitEinemStrang : Umsetzervariante.Standard;

			SetAuswahlInverterLabel();
		}

		/// <summary>
		/// Releases the designer components, then lets the base class dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer layout. Wires the context menu Opening to CancelClicked, tree AfterSelect to
		/// TreeNodeSelected and MouseDown to ControlFreeSpaceClick, and sets the mode radios'
		/// CheckedChanged handlers. The two sample tree nodes are cleared by FillTreeSystem. Row 2
		/// of tableLayoutPanel2 holds panelTabelle until InitializeControlsSize replaces it, and
		/// row 5 is resized at run time.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInverters));
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.Override ultraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();

			this.contextMenuAnlagenWR = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.erstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dlt = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.entfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnVerschaltungBerechnen = new System.Windows.Forms.Button();
			this.btn_vs_vorschlagen = new System.Windows.Forms.Button();
			this.tableLayoutPanel_Outer = new System.Windows.Forms.TableLayoutPanel();
			this.VsGroupBox1 = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.splitContainerArea = new System.Windows.Forms.SplitContainer();
			this.treeSystem = new Infragistics.Win.UltraWinTree.UltraTree();
			this.toolStripSystemen = new System.Windows.Forms.ToolStrip();
			this.erstellen = new System.Windows.Forms.ToolStripButton();
			this.loschen = new System.Windows.Forms.ToolStripButton();
			this.entfernen = new System.Windows.Forms.ToolStripButton();
			this.panelContent = new System.Windows.Forms.Panel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupVersLogik = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.panel_simodus = new System.Windows.Forms.Panel();
			this.radio_zalberamodus = new System.Windows.Forms.RadioButton();
			this.radio_standardmodus = new System.Windows.Forms.RadioButton();
			this.panelCasePowerVers = new System.Windows.Forms.Panel();
			this.radio_AutomatVerschaltunkZalbeRa_WYO = new System.Windows.Forms.RadioButton();
			this.radio_AutomatVerschaltunkZalbeRa = new System.Windows.Forms.RadioButton();
			this.autoSVLabelLine = new System.Windows.Forms.Panel();
			this.ucAuswahlPowerOptimizer = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ucAuswahlWRLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.lbl_RadioAutomat = new System.Windows.Forms.Label();
			this.lblVerschaltungVorschlagen = new System.Windows.Forms.Label();
			this.btn_vs_vorschlagen_zalbera = new System.Windows.Forms.Button();
			this.lblVerschaltungAuswaehlen = new System.Windows.Forms.Label();
			this.panelTabelle = new System.Windows.Forms.Panel();
			this.panelOptionen = new System.Windows.Forms.Panel();
			this.lbl_hinweis_zalberatrennung = new System.Windows.Forms.Label();
			this.lblOptionen = new System.Windows.Forms.Label();
			this.ucAuswahlWRLinkLabelFavor1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this._checkBoxFastSelectionOnlyFromFavorites = new System.Windows.Forms.CheckBox();
			this.linkLabelVerschaltungsgrenzen = new System.Windows.Forms.LinkLabel();
			this.linkLabelAnlagePruefen = new System.Windows.Forms.LinkLabel();
			this.panelModulflaechen = new System.Windows.Forms.Panel();
			this.panelTrennlinie = new System.Windows.Forms.Panel();
			this.toolStripButtonNeu = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonKopieren = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonLoeschen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonWertePruefen = new System.Windows.Forms.ToolStripButton();
			this.radio_standard = new System.Windows.Forms.RadioButton();
			this.contextMenuAnlagenWR.SuspendLayout();
			this.tableLayoutPanel_Outer.SuspendLayout();
			this.VsGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerArea)).BeginInit();
			this.splitContainerArea.Panel1.SuspendLayout();
			this.splitContainerArea.Panel2.SuspendLayout();
			this.splitContainerArea.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeSystem)).BeginInit();
			this.toolStripSystemen.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupVersLogik.SuspendLayout();
			this.panel_simodus.SuspendLayout();
			this.panelCasePowerVers.SuspendLayout();
			this.panelOptionen.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuAnlagenWR
			// 
			this.contextMenuAnlagenWR.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.contextMenuAnlagenWR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.erstellenToolStripMenuItem,
				this.dlt,
				this.toolStripSeparator1,
				this.entfernenToolStripMenuItem});
			this.contextMenuAnlagenWR.Name = "contextMenuAnlagenWR";
			this.contextMenuAnlagenWR.Size = new System.Drawing.Size(342, 100);
			this.contextMenuAnlagenWR.Opening += new System.ComponentModel.CancelEventHandler(this.CancelClicked);
			// 
			// erstellenToolStripMenuItem
			// 
			this.erstellenToolStripMenuItem.Image = Images.anlage_hinzufuegen;
			this.erstellenToolStripMenuItem.Name = "erstellenToolStripMenuItem";
			this.erstellenToolStripMenuItem.Size = new System.Drawing.Size(341, 30);
			this.erstellenToolStripMenuItem.Text = Infrastructure.Resources.Properties.Resources.RS_Erstellen;
			this.erstellenToolStripMenuItem.Click += new System.EventHandler(this.ErstellenClicked);
			// 
			// dlt
			// 
			this.dlt.Image = Images.anlage_entfernen;
			this.dlt.Name = "dlt";
			this.dlt.Size = new System.Drawing.Size(341, 30);
			this.dlt.Text = Infrastructure.Resources.Properties.Resources.RS_Loeschen;
			this.dlt.Click += new System.EventHandler(this.LoeschenClicked);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(338, 6);
			// 
			// entfernenToolStripMenuItem
			// 
			this.entfernenToolStripMenuItem.Image = Images.WechselrichterFuerAlleUebernehmen;
			this.entfernenToolStripMenuItem.Name = "entfernenToolStripMenuItem";
			this.entfernenToolStripMenuItem.Size = new System.Drawing.Size(341, 30);
			this.entfernenToolStripMenuItem.Text = Infrastructure.Resources.Properties.Resources.RS_Entfernen;
			this.entfernenToolStripMenuItem.Click += new System.EventHandler(this.EntfernenClicked);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
			// 
			// btnVerschaltungBerechnen
			//
			this.btnVerschaltungBerechnen.Image = Images.tabelle;
			this.btnVerschaltungBerechnen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnVerschaltungBerechnen.Location = new System.Drawing.Point(385, 48);
			this.btnVerschaltungBerechnen.Name = "btnVerschaltungBerechnen";
			this.btnVerschaltungBerechnen.Size = new System.Drawing.Size(30, 30);
			this.btnVerschaltungBerechnen.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btnVerschaltungBerechnen, Infrastructure.Resources.Properties.Resources.RS_VerschaltungBerechnen);
			this.btnVerschaltungBerechnen.UseVisualStyleBackColor = true;
			this.btnVerschaltungBerechnen.Click += new System.EventHandler(this.BtnVerschaltungBerechnenClick);
			// 
			// btn_vs_vorschlagen
			// 
			this.btn_vs_vorschlagen.Image = Images.arrow_turn_right;
			this.btn_vs_vorschlagen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_vs_vorschlagen.Location = new System.Drawing.Point(23, 48);
			this.btn_vs_vorschlagen.Name = "btn_vs_vorschlagen";
			this.btn_vs_vorschlagen.Size = new System.Drawing.Size(30, 30);
			this.btn_vs_vorschlagen.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btn_vs_vorschlagen, Infrastructure.Resources.Properties.Resources.RS_VerschaltungAutomatischVorschlagen);
			this.btn_vs_vorschlagen.UseVisualStyleBackColor = true;
			this.btn_vs_vorschlagen.Click += new System.EventHandler(this.BtnWrAutomatischeVerschaltungClick);
			// 
			// tableLayoutPanel_Outer
			// 
			this.tableLayoutPanel_Outer.ColumnCount = 3;
			this.tableLayoutPanel_Outer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Outer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Outer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Outer.Controls.Add(this.VsGroupBox1, 1, 2);
			this.tableLayoutPanel_Outer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel_Outer.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel_Outer.Name = "tableLayoutPanel_Outer";
			this.tableLayoutPanel_Outer.RowCount = 4;
			this.tableLayoutPanel_Outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutPanel_Outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel_Outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel_Outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel_Outer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel_Outer.Size = new System.Drawing.Size(1347, 691);
			this.tableLayoutPanel_Outer.TabIndex = 6;
			// 
			// VsGroupBox1
			// 
			this.VsGroupBox1.Controls.Add(this.splitContainerArea);
			this.VsGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VsGroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.VsGroupBox1.Location = new System.Drawing.Point(13, 47);
			this.VsGroupBox1.Name = "VsGroupBox1";
			this.VsGroupBox1.Size = new System.Drawing.Size(1321, 631);
			this.VsGroupBox1.TabIndex = 15;
			this.VsGroupBox1.TabStop = false;
			// 
			// splitContainerArea
			// 
			this.splitContainerArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right));
			this.splitContainerArea.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainerArea.Location = new System.Drawing.Point(3, 3);
			this.splitContainerArea.Margin = new System.Windows.Forms.Padding(20);
			this.splitContainerArea.Name = "splitContainerArea";
			// 
			// splitContainerArea.Panel1
			// 
			this.splitContainerArea.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainerArea.Panel1.Controls.Add(this.treeSystem);
			this.splitContainerArea.Panel1.Controls.Add(this.toolStripSystemen);
			// 
			// splitContainerArea.Panel2
			// 
			this.splitContainerArea.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainerArea.Panel2.Controls.Add(this.panelContent);
			this.splitContainerArea.Size = new System.Drawing.Size(1316, 625);
			this.splitContainerArea.SplitterDistance = 286;
			this.splitContainerArea.TabIndex = 1;
			// 
			// treeSystem
			// 
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.treeSystem.Appearance = appearance1;
			this.treeSystem.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.False;
			this.treeSystem.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.treeSystem.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
			this.treeSystem.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			this.treeSystem.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4;
			this.treeSystem.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BackColor2 = System.Drawing.Color.White;
			appearance2.BorderColor = System.Drawing.Color.White;
			appearance2.BorderColor2 = System.Drawing.Color.White;
			appearance2.BorderColor3DBase = System.Drawing.Color.White;
			appearance2.ForeColor = System.Drawing.Color.White;
			this.treeSystem.ColumnSettings.ColumnHeaderAppearance = appearance2;
			ultraTreeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
			appearance3.BackColor = System.Drawing.Color.Transparent;
			ultraTreeNodeColumn1.ActiveCellAppearance = appearance3;
			ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
			appearance4.BorderColor = System.Drawing.Color.Transparent;
			ultraTreeNodeColumn1.CellAppearance = appearance4;
			ultraTreeNodeColumn1.Key = "ColA";
			ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
			ultraTreeColumnSet1.Key = "ColumnSet1";
			this.treeSystem.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
			this.treeSystem.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			this.treeSystem.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			ultraTreeColumnSet2.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet2.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet2.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			ultraTreeColumnSet2.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.treeSystem.ColumnSettings.RootColumnSet = ultraTreeColumnSet2;
			this.treeSystem.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
			this.treeSystem.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.treeSystem.ContextMenuStrip = this.contextMenuAnlagenWR;
			this.treeSystem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeSystem.FullRowSelect = true;
			this.treeSystem.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
			this.treeSystem.HideSelection = false;
			this.treeSystem.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.treeSystem.Location = new System.Drawing.Point(0, 23);
			this.treeSystem.Name = "treeSystem";
			this.treeSystem.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.treeSystem.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
			ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
			ultraTreeNode1.LeftImages.Add(resources.GetObject("meineTestAnlageToolStripMenuItem.Image"));
			ultraTreeNode1.Text = Infrastructure.Resources.Properties.Resources.RS_MeineTestAnlage;
			ultraTreeNode2.LeftImages.Add(resources.GetObject("ANlage1ToolStripMenuItem.Image"));
			ultraTreeNode2.Text = Infrastructure.Resources.Properties.Resources.RS_Anlage1;
			this.treeSystem.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
				ultraTreeNode1,
				ultraTreeNode2});
			appearance5.ForeColor = System.Drawing.Color.Black;
			ultraTreeOverride1.ActiveNodeAppearance = appearance5;
			appearance6.ForeColor = System.Drawing.Color.Black;
			ultraTreeOverride1.SelectedNodeAppearance = appearance6;
			this.treeSystem.Override = ultraTreeOverride1;
			this.treeSystem.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Hide;
			this.treeSystem.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Default;
			this.treeSystem.Size = new System.Drawing.Size(286, 602);
			this.treeSystem.TabIndex = 2;
			this.treeSystem.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
			this.treeSystem.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.TreeNodeSelected);
			this.treeSystem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlFreeSpaceClick);
			// 
			// toolStripSystemen
			// 
			this.toolStripSystemen.BackColor = System.Drawing.Color.White;
			this.toolStripSystemen.GripMargin = new System.Windows.Forms.Padding(2, 2, 2, 0);
			this.toolStripSystemen.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.toolStripSystemen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.erstellen,
				this.loschen,
				this.entfernen});
			this.toolStripSystemen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStripSystemen.Location = new System.Drawing.Point(0, 0);
			this.toolStripSystemen.Name = "toolStripSystemen";
			this.toolStripSystemen.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.toolStripSystemen.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStripSystemen.Size = new System.Drawing.Size(286, 23);
			this.toolStripSystemen.TabIndex = 0;
			this.toolStripSystemen.Text = "toolStripSystemen";
			// 
			// erstellen
			// 
			this.erstellen.Image = Images.anlage_hinzufuegen;
			this.erstellen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.erstellen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.erstellen.Name = "erstellen";
			this.erstellen.Size = new System.Drawing.Size(232, 20);
			this.erstellen.Text = Infrastructure.Resources.Properties.Resources.RS_Erstellen;
			this.erstellen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_Erstellen;
			this.erstellen.Click += new System.EventHandler(this.ErstellenClicked);
			// 
			// loschen
			// 
			this.loschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.loschen.Image = Images.anlage_entfernen;
			this.loschen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.loschen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.loschen.Name = "loschen";
			this.loschen.Size = new System.Drawing.Size(23, 20);
			this.loschen.Text = Infrastructure.Resources.Properties.Resources.RS_Entfernen;
			this.loschen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_Loeschen;
			this.loschen.Click += new System.EventHandler(this.LoeschenClicked);
			// 
			// entfernen
			// 
			this.entfernen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.entfernen.Image = Images.WechselrichterFuerAlleUebernehmen;
			this.entfernen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.entfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.entfernen.Name = "entfernen";
			this.entfernen.Size = new System.Drawing.Size(23, 20);
			this.entfernen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_WechselrichterFuerAlleUebernehmen;
			this.entfernen.Click += new System.EventHandler(this.EntfernenClicked);
			// 
			// panelContent
			// 
			this.panelContent.AutoScroll = true;
			this.panelContent.Controls.Add(this.tableLayoutPanel2);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 0);
			this.panelContent.Margin = new System.Windows.Forms.Padding(0);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(1026, 625);
			this.panelContent.TabIndex = 1;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.Controls.Add(this.groupVersLogik, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.panelTabelle, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.panelOptionen, 1, 7);
			this.tableLayoutPanel2.Controls.Add(this.panelModulflaechen, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.panelTrennlinie, 1, 4);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 9;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1026, 625);
			this.tableLayoutPanel2.TabIndex = 2;
			// 
			// groupVersLogik
			// 
			this.groupVersLogik.Controls.Add(this.panel_simodus);
			this.groupVersLogik.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupVersLogik.Location = new System.Drawing.Point(13, 3);
			this.groupVersLogik.MaximumSize = new System.Drawing.Size(810, 0);
			this.groupVersLogik.Name = "groupVersLogik";
			this.groupVersLogik.Size = new System.Drawing.Size(810, 144);
			this.groupVersLogik.TabIndex = 0;
			this.groupVersLogik.TabStop = false;
			this.groupVersLogik.Text = @"WRs:";
			// 
			// panel_simodus
			// 
			this.panel_simodus.Controls.Add(this.radio_zalberamodus);
			this.panel_simodus.Controls.Add(this.radio_standardmodus);
			this.panel_simodus.Controls.Add(this.panelCasePowerVers);
			this.panel_simodus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_simodus.Location = new System.Drawing.Point(3, 17);
			this.panel_simodus.Margin = new System.Windows.Forms.Padding(0);
			this.panel_simodus.Name = "panel_simodus";
			this.panel_simodus.Size = new System.Drawing.Size(804, 124);
			this.panel_simodus.TabIndex = 10;
			// 
			// radio_zalberamodus
			// 
			this.radio_zalberamodus.AutoSize = true;
			this.radio_zalberamodus.Location = new System.Drawing.Point(19, 40);
			this.radio_zalberamodus.Name = "radio_zalberamodus";
			this.radio_zalberamodus.Size = new System.Drawing.Size(73, 17);
			this.radio_zalberamodus.TabIndex = 1;
			this.radio_zalberamodus.Text = @"ZalbeRa";
			this.radio_zalberamodus.UseVisualStyleBackColor = true;
			this.radio_zalberamodus.CheckedChanged += new System.EventHandler(this.radioBtn_SuchmodusChangedZalbeRa);
			// 
			// radio_standardmodus
			// 
			this.radio_standardmodus.AutoSize = true;
			this.radio_standardmodus.Checked = true;
			this.radio_standardmodus.Location = new System.Drawing.Point(19, 14);
			this.radio_standardmodus.Name = "radio_standardmodus";
			this.radio_standardmodus.Size = new System.Drawing.Size(57, 17);
			this.radio_standardmodus.TabIndex = 0;
			this.radio_standardmodus.TabStop = true;
			this.radio_standardmodus.Text = "Standard";
			this.radio_standardmodus.UseVisualStyleBackColor = true;
			this.radio_standardmodus.CheckedChanged += new System.EventHandler(this.radioBtn_SuchmodusChangedNorm);
			// 
			// panelCasePowerVers
			// 
			this.panelCasePowerVers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right));
			this.panelCasePowerVers.Controls.Add(this.radio_AutomatVerschaltunkZalbeRa_WYO);
			this.panelCasePowerVers.Controls.Add(this.radio_AutomatVerschaltunkZalbeRa);
			this.panelCasePowerVers.Controls.Add(this.autoSVLabelLine);
			this.panelCasePowerVers.Controls.Add(this.ucAuswahlPowerOptimizer);
			this.panelCasePowerVers.Controls.Add(this.ucAuswahlWRLinkLabel);
			this.panelCasePowerVers.Controls.Add(this.lbl_RadioAutomat);
			this.panelCasePowerVers.Controls.Add(this.lblVerschaltungVorschlagen);
			this.panelCasePowerVers.Controls.Add(this.btnVerschaltungBerechnen);
			this.panelCasePowerVers.Controls.Add(this.btn_vs_vorschlagen_zalbera);
			this.panelCasePowerVers.Controls.Add(this.btn_vs_vorschlagen);
			this.panelCasePowerVers.Controls.Add(this.lblVerschaltungAuswaehlen);
			this.panelCasePowerVers.Location = new System.Drawing.Point(125, 0);
			this.panelCasePowerVers.Margin = new System.Windows.Forms.Padding(0);
			this.panelCasePowerVers.Name = "panelCasePowerVers";
			this.panelCasePowerVers.Size = new System.Drawing.Size(676, 150);
			this.panelCasePowerVers.TabIndex = 2;
			// 
			// radio_AutomatVerschaltunkZalbeRa_WYO
			// 
			this.radio_AutomatVerschaltunkZalbeRa_WYO.AutoSize = true;
			this.radio_AutomatVerschaltunkZalbeRa_WYO.Location = new System.Drawing.Point(434, 94);
			this.radio_AutomatVerschaltunkZalbeRa_WYO.Name = "radio_AutomatVerschaltunkZalbeRa_WYO";
			this.radio_AutomatVerschaltunkZalbeRa_WYO.Size = new System.Drawing.Size(43, 17);
			this.radio_AutomatVerschaltunkZalbeRa_WYO.TabIndex = 6;
			this.radio_AutomatVerschaltunkZalbeRa_WYO.TabStop = true;
			this.radio_AutomatVerschaltunkZalbeRa_WYO.Text = @"WYO";
			this.radio_AutomatVerschaltunkZalbeRa_WYO.UseVisualStyleBackColor = true;
			// 
			// radio_AutomatVerschaltunkZalbeRa
			// 
			this.radio_AutomatVerschaltunkZalbeRa.AutoSize = true;
			this.radio_AutomatVerschaltunkZalbeRa.Checked = true;
			this.radio_AutomatVerschaltunkZalbeRa.Location = new System.Drawing.Point(385, 94);
			this.radio_AutomatVerschaltunkZalbeRa.Name = "radio_AutomatVerschaltunkZalbeRa";
			this.radio_AutomatVerschaltunkZalbeRa.Size = new System.Drawing.Size(43, 17);
			this.radio_AutomatVerschaltunkZalbeRa.TabIndex = 5;
			this.radio_AutomatVerschaltunkZalbeRa.TabStop = true;
			this.radio_AutomatVerschaltunkZalbeRa.Text = @"VS";
			this.radio_AutomatVerschaltunkZalbeRa.UseVisualStyleBackColor = true;
			// 
			// autoSVLabelLine
			// 
			this.autoSVLabelLine.BackColor = System.Drawing.Color.DarkGray;
			this.autoSVLabelLine.Location = new System.Drawing.Point(23, 40);
			this.autoSVLabelLine.Margin = new System.Windows.Forms.Padding(0);
			this.autoSVLabelLine.Name = "autoSVLabelLine";
			this.autoSVLabelLine.Size = new System.Drawing.Size(770, 1);
			this.autoSVLabelLine.TabIndex = 9;
			// 
			// ucAuswahlPowerOptimizer
			// 
			this.ucAuswahlPowerOptimizer.AutoSize = true;
			appearance7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ucAuswahlPowerOptimizer.HotTrackLinkAppearance = appearance7;
			this.ucAuswahlPowerOptimizer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ucAuswahlPowerOptimizer.Location = new System.Drawing.Point(59, 110);
			this.ucAuswahlPowerOptimizer.Name = "ucAuswahlPowerOptimizer";
			this.ucAuswahlPowerOptimizer.Size = new System.Drawing.Size(94, 14);
			this.ucAuswahlPowerOptimizer.TabIndex = 4;
			this.ucAuswahlPowerOptimizer.TabStop = true;
			this.ucAuswahlPowerOptimizer.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
			this.ucAuswahlPowerOptimizer.Value = "Leistungsoptimierer PO";
			this.ucAuswahlPowerOptimizer.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.PowerOptimizerAuswahlClicked);
			// 
			// ucAuswahlWRLinkLabel
			// 
			this.ucAuswahlWRLinkLabel.AutoSize = true;
			appearance8.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ucAuswahlWRLinkLabel.HotTrackLinkAppearance = appearance8;
			this.ucAuswahlWRLinkLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ucAuswahlWRLinkLabel.Location = new System.Drawing.Point(23, 17);
			this.ucAuswahlWRLinkLabel.Name = "ucAuswahlWRLinkLabel";
			this.ucAuswahlWRLinkLabel.Size = new System.Drawing.Size(94, 14);
			this.ucAuswahlWRLinkLabel.TabIndex = 0;
			this.ucAuswahlWRLinkLabel.TabStop = true;
			this.ucAuswahlWRLinkLabel.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
			this.ucAuswahlWRLinkLabel.Value = "Wechselrichter WR";
			this.ucAuswahlWRLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ucAuswahlWR_LinkLabel_LinkClicked);
			// 
			// lbl_RadioAutomat
			// 
			this.lbl_RadioAutomat.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lbl_RadioAutomat.AutoSize = true;
			this.lbl_RadioAutomat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_RadioAutomat.Location = new System.Drawing.Point(59, 94);
			this.lbl_RadioAutomat.Name = "lbl_RadioAutomat";
			this.lbl_RadioAutomat.Size = new System.Drawing.Size(182, 13);
			this.lbl_RadioAutomat.TabIndex = 5;
			this.lbl_RadioAutomat.Text = "label1";
			// 
			// lblVerschaltungVorschlagen
			// 
			this.lblVerschaltungVorschlagen.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblVerschaltungVorschlagen.AutoSize = true;
			this.lblVerschaltungVorschlagen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblVerschaltungVorschlagen.Location = new System.Drawing.Point(59, 55);
			this.lblVerschaltungVorschlagen.Name = "lblVerschaltungVorschlagen";
			this.lblVerschaltungVorschlagen.Size = new System.Drawing.Size(130, 13);
			this.lblVerschaltungVorschlagen.TabIndex = 5;
			this.lblVerschaltungVorschlagen.Text = "Verschaltung auswählen";
			// 
			// btn_vs_vorschlagen_zalbera
			// 
			this.btn_vs_vorschlagen_zalbera.Image = Images.arrow_turn_right_poweroptimizer;
			this.btn_vs_vorschlagen_zalbera.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_vs_vorschlagen_zalbera.Location = new System.Drawing.Point(23, 84);
			this.btn_vs_vorschlagen_zalbera.Name = "btn_vs_vorschlagen_zalbera";
			this.btn_vs_vorschlagen_zalbera.Size = new System.Drawing.Size(30, 30);
			this.btn_vs_vorschlagen_zalbera.TabIndex = 3;
			this.btn_vs_vorschlagen_zalbera.UseVisualStyleBackColor = true;
			this.btn_vs_vorschlagen_zalbera.Click += new System.EventHandler(this.BtnZalbeRaPowerOptimizerCheck);
			// 
			// lblVerschaltungAuswaehlen
			// 
			this.lblVerschaltungAuswaehlen.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblVerschaltungAuswaehlen.AutoSize = true;
			this.lblVerschaltungAuswaehlen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblVerschaltungAuswaehlen.Location = new System.Drawing.Point(425, 58);
			this.lblVerschaltungAuswaehlen.Name = "lblVerschaltungAuswaehlen";
			this.lblVerschaltungAuswaehlen.Size = new System.Drawing.Size(123, 13);
			this.lblVerschaltungAuswaehlen.TabIndex = 8;
			this.lblVerschaltungAuswaehlen.Text = "Spiegellager keine";
			// 
			// panelTabelle
			// 
			this.panelTabelle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTabelle.Location = new System.Drawing.Point(10, 165);
			this.panelTabelle.Margin = new System.Windows.Forms.Padding(0);
			this.panelTabelle.MinimumSize = new System.Drawing.Size(0, 100);
			this.panelTabelle.Name = "panelTabelle";
			this.panelTabelle.Size = new System.Drawing.Size(1006, 100);
			this.panelTabelle.TabIndex = 1;
			// 
			// panelOptionen
			// 
			this.panelOptionen.Controls.Add(this.lbl_hinweis_zalberatrennung);
			this.panelOptionen.Controls.Add(this.lblOptionen);
			this.panelOptionen.Controls.Add(this.ucAuswahlWRLinkLabelFavor1);
			this.panelOptionen.Controls.Add(this._checkBoxFastSelectionOnlyFromFavorites);
			this.panelOptionen.Controls.Add(this.linkLabelVerschaltungsgrenzen);
			this.panelOptionen.Controls.Add(this.linkLabelAnlagePruefen);
			this.panelOptionen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptionen.Location = new System.Drawing.Point(10, 405);
			this.panelOptionen.Margin = new System.Windows.Forms.Padding(0);
			this.panelOptionen.Name = "panelOptionen";
			this.panelOptionen.Size = new System.Drawing.Size(1006, 90);
			this.panelOptionen.TabIndex = 3;
			// 
			// lbl_hinweis_zalberatrennung
			// 
			this.lbl_hinweis_zalberatrennung.AutoSize = true;
			this.lbl_hinweis_zalberatrennung.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lbl_hinweis_zalberatrennung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbl_hinweis_zalberatrennung.Location = new System.Drawing.Point(71, 72);
			this.lbl_hinweis_zalberatrennung.Name = "lbl_hinweis_zalberatrennung";
			this.lbl_hinweis_zalberatrennung.Size = new System.Drawing.Size(187, 13);
			this.lbl_hinweis_zalberatrennung.TabIndex = 28;
			this.lbl_hinweis_zalberatrennung.Text = "label";
			// 
			// lblOptionen
			// 
			this.lblOptionen.AutoSize = true;
			this.lblOptionen.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblOptionen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblOptionen.Location = new System.Drawing.Point(-2, 0);
			this.lblOptionen.Name = "lblOptionen";
			this.lblOptionen.Size = new System.Drawing.Size(55, 13);
			this.lblOptionen.TabIndex = 28;
			this.lblOptionen.Text = "Hinweis: ";
			// 
			// ucAuswahlWRLinkLabelFavor1
			// 
			appearance9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ucAuswahlWRLinkLabelFavor1.HotTrackLinkAppearance = appearance9;
			this.ucAuswahlWRLinkLabelFavor1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ucAuswahlWRLinkLabelFavor1.Location = new System.Drawing.Point(91, 43);
			this.ucAuswahlWRLinkLabelFavor1.Name = "ucAuswahlWRLinkLabelFavor1";
			this.ucAuswahlWRLinkLabelFavor1.Size = new System.Drawing.Size(275, 17);
			this.ucAuswahlWRLinkLabelFavor1.TabIndex = 3;
			this.ucAuswahlWRLinkLabelFavor1.TabStop = true;
			this.ucAuswahlWRLinkLabelFavor1.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
			this.ucAuswahlWRLinkLabelFavor1.Value = "Wechselrichter nur aus Favoriten auswählen";
			this.ucAuswahlWRLinkLabelFavor1.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ucAuswahlWR_FavLink_LinkClicked);
			// 
			// _checkBoxFastSelectionOnlyFromFavorites
			// 
			this._checkBoxFastSelectionOnlyFromFavorites.AutoSize = true;
			this._checkBoxFastSelectionOnlyFromFavorites.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._checkBoxFastSelectionOnlyFromFavorites.Location = new System.Drawing.Point(73, 43);
			this._checkBoxFastSelectionOnlyFromFavorites.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this._checkBoxFastSelectionOnlyFromFavorites.Name = "_checkBoxFastSelectionOnlyFromFavorites";
			this._checkBoxFastSelectionOnlyFromFavorites.Size = new System.Drawing.Size(15, 14);
			this._checkBoxFastSelectionOnlyFromFavorites.TabIndex = 2;
			this._checkBoxFastSelectionOnlyFromFavorites.UseVisualStyleBackColor = true;
			this._checkBoxFastSelectionOnlyFromFavorites.CheckedChanged += new System.EventHandler(this.ucAuswahlWRFavCheck);
			// 
			// linkLabelVerschaltungsgrenzen
			// 
			this.linkLabelVerschaltungsgrenzen.AutoSize = true;
			this.linkLabelVerschaltungsgrenzen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.linkLabelVerschaltungsgrenzen.Location = new System.Drawing.Point(70, 20);
			this.linkLabelVerschaltungsgrenzen.Name = "linkLabelVerschaltungsgrenzen";
			this.linkLabelVerschaltungsgrenzen.Size = new System.Drawing.Size(113, 13);
			this.linkLabelVerschaltungsgrenzen.TabIndex = 1;
			this.linkLabelVerschaltungsgrenzen.TabStop = true;
			this.linkLabelVerschaltungsgrenzen.Text = "Verschaltungsgrenzen";
			this.linkLabelVerschaltungsgrenzen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelVerschaltungsgrenzen.Click += new System.EventHandler(this.LinkLabelVerschaltungsgrenzenClick);
			// 
			// linkLabelAnlagePruefen
			// 
			this.linkLabelAnlagePruefen.AutoSize = true;
			this.linkLabelAnlagePruefen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.linkLabelAnlagePruefen.Location = new System.Drawing.Point(70, 0);
			this.linkLabelAnlagePruefen.Name = "linkLabelAnlagePruefen";
			this.linkLabelAnlagePruefen.Size = new System.Drawing.Size(75, 13);
			this.linkLabelAnlagePruefen.TabIndex = 0;
			this.linkLabelAnlagePruefen.TabStop = true;
			this.linkLabelAnlagePruefen.Text = "Anlage prüfen";
			this.linkLabelAnlagePruefen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.linkLabelAnlagePruefen.Click += new System.EventHandler(this.LinkLabelAnlagePruefenClick);
			// 
			// panelModulflaechen
			// 
			this.panelModulflaechen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelModulflaechen.Location = new System.Drawing.Point(10, 335);
			this.panelModulflaechen.Margin = new System.Windows.Forms.Padding(0);
			this.panelModulflaechen.Name = "panelModulflaechen";
			this.panelModulflaechen.Size = new System.Drawing.Size(1006, 60);
			this.panelModulflaechen.TabIndex = 2;
			// 
			// panelTrennlinie
			// 
			this.panelTrennlinie.BackColor = System.Drawing.Color.Silver;
			this.panelTrennlinie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTrennlinie.Location = new System.Drawing.Point(13, 333);
			this.panelTrennlinie.Name = "panelTrennlinie";
			this.panelTrennlinie.Size = new System.Drawing.Size(1000, 1);
			this.panelTrennlinie.TabIndex = 6;
			// 
			// toolStripButtonNeu
			// 
			this.toolStripButtonNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNeu.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNeu.Image")));
			this.toolStripButtonNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNeu.Name = "toolStripButtonNeu";
			this.toolStripButtonNeu.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonNeu.Text = "Neu";
			this.toolStripButtonNeu.ToolTipText = "Neu";
			// 
			// toolStripButtonKopieren
			// 
			this.toolStripButtonKopieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonKopieren.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonKopieren.Image")));
			this.toolStripButtonKopieren.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonKopieren.Name = "toolStripButtonKopieren";
			this.toolStripButtonKopieren.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonKopieren.Text = Infrastructure.Resources.Properties.Resources.RS_Kopieren;
			this.toolStripButtonKopieren.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_Kopieren;
			// 
			// toolStripButtonLoeschen
			// 
			this.toolStripButtonLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLoeschen.Image")));
			this.toolStripButtonLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonLoeschen.Name = "toolStripButtonLoeschen";
			this.toolStripButtonLoeschen.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonLoeschen.Text = "Löschen";
			this.toolStripButtonLoeschen.ToolTipText = "Löschen";
			// 
			// toolStripButtonWertePruefen
			// 
			this.toolStripButtonWertePruefen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonWertePruefen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWertePruefen.Image")));
			this.toolStripButtonWertePruefen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonWertePruefen.Name = "toolStripButtonWertePruefen";
			this.toolStripButtonWertePruefen.Size = new System.Drawing.Size(23, 20);
			this.toolStripButtonWertePruefen.Text = Infrastructure.Resources.Properties.Resources.RS_WertePruefen;
			this.toolStripButtonWertePruefen.ToolTipText = Infrastructure.Resources.Properties.Resources.RS_VerschaltungsUeberpruefung;
			// 
			// radio_standard
			// 
			this.radio_standard.AutoSize = true;
			this.radio_standard.Location = new System.Drawing.Point(0, 0);
			this.radio_standard.Name = "radio_standard";
			this.radio_standard.Size = new System.Drawing.Size(85, 17);
			this.radio_standard.TabIndex = 7;
			this.radio_standard.TabStop = true;
			this.radio_standard.Text = "Standard";
			this.radio_standard.UseVisualStyleBackColor = true;
			// 
			// ucInverters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Controls.Add(this.radio_standard);
			this.Controls.Add(this.tableLayoutPanel_Outer);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ucWRs";
			this.Size = new System.Drawing.Size(1347, 691);
			this.Tag = "V2U_Control";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucInverters_HelpRequested);
			this.Leave += new System.EventHandler(this.ucAuswahlWRLeave);
			this.contextMenuAnlagenWR.ResumeLayout(false);
			this.tableLayoutPanel_Outer.ResumeLayout(false);
			this.VsGroupBox1.ResumeLayout(false);
			this.splitContainerArea.Panel1.ResumeLayout(false);
			this.splitContainerArea.Panel1.PerformLayout();
			this.splitContainerArea.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerArea)).EndInit();
			this.splitContainerArea.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeSystem)).EndInit();
			this.toolStripSystemen.ResumeLayout(false);
			this.toolStripSystemen.PerformLayout();
			this.panelContent.ResumeLayout(false);
			this.panelContent.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.groupVersLogik.ResumeLayout(false);
			this.panel_simodus.ResumeLayout(false);
			this.panel_simodus.PerformLayout();
			this.panelCasePowerVers.ResumeLayout(false);
			this.panelCasePowerVers.PerformLayout();
			this.panelOptionen.ResumeLayout(false);
			this.panelOptionen.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
