/*
 * Lets the user browse tariffs by country and pick one, with a country list on the left and a
 * tariff grid on the right, and keeps both in step with a TariffListViewModel. Each user action
 * copies control state into the view model, runs one of its commands, then rebuilds or reselects
 * rows from the view model's selected country, tariff id and version. The m_isSelecting flag is
 * raised while rows are filled or selected in code, so the grid and country selection events do
 * not write back into the view model. Initialize must run after ViewModel is set. OnShown
 * completes the first fill, and the Closed handler saves layout and unsubscribes from database
 * status changes.
 */
using AlsavexCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.PV.Contracts;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.PV.Main.Controller;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main._oldStructure.GUI;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
  public partial class FormTariffList : Form, IFormTariffList<TariffListViewModel>
  {
    #region Fields

    private Action m_onShowHelp;
    private TariffListViewModel m_viewModel;
    /// <summary>
    /// Stays false until OnShown, so country selection changes raised while the form is being built
    /// are ignored.
    /// </summary>
    private bool m_isInitialized;
    /// <summary>
    /// True while code fills or selects rows; the selection handlers return early so programmatic
    /// changes are not taken as user choices.
    /// </summary>
    private bool m_isSelecting;
    #endregion

    #region Construction

    public FormTariffList()
    {
      // Layout is suspended around designer setup, localisation and restoring saved form
      // properties, so the form is laid out once at the end.
      DoubleBuffered = true;
      SuspendLayout();

      InitializeComponent();
      InitializeStaticUi();

      GuiConfig.Instance.ConfigureControls(this);

      // InitializeStaticUi runs after InitializeComponent so the resource strings replace the
      // designer's fixed texts.
      panelLine1.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
      ProgramManagement.Ini.GuiProperties.DbTariffListView.ApplyPropertiesToForm(this);

      Load += FormTariffList_Load;
      Closed += FormTariffList_Closed;
      // Escape now closes the dialog through the Cancel button, which already returns
      // DialogResult.Cancel.
      CancelButton = m_cmdCancel;

      ResumeLayout();
    }

    /// <summary>
    /// Raised by Database.Status after Initialize subscribes. It reloads the tariffs for the
    /// current country, reselects the stored tariff, then refreshes the online label and the
    /// buttons that depend on online access.
    /// </summary>
    private void OnStatusOfOnlineDatabaseChanged(object sender, bool eventArgs)
    {
      m_dgvCountryList.SuspendDrawing();
      m_utgTariffList.BeginUpdate();
      m_viewModel.SelectCountryChangedCommand.Execute(null);
      SelectRowByTariffIdAndVersion(true);
      m_utgTariffList.EndUpdate();
      m_dgvCountryList.ResumeDrawing();

      RefreshHeadlineOnlineOffLine();
      RefreshVisibilityOfOnlineDependedControlsAndColumns();
    }

    private void RefreshHeadlineOnlineOffLine()
    {
      var accessingOnlineDatabase = Database.Status.IsAccessingOnlineDatabase;
      m_tsmiOfflineModeLabel.Text = accessingOnlineDatabase ? Resources.RS_Online : Resources.RS_Offline;
      // No image is shown in online mode; the warning icon marks offline mode only.
      m_tsmiOfflineModeLabel.Image = accessingOnlineDatabase ? null : Images.meldungen_warnung;
    }

    private void InitializeStaticUi()
    {
      m_cmdCancel.Text = Resources.RS_Abbrechen;
      m_cmdSelect.Text = Resources.RS_Auswählen;
      m_chkWithNotAvailableDataSets.Text = Resources.RS_AuchTarifeDieNichtMehrVerfügbarSind;
      m_chkOnlyUserDefinedDataSets.Text = Resources.RS_NurEigeneDatensaetze;
      m_chkAllVersions.Text = Resources.RS_AlleVersionen;
      m_contextCountryGrid.Text = Resources.RS_Neu;
      m_tsbtnChooseColumns.ToolTipText = Resources.RS_SpaltenAuswaehlen;
      m_lblCountries.Text = Resources.RS_Countries + @":";
      m_tsbtnAdd.ToolTipText = Resources.RS_Neu;
      m_tsbtnEdit.ToolTipText = Resources.RS_Bearbeiten;
      m_tsbtnCopy.ToolTipText = Resources.RS_AuswahlKopieren;
      m_tsbtnDelete.ToolTipText = Resources.RS_AuswahlLoeschen;
      m_tslSearching.Text = Resources.RS_Suche;
      m_tslWithPlaceholder.Text = Resources.RS_SucheMitPlatzhalter;
      m_tsmiCopyTariff.Text = Resources.RS_AuswahlKopieren;
      m_tsmiDeleteTariff.Text = Resources.RS_AuswahlLoeschen;
      m_tsmiEditTariff.Text = Resources.RS_Bearbeiten;
      m_tsmiNewTariff.Text = Resources.RS_Neu;
      m_tsmiAddTariffToFavorites.Text = Resources.RS_AuswahlZurFavoritenlisteHinzufuegen;
      m_tsmiDeleteTariffFromFavorites.Text = Resources.RS_AuswahlAusFavoritenlisteEntfernen;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Must be called after ViewModel is assigned, because every line below reads it. Setting a
    /// checkbox's Checked to a different value raises CheckedChanged, so a view model flag that is
    /// true runs the matching toggle handler and its command here.
    /// </summary>
    public void Initialize()
    {
      Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;

      Text = ViewModel.FormCaption;

      m_utgTariffList.BeginUpdate();
      m_utgTariffList.DataSource = ViewModel.TariffsDataTable;
      m_utgTariffList.EndUpdate();

      m_chkOnlyUserDefinedDataSets.Checked = ViewModel.OnlyUserDefinedDataSets;
      m_chkWithNotAvailableDataSets.Checked = ViewModel.WithNotAvailableDatSets;
      m_chkAllVersions.Checked = ViewModel.ShowAllVersionsOfTariffs;

      // Removed again in FormTariffList_Closed so a closed form no longer receives status changes.
      Database.Status.OnlineDatabaseAvailableChanged += OnStatusOfOnlineDatabaseChanged;
      RefreshHeadlineOnlineOffLine();

      Cursor.Current = Cursors.Default;
    }

    public Action OnShowHelp
    {
      get => m_onShowHelp;
      set => m_onShowHelp = value;
    }

    public TariffListViewModel ViewModel
    {
      get => m_viewModel;
      set => m_viewModel = value;
    }

    /// <summary>
    /// Only false changes anything. The help button moves to 6 px left of Cancel: with Cancel at
    /// 131 and help 30 wide, help goes to 95. Select is hidden and Cancel is relabelled, so the
    /// form works as a plain list.
    /// </summary>
    public bool WithProductSelection
    {
      set
      {
        if (!value)
        {
          m_cmdHelp.Left = m_cmdCancel.Left - m_cmdHelp.Width - 6;

          m_cmdSelect.Visible = false;
          m_cmdCancel.Text = Resources.RS_Schliessen;
        }
      }
    }

    /// <summary>
    /// The interface events are forwarded to the Form's own Shown and Closed events.
    /// </summary>
    event EventHandler IFormTariffList<TariffListViewModel>.Shown
    {
      add => Shown += value;
      remove => Shown -= value;
    }

    event EventHandler IFormTariffList<TariffListViewModel>.Closed
    {
      add => Closed += value;
      remove => Closed -= value;
    }

    /// <summary>
    /// Favorites turn green, and read-only rows are then set to gray, so a row that is both
    /// favorite and read-only ends up gray. Rows matching neither keep their previous colour.
    /// </summary>
    private void UpdateTariffFontColor()
    {
      foreach (var row in m_utgTariffList.Rows)
      {
        if ((bool)((DataRowView)row.ListObject).Row[TariffListViewModel.IsFavoriteKey])
          row.Appearance.ForeColor = Color.Green;

        if ((bool)((DataRowView)row.ListObject).Row[TariffListViewModel.IsReadOnlyKey])
          row.Appearance.ForeColor = Color.Gray;
      }
    }

    /// <summary>
    /// Add, copy and edit share one pattern: both grids stop redrawing, the command runs, countries
    /// are rebuilt, and the view model's tariff is reselected with focus.
    /// </summary>
    private void OnClickAddTariff()
    {
      m_utgTariffList.BeginUpdate();
      m_dgvCountryList.SuspendDrawing();

      m_viewModel.NewItemCommand.Execute(null);
      UpdateDataInView();
      SelectRowByTariffIdAndVersion(true);

      m_dgvCountryList.ResumeDrawing();
      m_utgTariffList.EndUpdate();
    }

    private void OnClickCopyTariff()
    {
      m_utgTariffList.BeginUpdate();
      m_dgvCountryList.SuspendDrawing();

      m_viewModel.CopyItemCommand.Execute(null);
      UpdateDataInView();
      SelectRowByTariffIdAndVersion(true);

      m_dgvCountryList.ResumeDrawing();
      m_utgTariffList.EndUpdate();
    }

    private void OnClickEditTariff()
    {
      m_utgTariffList.BeginUpdate();
      m_dgvCountryList.SuspendDrawing();

      m_viewModel.EditItemCommand.Execute(null);
      UpdateDataInView();
      SelectRowByTariffIdAndVersion(true);

      m_dgvCountryList.ResumeDrawing();
      m_utgTariffList.EndUpdate();
    }

    /// <summary>
    /// Deletion runs only when the command allows it, but the view is rebuilt and reselected either
    /// way. The finally block restores the default cursor even when an exception is thrown.
    /// </summary>
    private void DoClickDeleteTariff()
    {
      try
      {
        Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;

        m_utgTariffList.BeginUpdate();
        m_dgvCountryList.SuspendDrawing();

        if (m_viewModel.DeleteItemCommand.CanExecute(null))
          m_viewModel.DeleteItemCommand.Execute(null);

        UpdateDataInView();
        SelectRowByTariffIdAndVersion(true);

        m_dgvCountryList.ResumeDrawing();
        m_utgTariffList.EndUpdate();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void OnHelpRequested(object sender, HelpEventArgs e)
    {
      OnShowHelp?.Invoke();
    }

    private void OnClickAddTariffToFavorites()
    {
      m_viewModel.AddTariffToFavoritesCommand.Execute(null);
      EnableDisableAddRemoveFavoriteTariffMenu();
    }

    private void OnClickRemoveTariffFromFavorites()
    {
      m_viewModel.RemoveTariffFromFavoritesCommand.Execute(null);
      EnableDisableAddRemoveFavoriteTariffMenu();
    }

    /// <summary>
    /// Example: online with a selected tariff that cannot be edited leaves Delete off and Copy on,
    /// and Edit shows the info icon. In offline mode Add, Delete and Copy are off. Edit stays
    /// enabled whenever a tariff is selected, but it shows info unless the tariff is editable and
    /// the database is online.
    /// </summary>
    private void RefreshVisibilityOfOnlineDependedControlsAndColumns()
    {
      var selected = m_viewModel.SelectedTariffId != Guid.Empty;

      m_cmdSelect.Enabled = selected;
      m_tsbtnEdit.Enabled = selected;
      m_tsmiEditTariff.Enabled = selected;

      var accessingOnlineDatabase = Database.Status.IsAccessingOnlineDatabase;
      m_tsbtnAdd.Enabled = accessingOnlineDatabase;
      m_tsmiNewTariff.Enabled = accessingOnlineDatabase;

      if (!accessingOnlineDatabase)
      {
        m_tsbtnDelete.Enabled = false;
        m_tsmiDeleteTariff.Enabled = false;
        m_tsbtnCopy.Enabled = false;
        m_tsmiCopyTariff.Enabled = false;
      }
      else
      {
        m_tsbtnDelete.Enabled = selected && m_viewModel.SelectedTariffCanBeEditedAndDeleted;
        m_tsmiDeleteTariff.Enabled = selected && m_viewModel.SelectedTariffCanBeEditedAndDeleted;
        m_tsbtnCopy.Enabled = selected;
        m_tsmiCopyTariff.Enabled = selected;
      }

      if (m_viewModel.SelectedTariffCanBeEditedAndDeleted & accessingOnlineDatabase)
      {
        m_tsbtnEdit.Image = Images.bearbeiten;
        m_tsmiEditTariff.Image = Images.bearbeiten;
        m_tsbtnEdit.ToolTipText = Resources.RS_Bearbeiten;
        m_tsmiEditTariff.Text = Resources.RS_Bearbeiten;
      }
      else
      {
        m_tsbtnEdit.Image = Images.meldungen_info;
        m_tsmiEditTariff.Image = Images.meldungen_info;
        m_tsbtnEdit.ToolTipText = Resources.RS_Info;
        m_tsmiEditTariff.Text = Resources.RS_Info;
      }

      EnableDisableAddRemoveFavoriteTariffMenu();
    }

    /// <summary>
    /// With no selected tariff both favorite items are off. Otherwise exactly one is on, depending
    /// on whether the tariff is already a favorite.
    /// </summary>
    private void EnableDisableAddRemoveFavoriteTariffMenu()
    {
      if (m_viewModel.SelectedTariffId == Guid.Empty)
      {
        m_tsmiAddTariffToFavorites.Enabled = false;
        m_tsmiDeleteTariffFromFavorites.Enabled = false;
      }
      else
      {
        m_tsmiAddTariffToFavorites.Enabled = m_viewModel.SelectedTariffIsFavorite == false;
        m_tsmiDeleteTariffFromFavorites.Enabled = m_viewModel.SelectedTariffIsFavorite;
      }
    }

    private void OnClickHelp(object sender, EventArgs e)
    {
      OnShowHelp?.Invoke();
    }

    /// <summary>
    /// Rebuilds VisibleColumnsDict from the grid's unhidden columns, in the order of
    /// AllVisibleColumnsDict. Example: if the grid shows column keys A and C and
    /// AllVisibleColumnsDict maps to A, B, C, only the entries for A and C are kept. Ok then runs
    /// with that selection.
    /// </summary>
    private void OnClickChooseColumns()
    {
      var visibleColumnNames = new List<string>();
      foreach (var column in m_utgTariffList.DisplayLayout.Bands[0].Columns)
      {
        if (column.Hidden == false)
          visibleColumnNames.Add(column.Key);
      }

      m_viewModel.VisibleColumnsDict.Clear();
      foreach (var columnName in m_viewModel.AllVisibleColumnsDict)
      {
        if (visibleColumnNames.Contains(columnName.Value))
          m_viewModel.VisibleColumnsDict.Add(columnName.Key, columnName.Value);
      }

      m_viewModel.Ok.Execute(null);
    }

    /// <summary>
    /// Opens the grid's column chooser; OnBeforeColumnChooserDisplayed styles it before it appears.
    /// </summary>
    private void OnClickChooseColumnsFromButton(object sender, EventArgs e)
    {
      m_utgTariffList.ShowColumnChooser(Resources.Spaltenauswahl);
    }

    #region Menu

    private void OnClickAddFavoriteMenu(object sender, EventArgs e)
    {
      OnClickAddTariffToFavorites();
    }

    private void OnClickDeleteFavoriteMenu(object sender, EventArgs e)
    {
      OnClickRemoveTariffFromFavorites();
    }

    private void OnClickEditTariff(object sender, EventArgs e)
    {
      OnClickEditTariff();
    }

    private void OnClickEditTariffFromMenu(object sender, EventArgs e)
    {
      OnClickEditTariff();
    }

    private void OnClickAddTariff(object sender, EventArgs e)
    {
      OnClickAddTariff();
    }

    private void OnClickAddTariffFromMenu(object sender, EventArgs e)
    {
      OnClickAddTariff();
    }

    /// <summary>
    /// Select is the OK button, so it stores the visible column choice and runs Ok before the
    /// dialog closes with DialogResult.OK.
    /// </summary>
    private void OnClickSelect(object sender, EventArgs e)
    {
      OnClickChooseColumns();
    }

    private void OnClickCopyTariff(object sender, EventArgs e)
    {
      OnClickCopyTariff();
    }

    private void OnClickCopyTariffFromMenu(object sender, EventArgs e)
    {
      OnClickCopyTariff();
    }

    private void OnClickDeleteTariff(object sender, EventArgs e)
    {
      DoClickDeleteTariff();
    }

    private void OnClickDeleteTariffFromMenu(object sender, EventArgs e)
    {
      DoClickDeleteTariff();
    }

    #endregion

    #region Search

    /// <summary>
    /// Bound to the search box's Leave event, so leaving the box clears both the text and the view
    /// model's search text.
    /// </summary>
    private void OnClickSearchReset(object sender, EventArgs e)
    {
      m_tstbSearching.Text = string.Empty;
      m_viewModel.SearchText = string.Empty;
    }

    private void OnSearchTextChanged(object sender, EventArgs e)
    {
      if (m_tstbSearching.Focused == false)
        return; // Initialisierung ignorieren

      m_utgTariffList.BeginUpdate();

      m_viewModel.SearchText = m_tstbSearching.Text;
      m_viewModel.SearchChangedCommand.Execute(null);
      // Passing false keeps keyboard focus in the search box. Moving focus to the grid would raise
      // Leave, and OnClickSearchReset would clear the search.
      SelectRowByTariffIdAndVersion(false);

      m_utgTariffList.EndUpdate();
    }

    #endregion

    /// <summary>
    /// Each option toggle stores the checkbox state in the view model, runs that option's command,
    /// and reselects the stored tariff. Changing the availability or ownership filters can change
    /// the country list too, so country redrawing is also suspended.
    /// </summary>
    private void OnToggleShowOnlyUserCreatedTariffs(object sender, EventArgs e)
    {
      m_viewModel.OnlyUserDefinedDataSets = m_chkOnlyUserDefinedDataSets.Checked;

      m_dgvCountryList.SuspendDrawing();
      m_utgTariffList.BeginUpdate();

      m_viewModel.OnlyUserCreatedTariffsChangedCommand.Execute(null);
      SelectRowByTariffIdAndVersion(true);

      m_utgTariffList.EndUpdate();
      m_dgvCountryList.ResumeDrawing();
    }

    private void OnToggleShowNotAvailableTariff(object sender, EventArgs e)
    {
      m_viewModel.WithNotAvailableDatSets = m_chkWithNotAvailableDataSets.Checked;

      m_dgvCountryList.SuspendDrawing();
      m_utgTariffList.BeginUpdate();

      m_viewModel.NotAvailableTariffsTooChangedCommand.Execute(null);
      SelectRowByTariffIdAndVersion(true);

      m_utgTariffList.EndUpdate();
      m_dgvCountryList.ResumeDrawing();
    }

    private void OnToggleShowAllVersions(object sender, EventArgs e)
    {
      m_viewModel.ShowAllVersionsOfTariffs = m_chkAllVersions.Checked;

      m_utgTariffList.BeginUpdate();

      m_viewModel.ShowAllVersionsChangedCommand.Execute(null);
      SelectRowByTariffIdAndVersion(true);

      m_utgTariffList.EndUpdate();
    }

    #region UltraGrid

    /// <summary>
    /// The Id column must hold a string that Guid.Parse accepts, and the Version column a string
    /// int.Parse accepts; otherwise parsing throws.
    /// </summary>
    private void OnSelectTariff(object sender, AfterSelectChangeEventArgs e)
    {
      if (m_isSelecting)
        return; // Nicht beim Suchen/Einsortieren ausführen.

      var selectedRow = m_utgTariffList.ActiveRow;
      if (selectedRow != null)
      {
        m_viewModel.SelectedTariffId = Guid.Parse(((DataRowView)selectedRow.ListObject).Row[TariffListViewModel.IdKey].ToString());
        m_viewModel.SelectedTariffVersion = int.Parse(((DataRowView)selectedRow.ListObject).Row[TariffListViewModel.VersionKey].ToString());

        m_viewModel.SelectedTariffChangedCommand.Execute(null);
        RefreshVisibilityOfOnlineDependedControlsAndColumns();
      }
    }

    /// <summary>
    /// The chooser lists one band only and opens 300 by 400 at screen centre in the program's font
    /// and background colour.
    /// </summary>
    private void OnBeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
    {
      e.Dialog.ColumnChooserControl.DisplayLayout.Appearance.BackColor = ProgramManagement.Gui.Colors.BackGround;
      e.Dialog.ColumnChooserControl.Font = GuiConfig.Instance.AlsavexFont;
      e.Dialog.ColumnChooserControl.Style = ColumnChooserStyle.SingleBand;
      e.Dialog.Width = 300;
      e.Dialog.Height = 400;
      e.Dialog.StartPosition = FormStartPosition.CenterScreen;
    }

    private void OnDoubleClickTariff(object sender, DoubleClickCellEventArgs e)
    {
      OnClickEditTariff();
    }

    /// <summary>
    /// Returns while the band has no columns, before any data source columns exist. A column is
    /// visible only if its key is among the values of VisibleColumnsDict, and it is offered in the
    /// chooser only if its key is among the values of AllVisibleColumnsDict.
    /// </summary>
    private void OnInitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      if (m_utgTariffList.DisplayLayout.Bands[0].Columns.Count == 0)
        return;

      // Shows non-favorite bool columns as localized yes and no text instead of raw true and
      // false.
      var valuesList = new ValueList();
      valuesList.ValueListItems.Add(true, Resources.RS_Ja);
      valuesList.ValueListItems.Add(false, Resources.RS_Nein);

      var visiblePosition = 0;
      foreach (var column in m_utgTariffList.DisplayLayout.Bands[0].Columns)
      {
        column.Hidden = !ViewModel.VisibleColumnsDict.ContainsValue(column.Key);
        column.ExcludeFromColumnChooser = ViewModel.AllVisibleColumnsDict.ContainsValue(column.Key) ? ExcludeFromColumnChooser.False : ExcludeFromColumnChooser.True;

        if (column.DataType == typeof(bool))
        {
          column.CellDisplayStyle = CellDisplayStyle.Default;
          // The favorite column is the only one left editable, 30 px wide, so clicks on it reach
          // OnClickTariff.
          if (column.Key == TariffListViewModel.IsFavoriteKey)
          {
            column.CellActivation = Activation.AllowEdit;
            column.Width = 30;
          }
          else
          {
            column.CellActivation = Activation.NoEdit;
            column.ValueList = valuesList;
          }
        }
        else
        {
          column.CellActivation = Activation.NoEdit;
          column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }

        // Display order is reset to the band's column order: 0, 1, 2 and onward.
        column.Header.VisiblePosition = visiblePosition++;
        column.Header.Appearance.TextHAlign = HAlign.Left;

        column.Layout.Override.RowSelectorAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
        column.Layout.Override.SelectedCellAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
        column.Layout.Override.SelectedRowAppearance.BackColor = ProgramManagement.Gui.Colors.Selection;
        column.Layout.Override.RowEditTemplateUIType = RowEditTemplateUIType.Default;
      }
    }

    /// <summary>
    /// Only clicks on the favorite cell matter. A true value removes the tariff from favorites and
    /// a false value adds it, acting on the view model's selected tariff.
    /// </summary>
    private void OnClickTariff(object sender, ClickCellEventArgs e)
    {
      if (e.Cell.Column.Key != TariffListViewModel.IsFavoriteKey)
        return;

      if ((bool)e.Cell.Value == true)
        m_viewModel.RemoveTariffFromFavoritesCommand.Execute(null);
      else
        m_viewModel.AddTariffToFavoritesCommand.Execute(null);

      EnableDisableAddRemoveFavoriteTariffMenu();
    }

    #endregion

    #region DataGridView

    private void OnClickCountry(object sender, DataGridViewCellEventArgs e)
    {
      // Only the favorite image column (index 0) toggles; a row index below zero is a header
      // click.
      if (e.ColumnIndex != 0)
        return;

      if (m_dgvCountryList.RowCount == 0 || e.RowIndex < 0)
        return;

      m_dgvCountryList.SuspendDrawing();

      var row = m_dgvCountryList.Rows[e.RowIndex];
      var countryViewModel = (CountryViewModel)row.Tag;

      if (countryViewModel.IsFavorite)
        m_viewModel.RemoveCountryFromFavoritesCommand.Execute(null);
      else
        m_viewModel.AddCountryToFavoritesCommand.Execute(null);

      // IsFavorite is read after the command ran, so the image shows the state the command left:
      // image 0 is keyed Favorite and image 1 NoFavorite.
      row.Cells[0].Value = countryViewModel.IsFavorite ? imageList1.Images[0] : imageList1.Images[1];

      EnableDisableAddRemoveFavoriteTariffMenu();

      m_dgvCountryList.ResumeDrawing();
    }

    private void OnChangedSelectionCountry(object sender, EventArgs e)
    {
      try
      {
        // Returning inside the try still reaches the finally block, so the cursor is always reset.
        if (m_isInitialized == false)
          return;

        if (m_isSelecting)
          return; // Nicht beim Suchen/Einsortieren ausführen.

        Cursor.Current = AlsavexCursors.GardazoCursors.WaitCursor;

        if (m_dgvCountryList.SelectedRows.Count == 0)
          return;

        var countryViewModel = (CountryViewModel)m_dgvCountryList.SelectedRows[0].Tag;
        m_viewModel.SelectedCountryId = countryViewModel.Id;

        m_utgTariffList.BeginUpdate();
        // Reloads the tariffs for the new country, refreshes the tariff selection state, then
        // reselects the stored tariff with focus.
        m_viewModel.SelectCountryChangedCommand.Execute(null);
        m_viewModel.SelectedTariffChangedCommand.Execute(null);
        SelectRowByTariffIdAndVersion(true);
        m_utgTariffList.EndUpdate();
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    private void OnShown(object sender, EventArgs e)
    {
      // Set before UpdateDataInView so that later user selections in the country list are handled;
      // the fill itself is still shielded by m_isSelecting.
      m_isInitialized = true;

      UpdateDataInView();
      SelectRowByTariffIdAndVersion(true);
      EnableDisableAddRemoveFavoriteTariffMenu();
    }

    #endregion

    #region Update Controls

    /// <summary>
    /// Clearing and adding rows raises SelectionChanged on the country grid, so m_isSelecting keeps
    /// those events from changing the view model's country. If no row has the stored country id, no
    /// row is selected here.
    /// </summary>
    private void UpdateDataInView()
    {
      // Event deaktivieren wegen SelectCountry
      m_isSelecting = true;
      UpdateDataGridForCountry();

      var selectedCountryId = m_viewModel.SelectedCountryId;
      var rowToBeSelected = m_dgvCountryList.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => ((CountryViewModel)r.Tag).Id == selectedCountryId);
      if (rowToBeSelected != null)
        rowToBeSelected.Selected = true;

      m_isSelecting = false;
    }

    /// <summary>
    /// Clears the grid selection, then activates every row whose id and version match the view
    /// model; only a non-empty id is searched. With focus false, keyboard focus is left where it
    /// is. The flag keeps OnSelectTariff from reacting to ActiveRow changes made here, and colours
    /// and button states are refreshed either way.
    /// </summary>
    private void SelectRowByTariffIdAndVersion(bool focus)
    {
      m_isSelecting = true;
      m_utgTariffList.ActiveRow = null;
      m_utgTariffList.Selected.Rows.Clear();

      if (m_viewModel.SelectedTariffId != Guid.Empty)
      {
        foreach (var row in m_utgTariffList.Rows)
        {
          var rowTariffId = Guid.Parse(((DataRowView)row.ListObject).Row[TariffListViewModel.IdKey].ToString());
          var rowTariffVersion = int.Parse(((DataRowView)row.ListObject).Row[TariffListViewModel.VersionKey].ToString());

          if (rowTariffId == m_viewModel.SelectedTariffId && rowTariffVersion == m_viewModel.SelectedTariffVersion)
          {
            m_utgTariffList.ActiveRow = row;
            m_utgTariffList.ActiveRow.Selected = true;

            if (focus)
              m_utgTariffList.Focus();
          }
        }
      }

      RefreshVisibilityOfOnlineDependedControlsAndColumns();
      UpdateTariffFontColor();
      m_isSelecting = false;
    }

    /// <summary>
    /// Each row keeps its CountryViewModel in Tag, and the selection and favorite handlers read it
    /// back from there. Accessibility names are set only where an accessibility object exists.
    /// </summary>
    private void UpdateDataGridForCountry()
    {
      m_dgvCountryList.Rows.Clear();
      foreach (var country in ViewModel.Countries)
      {
        var index = m_dgvCountryList.Rows.Add();
        var row = m_dgvCountryList.Rows[index];

        row.Tag = country;

        if (row.AccessibilityObject != null)
          row.AccessibilityObject.Name = @"CountryRow " + country.Caption;

        row.Cells[0].Value = country.IsFavorite ? imageList1.Images[0] : imageList1.Images[1];
        row.Cells[1].Value = country.Caption;

        if (row.Cells[1].AccessibilityObject != null)
          row.Cells[1].AccessibilityObject.Name = country.Caption;
      }
    }
    #endregion

    #region Form Events

    private void FormTariffList_Load(object sender, EventArgs e)
    {
      // Restores the saved splitter position on Load; FormTariffList_Closed stores it again.
      m_splitContainer.SplitterDistance = ProgramManagement.Ini.GuiProperties.DbTariffListView.VerticalSliderPosition;
    }

    private void FormTariffList_Closed(object sender, EventArgs e)
    {
      // Form properties and the splitter position are written into the settings before
      // SaveGuiConfigCommand runs, so the save includes them.
      ProgramManagement.Ini.GuiProperties.DbTariffListView.AdoptPropertiesFromForm(this);
      ProgramManagement.Ini.GuiProperties.DbTariffListView.VerticalSliderPosition = m_splitContainer.SplitterDistance;
      m_viewModel.SaveGuiConfigCommand.Execute(null);
      Database.Status.OnlineDatabaseAvailableChanged -= OnStatusOfOnlineDatabaseChanged;
    }

    #endregion

    #endregion
  }
}
