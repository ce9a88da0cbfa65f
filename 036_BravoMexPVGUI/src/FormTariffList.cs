/*
 * Shows a two-pane tariff browser: a country list on the left and an Infragistics grid of tariffs
 * on the right, both fed from a TariffListViewModel that the caller assigns before calling
 * Initialize. User actions (new, edit, copy, delete, favorites, filters, search, country
 * selection) run a view-model command and then rebuild the country list and/or reselect the grid
 * row that matches the view model's SelectedTariffId and SelectedTariffVersion. Two flags
 * coordinate the event flow. _IsActivated suppresses selection handlers while the code itself
 * changes selections. _atStartup keeps country selection changes from reloading anything until the
 * form has been shown. The online or offline state of the database decides which buttons are
 * enabled and what the title bar item shows, and the form stops listening to that state when it
 * closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PV.Contracts;
using BravoMex.PV.Main._oldStructure.GUI;
using System.Linq;
using BravoMex.Infrastructure.Common.GUI;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using QuareTix.Common.Forms;
using System.Collections.Generic;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.Common.Helper;
using Controller = BravoMex.PV.Main.Controller;
using GardazoCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors.GardazoCursors;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Dialog form that implements IFormTariffList. Its behavior depends on ViewModel being set
    /// before Initialize or any event handler runs.
    /// </summary>
    public class FormTariffList : Form, IFormTariffList<TariffListViewModel>
    {
        public FormTariffList()
        {
            // Double buffering reduces flicker while the grids are repeatedly cleared and
            // refilled.
            DoubleBuffered = true;
            SuspendLayout();
            InitializeComponent();
            InitializeTariffListLanguageSettings();
            GuiConfig.Instance.ConfigureControls(this);
            pnl_CountryHeader.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            ProgramManagement.Ini.GuiProperties.DbTariffListView.ApplyPropertiesToForm(this);
            // The subscription outlives this call and is removed again in Form_Closed, so status
            // changes after closing do not reach a disposed form.
            Controller.Database.Status.OnlineDatabaseAvailableChanged += _onlineDatabaseStatus_OnlineDatabaseAvailableChanged;
            _InitializeOnlineTariffListSymbolInTitleBar();
            Closed += Form_Closed;
            // Pressing Esc triggers the cancel/close button.
            CancelButton = btnAbbrechen;
            ResumeLayout();
        }

        #region Event-Handling

        /// <summary>
        /// Raised when online database availability changes. It reloads the tariffs for the
        /// selected country, reselects the current tariff, and then refreshes the title bar
        /// indicator and button states to match the new status.
        /// </summary>
        private void _onlineDatabaseStatus_OnlineDatabaseAvailableChanged(object sender, bool e)
        {
            dgv_Countries.SuspendDrawing();
            ug_Tariffs.BeginUpdate();
            ViewModel.SelectCountryChangedCommand.Execute(null);
            _SetUltraGridSelectedRow(true);
            ug_Tariffs.EndUpdate();
            dgv_Countries.ResumeDrawing();

            _InitializeOnlineTariffListSymbolInTitleBar();
            _ActivateDeactivateButtons();
        }

        #endregion Event-Handling

        #region Öffentliche Methoden

        /// <summary>
        /// Must be called after ViewModel is assigned. Binding the DataTable between BeginUpdate
        /// and EndUpdate repaints the grid once. Setting Checked on a checkbox raises its
        /// CheckedChanged handler only when the value actually changes, so an initial value that
        /// differs from the designer default also runs the matching view-model filter command.
        /// </summary>
        public void Initialize()
        {
            Cursor.Current = GardazoCursors.WaitCursor;
            Text = ViewModel.FormCaption;
            ug_Tariffs.BeginUpdate();
            ug_Tariffs.DataSource = ViewModel.TariffsDataTable;
            ug_Tariffs.EndUpdate();

            csOhmenTarif.Checked = ViewModel.OnlyUserDefinedDataSets;
            cb_WithNotAvailableTariffs.Checked = ViewModel.WithNotAvailableDatSets;
            cb_VisualizeAll.Checked = ViewModel.ShowAllVersionsOfTariffs;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Invoked by both the help button and F1 (HelpRequested), with this form as the argument.
        /// If it is null, nothing happens.
        /// </summary>
        public AlsavexShowHelp OnShowHelp { get; set; }

        public TariffListViewModel ViewModel { get; set; }

        /// <summary>
        /// Tarifobjekt kann ausgewählt werden.
        /// </summary>
        public bool WithProductSelection
        {
            // Only false has an effect. The select button is hidden, the help button moves to 6 px
            // left of the cancel button, and the cancel button is relabeled as close. Setting true
            // changes nothing.
            set
            {
                if (!value)
                {
                    bnt_Help.Left = btnAbbrechen.Left - bnt_Help.Width - 6;
                    btnZuweisen.Visible = false;
                    btnAbbrechen.Text = Resources.RS_Schliessen;
                }
            }
        }

        /// <summary>
        /// Explicit interface events forward to the Form's own Shown and Closed events, so
        /// subscribers reached through the interface get the real form events.
        /// </summary>
        event EventHandler IFormTariffList<TariffListViewModel>.Shown
        {
            add { Shown += value; }
            remove { Shown -= value; }
        }

        event EventHandler IFormTariffList<TariffListViewModel>.Closed
        {
            add { Closed += value; }
            remove { Closed -= value; }
        }

        #endregion

        #region Nicht-Öffentliche Methoden

        /// <summary>
        /// Färbt Favoriten und nicht mehr verfügbare Tarife im UltraGrid ein.
        /// </summary>
        private void _InitializeTariffDataSet()
        {
            // Runs after every reselection. A row that is both a favorite and no longer available
            // ends up gray, because the second check overwrites the green color set by the first.
            // Both columns must hold bool values, or the casts throw.
            foreach (UltraGridRow row in ug_Tariffs.Rows)
            {
                if ((bool)((DataRowView)row.ListObject).Row["Favorit"])
                {
                    row.Appearance.ForeColor = Color.Green;
                }

                if ((bool)((DataRowView)row.ListObject).Row["NichtMehrVerfuegbar"])
                {
                    row.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        #region Lokalisierung

        /// <summary>
        /// Initialisiert alle Texte für dieses Modul
        /// </summary>
        private void InitializeTariffListLanguageSettings()
        {
            // Lokalisierung:
            btnAbbrechen.Text = Resources.RS_Abbrechen;
            btnZuweisen.Text = Resources.RS_Auswählen;
            cb_WithNotAvailableTariffs.Text = Resources.RS_AuchTarifeDieNichtMehrVerfügbarSind;
            csOhmenTarif.Text = Resources.RS_NurEigeneDatensaetze;
            cb_VisualizeAll.Text = Resources.RS_AlleVersionen;

            cms_Tariffs.Text = Resources.RS_Neu;

            // The tooltip on the column-chooser button.
            btnVisualizeTableFields.ToolTipText = Resources.RS_SpaltenAuswaehlen;

            _lbl_Country.Text = Resources.RS_Countries + ":";

            // ToolBar
            btnNeu.ToolTipText = Resources.RS_Neu;
            btnBearbeiten.ToolTipText = Resources.RS_Bearbeiten;
            btnCopyCell.ToolTipText = Resources.RS_AuswahlKopieren;
            btnLoeschen.ToolTipText = Resources.RS_AuswahlLoeschen;
            _label11.Text = Resources.RS_Suche;
            label_SearchWith.Text = Resources.RS_SucheMitPlatzhalter;

            // Kontextmenü
            favoritenListeKopierenToolStripMenuItem.Text = Resources.RS_AuswahlKopieren;
            _cmx_Delete.Text = Resources.RS_AuswahlLoeschen;
            _cmx_Edit.Text = Resources.RS_Bearbeiten;
            _cmx_NewData.Text = Resources.RS_Neu;
            mi_FavoritenKontextMenueZumFavoritenHinzufügen.Text = Resources.RS_AuswahlZurFavoritenlisteHinzufuegen;
            mi_FavoritenKontextMenueAusFavoritenlisteEntfernen.Text = Resources.RS_AuswahlAusFavoritenlisteEntfernen;

        }

        #endregion Lokalisierung

        /// <summary>
        /// Zeigt Info, ob die Datenbank online oder nicht verfügbar ist.
        /// </summary>
        private void _InitializeOnlineTariffListSymbolInTitleBar()
        {
            // Read once so that the text and the image agree.
            var database_available = Controller.Database.Status.IsAccessingOnlineDatabase;

            ms_Online.Text = database_available ? Resources.RS_Online : Resources.RS_Offline;
            // The warning image appears only when offline. Online, the image is cleared.
            ms_Online.Image = database_available ? null : Images.meldungen_warnung;
        }

        /// <summary>
        /// Füllt die Länderliste mit Favoritensymbol und Bezeichnung.
        /// </summary>
        private void _InitializeOnlineTariffListSymbolAndDataInListView()
        {
            // Rebuilds the country list from scratch. Each row's Tag holds its CountryViewModel,
            // which the selection and click handlers cast back later.
            dgv_Countries.Rows.Clear();
            foreach (var item in ViewModel.Countries)
            {
                var idx = dgv_Countries.Rows.Add();
                var dgv_row = dgv_Countries.Rows[idx];
                dgv_row.Tag = item;
                // imageList1 index 0 is the favorite icon and index 1 is the non-favorite icon.
                // The click handler uses the same mapping.
                dgv_row.Cells[0].Value = item.IsFavorite ? imageList1.Images[0] : imageList1.Images[1];
                dgv_row.Cells[1].Value = item.Caption;
            }
        }

        /// <summary>
        /// Baut die Länderliste neu auf und wählt das aktuelle Land aus.
        /// </summary>
        private void _UpdateFavoritenListe()
        {
            // Set while rows are cleared, added and selected, so the SelectionChanged events
            // raised by the rebuild do not reload tariffs.
            _IsActivated = true;
            _InitializeOnlineTariffListSymbolAndDataInListView();

            var selected_country_id = ViewModel.SelectedCountryId;
            // If no row has SelectedCountryId, no country row is selected.
            var row = dgv_Countries.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((CountryViewModel)r.Tag).Id == selected_country_id);
            if (row != null)
                row.Selected = true;

            _IsActivated = false;
        }
        
        /// <summary>
        /// Erzeugt neues Tarifobjekt.
        /// </summary>
        private void _NewTariff()
        {
            // Each tariff operation follows the same sequence: freeze drawing, run the command,
            // rebuild the country list, reselect the matching tariff row, then unfreeze in reverse
            // order.
            ug_Tariffs.BeginUpdate();
            dgv_Countries.SuspendDrawing();

            ViewModel.NewItemCommand.Execute(null);

            // Favoritenliste
            _UpdateFavoritenListe();

            _SetUltraGridSelectedRow(true);

            dgv_Countries.ResumeDrawing();
            ug_Tariffs.EndUpdate();
        }
        /// <summary>
        /// Erzeugt neues Tarifobjekt aus markiertem.
        /// </summary>
        private void _CopyTariff()
        {
            ug_Tariffs.BeginUpdate();
            dgv_Countries.SuspendDrawing();

            ViewModel.CopyItemCommand.Execute(null);

            // Favoritenliste
            _UpdateFavoritenListe();

            _SetUltraGridSelectedRow(true);

            dgv_Countries.ResumeDrawing();
            ug_Tariffs.EndUpdate();
        }

        /// <summary>
        /// Tarifobjekt bearbeiten.
        /// </summary>
        private void _EditTariff()
        {
            ug_Tariffs.BeginUpdate();
            dgv_Countries.SuspendDrawing();

            ViewModel.EditItemCommand.Execute(null);

            // Favoritenliste
            _UpdateFavoritenListe();

            _SetUltraGridSelectedRow(true);

            dgv_Countries.ResumeDrawing();
            ug_Tariffs.EndUpdate();
        }

        /// <summary>
        /// Tarifobjekt löschen.
        /// </summary>
        private void _DeleteTariff()
        {
            try
            {
                Cursor.Current = GardazoCursors.WaitCursor;
                ug_Tariffs.BeginUpdate();
                dgv_Countries.SuspendDrawing();

                // The delete command runs only if CanExecute allows it. The list refresh and
                // reselection below happen either way.
                if (ViewModel.DeleteItemCommand.CanExecute(null))
                    ViewModel.DeleteItemCommand.Execute(null);

                // Favoritenliste
                _UpdateFavoritenListe();

                _SetUltraGridSelectedRow(true);

                dgv_Countries.ResumeDrawing();
                ug_Tariffs.EndUpdate();
            }
            finally
            {
                // Restores the cursor even when the delete path throws.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Hilfedatei anzeigen.
        /// </summary>
        private void _OnHelpRequested(object sender, HelpEventArgs e) => OnShowHelp?.Invoke(this);

        /// <summary>
        /// Tarifobjekt zur Favoritenliste hinzufügen.
        /// </summary>
        private void _AddFavoritenListe()
        {
            // Afterwards, the add/remove menu items are flipped to reflect the new favorite state.
            ViewModel.AddTariffToFavoritesCommand.Execute(null);

            _ActivateDeactivateFavoriteButtons();
        }

        /// <summary>
        /// Tarifobjekt aus Favoritenliste entfernen.
        /// </summary>
        private void _RemoveFavoritenListe()
        {
            ViewModel.RemoveTariffFromFavoritesCommand.Execute(null);

            _ActivateDeactivateFavoriteButtons();
        }

        /// <summary>
        /// Button-Status aktivieren bzw. deaktivieren.
        /// </summary>
        private void _ActivateDeactivateButtons()
        {
            // Guid.Empty means no tariff is selected. In that case select, edit and the
            // copy/delete actions are disabled.
            bool ok = ViewModel.SelectedTariffId != System.Guid.Empty;

            btnZuweisen.Enabled = ok;
            btnBearbeiten.Enabled = ok;
            _cmx_Edit.Enabled = ok;

            bool database_available = Controller.Database.Status.IsAccessingOnlineDatabase;

            // neu und doppelt im Kontextmenü
            btnNeu.Enabled = database_available;
            _cmx_NewData.Enabled = database_available;

            // Offline, new, delete and both copy entries are disabled whatever the selection.
            // Online, delete also requires SelectedTariffCanBeEditedAndDeleted.
            if (!database_available)
            {
                btnLoeschen.Enabled = false;
                _cmx_Delete.Enabled = false;
                btnCopyCell.Enabled = false;
                favoritenListeKopierenToolStripMenuItem.Enabled = false;
            }
            else
            {
                btnLoeschen.Enabled = ok && ViewModel.SelectedTariffCanBeEditedAndDeleted;
                _cmx_Delete.Enabled = ok && ViewModel.SelectedTariffCanBeEditedAndDeleted;
                btnCopyCell.Enabled = ok;
                favoritenListeKopierenToolStripMenuItem.Enabled = ok;
            }

            // Example: online with an editable tariff shows the edit icon and text. Offline, or
            // with a read-only tariff, the same button shows the info icon and text instead, while
            // it stays enabled whenever a tariff is selected.
            if (ViewModel.SelectedTariffCanBeEditedAndDeleted && database_available)
            {
                btnBearbeiten.Image = Images.bearbeiten;
                _cmx_Edit.Image = Images.bearbeiten;
                btnBearbeiten.ToolTipText = Resources.RS_Bearbeiten;
                _cmx_Edit.Text = Resources.RS_Bearbeiten;
            }
            else
            {
                btnBearbeiten.Image = Images.meldungen_info;
                _cmx_Edit.Image = Images.meldungen_info;
                btnBearbeiten.ToolTipText = Resources.RS_Info;
                _cmx_Edit.Text = Resources.RS_Info;
            }

            // Favoritentarif
            _ActivateDeactivateFavoriteButtons();
        }

        /// <summary>
        /// Status der Buttons aktivieren/deaktivieren,  für Favoriten.
        /// </summary>
        private void _ActivateDeactivateFavoriteButtons()
        {
            // With no selection, both favorite menu items are disabled. Otherwise exactly one is
            // enabled, chosen by SelectedTariffIsFavorite.
            if (ViewModel.SelectedTariffId == System.Guid.Empty)
            {
                mi_FavoritenKontextMenueZumFavoritenHinzufügen.Enabled = false;
                mi_FavoritenKontextMenueAusFavoritenlisteEntfernen.Enabled = false;
            }
            else
            {
                mi_FavoritenKontextMenueZumFavoritenHinzufügen.Enabled = !ViewModel.SelectedTariffIsFavorite;
                mi_FavoritenKontextMenueAusFavoritenlisteEntfernen.Enabled = ViewModel.SelectedTariffIsFavorite;
            }
        }

        /// <summary>
        /// Hilfedatei anzeigen.
        /// </summary>
        private void _bnt_Help_Click(object sender, EventArgs e) => OnShowHelp?.Invoke(this);

        #region Spalten im UltraGrid zu- und abschalten

        /// <summary>
        /// Sichtbare UltraGrid-Spalten übernehmen.
        /// </summary>
        private void _AdoptVisibleColumns()
        {
            // Collects the keys of the columns that are currently visible in the first band of the
            // grid.
            List<string> visiable_columns = new List<string>();

            foreach (UltraGridColumn column in ug_Tariffs.DisplayLayout.Bands[0].Columns)
                if (!column.Hidden) visiable_columns.Add(column.Key);

            // Rebuilds VisibleColumnsDict from AllVisibleColumnsDict, keeping the entries whose
            // value matches a visible column key. Example: all = {1:"A", 2:"B", 3:"C"}, visible
            // keys A and C, result = {1:"A", 3:"C"}. The Ok command runs afterwards.
            ViewModel.VisibleColumnsDict.Clear();
            foreach (var pair in ViewModel.AllVisibleColumnsDict)
            {
                if (visiable_columns.Contains(pair.Value))
                {
                    ViewModel.VisibleColumnsDict.Add(pair.Key, pair.Value);
                }
            }
            
            ViewModel.Ok.Execute(null);
        }

        /// <summary>
        /// Spaltenauswahl zum Anzeigen anzeigen.
        /// </summary>
        private void _btnVisualizeTableFields_Click(object sender, EventArgs e) => ug_Tariffs.ShowColumnChooser(Resources.Spaltenauswahl);

        #endregion Spalten im UltraGrid zu- und abschalten

        #region Eventhandling

        private void favoritenListeHinzufügenToolStripMenuItem_Click(object sender, EventArgs e) => _AddFavoritenListe();

        private void favoritenListeLöschenToolStripMenuItem_Click(object sender, EventArgs e) => _RemoveFavoritenListe();

        private void _cmx_Edit_Click(object sender, EventArgs e) => _EditTariff();

        private void bearbeitenToolStripMenuItem_Click(object sender, EventArgs e) => _EditTariff();

        private void _cmx_NewData_Click(object sender, EventArgs e) => _NewTariff();

        private void neuToolStripMenuItem_Click(object sender, EventArgs e) => _NewTariff();

        /// <summary>
        /// The select button stores the column layout and runs Ok. In the designer its DialogResult
        /// is set to OK.
        /// </summary>
        private void btnZuweisen_Click(object sender, EventArgs e) => _AdoptVisibleColumns();

        private void favoritenListeKopierenToolStripMenuItem_Click(object sender, EventArgs e) => _CopyTariff();

        private void kopierenToolStripMenuItem_Click(object sender, EventArgs e) => _CopyTariff();

        private void btnLoeschen_Click(object sender, EventArgs e) => _DeleteTariff();

        private void loeschenToolStripMenuItem1_Click(object sender, EventArgs e) => _DeleteTariff();

        /// <summary>
        /// Clears both the box and SearchText. No search command runs here, and because the box has
        /// just lost focus, the TextChanged handler below returns early, so the grid keeps its
        /// current rows for now.
        /// </summary>
        private void label_xsearch_text_Leave(object sender, EventArgs e)
        {
            label_xsearch_text.Text = string.Empty;
            ViewModel.SearchText = string.Empty;
        }

        private void lbl_Search_TextChanged(object sender, EventArgs e)
        {
            // Only typing in the focused box triggers a search. Programmatic text changes, such as
            // the clearing in the Leave handler, are ignored.
            if (!label_xsearch_text.Focused)
                return;

            ug_Tariffs.BeginUpdate();
            ViewModel.SearchText = label_xsearch_text.Text;
            ViewModel.SearchChangedCommand.Execute(null);
            // Reselects the row without moving focus, so typing continues in the search box.
            _SetUltraGridSelectedRow(false);
            ug_Tariffs.EndUpdate();
        }

        /// <summary>
        /// The three filter checkboxes share one pattern: write the flag into the view model, run
        /// its command with drawing frozen, then reselect the row and give the grid focus.
        /// </summary>
        private void csOhmenTarif_CheckedChanged(object sender, EventArgs e)
        {
            ViewModel.OnlyUserDefinedDataSets = csOhmenTarif.Checked;
            dgv_Countries.SuspendDrawing();
            ug_Tariffs.BeginUpdate();
            ViewModel.OnlyUserCreatedTariffsChangedCommand.Execute(null);
            _SetUltraGridSelectedRow(true);
            ug_Tariffs.EndUpdate();
            dgv_Countries.ResumeDrawing();
        }

        private void cb_SetNotAvailableDataSets_CheckedChanged(object sender, EventArgs e)
        {
            ViewModel.WithNotAvailableDatSets = cb_WithNotAvailableTariffs.Checked;
            dgv_Countries.SuspendDrawing();
            ug_Tariffs.BeginUpdate();

            ViewModel.NotAvailableTariffsTooChangedCommand.Execute(null);
            _SetUltraGridSelectedRow(true);
            ug_Tariffs.EndUpdate();
            dgv_Countries.ResumeDrawing();

        }

        private void cb_VisualizeAll_CheckedChanged(object sender, EventArgs e)
        {
            ViewModel.ShowAllVersionsOfTariffs = cb_VisualizeAll.Checked;
            ug_Tariffs.BeginUpdate();
            ViewModel.ShowAllVersionsChangedCommand.Execute(null);
            _SetUltraGridSelectedRow(true);
            ug_Tariffs.EndUpdate();
        }

        /// <summary>
        /// The grid raises this event when rows are selected programmatically in
        /// _SetUltraGridSelectedRow. The _IsActivated flag stops that from feeding back into the
        /// view model.
        /// </summary>
        private void ug_Tariffs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (_IsActivated) return;

            var row = ug_Tariffs.ActiveRow;
            if (row != null)
            {
                // The Id cell must hold text that parses as a Guid and the Version cell text that
                // parses as an integer, or Parse throws. Id and Version together identify one
                // tariff row.
                ViewModel.SelectedTariffId = System.Guid.Parse(((DataRowView)row.ListObject).Row["Id"].ToString());
                ViewModel.SelectedTariffVersion = int.Parse(((DataRowView)row.ListObject).Row["Version"].ToString());

                ViewModel.SelectedTariffChangedCommand.Execute(null);
                _ActivateDeactivateButtons();
            }
        }

        /// <summary>
        /// Lists only hidden columns. Combined with ExcludeFromColumnChooser from InitializeLayout,
        /// only columns named in AllVisibleColumnsDict can be added back.
        /// </summary>
        private void ug_Tariffs_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.ColumnChooserControl.DisplayLayout.Appearance.BackColor = ProgramManagement.Gui.Colors.BackGround;
            e.Dialog.ColumnChooserControl.Font = GuiConfig.Instance.AlsavexFont;
            e.Dialog.ColumnChooserControl.Style = Infragistics.Win.UltraWinGrid.ColumnChooserStyle.HiddenColumnsOnly;
            e.Dialog.Width = 300;
            e.Dialog.Height = 400;
            e.Dialog.StartPosition = FormStartPosition.CenterScreen;
        }

        private void ug_Tariffs_DoubleClickCell(object sender, DoubleClickCellEventArgs e) => _EditTariff();

        private void ug_Tariffs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The layout event can fire before any columns are bound, and then there is nothing to
            // configure.
            if (ug_Tariffs.DisplayLayout.Bands[0].Columns.Count == 0) return;

            var vl_bool = new ValueList();
            vl_bool.ValueListItems.Add(true, Resources.RS_Ja);
            vl_bool.ValueListItems.Add(false, Resources.RS_Nein);

            int i = 0;

            // Example for the Favorit column when its key is in VisibleColumnsDict: it is shown,
            // it is editable and it is 30 px wide. Other bool columns are disabled and display
            // Yes/No through the shared value list. All non-bool columns are disabled.
            foreach (UltraGridColumn column in ug_Tariffs.DisplayLayout.Bands[0].Columns)
            {
                // sichtbare Spalten
                column.Hidden = !ViewModel.VisibleColumnsDict.ContainsValue(column.Key);
                // Eintrag im Verwaltungs-Dialog ?
                column.ExcludeFromColumnChooser = ViewModel.AllVisibleColumnsDict.ContainsValue(column.Key) ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;

                if (column.DataType == typeof(bool))
                {
                    column.CellDisplayStyle = CellDisplayStyle.Default;

                    if (column.Key == "Favorit")
                    {
                        column.CellActivation = Activation.AllowEdit;

                        column.Width = 30;
                    }
                    else
                    {
                        column.CellActivation = Activation.Disabled;
                        column.ValueList = vl_bool;
                    }
                }
                else
                {
                    column.CellActivation = Activation.Disabled;
                    column.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
                }

                // Header positions are renumbered 0, 1, 2 and so on in band column order,
                // replacing any reordering done by the user.
                column.Header.VisiblePosition = i++;
                column.Header.Appearance.TextHAlign = HAlign.Left;

                // These set the layout-wide override, so each loop pass writes the same values
                // again.
                column.Layout.Override.RowSelectorAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
                column.Layout.Override.SelectedCellAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
                column.Layout.Override.SelectedRowAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;

                column.Layout.Override.RowEditTemplateUIType = Infragistics.Win.UltraWinGrid.RowEditTemplateUIType.None;
            }
        }

        /// <summary>
        /// Clicks outside the Favorit column are ignored. The cell value is read before a command
        /// runs: true removes the tariff from favorites, false adds it. The cell must hold a bool,
        /// or the cast throws.
        /// </summary>
        private void ug_Tariffs_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Column.Key != "Favorit") return;

            if ((bool)e.Cell.Value)
                ViewModel.RemoveTariffFromFavoritesCommand.Execute(null);
            else
                ViewModel.AddTariffToFavoritesCommand.Execute(null);

            _ActivateDeactivateFavoriteButtons();
        }

        /// <summary>
        /// Set while the form itself changes selections in either grid. The selection handlers
        /// return early while it is true.
        /// </summary>
        private bool _IsActivated
        {
            get => _isActivated;
            set => _isActivated = value;
        }

        private bool _isActivated;

        /// <summary>
        /// Stays false until the Shown handler runs, so country selection changes during
        /// construction and first layout do not load tariffs.
        /// </summary>
        private bool _atStartup;

        /// <summary>
        /// Window geometry is written into the ini properties and saved before this form
        /// unsubscribes from the database status event.
        /// </summary>
        private void Form_Closed(object sender, EventArgs e)
        {
            ProgramManagement.Ini.GuiProperties.DbTariffListView.AdoptPropertiesFromForm(this);
            ViewModel.SaveGuiConfigCommand.Execute(null);
            Controller.Database.Status.OnlineDatabaseAvailableChanged -= _onlineDatabaseStatus_OnlineDatabaseAvailableChanged;
        }

        private void dgv_Countries_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 0, the favorite icon, toggles the country's favorite state. Clicks on
            // the caption column do nothing here.
            if (e.ColumnIndex != 0) return;
            if (dgv_Countries.RowCount == 0) return;

            dgv_Countries.SuspendDrawing();
            var row = dgv_Countries.Rows[e.RowIndex];
            var c = (CountryViewModel)row.Tag;
            if (c.IsFavorite)
            {
                ViewModel.RemoveCountryFromFavoritesCommand.Execute(null);
            }
            else
            {
                ViewModel.AddCountryToFavoritesCommand.Execute(null);

            }

            // IsFavorite is read again after the command, so the icon shows whatever state the
            // row's CountryViewModel reports afterwards.
            row.Cells[0].Value = c.IsFavorite ? imageList1.Images[0] : imageList1.Images[1];
            _ActivateDeactivateFavoriteButtons();
            dgv_Countries.ResumeDrawing();
        }

        private void dgv_Countries_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_atStartup) return;
                if (_IsActivated) return;

                Cursor.Current = GardazoCursors.WaitCursor;

                // This early return still passes through finally, so the wait cursor is reset.
                if (dgv_Countries.SelectedRows.Count == 0)
                    return;

                var selected_country = (CountryViewModel)dgv_Countries.SelectedRows[0].Tag;

                // The country changes first and then the tariff selection command runs, before the
                // grid is reselected by Id and Version.
                ViewModel.SelectedCountryId = selected_country.Id;
                ug_Tariffs.BeginUpdate();
                ViewModel.SelectCountryChangedCommand.Execute(null);
                ViewModel.SelectedTariffChangedCommand.Execute(null);

                _SetUltraGridSelectedRow(true);

                ug_Tariffs.EndUpdate();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets _atStartup before rebuilding the country list, so later user selections reload
        /// tariffs. The rebuild itself stays silent through _IsActivated.
        /// </summary>
        private void FormOnlineTariffList_Shown(object sender, EventArgs e)
        {
            _atStartup = true;
            _UpdateFavoritenListe();

            _SetUltraGridSelectedRow(true);

            _ActivateDeactivateFavoriteButtons();

        }

        #endregion Eventhandling

        /// <summary>
        /// Clears the active and selected rows first, so that if nothing matches, nothing stays
        /// selected. It then scans every row for matching Id and Version. The loop does not stop at
        /// a hit, so if several rows match, the last one stays active. Focus moves to the grid only
        /// when with_set_focus is true.
        /// </summary>
        void _SetUltraGridSelectedRow(bool with_set_focus)
        {
            // Setzt die ausgewählte Reihe anhand von Id und Version fest.
            _IsActivated = true;

            ug_Tariffs.ActiveRow = null;
            ug_Tariffs.Selected.Rows.Clear();

            if (ViewModel.SelectedTariffId != System.Guid.Empty)
            {
                foreach (UltraGridRow ug_row in ug_Tariffs.Rows)
                {
                    System.Guid id = System.Guid.Parse(((System.Data.DataRowView)ug_row.ListObject).Row["Id"].ToString());
                    int version = int.Parse(((System.Data.DataRowView)ug_row.ListObject).Row["Version"].ToString());

                    if (id == ViewModel.SelectedTariffId && version == ViewModel.SelectedTariffVersion)
                    {
                        ug_Tariffs.ActiveRow = ug_row;
                        ug_Tariffs.ActiveRow.Selected = true;

                        if (with_set_focus)
                            ug_Tariffs.Focus();
                    }
                }
            }

            // Buttons and row colors are refreshed after every reselection, whether or not a row
            // matched.
            _ActivateDeactivateButtons();
            _InitializeTariffDataSet();

            // Reset only at the end, so the grid selection events raised above are ignored.
            _IsActivated = false;
        }

        #endregion Nicht-Öffentliche Methoden

        #region Designer

        /// <summary>
        /// Disposes the designer container, which owns the context menu and the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. A split container holds the country grid on the left and the
        /// tariff toolbar, grid and filter checkboxes on the right, with the select/cancel/help
        /// buttons below and the online indicator in the menu strip. It also wires all event
        /// handlers used in this class.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTariffList));
            splitContainer = new System.Windows.Forms.SplitContainer();
            tlp_Countries = new System.Windows.Forms.TableLayoutPanel();
            ts_Countries = new System.Windows.Forms.ToolStrip();
            dgv_Countries = new System.Windows.Forms.DataGridView();
            col_Favorite = new System.Windows.Forms.DataGridViewImageColumn();
            col_Caption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            pnl_CountryHeader = new System.Windows.Forms.Panel();
            tlp_Tariffs = new System.Windows.Forms.TableLayoutPanel();
            tlp_Options = new System.Windows.Forms.TableLayoutPanel();
            cb_WithNotAvailableTariffs = new System.Windows.Forms.CheckBox();
            csOhmenTarif = new System.Windows.Forms.CheckBox();
            cb_VisualizeAll = new System.Windows.Forms.CheckBox();
            ug_Tariffs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            cms_Tariffs = new System.Windows.Forms.ContextMenuStrip(components);
            _cmx_NewData = new System.Windows.Forms.ToolStripMenuItem();
            _cmx_Edit = new System.Windows.Forms.ToolStripMenuItem();
            favoritenListeKopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            _cmx_Delete = new System.Windows.Forms.ToolStripMenuItem();
            mi_FavoritenKontextMenueZumFavoritenHinzufügen = new System.Windows.Forms.ToolStripMenuItem();
            mi_FavoritenKontextMenueAusFavoritenlisteEntfernen = new System.Windows.Forms.ToolStripMenuItem();
            ts_Tariffs = new System.Windows.Forms.ToolStrip();
            btnNeu = new System.Windows.Forms.ToolStripButton();
            btnBearbeiten = new System.Windows.Forms.ToolStripButton();
            btnCopyCell = new System.Windows.Forms.ToolStripButton();
            btnLoeschen = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btnVisualizeTableFields = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            _label11 = new System.Windows.Forms.ToolStripLabel();
            label_xsearch_text = new System.Windows.Forms.ToolStripTextBox();
            label_SearchWith = new System.Windows.Forms.ToolStripLabel();
            tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            pnl_Bottom = new System.Windows.Forms.Panel();
            tlp_Buttons = new System.Windows.Forms.TableLayoutPanel();
            pnl_Buttons = new System.Windows.Forms.Panel();
            bnt_Help = new System.Windows.Forms.Button();
            btnAbbrechen = new System.Windows.Forms.Button();
            btnZuweisen = new System.Windows.Forms.Button();
            _lbl_Country = new System.Windows.Forms.Label();
            imageList1 = new System.Windows.Forms.ImageList(components);
            menuStrip = new System.Windows.Forms.MenuStrip();
            ms_Online = new System.Windows.Forms.ToolStripMenuItem();
            pnl_Main = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            tlp_Countries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_Countries).BeginInit();
            pnl_CountryHeader.SuspendLayout();
            tlp_Tariffs.SuspendLayout();
            tlp_Options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ug_Tariffs).BeginInit();
            cms_Tariffs.SuspendLayout();
            ts_Tariffs.SuspendLayout();
            tlp_Main.SuspendLayout();
            pnl_Bottom.SuspendLayout();
            tlp_Buttons.SuspendLayout();
            pnl_Buttons.SuspendLayout();
            menuStrip.SuspendLayout();
            pnl_Main.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer
            // 
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(2, 2);
            splitContainer.Margin = new System.Windows.Forms.Padding(2);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(tlp_Countries);
            splitContainer.Panel2.Controls.Add(tlp_Tariffs);
            splitContainer.Size = new System.Drawing.Size(928, 446);
            splitContainer.SplitterDistance = 223;
            splitContainer.SplitterWidth = 3;
            splitContainer.TabIndex = 2;
            // 
            // tlp_Countries
            // 
            tlp_Countries.ColumnCount = 1;
            tlp_Countries.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Countries.Controls.Add(ts_Countries, 0, 0);
            tlp_Countries.Controls.Add(dgv_Countries, 0, 2);
            tlp_Countries.Controls.Add(pnl_CountryHeader, 0, 1);
            tlp_Countries.Dock = System.Windows.Forms.DockStyle.Fill;
            tlp_Countries.Location = new System.Drawing.Point(0, 0);
            tlp_Countries.Margin = new System.Windows.Forms.Padding(2);
            tlp_Countries.Name = "tlp_Countries";
            tlp_Countries.RowCount = 3;
            tlp_Countries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tlp_Countries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlp_Countries.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Countries.Size = new System.Drawing.Size(223, 446);
            tlp_Countries.TabIndex = 0;
            // 
            // ts_Countries
            // 
            ts_Countries.BackColor = System.Drawing.Color.White;
            ts_Countries.Dock = System.Windows.Forms.DockStyle.Fill;
            ts_Countries.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            ts_Countries.Location = new System.Drawing.Point(0, 0);
            ts_Countries.Name = "ts_Countries";
            ts_Countries.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            ts_Countries.Size = new System.Drawing.Size(223, 24);
            ts_Countries.TabIndex = 14;
            // 
            // dgv_Countries
            // 
            dgv_Countries.AllowUserToAddRows = false;
            dgv_Countries.AllowUserToDeleteRows = false;
            dgv_Countries.AllowUserToResizeColumns = false;
            dgv_Countries.AllowUserToResizeRows = false;
            dgv_Countries.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv_Countries.ColumnHeadersVisible = false;
            dgv_Countries.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { col_Favorite, col_Caption });
            dgv_Countries.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv_Countries.Location = new System.Drawing.Point(3, 44);
            dgv_Countries.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            dgv_Countries.MultiSelect = false;
            dgv_Countries.Name = "dgv_Countries";
            dgv_Countries.ReadOnly = true;
            dgv_Countries.RowHeadersVisible = false;
            dgv_Countries.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv_Countries.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv_Countries.Size = new System.Drawing.Size(217, 399);
            dgv_Countries.TabIndex = 15;
            dgv_Countries.CellContentClick += dgv_Countries_CellContentClick;
            dgv_Countries.SelectionChanged += dgv_Countries_SelectionChanged;
            // 
            // col_Favorite
            // 
            col_Favorite.Name = "col_Favorite";
            col_Favorite.ReadOnly = true;
            col_Favorite.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            col_Favorite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            col_Favorite.Width = 20;
            // 
            // col_Caption
            // 
            col_Caption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            col_Caption.Name = "col_Caption";
            col_Caption.ReadOnly = true;
            col_Caption.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnl_CountryHeader
            // 
            pnl_CountryHeader.Controls.Add(_lbl_Country);
            pnl_CountryHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_CountryHeader.Location = new System.Drawing.Point(0, 24);
            pnl_CountryHeader.Margin = new System.Windows.Forms.Padding(0);
            pnl_CountryHeader.Name = "pnl_CountryHeader";
            pnl_CountryHeader.Size = new System.Drawing.Size(223, 20);
            pnl_CountryHeader.TabIndex = 16;
            // 
            // tlp_Tariffs
            // 
            tlp_Tariffs.ColumnCount = 1;
            tlp_Tariffs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Tariffs.Controls.Add(tlp_Options, 0, 2);
            tlp_Tariffs.Controls.Add(ug_Tariffs, 0, 1);
            tlp_Tariffs.Controls.Add(ts_Tariffs, 0, 0);
            tlp_Tariffs.Dock = System.Windows.Forms.DockStyle.Fill;
            tlp_Tariffs.Location = new System.Drawing.Point(0, 0);
            tlp_Tariffs.Margin = new System.Windows.Forms.Padding(2);
            tlp_Tariffs.Name = "tlp_Tariffs";
            tlp_Tariffs.RowCount = 3;
            tlp_Tariffs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tlp_Tariffs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Tariffs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tlp_Tariffs.Size = new System.Drawing.Size(702, 446);
            tlp_Tariffs.TabIndex = 0;
            // 
            // tlp_Options
            // 
            tlp_Options.ColumnCount = 3;
            tlp_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlp_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlp_Options.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlp_Options.Controls.Add(cb_WithNotAvailableTariffs, 1, 0);
            tlp_Options.Controls.Add(csOhmenTarif, 0, 0);
            tlp_Options.Controls.Add(cb_VisualizeAll, 2, 0);
            tlp_Options.Dock = System.Windows.Forms.DockStyle.Fill;
            tlp_Options.Location = new System.Drawing.Point(0, 410);
            tlp_Options.Margin = new System.Windows.Forms.Padding(0);
            tlp_Options.Name = "tlp_Options";
            tlp_Options.RowCount = 1;
            tlp_Options.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Options.Size = new System.Drawing.Size(702, 36);
            tlp_Options.TabIndex = 20;
            // 
            // cb_WithNotAvailableTariffs
            // 
            cb_WithNotAvailableTariffs.AutoSize = true;
            cb_WithNotAvailableTariffs.Dock = System.Windows.Forms.DockStyle.Left;
            cb_WithNotAvailableTariffs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            cb_WithNotAvailableTariffs.Location = new System.Drawing.Point(189, 2);
            cb_WithNotAvailableTariffs.Margin = new System.Windows.Forms.Padding(2);
            cb_WithNotAvailableTariffs.Name = "cb_WithNotAvailableTariffs";
            cb_WithNotAvailableTariffs.Size = new System.Drawing.Size(252, 32);
            cb_WithNotAvailableTariffs.TabIndex = 18;
            cb_WithNotAvailableTariffs.UseVisualStyleBackColor = true;
            cb_WithNotAvailableTariffs.CheckedChanged += cb_SetNotAvailableDataSets_CheckedChanged;
            // 
            // csOhmenTarif
            // 
            csOhmenTarif.AutoSize = true;
            csOhmenTarif.Dock = System.Windows.Forms.DockStyle.Fill;
            csOhmenTarif.Location = new System.Drawing.Point(3, 3);
            csOhmenTarif.Name = "csOhmenTarif";
            csOhmenTarif.Size = new System.Drawing.Size(181, 30);
            csOhmenTarif.TabIndex = 19;
            csOhmenTarif.UseVisualStyleBackColor = true;
            csOhmenTarif.CheckedChanged += csOhmenTarif_CheckedChanged;
            // 
            // cb_VisualizeAll
            // 
            cb_VisualizeAll.AutoSize = true;
            cb_VisualizeAll.Dock = System.Windows.Forms.DockStyle.Left;
            cb_VisualizeAll.Location = new System.Drawing.Point(446, 3);
            cb_VisualizeAll.Name = "cb_VisualizeAll";
            cb_VisualizeAll.Size = new System.Drawing.Size(149, 30);
            cb_VisualizeAll.TabIndex = 20;
            cb_VisualizeAll.UseVisualStyleBackColor = true;
            cb_VisualizeAll.CheckedChanged += cb_VisualizeAll_CheckedChanged;
            // 
            // ug_Tariffs
            // 
            ug_Tariffs.ContextMenuStrip = cms_Tariffs;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ug_Tariffs.DisplayLayout.Appearance = appearance1;
            ug_Tariffs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ug_Tariffs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ug_Tariffs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            ug_Tariffs.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            ug_Tariffs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            ug_Tariffs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            ug_Tariffs.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            ug_Tariffs.DisplayLayout.MaxColScrollRegions = 1;
            ug_Tariffs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            ug_Tariffs.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            ug_Tariffs.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            ug_Tariffs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ug_Tariffs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ug_Tariffs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            ug_Tariffs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ug_Tariffs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ug_Tariffs.DisplayLayout.Override.BorderStyleTemplateAddRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            ug_Tariffs.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.LightGray;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
            ug_Tariffs.DisplayLayout.Override.CellAppearance = appearance8;
            ug_Tariffs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ug_Tariffs.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            ug_Tariffs.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            ug_Tariffs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ug_Tariffs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            ug_Tariffs.DisplayLayout.Override.RowAppearance = appearance10;
            ug_Tariffs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ug_Tariffs.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            ug_Tariffs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            ug_Tariffs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            ug_Tariffs.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            ug_Tariffs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ug_Tariffs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ug_Tariffs.Dock = System.Windows.Forms.DockStyle.Fill;
            ug_Tariffs.Location = new System.Drawing.Point(2, 24);
            ug_Tariffs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            ug_Tariffs.Name = "ug_Tariffs";
            ug_Tariffs.Size = new System.Drawing.Size(698, 384);
            ug_Tariffs.TabIndex = 17;
            ug_Tariffs.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDI;
            ug_Tariffs.InitializeLayout += ug_Tariffs_InitializeLayout;
            ug_Tariffs.AfterSelectChange += ug_Tariffs_AfterSelectChange;
            ug_Tariffs.ClickCell += ug_Tariffs_ClickCell;
            ug_Tariffs.DoubleClickCell += ug_Tariffs_DoubleClickCell;
            ug_Tariffs.BeforeColumnChooserDisplayed += ug_Tariffs_BeforeColumnChooserDisplayed;
            // 
            // cms_Tariffs
            // 
            cms_Tariffs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _cmx_NewData, _cmx_Edit, favoritenListeKopierenToolStripMenuItem, _cmx_Delete, mi_FavoritenKontextMenueZumFavoritenHinzufügen, mi_FavoritenKontextMenueAusFavoritenlisteEntfernen });
            cms_Tariffs.Name = "cms_Tariffs";
            cms_Tariffs.Size = new System.Drawing.Size(275, 136);
            // 
            // _cmx_NewData
            // 
            _cmx_NewData.Image = Images.neu;
            _cmx_NewData.Name = "_cmx_NewData";
            _cmx_NewData.Size = new System.Drawing.Size(274, 22);
            _cmx_NewData.Click += _cmx_NewData_Click;
            // 
            // _cmx_Edit
            // 
            _cmx_Edit.Image = Images.bearbeiten;
            _cmx_Edit.Name = "_cmx_Edit";
            _cmx_Edit.Size = new System.Drawing.Size(274, 22);
            _cmx_Edit.Click += _cmx_Edit_Click;
            // 
            // favoritenListeKopierenToolStripMenuItem
            // 
            favoritenListeKopierenToolStripMenuItem.Image = Images.kopieren;
            favoritenListeKopierenToolStripMenuItem.Name = "favoritenListeKopierenToolStripMenuItem";
            favoritenListeKopierenToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            favoritenListeKopierenToolStripMenuItem.Click += favoritenListeKopierenToolStripMenuItem_Click;
            // 
            // _cmx_Delete
            // 
            _cmx_Delete.Image = Images.loeschen;
            _cmx_Delete.Name = "_cmx_Delete";
            _cmx_Delete.Size = new System.Drawing.Size(274, 22);
            _cmx_Delete.Click += loeschenToolStripMenuItem1_Click;
            // 
            // mi_FavoritenKontextMenueZumFavoritenHinzufügen
            // 
            mi_FavoritenKontextMenueZumFavoritenHinzufügen.Image = Images.favoriten_hinzufuegen;
            mi_FavoritenKontextMenueZumFavoritenHinzufügen.Name = "mi_FavoritenKontextMenueZumFavoritenHinzufügen";
            mi_FavoritenKontextMenueZumFavoritenHinzufügen.Size = new System.Drawing.Size(274, 22);
            mi_FavoritenKontextMenueZumFavoritenHinzufügen.Click += favoritenListeHinzufügenToolStripMenuItem_Click;
            // 
            // mi_FavoritenKontextMenueAusFavoritenlisteEntfernen
            // 
            mi_FavoritenKontextMenueAusFavoritenlisteEntfernen.Image = Images.favoriten_loeschen;
            mi_FavoritenKontextMenueAusFavoritenlisteEntfernen.Name = "mi_FavoritenKontextMenueAusFavoritenlisteEntfernen";
            mi_FavoritenKontextMenueAusFavoritenlisteEntfernen.Size = new System.Drawing.Size(274, 22);
            mi_FavoritenKontextMenueAusFavoritenlisteEntfernen.Click += favoritenListeLöschenToolStripMenuItem_Click;
            // 
            // ts_Tariffs
            // 
            ts_Tariffs.BackColor = System.Drawing.Color.White;
            ts_Tariffs.Dock = System.Windows.Forms.DockStyle.Fill;
            ts_Tariffs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnNeu, btnBearbeiten, btnCopyCell, btnLoeschen, toolStripSeparator1, btnVisualizeTableFields, toolStripSeparator2, _label11, label_xsearch_text, label_SearchWith });
            ts_Tariffs.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            ts_Tariffs.Location = new System.Drawing.Point(0, 0);
            ts_Tariffs.Name = "ts_Tariffs";
            ts_Tariffs.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            ts_Tariffs.Size = new System.Drawing.Size(702, 24);
            ts_Tariffs.TabIndex = 18;
            // 
            // btnNeu
            // 
            btnNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnNeu.Image = Images.neu;
            btnNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnNeu.Name = "btnNeu";
            btnNeu.Size = new System.Drawing.Size(23, 20);
            btnNeu.Click += neuToolStripMenuItem_Click;
            // 
            // btnBearbeiten
            // 
            btnBearbeiten.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnBearbeiten.Image = Images.bearbeiten;
            btnBearbeiten.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnBearbeiten.Name = "btnBearbeiten";
            btnBearbeiten.Size = new System.Drawing.Size(23, 20);
            btnBearbeiten.Click += bearbeitenToolStripMenuItem_Click;
            // 
            // btnCopyCell
            // 
            btnCopyCell.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnCopyCell.Image = Images.kopieren;
            btnCopyCell.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnCopyCell.Name = "btnCopyCell";
            btnCopyCell.Size = new System.Drawing.Size(23, 20);
            btnCopyCell.Click += kopierenToolStripMenuItem_Click;
            // 
            // btnLoeschen
            // 
            btnLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnLoeschen.Image = Images.loeschen;
            btnLoeschen.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnLoeschen.Name = "btnLoeschen";
            btnLoeschen.Size = new System.Drawing.Size(23, 20);
            btnLoeschen.Click += btnLoeschen_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // btnVisualizeTableFields
            // 
            btnVisualizeTableFields.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btnVisualizeTableFields.Image = Images.spalten_auswaehlen;
            btnVisualizeTableFields.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnVisualizeTableFields.Name = "btnVisualizeTableFields";
            btnVisualizeTableFields.Size = new System.Drawing.Size(23, 20);
            btnVisualizeTableFields.Click += _btnVisualizeTableFields_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // _label11
            // 
            _label11.Margin = new System.Windows.Forms.Padding(10, 4, 0, 2);
            _label11.Name = "_label11";
            _label11.Size = new System.Drawing.Size(39, 15);
            // 
            // label_xsearch_text
            // 
            label_xsearch_text.Name = "label_xsearch_text";
            label_xsearch_text.Size = new System.Drawing.Size(235, 23);
            label_xsearch_text.Leave += label_xsearch_text_Leave;
            label_xsearch_text.TextChanged += lbl_Search_TextChanged;
            // 
            // label_SearchWith
            // 
            label_SearchWith.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
            label_SearchWith.Name = "label_SearchWith";
            label_SearchWith.Size = new System.Drawing.Size(205, 15);
            // 
            // tlp_Main
            // 
            tlp_Main.ColumnCount = 1;
            tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Main.Controls.Add(pnl_Bottom, 0, 1);
            tlp_Main.Controls.Add(splitContainer, 0, 0);
            tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            tlp_Main.Location = new System.Drawing.Point(0, 0);
            tlp_Main.Margin = new System.Windows.Forms.Padding(0);
            tlp_Main.Name = "tlp_Main";
            tlp_Main.RowCount = 2;
            tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlp_Main.Size = new System.Drawing.Size(932, 485);
            tlp_Main.TabIndex = 1;
            // 
            // pnl_Bottom
            // 
            pnl_Bottom.Controls.Add(tlp_Buttons);
            pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Bottom.Location = new System.Drawing.Point(3, 453);
            pnl_Bottom.Name = "pnl_Bottom";
            pnl_Bottom.Size = new System.Drawing.Size(926, 29);
            pnl_Bottom.TabIndex = 0;
            // 
            // tlp_Buttons
            // 
            tlp_Buttons.ColumnCount = 9;
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 249F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            tlp_Buttons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            tlp_Buttons.Controls.Add(pnl_Buttons, 6, 0);
            tlp_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            tlp_Buttons.Location = new System.Drawing.Point(0, -5);
            tlp_Buttons.Margin = new System.Windows.Forms.Padding(2);
            tlp_Buttons.Name = "tlp_Buttons";
            tlp_Buttons.RowCount = 1;
            tlp_Buttons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.1F));
            tlp_Buttons.Size = new System.Drawing.Size(926, 34);
            tlp_Buttons.TabIndex = 1;
            tlp_Buttons.SetColumnSpan(pnl_Buttons, 3);
            // 
            // pnl_Buttons
            // 
            pnl_Buttons.Controls.Add(bnt_Help);
            pnl_Buttons.Controls.Add(btnAbbrechen);
            pnl_Buttons.Controls.Add(btnZuweisen);
            pnl_Buttons.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Buttons.Location = new System.Drawing.Point(709, 3);
            pnl_Buttons.Name = "pnl_Buttons";
            pnl_Buttons.Size = new System.Drawing.Size(214, 28);
            pnl_Buttons.TabIndex = 14;
            // 
            // bnt_Help
            // 
            bnt_Help.Anchor = System.Windows.Forms.AnchorStyles.Right;
            bnt_Help.FlatStyle = System.Windows.Forms.FlatStyle.System;
            bnt_Help.Image = Images.help;
            bnt_Help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            bnt_Help.Location = new System.Drawing.Point(9, 2);
            bnt_Help.Margin = new System.Windows.Forms.Padding(0);
            bnt_Help.Name = "bnt_Help";
            bnt_Help.Size = new System.Drawing.Size(30, 25);
            bnt_Help.TabIndex = 6;
            bnt_Help.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            bnt_Help.UseVisualStyleBackColor = true;
            bnt_Help.Click += _bnt_Help_Click;
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnAbbrechen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnAbbrechen.Location = new System.Drawing.Point(131, 2);
            btnAbbrechen.Margin = new System.Windows.Forms.Padding(0);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new System.Drawing.Size(80, 25);
            btnAbbrechen.TabIndex = 11;
            btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnZuweisen
            // 
            btnZuweisen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            btnZuweisen.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnZuweisen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            btnZuweisen.Location = new System.Drawing.Point(45, 2);
            btnZuweisen.Margin = new System.Windows.Forms.Padding(0);
            btnZuweisen.Name = "btnZuweisen";
            btnZuweisen.Size = new System.Drawing.Size(80, 25);
            btnZuweisen.TabIndex = 7;
            btnZuweisen.UseVisualStyleBackColor = true;
            btnZuweisen.Click += btnZuweisen_Click;
            // 
            // _lbl_Country
            // 
            _lbl_Country.AutoSize = true;
            _lbl_Country.Location = new System.Drawing.Point(3, 4);
            _lbl_Country.Name = "_lbl_Country";
            _lbl_Country.Size = new System.Drawing.Size(66, 13);
            _lbl_Country.TabIndex = 16;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { ms_Online });
            menuStrip.Location = new System.Drawing.Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new System.Drawing.Size(932, 24);
            menuStrip.TabIndex = 2;
            // 
            // ms_Online
            // 
            ms_Online.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ms_Online.Name = "ms_Online";
            ms_Online.Size = new System.Drawing.Size(95, 20);
            // 
            // pnl_Main
            // 
            pnl_Main.Controls.Add(tlp_Main);
            pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            pnl_Main.Location = new System.Drawing.Point(0, 24);
            pnl_Main.Name = "pnl_Main";
            pnl_Main.Size = new System.Drawing.Size(932, 485);
            pnl_Main.TabIndex = 3;
            // 
            // FormTariffList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(932, 509);
            Controls.Add(pnl_Main);
            Controls.Add(menuStrip);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MainMenuStrip = menuStrip;
            Name = "FormTariffList";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Shown += FormOnlineTariffList_Shown;
            HelpRequested += _OnHelpRequested;
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            tlp_Countries.ResumeLayout(false);
            tlp_Countries.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgv_Countries).EndInit();
            pnl_CountryHeader.ResumeLayout(false);
            pnl_CountryHeader.PerformLayout();
            tlp_Tariffs.ResumeLayout(false);
            tlp_Tariffs.PerformLayout();
            tlp_Options.ResumeLayout(false);
            tlp_Options.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ug_Tariffs).EndInit();
            cms_Tariffs.ResumeLayout(false);
            ts_Tariffs.ResumeLayout(false);
            ts_Tariffs.PerformLayout();
            tlp_Main.ResumeLayout(false);
            pnl_Bottom.ResumeLayout(false);
            tlp_Buttons.ResumeLayout(false);
            pnl_Buttons.ResumeLayout(false);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            pnl_Main.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Container that owns cms_Tariffs and imageList1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TableLayoutPanel tlp_Countries;
        private System.Windows.Forms.ToolStrip ts_Countries;
        private System.Windows.Forms.TableLayoutPanel tlp_Tariffs;
        private System.Windows.Forms.ToolStrip ts_Tariffs;
        private System.Windows.Forms.ToolStripButton btnNeu;
        private System.Windows.Forms.ToolStripButton btnBearbeiten;
        private System.Windows.Forms.ToolStripButton btnLoeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnVisualizeTableFields;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Tariff grid, bound to ViewModel.TariffsDataTable in Initialize. Rows are matched by
        /// their Id and Version columns.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ug_Tariffs;
        private System.Windows.Forms.ToolStripButton btnCopyCell;
        private System.Windows.Forms.ContextMenuStrip cms_Tariffs;
        private System.Windows.Forms.ToolStripMenuItem _cmx_NewData;
        private System.Windows.Forms.ToolStripMenuItem _cmx_Edit;
        private System.Windows.Forms.ToolStripMenuItem favoritenListeKopierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mi_FavoritenKontextMenueZumFavoritenHinzufügen;
        private System.Windows.Forms.ToolStripMenuItem mi_FavoritenKontextMenueAusFavoritenlisteEntfernen;
        private System.Windows.Forms.ToolStripMenuItem _cmx_Delete;
        private System.Windows.Forms.ToolStripLabel _label11;
        /// <summary>
        /// Search text box in the toolbar. Its text is sent to ViewModel.SearchText only while it
        /// has focus.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox label_xsearch_text;
        private System.Windows.Forms.TableLayoutPanel tlp_Buttons;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnZuweisen;
        private System.Windows.Forms.TableLayoutPanel tlp_Options;
        private System.Windows.Forms.CheckBox cb_WithNotAvailableTariffs;
        private System.Windows.Forms.CheckBox csOhmenTarif;
        private System.Windows.Forms.ToolStripLabel label_SearchWith;
        private System.Windows.Forms.Button bnt_Help;
        private System.Windows.Forms.Panel pnl_Buttons;
        /// <summary>
        /// Holds the two country icons: index 0 for favorite and index 1 for non-favorite.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Country list. Each row's Tag holds a CountryViewModel and its selection drives
        /// SelectedCountryId.
        /// </summary>
        private System.Windows.Forms.DataGridView dgv_Countries;
        private System.Windows.Forms.DataGridViewImageColumn col_Favorite;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Caption;
        private System.Windows.Forms.CheckBox cb_VisualizeAll;
        private System.Windows.Forms.MenuStrip menuStrip;
        /// <summary>
        /// Right-aligned menu item that shows the online or offline text and, when offline, a
        /// warning image.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ms_Online;
        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.Label _lbl_Country;
        private System.Windows.Forms.Panel pnl_CountryHeader;

        #endregion Designer
    }
}
