/*
 * Edits one production tariff record: header fields plus three tariff tables (feed-in,
 * consumption, generation), each bound to its own BindingList of ProductionTariffRangeValues. The
 * caller sets ViewModel, CountryDict and the other properties and then calls Initialize.
 * Initialize copies the model into the controls, locks or configures them by the PageStatus given
 * to the constructor, and restores stored window settings. OK runs SaveViewModel, which writes the
 * controls back into ViewModel, and then raises OnOkClick, whose payload decides whether the form
 * shows errors, reports OK or closes. Each grid's Tag ("0", "1", "2") routes its unit combo box to
 * the matching tariff's ZoningUnit.
 */
using AutoMapper;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Contracts;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using my = QuareTix.MeteoSyn.Api;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Implements the tariff edit view for ProductionTariffViewModel. Its window settings are
    /// stored on Closed and reapplied in Initialize.
    /// </summary>
    public class FormProductionTariff : Form, IDbTarifEditView<ProductionTariffViewModel>
    {
        /// <summary>
        /// Taken from the current culture when the form is constructed and inserted into every
        /// value column header by DisplayValuesinDataGridView.
        /// </summary>
        public string Currency = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
        public Dictionary<Guid,string> UtilityCompanyDict { get; set; }
        /// <summary>
        /// Must be set before Initialize. LoadViewModel silently does nothing when it is null, but
        /// SaveViewModel and SetZoningUnit dereference it.
        /// </summary>
        public ProductionTariffViewModel ViewModel { get; set; }
        /// <summary>
        /// Keys are country ids and values are display names. SaveViewModel unboxes the selected
        /// key back to a Guid.
        /// </summary>
        public Dictionary<Guid, string> CountryDict { get; set; }
        /// <summary>
        /// Called with this form from both the help button and the form's HelpRequested event.
        /// </summary>
        public AlsavexShowHelp OnShowHelp { get; set; }
        /// <summary>
        /// Column index of the cell whose editing control was shown last. ColumnRange_KeyPress
        /// treats 2 as the range column and applies separate rules to every other column.
        /// </summary>
        public int currentColumnEdited { get; set; }
        public bool isCurrentlyCellEditing { get; set; } 
        /// <summary>
        /// InitializeComponent must run first because every following line uses designer-created
        /// controls. One DataError handler serves all three grids, so a cell value the bound
        /// property cannot take shows the tariff input message.
        /// </summary>
        public FormProductionTariff(PageStatus viewStatus)
        {
            InitializeComponent();
            isCurrentlyCellEditing = false;
            DataGridViewDataErrorEventHandler dgvDataErrorEventHandler = DataErrorEventHandler;

            feedInTariffGrid.DataError += dgvDataErrorEventHandler;
            consumptionTariffGrid.DataError += dgvDataErrorEventHandler;
            generationTariffGrid.DataError += dgvDataErrorEventHandler;

            // Esc now triggers cancelButton, whose designer DialogResult is Cancel.
            CancelButton = cancelButton;
            _viewStatus = viewStatus;
            GuiConfig.Instance.ConfigureControls(this);

            // The counterpart to ApplyPropertiesToForm in Initialize, so the next opening of this
            // view starts from the current form's state.
            Closed += OnClosed;
            InitRes();
        }

        private void OnClosed(object sender, EventArgs e)
        {
            // Writes this form's properties into the GUI settings entry kept for production
            // tariffs.
            ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ProductionTariff].AdoptPropertiesFromForm(this);
        }

        /// <summary>
        /// Sets every static caption from resources. The key and value column headers set here can
        /// be overwritten later by DisplayValuesinDataGridView once the zoning unit and currency
        /// are known.
        /// </summary>
        private void InitRes()
        {
            Text = Resources.RS_Einspeisetarif;
            InitToolTips();

            closeButton.Text = Resources.RS_Schliessen;
            cancelButton.Text = Resources.RS_Abbrechen;
            okButton.Text = Resources.RS_OK;

            availableCheckBox.Text = Resources.RS_Verfuegbar;

            consumptionRangeColumn.HeaderText = Resources.RS_AbEigenverbrauchsanteilInProzent;
            consumptionKeyColumn.HeaderText = Resources.RS_Ab_LeistungInKW;
            generationRangeColumn.HeaderText = Resources.RS_VergueteterStromanteilInProzent;
            generationKeyColumn.HeaderText = Resources.RS_Ab_LeistungInKW;
            feedInValueColumn.HeaderText = Resources.RS_Verguetung_EuroProKWh;
            createdAtLabel.Text = Resources.RS_ErstelltAm;
            feedInKeyColumn.HeaderText = Resources.RS_Ab_LeistungInKW;
            gradingRadioButton.Text = Resources.RS_Tarifstaffelung;
            zoningRadioButton.Text = Resources.RS_Tarifzonung;
            feedInRangeColumn.HeaderText = Resources.RS_VergueteterStromanteilInProzent;
            expenseRadioButton.Text = Resources.RS_Abgabe;
            remunerationRadioButton.Text = Resources.RS_Verguetung;

            cityLabel.Text = Resources.RS_OrtBzwStadtInAdresse;
            consumptionTariffLabel.Text = Resources.RS_Eigenverbrauch;
            countryLabel.Text = Resources.RS_Land;
            feedInTariffLabel.Text = Resources.RS_Einspeiseverguetung;
            generationTariffLabel.Text = Resources.RS_Grundverguetung;
            nameLabel.Text = Resources.RS_Name;
            installationTypeLabel.Text = Resources.RS_Installationsart;
            payoutDurationLabel.Text = Resources.RS_Auszahlungsdauer;
            yearsLabel.Text = Resources.RS_Jahre;
            dbUserLabel.Text = Resources.RS_BenutzerId;
            validFromLabel.Text = Resources.RS_GueltigAb;
            tariffLimitsLabel.Text = Resources.RS_Tarifgrenzen;

            consumptionValueColumn.HeaderText = Resources.RS_Verguetung_EuroProKWh;
            generationValueColumn.HeaderText = Resources.RS_Verguetung_EuroProKWh;

            versionLabel.Text = Resources.RS_Version;
        }

        private void InitToolTips()
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(addFeedInRowButton, Resources.RS_Zeile_hinzufuegen);
            toolTip1.SetToolTip(addConsumptionRowButton, Resources.RS_Zeile_hinzufuegen);
            toolTip1.SetToolTip(addGenerationRowButton, Resources.RS_Zeile_hinzufuegen);
            toolTip1.SetToolTip(removeFeedInRowButton, Resources.RS_ZeileLoeschen);
        }

        /// <summary>
        /// Locks the controls only for ShowOnly while the feature toggle is off. With the toggle
        /// on, a ShowOnly view falls into the edit branch, yet its unit combos and remove buttons
        /// stay disabled because those check ViewStatus themselves.
        /// </summary>
        private void ApplyViewStatus()
        {
            // Daten nur anzeigen wenn Tarif nicht mehr gültig 
            if (ViewStatus == PageStatus.ShowOnly && !my.FeatureToggle.IsOn("ViewEntriesInComboBoxesAsNormal"))
            {
                dbUserComboBox.Enabled = false;
                countryComboBox.Enabled = false;

                ((System.Windows.Forms.Control)cityTextEditor).Enabled = false;
                ((System.Windows.Forms.Control)installationTypeTextEditor).Enabled = false;
                ((System.Windows.Forms.Control)nameTextEditor).Enabled = false;
                ((System.Windows.Forms.Control)validFromEditor).Enabled = false;
                ((System.Windows.Forms.Control)payoutDurationEditor).Enabled = false;

                zoningPanel.Enabled = false;

                addFeedInRowButton.Enabled = false;
                addConsumptionRowButton.Enabled = false;
                addGenerationRowButton.Enabled = false;
                feedInTariffGrid.ReadOnly = true;
                consumptionTariffGrid.ReadOnly = true;
                generationTariffGrid.ReadOnly = true;

                availableCheckBox.Enabled = false;

                ((System.Windows.Forms.Control)createdAtTextEditor).Enabled = false;

                consumptionTypePanel.Enabled = false;

                // Without an OK button, cancel becomes the close button. Help moves to 10 pixels
                // left of it: with cancel at Left 1017 and help 26 wide, help lands at 981.
                okButton.Visible = false;

                cancelButton.Text = Resources.RS_Schliessen;
                helpButton.Left = cancelButton.Left - (helpButton.Width + 10);

                feedInTariffGrid.ReadOnly = true;

            }
            else
            {
                // Editable grids get the shared edit configuration. Locked grids get ReadOnly
                // instead.
                GuiConfig.Instance.ConfigForEdit(consumptionTariffGrid);
                GuiConfig.Instance.ConfigForEdit(feedInTariffGrid);
                GuiConfig.Instance.ConfigForEdit(generationTariffGrid);
            }
        }

        /// <summary>
        /// The order matters. Controls are filled first, then locked or configured, then stored
        /// window properties are applied. The caller's title is set last, so it replaces the
        /// resource title from InitRes.
        /// </summary>
        public void Initialize(string formTitle)
        {
            LoadViewModel();
            ApplyViewStatus();
            ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ProductionTariff].ApplyPropertiesToForm(this);
            Text = formTitle;
        }
        /// <summary>
        /// Handlers fill the payload: ValidationFailed with ValidationErrorTexts, Saved, and
        /// CloseWindow.
        /// </summary>
        public event EventHandler<OnOkClickPayload> OnOkClick;
        private readonly PageStatus _viewStatus;
        public PageStatus ViewStatus => _viewStatus;
        #region Data processing

        /// <summary>
        /// Copies every model field into the controls and binds each tariff grid. A null ViewModel
        /// leaves the form untouched.
        /// </summary>
        public void LoadViewModel()
        {
            if (ViewModel == null) return;

            countryComboBox.DisplayMember = "Value";
            countryComboBox.ValueMember = "Key";
            // The BindingSource exposes the dictionary's KeyValuePair items, so DisplayMember
            // "Value" shows the name and ValueMember "Key" yields the Guid. The selection is set
            // only after binding, because before that no item exists to match.
            countryComboBox.DataSource = new BindingSource(CountryDict, null);
            countryComboBox.SelectedValue = ViewModel.CountryId;
            countryComboBox.Refresh();

            InitDbUsers();
            nameTextEditor.Text = ViewModel.Name;
            cityTextEditor.Text = ViewModel.City;
            installationTypeTextEditor.Text = ViewModel.InstallationType;
            payoutDurationEditor.Text = ViewModel.PayoutDuration.ToString();
            validFromEditor.Value = ViewModel.ValidFrom;
            zoningRadioButton.Checked = ViewModel.Zoning;
            // The two radio buttons always start in opposite states, driven solely by
            // ViewModel.Zoning.
            gradingRadioButton.Checked = !zoningRadioButton.Checked;
            availableCheckBox.Checked = ViewModel.IsAvailable;
            createdAtTextEditor.Text = ViewModel.UpdatedAt.ToString();
            versionValueLabel.Text = ViewModel.Version.ToString();
            // The hint appears when edits will be stored under another version. For example,
            // Version 3 with SaveAsVersion 4 formats the hint with 3 and 4.
            if (ViewModel.Version != ViewModel.SaveAsVersion)
            {
                versionHintLabel.Visible = true;
                versionHintLabel.Text = string.Format(Resources.RS_SieBearbeitenDerzeitVersionDesDatensatzesAenderungenWerdenAlsVersionGespeichert, ViewModel.Version, ViewModel.SaveAsVersion);
            }
            else
            {
                versionHintLabel.Visible = false;
            }

            // Each call adds a unit combo box over the grid's first header cell and binds a fresh
            // binding list. Passing true keeps the range column visible.
            DisplayValuesinDataGridView(feedInTariffGrid, ViewModel.FeedInTariff, true);
            DisplayValuesinDataGridView(consumptionTariffGrid, ViewModel.ConsumptionTariff, true);
            DisplayValuesinDataGridView(generationTariffGrid, ViewModel.GenerationTariff, true);
            DisplayEigenverbrauchsart(ViewModel.ConsumptionTariff);
            // Remove buttons can only be enabled once the grids hold their rows.
            EnableOrDisableRowAddButton();
        }

        /// <summary>
        /// Fill the database user combobox depending on the view status
        /// </summary>
        private void InitDbUsers()
        {
            // Materialised once so both the selection and the data source use the same entries.
            IDbUsers dbUsers = ProgramManagement.Ini.Db.Users;
            List<DbUserIdEntry> dbUserList = dbUsers.ToList();
            // Starts disabled; only the Create case below enables the user choice.
            dbUserComboBox.Enabled = false;

            DbUserIdEntry dbUserObject = null;

            switch (ViewStatus)
            {
                case PageStatus.Create:
                    dbUserComboBox.Enabled = true;
                    // First throws when there are no database users at all.
                    dbUserObject = dbUserList.First();
                    break;
                case PageStatus.Edit:
                    // Throws when the record's DbUserId is not among the listed users.
                    dbUserObject = dbUserList.First(i => i.Id == ViewModel.DbUserId);
                    break;
                case PageStatus.ShowOnly:
                    // For display only, the combo always gets an item. An empty id gets a
                    // synthetic system-record entry, a known id its real entry, and an unknown id
                    // a single entry labelled as hidden.
                    if (String.IsNullOrEmpty(ViewModel.DbUserId))
                    {
                        dbUserList = new List<DbUserIdEntry> { new DbUserIdEntry(ViewModel.DbUserId, Resources.RS_Keine + Resources.RS_Datenbankbenutzer + Resources.RS_SystemDatensatz) };
                        dbUserObject = dbUserList.First();
                    }
                    else if (dbUsers.Ids.Contains(ViewModel.DbUserId))
                    {
                        dbUserObject = dbUserList.First(i => i.Id == ViewModel.DbUserId);
                    }
                    else
                    {
                        dbUserList = new List<DbUserIdEntry> { new DbUserIdEntry(ViewModel.DbUserId, Resources.RS_Verborgen) };
                        dbUserObject = dbUserList.First();
                    }
                    break;
                default:
                    // Any PageStatus other than the three handled ones is rejected.
                    throw new ArgumentOutOfRangeException(nameof(ViewStatus), ViewStatus, null);
            }

            dbUserComboBox.DisplayMember = "Name";
            dbUserComboBox.ValueMember = "Id";
            dbUserComboBox.DataSource = new BindingSource(dbUserList, null);
            // The object comes from the bound list itself, so the selection matches by reference.
            dbUserComboBox.SelectedItem = dbUserObject;
        }

        /// <summary>
        /// When all three grids are empty, nothing is written and DialogResult is reset to None to
        /// keep the form open. OkButton_Click still raises OnOkClick afterwards.
        /// </summary>
        public void SaveViewModel()
        {
            if (HasValues())
            {

                // SelectedValue is the CountryDict key because ValueMember is "Key", hence the
                // Guid unboxing.
                ViewModel.CountryId = (Guid)countryComboBox.SelectedValue;
                ViewModel.Name = nameTextEditor.Text;
                ViewModel.ValidFrom = validFromEditor.DateTime;
                // ValueMember "Id" makes SelectedValue the user's id string.
                ViewModel.DbUserId = (string)dbUserComboBox.SelectedValue;
                ViewModel.Zoning = zoningRadioButton.Checked;
                ViewModel.PayoutDuration = payoutDurationEditor.Value.ToInt();
                ViewModel.City = cityTextEditor.Text;
                ViewModel.InstallationType = installationTypeTextEditor.Text;
                ViewModel.IsAvailable = availableCheckBox.Checked;
                SaveTariff(feedInTariffGrid, ViewModel.FeedInTariff);
                SaveTariff(consumptionTariffGrid, ViewModel.ConsumptionTariff);
                SaveTariff(generationTariffGrid, ViewModel.GenerationTariff);
                // The consumption tariff alone carries the remuneration-versus-expense choice.
                ViewModel.ConsumptionTariff.IsExpense = expenseRadioButton.Checked;
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// Requires DisplayValuesinDataGridView to have bound the grid first, since the cast yields
        /// null for any other data source. Row edits already live in the shared row objects.
        /// Rebuilding RangeValues picks up rows that were added or removed. Clearing does not empty
        /// the grid, because the binding list holds its own list of the same objects.
        /// </summary>
        public void SaveTariff(DataGridView dataGridView, TariffVm tariff)
        {
            BindingList<ProductionTariffRangeValues> rangeList = dataGridView.DataSource as BindingList<ProductionTariffRangeValues>;
            tariff.RangeValues.Clear();
            foreach (ProductionTariffRangeValues value in rangeList)
            {
                tariff.RangeValues.Add(value);
            }
        }

        private void ShowHelp()
        {
            OnShowHelp?.Invoke(this);
        }

        private void Individual_HelpRequested(object sender, HelpEventArgs e)
        {
            ShowHelp();
        }

        #endregion

        /// <summary>
        /// Binds one tariff to one grid and places a unit selector over the first header cell. The
        /// combo copies the grid's Tag, so its selection later updates the matching tariff. The
        /// handler is attached before SelectedIndex is set, so the initial selection also runs
        /// SetZoningUnit: an empty ZoningUnit selects index 0 and is written back as "kWp". A unit
        /// other than "kWp", "kWh" or empty selects nothing and keeps the designer header.
        /// </summary>
        public void DisplayValuesinDataGridView(DataGridView dataGridView, TariffVm tariff, bool displayRanges )
        {
            ComboBox combo = new ComboBox
            {
                Tag = dataGridView.Tag,
                Enabled = ViewStatus != PageStatus.ShowOnly,
                Visible = true,
            };
            combo.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            // No drop down edit
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.Add(string.Format(Resources.RS_AbLeistung, Resources.RS_kWp));
            combo.Items.Add(Resources.rs_Ab__Energie_in_kWh);

            dataGridView.Controls.Add(combo);
            // Row index -1 addresses the header row, so the combo covers column 0's header cell
            // exactly.
            combo.Location = dataGridView.GetCellDisplayRectangle(0, -1, true).Location;
            combo.Size = dataGridView.Columns[0].HeaderCell.Size;
            GuiConfig.Instance.ConfigureControls(dataGridView);

            // Rows are shown in ascending Key order. For example, keys 10, 0, 5 become 0, 5, 10,
            // and the model list is replaced by this sorted copy.
            tariff.RangeValues = tariff.RangeValues.OrderBy(x => x.Key).ToList();
            BindingList<ProductionTariffRangeValues> rangeList = new BindingList<ProductionTariffRangeValues>();
            foreach (ProductionTariffRangeValues value in tariff.RangeValues)
            {
                rangeList.Add(value);
            }
            if (tariff.ZoningUnit == "kWp" || string.IsNullOrEmpty(tariff.ZoningUnit))
            {
                dataGridView.Columns[0].HeaderText = string.Format(Resources.RS_AbLeistung, Resources.RS_kWp);
                combo.SelectedIndex = 0;
            }

            if (tariff.ZoningUnit == "kWh")
            {
                dataGridView.Columns[0].HeaderText = string.Format(Resources.rs_Ab__Energie_in_kWh, tariff.ZoningUnit);
                combo.SelectedIndex = 1;
            }

            dataGridView.Columns[1].HeaderText = string.Format(Resources.RS_Einspeiseverguetung, Currency);

            // Columns are bound by position in the designer's AddRange order: 0 Key, 1 Value, 2
            // Range, 3 Id. Id stays hidden, and Range shows only when displayRanges is true.
            dataGridView.Columns[0].DataPropertyName = "Key";
            dataGridView.Columns[1].DataPropertyName = "Value";
            dataGridView.Columns[2].DataPropertyName = "Range";
            dataGridView.Columns[3].DataPropertyName = "Id";
            dataGridView.Columns[3].Visible = false;
            dataGridView.Columns[2].Visible = displayRanges;

            // The data source is assigned last, after the property names are mapped.
            dataGridView.DataSource = rangeList;
        }

        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            // The Tag holds the grid's designer Tag string, "0", "1" or "2".
            int tag = comboBox.Tag.ToInt();
            int index = comboBox.SelectedIndex;
            SetZoningUnit(tag, index);
        }

        /// <summary>
        /// Combo index 1 means "kWh", and anything else means "kWp". Index 0 writes the feed-in
        /// tariff, 1 the consumption tariff, and any other value the generation tariff.
        /// </summary>
        private void SetZoningUnit(int index, int comboIndex)
        {
            string zoningUnit = "kWp";
            if (comboIndex == 1)
            {
                zoningUnit = "kWh";
            }
            switch (index)
            {
                case 0:
                    ViewModel.FeedInTariff.ZoningUnit = zoningUnit;
                    break;
                case 1:
                    ViewModel.ConsumptionTariff.ZoningUnit = zoningUnit;
                    break;
                default:
                    ViewModel.GenerationTariff.ZoningUnit = zoningUnit;
                    break;
                
            }
        }
       


        /// <summary>
        /// Shows the consumption tariff's IsExpense flag as one of the two mutually exclusive radio
        /// buttons.
        /// </summary>
        public void DisplayEigenverbrauchsart(TariffVm tariff)
        {
            remunerationRadioButton.Checked = !tariff.IsExpense;
            expenseRadioButton.Checked = tariff.IsExpense;
        }

        /// <summary>
        /// False only when all three grids have no rows; one row in any grid is enough.
        /// </summary>
        private bool HasValues()
        {
            if (feedInTariffGrid.Rows.Count == 0 && consumptionTariffGrid.Rows.Count == 0 && generationTariffGrid.Rows.Count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// The model is saved before the event is raised, so handlers validate and persist current
        /// input.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            SaveViewModel();

            OnOkClickPayload payload = new OnOkClickPayload();
            OnOkClick?.Invoke(this, payload);

            if (payload.ValidationFailed)
            {
                string message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden;
                // The error text is the header followed by a blank line, then one error per line.
                // For example, two errors give "header", an empty line, "err1", "err2".
                message += Environment.NewLine;

                foreach (var validationErrorText in payload.ValidationErrorTexts)
                {
                    message += Environment.NewLine;
                    message += validationErrorText;
                }

                MessageBox.Show(this, message, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here leaves DialogResult untouched, so the form stays open for
                // corrections.
                return;
            }

            // On a modal form, setting DialogResult to OK also ends the dialog. CloseWindow closes
            // the form explicitly.
            if (payload.Saved)
                DialogResult = DialogResult.OK;
            if (payload.CloseWindow)
                Close();
        }

        private void hilfeToolStripButton_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Queues an End keystroke so the caret of a cell entering edit mode sits after its
            // text rather than selecting it.
            SendKeys.Send("{End}");
            isCurrentlyCellEditing = true;
        }

        private void Button_KreditRateHinzufuegenFeedInTariff_Click(object sender, EventArgs e)
        {
            // Each add button appends to its own grid and then refreshes the remove buttons'
            // state.
            AddTariffLine(feedInTariffGrid);
            EnableOrDisableRowAddButton();
        }

        private void Button_KreditRateHinzufuegenConsumptionTariff_Click(object sender, EventArgs e)
        {
            AddTariffLine(consumptionTariffGrid);
            EnableOrDisableRowAddButton();
        }

        private void Button_KreditRateHinzufuegenGenerationTariff_Click(object sender, EventArgs e)
        {
            AddTariffLine(generationTariffGrid);
            EnableOrDisableRowAddButton();
        }

        private void Button_FeedInTariff_Click(object sender, EventArgs e)
        {
            // Removing a row from a bound grid also removes its item from the BindingList, which
            // SaveTariff later copies into the model.
            feedInTariffGrid.Rows.Remove(feedInTariffGrid.CurrentRow);
            EnableOrDisableRowAddButton();
        }

        private void Button_GenerationTariff_Click(object sender, EventArgs e)
        {
            generationTariffGrid.Rows.Remove(generationTariffGrid.CurrentRow);
            EnableOrDisableRowAddButton();
        }

        private void Button_ConsumptionTariff_Click(object sender, EventArgs e)
        {
            consumptionTariffGrid.Rows.Remove(consumptionTariffGrid.CurrentRow);
            EnableOrDisableRowAddButton();
        }

        /// <summary>
        /// Sets only the three remove buttons: each is enabled when its grid has rows and the view
        /// is not ShowOnly.
        /// </summary>
        private void EnableOrDisableRowAddButton()
        {
            removeFeedInRowButton.Enabled = (feedInTariffGrid.Rows.Count > 0) && ViewStatus != PageStatus.ShowOnly;
            removeConsumptionRowButton.Enabled = (consumptionTariffGrid.Rows.Count > 0) && ViewStatus != PageStatus.ShowOnly;
            removeGenerationRowButton.Enabled = (generationTariffGrid.Rows.Count > 0) && ViewStatus != PageStatus.ShowOnly;
        }

        /// <summary>
        /// The new row's Key is the last Key plus 1, or 0 for an empty list. Its Range continues
        /// from the last row while below 100, otherwise resets to the grid's limit: 0 for the
        /// consumption grid and 100 for the others. For example, last Key 10 and Range 99 give Key
        /// 11 and Range 100. On the consumption grid, a last Range of 100 gives Range 0.
        /// </summary>
        private void AddTariffLine(DataGridView dgv)
        {
            string name = dgv.Name;
            BindingList<ProductionTariffRangeValues> bindingList = dgv.DataSource as BindingList<ProductionTariffRangeValues>;
            if (bindingList.Count == 0 || bindingList.Last().Range != 0 || bindingList.Last().Key != 0 || bindingList.Last().Value != 0 || bindingList.Last().Range != 100 || bindingList.Last().Key != 0 || bindingList.Last().Value != 0)
            {
                ProductionTariffRangeValues row = new ProductionTariffRangeValues();
                // The grid is identified by its Name, which the designer sets with nameof, so this
                // comparison matches the consumption grid.
                int limit = name == nameof(consumptionTariffGrid) ? 0 : 100;
                row.Key = bindingList.Count == 0 ? 0 : bindingList[bindingList.Count - 1].Key + 1;
                row.Range = bindingList.Count > 0 && bindingList[bindingList.Count - 1].Range < 100
                    ? bindingList[bindingList.Count - 1].Range + 1
                    : limit;
                bindingList.Add(row);
                EnableOrDisableRowAddButton();
            }
            SetTariffEditing(dgv);
        }

        /// <summary>
        /// Puts the last row's value cell (column 1) into edit mode with its content selected. An
        /// empty list always receives a row in AddTariffLine, so a last row exists here.
        /// </summary>
        private void SetTariffEditing(DataGridView dgv)
        {
            DataGridViewCell cell = dgv.Rows[dgv.Rows.Count - 1].Cells[1];
            dgv.CurrentCell = cell;
            dgv.BeginEdit(true);
        }

        private void DataGridViewTariff_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // CurrentCellAddress.X is the column index the key filter uses.
            currentColumnEdited = (sender as DataGridView).CurrentCellAddress.X;
            // The grid's text editing control derives from TextBox, which the key handler relies
            // on when casting the sender.
            e.Control.KeyPress += new KeyPressEventHandler(ColumnRange_KeyPress);
        }

        private void ColumnRange_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Range column: digits, and control keys such as backspace, are allowed; every other
            // character is rejected.
            if (currentColumnEdited == 2) // Range Column of Data grid view
            {
                string text = string.Empty;
                string textToCheck = (sender as TextBox).Text;

                if (Char.IsDigit(e.KeyChar))
                {
                    // With text selected, the typed digit replaces the selection, so it is allowed
                    // without the limit check.
                    if ((sender as TextBox).Text.Length > 0 && (sender as TextBox).SelectionLength > 0)
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        foreach (char c in textToCheck)
                        {
                            text += c.ToString();
                        }

                        string engeredText = text + e.KeyChar;
                        // Rejects a digit that would push a value of up to three characters above
                        // 100. For example, "10" then "5" gives "105", which is blocked, while "9"
                        // then "9" gives 99, which passes. The designer's MaxInputLength of 3 on
                        // the range columns caps longer entries.
                        if (engeredText.ToFloat() > 100f && engeredText.Length < 4)
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }
                }
                else if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                // Key and value columns accept digits, control keys, '.' and ','.
                if (!char.IsControl(e.KeyChar)
                    && !char.IsDigit(e.KeyChar)
                    && e.KeyChar != '.' && e.KeyChar != ',')
                {
                    e.Handled = true;
                }

                // only allow one decimal point
                if ((e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) || (e.KeyChar == ',' && (sender as TextBox).Text.IndexOf(',') > -1))
                {
                    e.Handled = true;
                } 
            }
        }

        private void DataErrorEventHandler(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shown for any grid cell value that cannot be stored in its bound property.
            MessageBox.Show(Resources.RS_Ungueltige_Tarifeingabe, Resources.RS_Fehlermeldung);
        }

        private void InstallationType_Leave(object sender, EventArgs e)
        {
            // Leaving the installation type empty pulls the focus straight back into it.
            if (installationTypeTextEditor.Text.IsEmpty())
                installationTypeTextEditor.Select();
        }

        private void Name_ValueChanged(object sender, EventArgs e)
        {
            // Emptying the name returns the focus to its editor.
            if (nameTextEditor.Text.IsEmpty())
                nameTextEditor.Select();
        }

        private void ValidFrom_ValueChanged(object sender, EventArgs e)
        {
            // An emptied valid-from editor is selected again.
            if (validFromEditor.Text.IsEmpty())
                validFromEditor.Select();
        }

        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #region DesignerData

        /// <summary>
        /// Disposes the designer container, if any, before the base form's own disposal.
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
        /// Builds the designer layout. Grid Tags "0", "1" and "2" match SetZoningUnit's cases.
        /// AllowUserToAddRows is off, so rows come only from the add buttons. The payout editor
        /// accepts 1 to 99.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle feedInAlternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle feedInColumnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle feedInDefaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle feedInRowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle feedInKeyColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle feedInValueColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle feedInRangeColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle generationAlternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle generationColumnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle generationDefaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle generationRowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle generationKeyColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle generationValueColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle generationRangeColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumptionAlternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumptionColumnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumptionDefaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumptionRowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumptionKeyColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumptionValueColumnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle consumptionRangeColumnStyle = new DataGridViewCellStyle();
            closeButton = new Button();
            mainTableLayoutPanel = new TableLayoutPanel();
            buttonPanel = new Panel();
            versionHintLabel = new Label();
            helpButton = new Button();
            cancelButton = new Button();
            okButton = new Button();
            contentTableLayoutPanel = new TableLayoutPanel();
            versionValueLabel = new Label();
            versionLabel = new Label();
            countryLabel = new UltraLabel();
            countryComboBox = new ComboBox();
            cityLabel = new UltraLabel();
            cityTextEditor = new UltraTextEditor();
            feedInTariffGrid = new DataGridView();
            feedInKeyColumn = new DataGridViewTextBoxColumn();
            feedInValueColumn = new DataGridViewTextBoxColumn();
            feedInRangeColumn = new DataGridViewTextBoxColumn();
            feedInIdColumn = new DataGridViewTextBoxColumn();
            feedInTariffLabel = new UltraLabel();
            generationTariffLabel = new UltraLabel();
            generationTariffGrid = new DataGridView();
            generationKeyColumn = new DataGridViewTextBoxColumn();
            generationValueColumn = new DataGridViewTextBoxColumn();
            generationRangeColumn = new DataGridViewTextBoxColumn();
            generationIdColumn = new DataGridViewTextBoxColumn();
            consumptionTariffLabel = new UltraLabel();
            consumptionTariffGrid = new DataGridView();
            consumptionKeyColumn = new DataGridViewTextBoxColumn();
            consumptionValueColumn = new DataGridViewTextBoxColumn();
            consumptionRangeColumn = new DataGridViewTextBoxColumn();
            consumptionIdColumn = new DataGridViewTextBoxColumn();
            removeConsumptionRowButton = new Button();
            addConsumptionRowButton = new Button();
            addFeedInRowButton = new Button();
            removeFeedInRowButton = new Button();
            addGenerationRowButton = new Button();
            removeGenerationRowButton = new Button();
            tariffLimitsLabel = new UltraLabel();
            zoningPanel = new Panel();
            gradingRadioButton = new RadioButton();
            zoningRadioButton = new RadioButton();
            payoutDurationPanel = new Panel();
            yearsLabel = new UltraLabel();
            payoutDurationEditor = new UltraNumericEditor();
            validFromPanel = new Panel();
            validFromEditor = new UltraDateTimeEditor();
            nameTextEditor = new UltraTextEditor();
            installationTypeTextEditor = new UltraTextEditor();
            payoutDurationLabel = new UltraLabel();
            validFromLabel = new UltraLabel();
            nameLabel = new UltraLabel();
            installationTypeLabel = new UltraLabel();
            dbUserComboBox = new ComboBox();
            dbUserLabel = new UltraLabel();
            availableCheckBox = new CheckBox();
            createdAtLabel = new Label();
            createdAtTextEditor = new UltraTextEditor();
            consumptionTypePanel = new Panel();
            expenseRadioButton = new RadioButton();
            remunerationRadioButton = new RadioButton();
            mainTableLayoutPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            contentTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)cityTextEditor).BeginInit();
            ((ISupportInitialize)feedInTariffGrid).BeginInit();
            ((ISupportInitialize)generationTariffGrid).BeginInit();
            ((ISupportInitialize)consumptionTariffGrid).BeginInit();
            zoningPanel.SuspendLayout();
            payoutDurationPanel.SuspendLayout();
            ((ISupportInitialize)payoutDurationEditor).BeginInit();
            validFromPanel.SuspendLayout();
            ((ISupportInitialize)validFromEditor).BeginInit();
            ((ISupportInitialize)nameTextEditor).BeginInit();
            ((ISupportInitialize)installationTypeTextEditor).BeginInit();
            ((ISupportInitialize)createdAtTextEditor).BeginInit();
            consumptionTypePanel.SuspendLayout();
            SuspendLayout();
            // 
            // closeButton
            // 
            closeButton.Anchor = AnchorStyles.Right;
            closeButton.DialogResult = DialogResult.OK;
            closeButton.FlatStyle = FlatStyle.System;
            closeButton.ImeMode = ImeMode.NoControl;
            closeButton.Location = new Point(-93, -7);
            closeButton.Name = nameof(closeButton);
            closeButton.Size = new Size(80, 25);
            closeButton.TabIndex = 3;
            closeButton.UseVisualStyleBackColor = true;
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.BackColor = Color.Transparent;
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            mainTableLayoutPanel.Controls.Add(buttonPanel, 0, 1);
            mainTableLayoutPanel.Controls.Add(contentTableLayoutPanel, 0, 0);
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.Location = new Point(0, 0);
            mainTableLayoutPanel.Margin = new Padding(2);
            mainTableLayoutPanel.Name = nameof(mainTableLayoutPanel);
            mainTableLayoutPanel.RowCount = 1;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            mainTableLayoutPanel.Size = new Size(1106, 517);
            mainTableLayoutPanel.TabIndex = 3;
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.Add(versionHintLabel);
            buttonPanel.Controls.Add(helpButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.Location = new Point(3, 484);
            buttonPanel.Name = nameof(buttonPanel);
            buttonPanel.Size = new Size(1100, 30);
            buttonPanel.TabIndex = 5;
            // 
            // versionHintLabel
            // 
            versionHintLabel.AutoSize = true;
            versionHintLabel.ForeColor = Color.OrangeRed;
            versionHintLabel.Location = new Point(390, 9);
            versionHintLabel.Name = nameof(versionHintLabel);
            versionHintLabel.Size = new Size(140, 13);
            versionHintLabel.TabIndex = 17;
            // 
            // helpButton
            // 
            helpButton.Anchor = AnchorStyles.Right;
            helpButton.FlatStyle = FlatStyle.System;
            helpButton.Image = Images.help;
            helpButton.ImeMode = ImeMode.NoControl;
            helpButton.Location = new Point(899, 4);
            helpButton.Margin = new Padding(4);
            helpButton.Name = nameof(helpButton);
            helpButton.Size = new Size(26, 25);
            helpButton.TabIndex = 3;
            helpButton.TextImageRelation = TextImageRelation.ImageAboveText;
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += new EventHandler(hilfeToolStripButton_Click);
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.FlatStyle = FlatStyle.System;
            cancelButton.ImeMode = ImeMode.NoControl;
            cancelButton.Location = new Point(1017, 4);
            cancelButton.Name = nameof(cancelButton);
            cancelButton.Size = new Size(80, 25);
            cancelButton.TabIndex = 2;
            cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            okButton.Anchor = AnchorStyles.Right;
            okButton.FlatStyle = FlatStyle.System;
            okButton.ImeMode = ImeMode.NoControl;
            okButton.Location = new Point(932, 4);
            okButton.Name = nameof(okButton);
            okButton.Size = new Size(80, 25);
            okButton.TabIndex = 1;
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);
            // 
            // contentTableLayoutPanel
            // 
            contentTableLayoutPanel.AutoScroll = true;
            contentTableLayoutPanel.ColumnCount = 9;
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 287f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 39f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 156f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 390f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 48f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
            contentTableLayoutPanel.Controls.Add(versionValueLabel, 2, 5);
            contentTableLayoutPanel.Controls.Add(versionLabel, 1, 5);
            contentTableLayoutPanel.Controls.Add(countryLabel, 1, 1);
            contentTableLayoutPanel.Controls.Add(countryComboBox, 2, 1);
            contentTableLayoutPanel.Controls.Add(cityLabel, 1, 2);
            contentTableLayoutPanel.Controls.Add(cityTextEditor, 2, 2);
            contentTableLayoutPanel.Controls.Add(feedInTariffGrid, 6, 1);
            contentTableLayoutPanel.Controls.Add(feedInTariffLabel, 5, 1);
            contentTableLayoutPanel.Controls.Add(generationTariffLabel, 5, 11);
            contentTableLayoutPanel.Controls.Add(generationTariffGrid, 6, 11);
            contentTableLayoutPanel.Controls.Add(consumptionTariffLabel, 5, 6);
            contentTableLayoutPanel.Controls.Add(consumptionTariffGrid, 6, 6);
            contentTableLayoutPanel.Controls.Add(removeConsumptionRowButton, 7, 7);
            contentTableLayoutPanel.Controls.Add(addConsumptionRowButton, 7, 6);
            contentTableLayoutPanel.Controls.Add(addFeedInRowButton, 7, 1);
            contentTableLayoutPanel.Controls.Add(removeFeedInRowButton, 7, 2);
            contentTableLayoutPanel.Controls.Add(addGenerationRowButton, 7, 11);
            contentTableLayoutPanel.Controls.Add(removeGenerationRowButton, 7, 12);
            contentTableLayoutPanel.Controls.Add(tariffLimitsLabel, 1, 14);
            contentTableLayoutPanel.Controls.Add(zoningPanel, 2, 14);
            contentTableLayoutPanel.Controls.Add(payoutDurationPanel, 2, 12);
            contentTableLayoutPanel.Controls.Add(validFromPanel, 2, 11);
            contentTableLayoutPanel.Controls.Add(nameTextEditor, 2, 3);
            contentTableLayoutPanel.Controls.Add(installationTypeTextEditor, 2, 10);
            contentTableLayoutPanel.Controls.Add(payoutDurationLabel, 1, 12);
            contentTableLayoutPanel.Controls.Add(validFromLabel, 1, 11);
            contentTableLayoutPanel.Controls.Add(nameLabel, 1, 3);
            contentTableLayoutPanel.Controls.Add(installationTypeLabel, 1, 10);
            contentTableLayoutPanel.Controls.Add(dbUserComboBox, 2, 7);
            contentTableLayoutPanel.Controls.Add(dbUserLabel, 1, 7);
            contentTableLayoutPanel.Controls.Add(availableCheckBox, 2, 4);
            contentTableLayoutPanel.Controls.Add(createdAtLabel, 1, 6);
            contentTableLayoutPanel.Controls.Add(createdAtTextEditor, 2, 6);
            contentTableLayoutPanel.Controls.Add(consumptionTypePanel, 5, 7);
            contentTableLayoutPanel.Dock = DockStyle.Fill;
            contentTableLayoutPanel.Location = new Point(3, 3);
            contentTableLayoutPanel.Name = nameof(contentTableLayoutPanel);
            contentTableLayoutPanel.RowCount = 17;
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            for (int row = 0; row < 15; row++)
            {
                contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            }
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            for (int row = 0; row < 52; row++)
            {
                contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            }
            contentTableLayoutPanel.Size = new Size(1100, 475);
            contentTableLayoutPanel.TabIndex = 1;
            // 
            // versionValueLabel
            // 
            versionValueLabel.Anchor = AnchorStyles.Left;
            versionValueLabel.Location = new Point(143, 134);
            versionValueLabel.Margin = new Padding(3);
            versionValueLabel.Name = nameof(versionValueLabel);
            versionValueLabel.Size = new Size(100, 21);
            versionValueLabel.TabIndex = 47;
            versionValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // versionLabel
            // 
            versionLabel.Location = new Point(13, 133);
            versionLabel.Margin = new Padding(3);
            versionLabel.Name = nameof(versionLabel);
            versionLabel.Size = new Size(100, 23);
            versionLabel.TabIndex = 46;
            versionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // countryLabel
            // 
            countryLabel.Dock = DockStyle.Fill;
            countryLabel.ImeMode = ImeMode.NoControl;
            countryLabel.Location = new Point(13, 13);
            countryLabel.Name = nameof(countryLabel);
            countryLabel.Size = new Size(124, 24);
            countryLabel.TabIndex = 0;
            // 
            // countryComboBox
            // 
            countryComboBox.Dock = DockStyle.Fill;
            countryComboBox.FormattingEnabled = true;
            countryComboBox.Location = new Point(143, 13);
            countryComboBox.Name = nameof(countryComboBox);
            countryComboBox.Size = new Size(281, 21);
            countryComboBox.TabIndex = 1;
            // 
            // cityLabel
            // 
            cityLabel.Dock = DockStyle.Fill;
            cityLabel.ImeMode = ImeMode.NoControl;
            cityLabel.Location = new Point(13, 43);
            cityLabel.Name = nameof(cityLabel);
            cityLabel.Size = new Size(124, 24);
            cityLabel.TabIndex = 0;
            // 
            // cityTextEditor
            // 
            cityTextEditor.Dock = DockStyle.Fill;
            cityTextEditor.Location = new Point(143, 43);
            cityTextEditor.MaxLength = 255;
            cityTextEditor.Name = nameof(cityTextEditor);
            cityTextEditor.Size = new Size(281, 21);
            cityTextEditor.TabIndex = 2;
            // 
            // feedInTariffGrid
            // 
            feedInTariffGrid.AllowUserToAddRows = false;
            feedInTariffGrid.AllowUserToResizeColumns = false;
            feedInTariffGrid.AllowUserToResizeRows = false;
            feedInAlternatingRowsStyle.BackColor = Color.WhiteSmoke;
            feedInAlternatingRowsStyle.SelectionBackColor = SystemColors.Highlight;
            feedInTariffGrid.AlternatingRowsDefaultCellStyle = feedInAlternatingRowsStyle;
            feedInTariffGrid.BorderStyle = BorderStyle.None;
            feedInColumnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            feedInColumnHeadersStyle.BackColor = SystemColors.Control;
            feedInColumnHeadersStyle.ForeColor = SystemColors.WindowText;
            feedInColumnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            feedInColumnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            feedInColumnHeadersStyle.WrapMode = DataGridViewTriState.True;
            feedInTariffGrid.ColumnHeadersDefaultCellStyle = feedInColumnHeadersStyle;
            feedInTariffGrid.ColumnHeadersHeight = 22;
            feedInTariffGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            feedInTariffGrid.Columns.AddRange(new DataGridViewColumn[] { feedInKeyColumn, feedInValueColumn, feedInRangeColumn, feedInIdColumn });
            feedInDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            feedInDefaultCellStyle.BackColor = SystemColors.Window;
            feedInDefaultCellStyle.ForeColor = SystemColors.ControlText;
            feedInDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            feedInDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            feedInDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            feedInTariffGrid.DefaultCellStyle = feedInDefaultCellStyle;
            feedInTariffGrid.Location = new Point(633, 13);
            feedInTariffGrid.Name = nameof(feedInTariffGrid);
            feedInRowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            feedInRowHeadersStyle.BackColor = SystemColors.Control;
            feedInRowHeadersStyle.ForeColor = SystemColors.WindowText;
            feedInRowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            feedInRowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            feedInRowHeadersStyle.WrapMode = DataGridViewTriState.True;
            feedInTariffGrid.RowHeadersDefaultCellStyle = feedInRowHeadersStyle;
            feedInTariffGrid.RowHeadersVisible = false;
            feedInTariffGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            contentTableLayoutPanel.SetRowSpan(feedInTariffGrid, 5);
            feedInTariffGrid.RowTemplate.Height = 20;
            feedInTariffGrid.ScrollBars = ScrollBars.Vertical;
            feedInTariffGrid.Size = new Size(384, 140);
            feedInTariffGrid.TabIndex = 11;
            feedInTariffGrid.Tag = "0";
            feedInTariffGrid.CellClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
            feedInTariffGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridViewTariff_EditingControlShowing);
            feedInTariffGrid.KeyDown += new KeyEventHandler(DataGridView_KeyDown);
            // 
            // feedInKeyColumn
            // 
            feedInKeyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            feedInKeyColumnStyle.SelectionBackColor = Color.White;
            feedInKeyColumn.DefaultCellStyle = feedInKeyColumnStyle;
            feedInKeyColumn.Name = nameof(feedInKeyColumn);
            feedInKeyColumn.Resizable = DataGridViewTriState.False;
            feedInKeyColumn.Width = 140;
            // 
            // feedInValueColumn
            // 
            feedInValueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            feedInValueColumnStyle.SelectionBackColor = Color.White;
            feedInValueColumn.DefaultCellStyle = feedInValueColumnStyle;
            feedInValueColumn.MaxInputLength = 10;
            feedInValueColumn.Name = nameof(feedInValueColumn);
            feedInValueColumn.Resizable = DataGridViewTriState.False;
            feedInValueColumn.Width = 70;
            // 
            // feedInRangeColumn
            // 
            feedInRangeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            feedInRangeColumnStyle.SelectionBackColor = Color.White;
            feedInRangeColumnStyle.WrapMode = DataGridViewTriState.True;
            feedInRangeColumn.DefaultCellStyle = feedInRangeColumnStyle;
            feedInRangeColumn.MaxInputLength = 3;
            feedInRangeColumn.Name = nameof(feedInRangeColumn);
            // 
            // feedInIdColumn
            // 
            feedInIdColumn.HeaderText = "Id";
            feedInIdColumn.Name = "Id";
            feedInIdColumn.Visible = false;
            feedInIdColumn.Width = 5;
            // 
            // feedInTariffLabel
            // 
            feedInTariffLabel.Dock = DockStyle.Fill;
            feedInTariffLabel.ImeMode = ImeMode.NoControl;
            feedInTariffLabel.Location = new Point(477, 13);
            feedInTariffLabel.Name = nameof(feedInTariffLabel);
            feedInTariffLabel.Padding = new Size(0, 5);
            contentTableLayoutPanel.SetRowSpan(feedInTariffLabel, 2);
            feedInTariffLabel.Size = new Size(150, 54);
            feedInTariffLabel.TabIndex = 7;
            // 
            // generationTariffLabel
            // 
            generationTariffLabel.Dock = DockStyle.Fill;
            generationTariffLabel.ImeMode = ImeMode.NoControl;
            generationTariffLabel.Location = new Point(477, 313);
            generationTariffLabel.Name = nameof(generationTariffLabel);
            generationTariffLabel.Padding = new Size(0, 5);
            contentTableLayoutPanel.SetRowSpan(generationTariffLabel, 2);
            generationTariffLabel.Size = new Size(150, 54);
            generationTariffLabel.TabIndex = 0;
            // 
            // generationTariffGrid
            // 
            generationTariffGrid.AllowUserToAddRows = false;
            generationTariffGrid.AllowUserToResizeColumns = false;
            generationTariffGrid.AllowUserToResizeRows = false;
            generationAlternatingRowsStyle.BackColor = Color.WhiteSmoke;
            generationAlternatingRowsStyle.SelectionBackColor = Color.WhiteSmoke;
            generationTariffGrid.AlternatingRowsDefaultCellStyle = generationAlternatingRowsStyle;
            generationTariffGrid.BorderStyle = BorderStyle.None;
            generationColumnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            generationColumnHeadersStyle.BackColor = SystemColors.Control;
            generationColumnHeadersStyle.ForeColor = SystemColors.WindowText;
            generationColumnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            generationColumnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            generationColumnHeadersStyle.WrapMode = DataGridViewTriState.True;
            generationTariffGrid.ColumnHeadersDefaultCellStyle = generationColumnHeadersStyle;
            generationTariffGrid.ColumnHeadersHeight = 22;
            generationTariffGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            generationTariffGrid.Columns.AddRange(new DataGridViewColumn[] { generationKeyColumn, generationValueColumn, generationRangeColumn, generationIdColumn });
            generationDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            generationDefaultCellStyle.BackColor = SystemColors.Window;
            generationDefaultCellStyle.ForeColor = SystemColors.ControlText;
            generationDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            generationDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            generationDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            generationTariffGrid.DefaultCellStyle = generationDefaultCellStyle;
            generationTariffGrid.Dock = DockStyle.Fill;
            generationTariffGrid.Location = new Point(633, 313);
            generationTariffGrid.Name = nameof(generationTariffGrid);
            generationRowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            generationRowHeadersStyle.BackColor = SystemColors.Control;
            generationRowHeadersStyle.ForeColor = SystemColors.WindowText;
            generationRowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            generationRowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            generationRowHeadersStyle.WrapMode = DataGridViewTriState.True;
            generationTariffGrid.RowHeadersDefaultCellStyle = generationRowHeadersStyle;
            generationTariffGrid.RowHeadersVisible = false;
            generationTariffGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            contentTableLayoutPanel.SetRowSpan(generationTariffGrid, 5);
            generationTariffGrid.RowTemplate.Height = 20;
            generationTariffGrid.ScrollBars = ScrollBars.Vertical;
            generationTariffGrid.Size = new Size(384, 144);
            generationTariffGrid.TabIndex = 13;
            generationTariffGrid.Tag = "2";
            generationTariffGrid.CellClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
            generationTariffGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridViewTariff_EditingControlShowing);
            // 
            // generationKeyColumn
            // 
            generationKeyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            generationKeyColumnStyle.SelectionBackColor = Color.White;
            generationKeyColumn.DefaultCellStyle = generationKeyColumnStyle;
            generationKeyColumn.Name = nameof(generationKeyColumn);
            generationKeyColumn.Resizable = DataGridViewTriState.False;
            generationKeyColumn.Width = 140;
            // 
            // generationValueColumn
            // 
            generationValueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            generationValueColumnStyle.SelectionBackColor = Color.White;
            generationValueColumn.DefaultCellStyle = generationValueColumnStyle;
            generationValueColumn.Name = nameof(generationValueColumn);
            generationValueColumn.Resizable = DataGridViewTriState.False;
            generationValueColumn.Width = 70;
            // 
            // generationRangeColumn
            // 
            generationRangeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            generationRangeColumnStyle.SelectionBackColor = Color.White;
            generationRangeColumn.DefaultCellStyle = generationRangeColumnStyle;
            generationRangeColumn.FillWeight = 17.54385f;
            generationRangeColumn.MaxInputLength = 3;
            generationRangeColumn.Name = nameof(generationRangeColumn);
            // 
            // generationIdColumn
            // 
            generationIdColumn.HeaderText = "Id";
            generationIdColumn.Name = nameof(generationIdColumn);
            generationIdColumn.Visible = false;
            generationIdColumn.Width = 5;
            // 
            // consumptionTariffLabel
            // 
            consumptionTariffLabel.Dock = DockStyle.Fill;
            consumptionTariffLabel.ImeMode = ImeMode.NoControl;
            consumptionTariffLabel.Location = new Point(477, 163);
            consumptionTariffLabel.Name = nameof(consumptionTariffLabel);
            consumptionTariffLabel.Padding = new Size(0, 5);
            consumptionTariffLabel.Size = new Size(150, 24);
            consumptionTariffLabel.TabIndex = 0;
            // 
            // consumptionTariffGrid
            // 
            consumptionTariffGrid.AllowUserToAddRows = false;
            consumptionTariffGrid.AllowUserToResizeColumns = false;
            consumptionTariffGrid.AllowUserToResizeRows = false;
            consumptionAlternatingRowsStyle.BackColor = Color.WhiteSmoke;
            consumptionAlternatingRowsStyle.SelectionBackColor = Color.WhiteSmoke;
            consumptionTariffGrid.AlternatingRowsDefaultCellStyle = consumptionAlternatingRowsStyle;
            consumptionTariffGrid.BorderStyle = BorderStyle.None;
            consumptionColumnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            consumptionColumnHeadersStyle.BackColor = SystemColors.Control;
            consumptionColumnHeadersStyle.ForeColor = SystemColors.WindowText;
            consumptionColumnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            consumptionColumnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            consumptionColumnHeadersStyle.WrapMode = DataGridViewTriState.True;
            consumptionTariffGrid.ColumnHeadersDefaultCellStyle = consumptionColumnHeadersStyle;
            consumptionTariffGrid.ColumnHeadersHeight = 22;
            consumptionTariffGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            consumptionTariffGrid.Columns.AddRange(new DataGridViewColumn[] { consumptionKeyColumn, consumptionValueColumn, consumptionRangeColumn, consumptionIdColumn });
            consumptionDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            consumptionDefaultCellStyle.BackColor = SystemColors.Window;
            consumptionDefaultCellStyle.ForeColor = SystemColors.ControlText;
            consumptionDefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            consumptionDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            consumptionDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            consumptionTariffGrid.DefaultCellStyle = consumptionDefaultCellStyle;
            consumptionTariffGrid.Dock = DockStyle.Fill;
            consumptionTariffGrid.Location = new Point(633, 163);
            consumptionTariffGrid.Name = nameof(consumptionTariffGrid);
            consumptionRowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            consumptionRowHeadersStyle.BackColor = SystemColors.Control;
            consumptionRowHeadersStyle.ForeColor = SystemColors.WindowText;
            consumptionRowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            consumptionRowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            consumptionRowHeadersStyle.WrapMode = DataGridViewTriState.True;
            consumptionTariffGrid.RowHeadersDefaultCellStyle = consumptionRowHeadersStyle;
            consumptionTariffGrid.RowHeadersVisible = false;
            consumptionTariffGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            contentTableLayoutPanel.SetRowSpan(consumptionTariffGrid, 5);
            consumptionTariffGrid.RowTemplate.Height = 20;
            consumptionTariffGrid.ScrollBars = ScrollBars.Vertical;
            consumptionTariffGrid.Size = new Size(384, 144);
            consumptionTariffGrid.TabIndex = 12;
            consumptionTariffGrid.Tag = "1";
            consumptionTariffGrid.CellClick += new DataGridViewCellEventHandler(DataGridView_CellClick);
            consumptionTariffGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridViewTariff_EditingControlShowing);
            // 
            // consumptionKeyColumn
            // 
            consumptionKeyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            consumptionKeyColumnStyle.SelectionBackColor = Color.White;
            consumptionKeyColumn.DefaultCellStyle = consumptionKeyColumnStyle;
            consumptionKeyColumn.Name = nameof(consumptionKeyColumn);
            consumptionKeyColumn.Resizable = DataGridViewTriState.False;
            consumptionKeyColumn.Width = 140;
            // 
            // consumptionValueColumn
            // 
            consumptionValueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            consumptionValueColumnStyle.SelectionBackColor = Color.White;
            consumptionValueColumn.DefaultCellStyle = consumptionValueColumnStyle;
            consumptionValueColumn.Name = nameof(consumptionValueColumn);
            consumptionValueColumn.Resizable = DataGridViewTriState.False;
            consumptionValueColumn.Width = 70;
            // 
            // consumptionRangeColumn
            // 
            consumptionRangeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            consumptionRangeColumnStyle.SelectionBackColor = Color.White;
            consumptionRangeColumn.DefaultCellStyle = consumptionRangeColumnStyle;
            consumptionRangeColumn.MaxInputLength = 3;
            consumptionRangeColumn.Name = nameof(consumptionRangeColumn);
            // 
            // consumptionIdColumn
            // 
            consumptionIdColumn.HeaderText = "Id";
            consumptionIdColumn.Name = nameof(consumptionIdColumn);
            consumptionIdColumn.Visible = false;
            consumptionIdColumn.Width = 5;
            // 
            // removeConsumptionRowButton
            // 
            removeConsumptionRowButton.Anchor = AnchorStyles.Left;
            removeConsumptionRowButton.FlatStyle = FlatStyle.System;
            removeConsumptionRowButton.Image = Images.zeile_entfernen;
            removeConsumptionRowButton.ImeMode = ImeMode.NoControl;
            removeConsumptionRowButton.Location = new Point(1023, 193);
            removeConsumptionRowButton.Name = nameof(removeConsumptionRowButton);
            removeConsumptionRowButton.Size = new Size(26, 24);
            removeConsumptionRowButton.TabIndex = 0;
            removeConsumptionRowButton.TabStop = false;
            removeConsumptionRowButton.TextImageRelation = TextImageRelation.ImageAboveText;
            removeConsumptionRowButton.UseVisualStyleBackColor = true;
            removeConsumptionRowButton.Click += new EventHandler(Button_ConsumptionTariff_Click);
            // 
            // addConsumptionRowButton
            // 
            addConsumptionRowButton.Anchor = AnchorStyles.Left;
            addConsumptionRowButton.FlatStyle = FlatStyle.System;
            addConsumptionRowButton.Image = Images.zeile_hinzufuegen;
            addConsumptionRowButton.ImeMode = ImeMode.NoControl;
            addConsumptionRowButton.Location = new Point(1023, 163);
            addConsumptionRowButton.Name = nameof(addConsumptionRowButton);
            addConsumptionRowButton.Size = new Size(26, 24);
            addConsumptionRowButton.TabIndex = 0;
            addConsumptionRowButton.TabStop = false;
            addConsumptionRowButton.TextImageRelation = TextImageRelation.ImageAboveText;
            addConsumptionRowButton.UseVisualStyleBackColor = true;
            addConsumptionRowButton.Click += new EventHandler(Button_KreditRateHinzufuegenConsumptionTariff_Click);
            // 
            // addFeedInRowButton
            // 
            addFeedInRowButton.Anchor = AnchorStyles.Left;
            addFeedInRowButton.FlatStyle = FlatStyle.System;
            addFeedInRowButton.Image = Images.zeile_hinzufuegen;
            addFeedInRowButton.ImeMode = ImeMode.NoControl;
            addFeedInRowButton.Location = new Point(1023, 13);
            addFeedInRowButton.Name = nameof(addFeedInRowButton);
            addFeedInRowButton.Size = new Size(26, 24);
            addFeedInRowButton.TabIndex = 0;
            addFeedInRowButton.TabStop = false;
            addFeedInRowButton.TextImageRelation = TextImageRelation.ImageAboveText;
            addFeedInRowButton.UseVisualStyleBackColor = true;
            addFeedInRowButton.Click += new EventHandler(Button_KreditRateHinzufuegenFeedInTariff_Click);
            // 
            // removeFeedInRowButton
            // 
            removeFeedInRowButton.Anchor = AnchorStyles.Left;
            removeFeedInRowButton.FlatStyle = FlatStyle.System;
            removeFeedInRowButton.Image = Images.zeile_entfernen;
            removeFeedInRowButton.ImeMode = ImeMode.NoControl;
            removeFeedInRowButton.Location = new Point(1023, 43);
            removeFeedInRowButton.Name = nameof(removeFeedInRowButton);
            removeFeedInRowButton.Size = new Size(26, 24);
            removeFeedInRowButton.TabIndex = 0;
            removeFeedInRowButton.TabStop = false;
            removeFeedInRowButton.TextImageRelation = TextImageRelation.ImageAboveText;
            removeFeedInRowButton.UseVisualStyleBackColor = true;
            removeFeedInRowButton.Click += new EventHandler(Button_FeedInTariff_Click);
            // 
            // addGenerationRowButton
            // 
            addGenerationRowButton.Anchor = AnchorStyles.Left;
            addGenerationRowButton.FlatStyle = FlatStyle.System;
            addGenerationRowButton.Image = Images.zeile_hinzufuegen;
            addGenerationRowButton.ImeMode = ImeMode.NoControl;
            addGenerationRowButton.Location = new Point(1023, 313);
            addGenerationRowButton.Name = nameof(addGenerationRowButton);
            addGenerationRowButton.Size = new Size(26, 24);
            addGenerationRowButton.TabIndex = 0;
            addGenerationRowButton.TabStop = false;
            addGenerationRowButton.TextImageRelation = TextImageRelation.ImageAboveText;
            addGenerationRowButton.UseVisualStyleBackColor = true;
            addGenerationRowButton.Click += new EventHandler(Button_KreditRateHinzufuegenGenerationTariff_Click);
            // 
            // removeGenerationRowButton
            // 
            removeGenerationRowButton.Anchor = AnchorStyles.Left;
            removeGenerationRowButton.FlatStyle = FlatStyle.System;
            removeGenerationRowButton.Image = Images.zeile_entfernen;
            removeGenerationRowButton.ImeMode = ImeMode.NoControl;
            removeGenerationRowButton.Location = new Point(1023, 343);
            removeGenerationRowButton.Name = nameof(removeGenerationRowButton);
            removeGenerationRowButton.Size = new Size(26, 24);
            removeGenerationRowButton.TabIndex = 0;
            removeGenerationRowButton.TabStop = false;
            removeGenerationRowButton.TextImageRelation = TextImageRelation.ImageAboveText;
            removeGenerationRowButton.UseVisualStyleBackColor = true;
            removeGenerationRowButton.Click += new EventHandler(Button_GenerationTariff_Click);
            // 
            // tariffLimitsLabel
            // 
            tariffLimitsLabel.Dock = DockStyle.Fill;
            tariffLimitsLabel.ImeMode = ImeMode.NoControl;
            tariffLimitsLabel.Location = new Point(13, 403);
            tariffLimitsLabel.Name = nameof(tariffLimitsLabel);
            tariffLimitsLabel.Size = new Size(124, 24);
            tariffLimitsLabel.TabIndex = 0;
            // 
            // zoningPanel
            // 
            zoningPanel.Controls.Add(gradingRadioButton);
            zoningPanel.Controls.Add(zoningRadioButton);
            zoningPanel.Dock = DockStyle.Fill;
            zoningPanel.Location = new Point(143, 403);
            zoningPanel.Name = nameof(zoningPanel);
            zoningPanel.Size = new Size(281, 24);
            zoningPanel.TabIndex = 8;
            zoningPanel.TabStop = true;
            // 
            // gradingRadioButton
            // 
            gradingRadioButton.AutoSize = true;
            gradingRadioButton.ImeMode = ImeMode.NoControl;
            gradingRadioButton.Location = new Point(124, 2);
            gradingRadioButton.Name = nameof(gradingRadioButton);
            gradingRadioButton.Size = new Size(92, 17);
            gradingRadioButton.TabIndex = 2;
            gradingRadioButton.TabStop = true;
            gradingRadioButton.UseVisualStyleBackColor = true;
            // 
            // zoningRadioButton
            // 
            zoningRadioButton.AutoSize = true;
            zoningRadioButton.ImeMode = ImeMode.NoControl;
            zoningRadioButton.Location = new Point(1, 2);
            zoningRadioButton.Name = nameof(zoningRadioButton);
            zoningRadioButton.Size = new Size(81, 17);
            zoningRadioButton.TabIndex = 1;
            zoningRadioButton.TabStop = true;
            zoningRadioButton.UseVisualStyleBackColor = true;
            // 
            // payoutDurationPanel
            // 
            payoutDurationPanel.Controls.Add(yearsLabel);
            payoutDurationPanel.Controls.Add(payoutDurationEditor);
            payoutDurationPanel.Dock = DockStyle.Fill;
            payoutDurationPanel.Location = new Point(143, 343);
            payoutDurationPanel.Name = nameof(payoutDurationPanel);
            payoutDurationPanel.Size = new Size(281, 24);
            payoutDurationPanel.TabIndex = 7;
            payoutDurationPanel.TabStop = true;
            // 
            // yearsLabel
            // 
            yearsLabel.ImeMode = ImeMode.NoControl;
            yearsLabel.Location = new Point(51, 7);
            yearsLabel.Name = nameof(yearsLabel);
            yearsLabel.Size = new Size(52, 15);
            yearsLabel.TabIndex = 0;
            // 
            // payoutDurationEditor
            // 
            payoutDurationEditor.Location = new Point(0, 2);
            payoutDurationEditor.MaxValue = 99d;
            payoutDurationEditor.MinValue = 1;
            payoutDurationEditor.Name = nameof(payoutDurationEditor);
            payoutDurationEditor.Size = new Size(45, 21);
            payoutDurationEditor.TabIndex = 1;
            // 
            // validFromPanel
            // 
            validFromPanel.Controls.Add(validFromEditor);
            validFromPanel.Dock = DockStyle.Fill;
            validFromPanel.Location = new Point(143, 313);
            validFromPanel.Name = nameof(validFromPanel);
            validFromPanel.Size = new Size(281, 24);
            validFromPanel.TabIndex = 6;
            validFromPanel.TabStop = true;
            // 
            // validFromEditor
            // 
            validFromEditor.DateTime = new DateTime(2012, 2, 7, 0, 0, 0, 0);
            validFromEditor.Location = new Point(0, 0);
            validFromEditor.MinDate = new DateTime(1999, 1, 1, 0, 0, 0, 0);
            validFromEditor.Name = nameof(validFromEditor);
            validFromEditor.Size = new Size(144, 21);
            validFromEditor.TabIndex = 0;
            validFromEditor.Value = new DateTime(2012, 2, 7, 0, 0, 0, 0);
            validFromEditor.ValueChanged += new EventHandler(ValidFrom_ValueChanged);
            // 
            // nameTextEditor
            // 
            nameTextEditor.Dock = DockStyle.Fill;
            nameTextEditor.Location = new Point(143, 73);
            nameTextEditor.MaxLength = 255;
            nameTextEditor.Name = nameof(nameTextEditor);
            nameTextEditor.Size = new Size(281, 21);
            nameTextEditor.TabIndex = 5;
            nameTextEditor.ValueChanged += new EventHandler(Name_ValueChanged);
            // 
            // installationTypeTextEditor
            // 
            installationTypeTextEditor.Dock = DockStyle.Fill;
            installationTypeTextEditor.Location = new Point(143, 283);
            installationTypeTextEditor.MaxLength = 255;
            installationTypeTextEditor.Name = nameof(installationTypeTextEditor);
            installationTypeTextEditor.Size = new Size(281, 21);
            installationTypeTextEditor.TabIndex = 4;
            installationTypeTextEditor.Leave += new EventHandler(InstallationType_Leave);
            // 
            // payoutDurationLabel
            // 
            payoutDurationLabel.Dock = DockStyle.Fill;
            payoutDurationLabel.ImeMode = ImeMode.NoControl;
            payoutDurationLabel.Location = new Point(13, 343);
            payoutDurationLabel.Name = nameof(payoutDurationLabel);
            payoutDurationLabel.Size = new Size(124, 24);
            payoutDurationLabel.TabIndex = 0;
            // 
            // validFromLabel
            // 
            validFromLabel.Dock = DockStyle.Fill;
            validFromLabel.ImeMode = ImeMode.NoControl;
            validFromLabel.Location = new Point(13, 313);
            validFromLabel.Name = nameof(validFromLabel);
            validFromLabel.Size = new Size(124, 24);
            validFromLabel.TabIndex = 0;
            // 
            // nameLabel
            // 
            nameLabel.Dock = DockStyle.Fill;
            nameLabel.ImeMode = ImeMode.NoControl;
            nameLabel.Location = new Point(13, 73);
            nameLabel.Name = nameof(nameLabel);
            nameLabel.Size = new Size(124, 24);
            nameLabel.TabIndex = 0;
            nameLabel.Text = "Name";
            // 
            // installationTypeLabel
            // 
            installationTypeLabel.Dock = DockStyle.Fill;
            installationTypeLabel.ImeMode = ImeMode.NoControl;
            installationTypeLabel.Location = new Point(13, 283);
            installationTypeLabel.Name = nameof(installationTypeLabel);
            installationTypeLabel.Size = new Size(124, 24);
            installationTypeLabel.TabIndex = 0;
            // 
            // dbUserComboBox
            // 
            dbUserComboBox.FormattingEnabled = true;
            dbUserComboBox.Location = new Point(143, 193);
            dbUserComboBox.Name = nameof(dbUserComboBox);
            dbUserComboBox.Size = new Size(281, 21);
            dbUserComboBox.TabIndex = 3;
            // 
            // dbUserLabel
            // 
            dbUserLabel.Dock = DockStyle.Fill;
            dbUserLabel.ImeMode = ImeMode.NoControl;
            dbUserLabel.Location = new Point(13, 193);
            dbUserLabel.Name = nameof(dbUserLabel);
            dbUserLabel.Size = new Size(124, 24);
            dbUserLabel.TabIndex = 0;
            // 
            // availableCheckBox
            // 
            availableCheckBox.AutoSize = true;
            availableCheckBox.Dock = DockStyle.Fill;
            availableCheckBox.ImeMode = ImeMode.NoControl;
            availableCheckBox.Location = new Point(143, 103);
            availableCheckBox.Name = nameof(availableCheckBox);
            availableCheckBox.Size = new Size(281, 24);
            availableCheckBox.TabIndex = 9;
            availableCheckBox.UseVisualStyleBackColor = true;
            // 
            // createdAtLabel
            // 
            createdAtLabel.AutoSize = true;
            createdAtLabel.Dock = DockStyle.Fill;
            createdAtLabel.ImeMode = ImeMode.NoControl;
            createdAtLabel.Location = new Point(13, 163);
            createdAtLabel.Margin = new Padding(3);
            createdAtLabel.Name = nameof(createdAtLabel);
            createdAtLabel.Size = new Size(124, 24);
            createdAtLabel.TabIndex = 0;
            createdAtLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // createdAtTextEditor
            // 
            createdAtTextEditor.Anchor = AnchorStyles.Left;
            createdAtTextEditor.Location = new Point(143, 164);
            createdAtTextEditor.MaxLength = 255;
            createdAtTextEditor.Name = nameof(createdAtTextEditor);
            createdAtTextEditor.ReadOnly = true;
            createdAtTextEditor.Size = new Size(281, 21);
            createdAtTextEditor.TabIndex = 10;
            createdAtTextEditor.TabStop = false;
            // 
            // consumptionTypePanel
            // 
            consumptionTypePanel.Controls.Add(expenseRadioButton);
            consumptionTypePanel.Controls.Add(remunerationRadioButton);
            consumptionTypePanel.Dock = DockStyle.Fill;
            consumptionTypePanel.Location = new Point(477, 193);
            consumptionTypePanel.Name = nameof(consumptionTypePanel);
            contentTableLayoutPanel.SetRowSpan(consumptionTypePanel, 2);
            consumptionTypePanel.Size = new Size(150, 54);
            consumptionTypePanel.TabIndex = 14;
            // 
            // expenseRadioButton
            // 
            expenseRadioButton.AutoSize = true;
            expenseRadioButton.Location = new Point(4, 30);
            expenseRadioButton.Name = nameof(expenseRadioButton);
            expenseRadioButton.Size = new Size(62, 17);
            expenseRadioButton.TabIndex = 1;
            expenseRadioButton.TabStop = true;
            expenseRadioButton.UseVisualStyleBackColor = true;
            // 
            // remunerationRadioButton
            // 
            remunerationRadioButton.AutoSize = true;
            remunerationRadioButton.Location = new Point(4, 6);
            remunerationRadioButton.Name = nameof(remunerationRadioButton);
            remunerationRadioButton.Size = new Size(74, 17);
            remunerationRadioButton.TabIndex = 0;
            remunerationRadioButton.TabStop = true;
            remunerationRadioButton.UseVisualStyleBackColor = true;
            // 
            // FormProductionTariff
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1106, 517);
            Controls.Add(mainTableLayoutPanel);
            Name = nameof(FormProductionTariff);
            StartPosition = FormStartPosition.CenterParent;
            HelpRequested += new HelpEventHandler(Individual_HelpRequested);
            mainTableLayoutPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            contentTableLayoutPanel.ResumeLayout(false);
            contentTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)cityTextEditor).EndInit();
            ((ISupportInitialize)feedInTariffGrid).EndInit();
            ((ISupportInitialize)generationTariffGrid).EndInit();
            ((ISupportInitialize)consumptionTariffGrid).EndInit();
            zoningPanel.ResumeLayout(false);
            zoningPanel.PerformLayout();
            payoutDurationPanel.ResumeLayout(false);
            payoutDurationPanel.PerformLayout();
            ((ISupportInitialize)payoutDurationEditor).EndInit();
            validFromPanel.ResumeLayout(false);
            validFromPanel.PerformLayout();
            ((ISupportInitialize)validFromEditor).EndInit();
            ((ISupportInitialize)nameTextEditor).EndInit();
            ((ISupportInitialize)installationTypeTextEditor).EndInit();
            ((ISupportInitialize)createdAtTextEditor).EndInit();
            consumptionTypePanel.ResumeLayout(false);
            consumptionTypePanel.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Stays null unless components are added, which Dispose checks for.
        /// </summary>
        private IContainer components = null;
        private Button closeButton;
        private TableLayoutPanel mainTableLayoutPanel;
        private Panel buttonPanel;
        private Button cancelButton;
        private Button okButton;
        private TableLayoutPanel contentTableLayoutPanel;
        private Panel payoutDurationPanel;
        private ComboBox countryComboBox;
        private ComboBox dbUserComboBox;
        private UltraLabel installationTypeLabel;
        private UltraLabel nameLabel;
        private UltraLabel payoutDurationLabel;
        private UltraTextEditor nameTextEditor;
        private UltraLabel feedInTariffLabel;
        private UltraLabel generationTariffLabel;
        private UltraLabel consumptionTariffLabel;
        private Button helpButton;
        private UltraLabel yearsLabel;
        /// <summary>
        /// Read back through ToInt into PayoutDuration, and filled from its ToString on load.
        /// </summary>
        private UltraNumericEditor payoutDurationEditor;
        private UltraLabel validFromLabel;
        /// <summary>
        /// Tag "0": its unit combo writes FeedInTariff.ZoningUnit.
        /// </summary>
        private DataGridView feedInTariffGrid;
        private Panel validFromPanel;
        private UltraDateTimeEditor validFromEditor;
        private UltraLabel tariffLimitsLabel;
        private Panel zoningPanel;
        private RadioButton gradingRadioButton;
        private RadioButton zoningRadioButton;
        /// <summary>
        /// Tag "2": any tag other than 0 or 1 falls to the generation tariff in SetZoningUnit.
        /// </summary>
        private DataGridView generationTariffGrid;
        /// <summary>
        /// Tag "1": its unit combo writes ConsumptionTariff.ZoningUnit.
        /// </summary>
        private DataGridView consumptionTariffGrid;
        private Button addFeedInRowButton;
        private Button addConsumptionRowButton;
        private Button addGenerationRowButton;
        private UltraTextEditor cityTextEditor;
        private UltraTextEditor installationTypeTextEditor;
        private Button removeFeedInRowButton;
        private Button removeGenerationRowButton;
        private Button removeConsumptionRowButton;
        /// <summary>
        /// Maps to ViewModel.IsAvailable in both directions.
        /// </summary>
        private CheckBox availableCheckBox;
        private Label createdAtLabel;
        /// <summary>
        /// Read-only in the designer, it shows ViewModel.UpdatedAt although its label names the
        /// creation time.
        /// </summary>
        private UltraTextEditor createdAtTextEditor;
        private Panel consumptionTypePanel;
        /// <summary>
        /// Checked state becomes ConsumptionTariff.IsExpense on save.
        /// </summary>
        private RadioButton expenseRadioButton;
        private RadioButton remunerationRadioButton;
        private DataGridViewTextBoxColumn consumptionKeyColumn;
        private DataGridViewTextBoxColumn consumptionValueColumn;
        private DataGridViewTextBoxColumn consumptionRangeColumn;
        private DataGridViewTextBoxColumn consumptionIdColumn;
        private DataGridViewTextBoxColumn generationKeyColumn;
        private DataGridViewTextBoxColumn generationValueColumn;
        private DataGridViewTextBoxColumn generationRangeColumn;
        private DataGridViewTextBoxColumn generationIdColumn;
        private DataGridViewTextBoxColumn feedInKeyColumn;
        private DataGridViewTextBoxColumn feedInValueColumn;
        private DataGridViewTextBoxColumn feedInRangeColumn;
        private DataGridViewTextBoxColumn feedInIdColumn;
        private UltraLabel cityLabel;
        private UltraLabel countryLabel;
        private UltraLabel dbUserLabel;
        private Label versionLabel;
        private Label versionValueLabel;
        /// <summary>
        /// Visible only while the version being edited differs from the version it will be saved
        /// as.
        /// </summary>
        private Label versionHintLabel;
        #endregion
    }
}
