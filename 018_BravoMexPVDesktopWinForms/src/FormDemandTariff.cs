/*
 * Edits one electricity purchase tariff, either a demand tariff or a net-metering tariff, held in
 * a DbDemandTarifEditViewModel. The caller sets ViewModel and the lookup dictionaries, then calls
 * Initialize. Initialize adds the weekday row, lets LoadViewModel copy the model into the
 * controls, applies the read-only state and builds the tariff tabs and the time-definition tabs.
 * One UcTarifDef and one UcTOU instance are moved between tab pages as the selection changes, and
 * the tab Selecting and Selected handlers save and reload them. While loading, the inicruler flag
 * mutes the count editors, so setting their values does not rebuild the lists. On OK,
 * SaveViewModel copies the controls back, ValidateTariff checks and adjusts the model, and the
 * OnOkClick subscriber decides whether the record is saved and the window closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using QuareTix.PV.Contracts;
using BravoMex.Infrastructure.Resources.Properties;
using System.Drawing;
using BravoMex.Infrastructure.Messenger;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.Common.Forms;
using System.Linq;
using Company = BravoMex.PV.Models.Company;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.PV.Models.OldModels;
using BravoMex.PV.ProjectModel.Enums;
using static BravoMex.PV.Main.Controller.Database;
using QuareTix.MeteoSyn.Api;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace BravoMex.PV.Desktop.WinForms
    {
    /// <summary>
    /// The view model, CountryDict and UtilityCompanyDict must be assigned before Initialize,
    /// because LoadViewModel binds all three as soon as it runs.
    /// </summary>
    public class FormDemandTariff : Form, QuareTix.PV.Contracts.IDbTarifEditView<DbDemandTarifEditViewModel>
        {
        /// <summary>
        /// Wähungssymbol
        /// </summary>
        public string Currency = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
        /// <summary>
        /// Dient zur Aneigung der Tarifzeit
        /// </summary>
        public ucTOU UcTOU;
        /// <summary>
        /// Dient zur Eingabe der Tarifzeitdefinitionen
        /// </summary>
        public ucTarifDef UcTarifDef;
        /// <summary>
        /// Wenn false, werden Events nicht ausgeführt.
        /// </summary>
        private bool inicruler = true;

        /// <summary>
        /// Clipboard for copying and pasting a tariff's ranges between tariff tabs. It stays null
        /// until the first copy, and while it is null the context menu offers no Paste entry.
        /// </summary>
        private EnergyTariffRangeValuesList savedTarif;
        /// <summary>
        /// Backing field of UtilityCompanyDict. OnCompanySelected replaces it with a new dictionary
        /// ordered by name, so other holders of the old instance do not see later additions.
        /// </summary>
        private Dictionary<Guid, string> market;
        /// <summary>
        /// Backing field of OnShowHelp. The help button and the form's HelpRequested event both
        /// invoke it through ApplicationHelpRequested.
        /// </summary>
        private AlsavexShowHelp onShowHelp;
        private List<BilanzierungsPeriodenDauer> periodenDauer;
        private List<ThreshholdType> thresholdOptions;
        /// <summary>
        /// The model is edited in place. Besides SaveViewModel, the country and period handlers,
        /// tab renaming and count changes write straight into it before OK is pressed.
        /// </summary>
        private DbDemandTarifEditViewModel viewModel;
        /// <summary>
        /// Tritt ein wenn der Nutzer auf 'OK' klickt
        /// </summary>
        public event EventHandler<OnOkClickPayload> OnOkClick;
        /// <summary>
        /// Fixed at construction. It selects the branch in BindDbUsers and in SetReadonlyState, and
        /// it is also passed to the tariff editor.
        /// </summary>
        private readonly PageStatus viewStatus;

        /// <summary>
        /// Konstruckteur der Maske
        /// </summary>
        public FormDemandTariff(PageStatus viewStatus)
            {
            // The designer controls must exist before any line below touches them.
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            // The content table grows to fit its controls and does not scroll itself, so scrolling
            // is left to the main panel that contains it.
            contentTableLayoutPanel.AutoScroll = false;
            contentTableLayoutPanel.AutoSize = true;

            mainTableLayoutPanel.AutoScroll = true;
            mainTableLayoutPanel.AutoSize = false;
            mainTableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Both shared editors are created only once, here. Later code moves these same
            // instances between tab pages and never creates one per tab.
            UcTarifDef = new ucTarifDef(viewStatus);
            UcTarifDef.Dock = DockStyle.Fill;
            UcTOU = new ucTOU();
            // Esc triggers cancelButton. Its DialogResult is Cancel, so a modal dialog closes
            // without running the OK path.
            CancelButton = cancelButton;
            // Large maxima are set before any value is loaded, so normal prices never need
            // SetEditorValue to widen the range.
            minimumPriceEditor.Maximum = new decimal(999999999999999L);
            Platzhalter4.Maximum = new decimal(999999999999999L);
            demandTariffEditor.Maximum = new decimal(999999999999999L);
            // Texts are set once, here. SetReadonlyState later replaces the cancel caption in view
            // mode and Initialize replaces the window title, so those calls must come after this
            // one.
            LocalizeTexts();
            this.viewStatus = viewStatus;
            Shown += FormDemandTariff_Shown;
            Closed += FormDemandTariff_Closed;
            }

        /// <summary>
        /// Fenster öffnet sich.
        /// </summary>
        private void FormDemandTariff_Shown(object c, EventArgs e)
            {
            // Registration happens only while the window is shown, and it is removed in Closed, so
            // a closed form gets no supplier selections.
            MessengerService.ApplicationMessenger.Register<DbEntrySelectedMessage<Company>>(this, OnCompanySelected);
            }

        /// <summary>
        /// Fenster schließt sich
        /// </summary>
        private void FormDemandTariff_Closed(object c, EventArgs e)
            {
            // Window layout is stored separately for net-metering and demand tariffs. Initialize
            // restores it from the same key.
            if (ViewModel.IsNetMetering)
                {
                ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.NetMeteringTariff].AdoptPropertiesFromForm(this);
                }
            else
                {
                ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.DemandTariff].AdoptPropertiesFromForm(this);
                }

            // Unregister removes every message registration this form holds. That matches the
            // single Register made in the Shown handler, so reopening and closing does not pile up
            // handlers.
            MessengerService.ApplicationMessenger.Unregister(this);
            }

        /// <summary>
        /// Handles a supplier delivered through the application messenger. The supplier is added to
        /// the lookup only when its id is new, but the model's supplier id and name are set in both
        /// cases, and the combo is then rebound.
        /// </summary>
        private void OnCompanySelected(DbEntrySelectedMessage<Company> payload)
            {
            if (!UtilityCompanyDict.ContainsKey(payload.Model.Id))
                {
                UtilityCompanyDict.Add(payload.Model.Id, payload.Model.Name);
                // The dictionary is rebuilt sorted by name, so the new supplier appears in
                // alphabetical order in the combo.
                UtilityCompanyDict = UtilityCompanyDict.OrderBy(c => c.Value).ToDictionary(c => c.Key, c => c.Value);
                }

            // The model is updated before rebinding, because BindUtilityCompanies selects the
            // entry whose key equals ViewModel.UtilityCompanyId.
            ViewModel.UtilityCompanyId = payload.Model.Id;
            ViewModel.UtilityCompanyName = payload.Model.Name;
            BindUtilityCompanies();
            }

        /// <summary>
        /// Schreiben der übergebenen Texte in der GUI
        /// </summary>
        private void LocalizeTexts()
            {
            // This title is temporary. SetNetMeteringTitle may change it, and the last statement
            // of Initialize overwrites it with formTitle.
            Text = Resources.RS_Bezugstarif;
            closeButton.Text = Resources.RS_Schliessen;
            cancelButton.Text = Resources.RS_Abbrechen;
            okButton.Text = Resources.RS_OK;
            // Clearing first stops a second call from duplicating the entries. If a step is added
            // or reordered, the division and multiplication by 15 in LoadViewModel and
            // SaveViewModel no longer match the items.
            PointsOfTimeCombobox.Items.Clear();
            PointsOfTimeCombobox.Items.Add(string.Format(Resources.RS_plus_X_Minuten, 0));
            PointsOfTimeCombobox.Items.Add(string.Format(Resources.RS_plus_X_Minuten, 15));
            PointsOfTimeCombobox.Items.Add(string.Format(Resources.RS_plus_X_Minuten, 30));
            PointsOfTimeCombobox.Items.Add(string.Format(Resources.RS_plus_X_Minuten, 45));

            SaldieniKannIn.Text = Resources.RS_UeberschussKannInEinemSpäterenMonatGenutztWerden;
            availableCheckBox.Text = Resources.RS_Verfuegbar;

            // The designer adds the columns starting with SoCol, so cell index 0 and WochenTage[0]
            // belong to the So column. The headers are set by column name, so the order of these
            // statements does not matter.
            MoCol.HeaderText = Resources.RS_MoWochentag;
            DiCol.HeaderText = Resources.RS_DiWochentag;
            MiCol.HeaderText = Resources.RS_MiWochentag;
            DoCol.HeaderText = Resources.RS_DoWochentag;
            FrCol.HeaderText = Resources.RS_FrWochentag;
            SaCol.HeaderText = Resources.RS_SaWochentag;
            SoCol.HeaderText = Resources.RS_SoWochentag;

            minimumAmountLabel.Text = Resources.RS_Mindestmenge;
            weekdayAssignmentLabel.Text = Resources.RS_ZuordnungTarifzeitendefinitionen;
            createdAtLabel.Text = Resources.RS_ErstelltAm;
            thresholdTypeLabel.Text = Resources.RS_ArtDerEinspeisungsobergrenze;
            thresholdLabel.Text = Resources.RS_Einspeisungsobergrenze;
            GmtTimeshiftLabel.Text = Resources.RS_Zeitverschiebung;

            commercialRadioButton.Text = Resources.RS_Gewerbe;
            privateRadioButton.Text = Resources.RS_Privat;

            tieredTariffRadioButton.Text = Resources.RS_Staffeltarif;
            zoneTariffRadioButton.Text = Resources.RS_Zonentarif;
            baseTariffLabel.Text = Resources.RS_Grundpreis;
            cityLabel.Text = Resources.RS_OrtBzwStadtInAdresse;
            countryLabel.Text = Resources.RS_Land;
            surplusCompensationLabel.Text = Resources.RS_VerguetungFuerUeberschuss;
            userIdLabel.Text = Resources.RS_BenutzerId;
            consumerTypeLabel.Text = Resources.RS_Verbrauchsart;
            utilityCompanyLabel.Text = Resources.RS_Energieversorger;
            nameLabel.Text = Resources.RS_Name;
            timeDefinitionCountLabel.Text = Resources.RS_AnzahlUnterschiedlicherTarifzeitdefinitionen;
            tariffTimeCountLabel.Text = Resources.RS_AnzahlZeitlichUnterschiedlicherTarifzeiten;
            consumptionDependentLabel.Text = Resources.RS_BeiVerbrauchsabhaengigemArbeitspreis;
            versionLabel.Text = Resources.RS_Version;
            }

        /// <summary>
        /// Übergabeparameter
        /// </summary>
        public Dictionary<Guid, string> CountryDict { get; set; }
        /// <summary>
        /// Rückgabe des gewünschten Hilfethemas
        /// </summary>
        public AlsavexShowHelp OnShowHelp
            {
            get { return onShowHelp; }
            set { onShowHelp = value; }
            }
        /// <summary>
        /// Übergabeparameter
        /// </summary>
        public List<BilanzierungsPeriodenDauer> PeriodenDauer
            {
            get { return periodenDauer; }
            set { periodenDauer = value; }
            }
        /// <summary>
        /// Übergabeparameter
        /// </summary>
        public List<ThreshholdType> ThresholdOptions
            {
            get { return thresholdOptions; }
            set { thresholdOptions = value; }
            }
        /// <summary>
        /// Das bearbeitete ViewModel
        /// </summary>
        public DbDemandTarifEditViewModel ViewModel
            {
            get { return viewModel; }
            set { viewModel = value; }
            }
        /// <summary>
        /// kopieren des ausgewählten Tarifes
        /// </summary>
        private void CopyTariffMenuItem_Click(object c, EventArgs e)
            {
            // aktTarriffDef is the index of the tariff the shared editor currently shows, so the
            // copy comes from the selected tab.
            UcTarifDef.savetoViewModell();
            // The editor is saved first, so the copy holds the values currently on screen.
            savedTarif = CopyTariff(ViewModel.HtNt.EnergyTariffRanges[UcTarifDef.aktTarriffDef]);
            // The menu is built per right-click with Ctrl. Removing it afterwards stops it from
            // appearing on a plain right-click, which means rename.
            tariffsTabControl.ContextMenuStrip = null;
            }
        /// <summary>
        /// einfügen des kopierten Tarifes
        /// </summary>
        private void PasteTariffMenuItem_Click(object c, EventArgs e)
            {
            // The tariff at the editor's current index is changed in place, so the return value is
            // not needed.
            PasteSavedTariff(ViewModel.HtNt.EnergyTariffRanges[UcTarifDef.aktTarriffDef]);
            // Reloads the shared editor, so the pasted ranges appear on screen at once.
            RebindTimeDefinitionTabs(UcTarifDef.aktTarriffDef);
            // The count editor is unchanged, so rebuilding the tabs adds or removes no tariff. It
            // selects the same index again.
            RebindTariffsAndTimeDefinition(UcTarifDef.aktTarriffDef, false);
            // Clearing the menu means the next plain right-click goes to the rename branch in
            // TariffsTabControl_MouseDown and does not open this menu.
            tariffsTabControl.ContextMenuStrip = null;
            }
        /// <summary>
        /// Bidnet die Daten in dem Combobox an die GUI
        /// </summary>
        public void BindThresholdType()
            {
            // The list holds one entry per ThreshholdType, in the order Enum.GetValues returns
            // them. ThreeThresholds_SelectedIndexChanged and UpdateThresholdUnitLabel depend on
            // that order through fixed indexes.
            List<BilanzierungsThreshold> thhold = new List<BilanzierungsThreshold>();

            foreach (ThreshholdType ss1 in Enum.GetValues(typeof(ThreshholdType)))
                {
                thhold.Add(new BilanzierungsThreshold(ss1));
                }

            // With Type as ValueMember, SelectedValue is a ThreshholdType. SaveViewModel stores
            // its ToString result, which is the enum name.
            ThreeThresholds.DataSource = new BindingSource(thhold, null);
            ThreeThresholds.DisplayMember = "Description";
            ThreeThresholds.ValueMember = "Type";

            // The stored name is parsed case-insensitively, and a name that matches no enum member
            // makes Enum.Parse throw. When the stored value is null, the combo keeps the selection
            // made by binding.
            if (ViewModel.ThresholdType_1 != null)
                ThreeThresholds.SelectedValue = (ThreshholdType)Enum.Parse(typeof(ThreshholdType), ViewModel.ThresholdType_1, true);
            // The label is updated explicitly, so it matches the selection even when assigning
            // SelectedValue leaves the index unchanged and raises no event.
            UpdateThresholdUnitLabel();
            }
        /// <summary>
        /// Blendet die View ein
        /// </summary>
        public void DisplayNetMeteringParameters()
            {
            // In the designer, netMeteringGroupBox is a direct child carrying this tag. For a
            // plain demand tariff the whole group is hidden, including the compensation, threshold
            // and period controls inside it.
            foreach (Control c in contentTableLayoutPanel.Controls)
                {
                if (c.Tag != null)
                    {
                    // Top-level controls tagged "DemandTariffOnly" are hidden unless the tariff is
                    // net metering. Untagged controls are never touched here, and only direct
                    // children of the panel are checked.
                    c.Visible = (ViewModel.IsNetMetering || c.Tag.ToString() != "DemandTariffOnly");
                    }
                }
            // The period combo sits inside the net-metering group, so this line matters only when
            // that group is shown.
            PeriodenCombobox.Visible = ViewModel.IsNetMetering;
            }
        /// <summary>
        /// Ladet die ViewModel in die GUI
        /// </summary>
        public void LoadViewModel()
            {
            // While the flag is false, the ValueChanged handlers of the two count editors do
            // nothing. This keeps setting their values during loading from rebuilding tariffs and
            // definitions. If ViewModel is null, the method returns here and the flag stays false.
            inicruler = false;
            if (ViewModel == null) return;

            // DisplayMember and ValueMember are set before DataSource, so the binding uses them
            // from the start and SelectedValue is the Guid key.
            CountryCombo.DisplayMember = "Value";
            CountryCombo.ValueMember = "Key";
            CountryCombo.DataSource = new BindingSource(CountryDict, null);
            CountryCombo.SelectedValue = ViewModel.CountryId;

            BindUtilityCompanies();
            // MandatingCo holds the tariff name, and SaveViewModel writes it back to
            // ViewModel.Name.
            MandatingCo.Text = ViewModel.Name;
            cityTextEditor.Text = ViewModel.City;
            // Every customer type other than Commercial checks the private button. SaveViewModel
            // then writes that back as Residential.
            commercialRadioButton.Checked = ViewModel.TypeOfCostumer == TypeOfCostumer.Commercial;
            privateRadioButton.Checked = !commercialRadioButton.Checked;
            MindestartPreisTypCombobox.Items.Clear();
            MindestartPreisTypCombobox.Items.Add(Currency + "/" + Resources.RS_Jahr);
            if (ViewModel.IsNetMetering)
                {
                // The kWh-per-month unit exists only for net-metering tariffs. SelectedIndex below
                // casts MinimumPriceUnit to an index into this list, so the order of the items
                // must match the enum.
                MindestartPreisTypCombobox.Items.Add("kWh/" + Resources.RS_Monat);
                }
            // For a tariff that is not net metering the list holds only one item, so index 0 is
            // the only valid unit there.
            MindestartPreisTypCombobox.SelectedIndex = (int)ViewModel.MinimumPriceUnit;
            SetEditorValue(ViewModel.MinimumPrice, minimumPriceEditor);
            SetEditorValue(ViewModel.BaseTariff, Platzhalter4);
            baseTariffUnitLabel.Text = Currency + "/" + Resources.RS_Monat;

            // The count editors are set from the list sizes while handlers are off, so the lists
            // are not trimmed or padded during loading.
            SetEditorValue(ViewModel.HtNt.TarriffZoneDefList.Count, TarrifAktiv);
            SetEditorValue(ViewModel.HtNt.EnergyTariffRanges.Count, TarrifDefNumericEditor);
            zoneTariffRadioButton.Checked = ViewModel.Zoning;
            tieredTariffRadioButton.Checked = !zoneTariffRadioButton.Checked;
            // Both shared editors get the same model instance, so their edits land directly in
            // ViewModel.HtNt.
            UcTarifDef.ViewModel = ViewModel;
            UcTOU.ViewModel = ViewModel;
            // The time editor gets the first definition only when the list is not empty.
            if (ViewModel.HtNt.TarriffZoneDefList.Count > 0)
                {
                UcTOU.TarriffZoneDef = ViewModel.HtNt.TarriffZoneDefList[0];
                }
            if (ViewModel.HtNt.EnergyTariffRanges.Count > 0)
                {
                // The tariff editor starts on the first tariff, but only if one exists.
                UcTarifDef.aktTarriffDef = 0;
                }
            UcTarifDef.loadViewModell();

            // Runs before the grid is filled. It resets days that point at a definition that does
            // not exist and builds the column items for the current count, so the values written
            // next are among each column's items.
            RebindWeekdays();
            // Row 0 must already exist. Initialize adds it before calling LoadViewModel.
            for (int i = 0; i < ViewModel.HtNt.WochenTage.GetLength(0); i++)
                {
                weekdaysGrid.Rows[0].Cells[i].Value = ViewModel.HtNt.WochenTage[i];
                }

            // The offset is stored in minutes and the combo holds 0, 15, 30 and 45 minutes in that
            // order, so 30 minutes selects index 2. Values between the steps truncate, so 20 also
            // selects index 1.
            PointsOfTimeCombobox.SelectedIndex = ViewModel.HtNt.TimePlusXMinutes / 15;

            // Clear sets the selection to -1. The assignment below therefore raises
            // PeriodenCombobox_SelectedIndexChanged, which writes the same duration back, sets the
            // tariff editor header and updates the rollover box.
            PeriodenCombobox.Items.Clear();
            PeriodenCombobox.Items.Add(Resources.RS_jährliche_Bilanzierung);
            PeriodenCombobox.Items.Add(Resources.RS_monatliche_Bilanzierung);
            // Any duration other than Jaehrlich selects the monthly item.
            PeriodenCombobox.SelectedIndex = ViewModel.PeriodicDuration == BilanzierungsPeriodenDauer.Jaehrlich ? 0 : 1;

            SetEditorValue(ViewModel.DemandTariff, demandTariffEditor);
            demandTariffUnitLabel.Text = Currency + "/kWh";

            DisplayNetMeteringParameters();
            // The threshold combo is rebound on every load, so it always offers the full enum
            // list.
            BindThresholdType();

            SetEditorValue(ViewModel.ThresholdValue_1, thresholdValueEditor);

            SaldieniKannIn.Checked = ViewModel.SaldoRollover;
            availableCheckBox.Checked = ViewModel.IsAvailable;

            // Shown in the read-only editor, formatted with the current culture.
            updatedAtTextEditor.Text = ViewModel.UpdatedAt.ToString();
            versionValueLabel.Text = ViewModel.Version.ToString();

            // A differing save version means this version is being edited and changes will be
            // saved under another version. The label tells the user this.
            if (ViewModel.Version != ViewModel.SaveAsVersion)
                {
                ReadonlyStateLabel.Visible = true;
                ReadonlyStateLabel.Text = string.Format(Resources.RS_SieBearbeitenDerzeitVersionDesDatensatzesAenderungenWerdenAlsVersionGespeichert, ViewModel.Version, ViewModel.SaveAsVersion);
                }
            else
                {
                ReadonlyStateLabel.Visible = false;
                }

            BindDbUsers();
            // This uses the period combo's index. UpdateTimeDefinitionVisibility, called later
            // from Initialize, applies the same monthly rule from the model.
            UpdateSaldoRolloverVisibility();


            // Handlers react to user edits again only after every control holds the model's
            // values.
            inicruler = true;
            }

        /// <summary>
        /// Widens the editor's range when the stored value lies outside it, so assigning Value
        /// cannot fail for data saved under other limits. For example, a stored 5 with a Minimum of
        /// 10 lowers the Minimum to 5.
        /// </summary>
        private void SetEditorValue(double baseTariff, AlsavexNumericEditor control)
            {
            // The cast from double throws OverflowException for NaN, infinity or values outside
            // decimal's range. Integer counts reach this method through an implicit conversion to
            // double.
            decimal value = (decimal)baseTariff;
            // The limits are widened before Value is assigned, so the assignment sees a range that
            // already contains the value. For example, 14 stored tariffs raise
            // TarrifDefNumericEditor's Maximum from 12 to 14.
            if (value > control.Maximum)
                {
                control.Maximum = value;
                }
            if (value < control.Minimum)
                {
                control.Minimum = value;
                }
            control.Value = value;
            }
        /// <summary>
        /// Überträgt den Inhalt der GUI in die ViewModel
        /// </summary>
        public void SaveViewModel()
            {
            // These are unboxing casts. Each combo needs a bound selection, as LoadViewModel and
            // BindUtilityCompanies set up, or the cast throws.
            ViewModel.CountryId = (Guid)CountryCombo.SelectedValue;
            // For records without a user id, or with a hidden one, BindDbUsers binds a single
            // placeholder entry that holds the stored id, so that id is written back unchanged.
            ViewModel.DbUserId = (string)dbUserIdCombo.SelectedValue;
            ViewModel.UtilityCompanyId = (Guid)utilityCompanyCombo.SelectedValue;
            ViewModel.City = cityTextEditor.Text;
            ViewModel.Name = MandatingCo.Text;
            ViewModel.IsAvailable = availableCheckBox.Checked;
            // If neither or both radio buttons are checked, the stored customer type stays
            // unchanged.
            if (commercialRadioButton.Checked && !privateRadioButton.Checked)
                ViewModel.TypeOfCostumer = TypeOfCostumer.Commercial;
            else if (!commercialRadioButton.Checked && privateRadioButton.Checked)
                ViewModel.TypeOfCostumer = TypeOfCostumer.Residential;

            // Platzhalter4 holds the base tariff, because LoadViewModel fills it from BaseTariff.
            // The decimal values convert to double without an exception.
            ViewModel.BaseTariff = (double)Platzhalter4.Value;
            ViewModel.MinimumPrice = (double)minimumPriceEditor.Value;
            // This reverses the cast in LoadViewModel. Index 1, kWh per month, exists only for
            // net-metering tariffs.
            ViewModel.MinimumPriceUnit = (MindestPreisUnit)MindestartPreisTypCombobox.SelectedIndex;

            // The shared editor writes the ranges of the tariff on screen into the model, so
            // ValidateTariff and the OK subscriber see them.
            UcTarifDef.savetoViewModell();

            for (int i = 0; i < ViewModel.HtNt.WochenTage.GetLength(0); i++)
                {
                // The grid holds the strings "1" to "7", and they are stored back as text.
                ViewModel.HtNt.WochenTage[i] = weekdaysGrid.Rows[0].Cells[i].Value.ToString();
                }

            // Inverse of the load mapping: index 3 is stored as 45 minutes.
            ViewModel.HtNt.TimePlusXMinutes = PointsOfTimeCombobox.SelectedIndex * 15;

            // Index 0 means annual and anything else monthly, matching the item order built in
            // LoadViewModel.
            if (PeriodenCombobox.SelectedIndex == 0)
                ViewModel.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich;
            else
                ViewModel.PeriodicDuration = BilanzierungsPeriodenDauer.Monatlich;

            // A tariff that is not net metering is always stored with annual balancing, whatever
            // the hidden period combo shows.
            if (!ViewModel.IsNetMetering)
                {
                ViewModel.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich;
                }

            // Checked means a zone tariff. Otherwise the tariff is saved as tiered.
            ViewModel.Zoning = zoneTariffRadioButton.Checked;
            ViewModel.DemandTariff = (double)demandTariffEditor.Value;
            // The enum name is stored, the form BindThresholdType parses and Initialize compares
            // against ThreshholdType.none.ToString().
            ViewModel.ThresholdType_1 = ThreeThresholds.SelectedValue.ToString();
            ViewModel.ThresholdValue_1 = (double)thresholdValueEditor.Value;
            ViewModel.SaldoRollover = SaldieniKannIn.Checked;
            }
        /// <summary>
        /// Zeigt einen Dialog mit übergebenen Texten
        /// </summary>
        /// <param name="text">Text</param>
        /// <param name="Labeltext">Labeltext</param>
        /// <param name="caption">Titel</param>
        /// <param name="position">Position</param>
        /// <returns>Zurückgegebener Wert aus der Eingabedialog</returns>
        public string ShowDialog(string text, string Labeltext, string caption, Point position)
            {
            // Builds a small input box at a screen position and returns the text box content.
            // Closing it in any way returns the current text, because no cancel result is
            // distinguished.
            Form prompt = new Form();
            prompt.Width = 350;
            prompt.Height = 130;
            // Manual start position makes the Location assignment below take effect, so the box
            // opens where the user right-clicked.
            prompt.StartPosition = FormStartPosition.Manual;
            prompt.Location = position;
            prompt.Text = caption;
            Label textLabel = new Label() { Left = 20, Top = 20, Text = Labeltext };
            TextBox textBox = new TextBox() { Left = 120, Top = 20, Width = 200, Text = text };
            // The button has no DialogResult. Its Click handler closes the form explicitly.
            Button confirmation = new Button() { Text = "OK", Left = 220, Width = 100, Top = 50 };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(confirmation);
            prompt.Controls.Add(textLabel);
            prompt.Controls.Add(textBox);


            // Modal. The text is read after the dialog closes but before Dispose releases the
            // controls.
            prompt.ShowDialog();

            string result = textBox.Text;
            prompt.Dispose();
            return result;
            }

        /// <summary>
        /// Zusätzliche Initialisierungen die nicht im Designer übergeben werden können
        /// </summary>
        /// <param name="formTitle">Titel der Maske</param>
        public void Initialize(string formTitle)
            {
            // Menge an Zeilen hinzufügen
            weekdaysGrid.Rows.Add();
            // Name in Kopfzeile
            weekdaysGrid.Rows[0].HeaderCell.Value = Resources.rs_Tarifzeitendefinition;
            // Breite der Zeile steht auf 200
            weekdaysGrid.RowHeadersWidth = 200;
            // Höhe der Zeile steht auf 22
            weekdaysGrid.Rows[0].Height = 22;

            // The weekday row must exist before LoadViewModel writes into row 0.
            LoadViewModel();

            // SetNetMeteringTitle changes Text, but the formTitle assignment at the end of this
            // method replaces it.
            SetNetMeteringTitle();
            // Runs after LoadViewModel, so the enabled state is applied to controls that already
            // hold values, and BindDbUsers' own enabling of the user combo is overridden in view
            // mode.
            SetReadonlyState();
            RebindWeekdays();
            // Builds one tab per TarrifAktiv value, pads or trims TarriffZoneDefList to that count
            // and shows tab 0. With an empty list and a count of 0, no tab is built and
            // ShowTimeDefinitionTab does nothing.
            RebindTimeDefinitions();
            // Aufruf des Sets der Tarife
            RebindTariffsAndTimeDefinition(0, false);

            UpdateTimeDefinitionVisibility();

            // The threshold value can be edited only when a threshold type other than None is
            // stored.
            thresholdValueEditor.Enabled = ViewModel.ThresholdType_1 != ThreshholdType.none.ToString();

            if (ViewModel.IsNetMetering)
                {
                // The stored layout is applied after the controls are filled, using the key that
                // the Closed handler saves under.
                ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.NetMeteringTariff].ApplyPropertiesToForm(this);
                }
            else
                {
                ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.DemandTariff].ApplyPropertiesToForm(this);
                }


            this.Text = formTitle;
            }

        public PageStatus ViewStatus
            {
            get { return viewStatus; }
            }

        /// <summary>
        /// Fills the owner combo according to ViewStatus. The combo is enabled only for Add, and in
        /// that case the first known user is preselected.
        /// </summary>
        private void BindDbUsers()
            {
            // The user service is enumerated into a list for binding, and its Ids are queried
            // separately in the View branch.
            var service = ProgramManagement.Ini.Db.Users;
            var list = service.ToList();

            dbUserIdCombo.Enabled = false;

            DbUserIdEntry current;
            switch (ViewStatus)
                {
                case PageStatus.Add:
                    dbUserIdCombo.Enabled = true;
                    // First throws when the service lists no users.
                    current = list.First();
                    break;
                case PageStatus.Clone:
                    // First throws if the stored user id is not in the list.
                    current = (from c in list where c.Id == ViewModel.DbUserId select c).First();
                    break;
                case PageStatus.View:
                    if (string.IsNullOrEmpty(ViewModel.DbUserId))
                        {
                        // Records without a user id show a single placeholder entry holding that
                        // id, so saving keeps it unchanged.
                        list = new List<DbUserIdEntry>() { new DbUserIdEntry(ViewModel.DbUserId, Resources.RS_Keine + " " + Resources.RS_SystemDatensatz) };
                        current = list.First();
                        }
                    else if (service.Ids.Contains(ViewModel.DbUserId))
                        {
                        current = (from c in list where c.Id == ViewModel.DbUserId select c).First();
                        }
                    else
                        {
                        // A user id not among the known ids is shown as hidden and kept as the
                        // value, without revealing a name.
                        list = new List<DbUserIdEntry>() { new DbUserIdEntry(ViewModel.DbUserId, Resources.RS_Verborgen) };
                        current = list.First();
                        }

                    break;
                default:
                    // Only Add, Clone and View are handled. Any other status stops binding with an
                    // exception.
                    throw new ArgumentOutOfRangeException("viewStatus", ViewStatus, null);
                }

            dbUserIdCombo.DisplayMember = "Name";
            dbUserIdCombo.ValueMember = "Id";
            dbUserIdCombo.DataSource = new BindingSource(list, null);
            // The selected item is an object taken from the bound list itself, so it matches by
            // reference.
            dbUserIdCombo.SelectedItem = current;
            }

        /// <summary>
        /// Dropdownmenü der Versorger
        /// </summary>
        public Dictionary<Guid, string> UtilityCompanyDict
            {
            get { return market; }
            set { market = value; }
            }

        private void BindUtilityCompanies()
            {
            // The old binding is cleared first. If the dictionary is null or empty, the combo
            // stays unbound and SelectedValue in SaveViewModel is then null.
            utilityCompanyCombo.DataSource = null;

            if (UtilityCompanyDict != null && UtilityCompanyDict.Count > 0)
                {
                utilityCompanyCombo.DisplayMember = "Value";
                utilityCompanyCombo.ValueMember = "Key";
                utilityCompanyCombo.DataSource = new BindingSource(UtilityCompanyDict, null);
                utilityCompanyCombo.SelectedValue = ViewModel.UtilityCompanyId;
                utilityCompanyCombo.Refresh();
                }
            }


        /// <summary>
        /// Returns the message of the first rule that fails, or an empty string. The single-tariff
        /// and single-definition defaults are applied first. Then come the weekday-to-definition
        /// range, the slot-to-tariff range, and two rules on a minimum quantity in kWh per month.
        /// </summary>
        private string ValidateTariff()
            {
            //Anzahl der Tarifzeitdefinition
            int TarrifDefNumericEditortest = (int)TarrifAktiv.Value;

            //Anzahl der Tarife
            int count = ViewModel.HtNt.EnergyTariffRanges.Count;
            // With a single tariff, every weekday and every time-definition slot is forced to 1.
            // Validation therefore changes the model, and those changes are kept even if a later
            // check fails.
            if (count == 1)
                {
                //Wenn nur ein Tarif vorhanden sein soll, da muss der Tarif in der Tarifzeitdefinition 1 der allgemeine Tarif sein!
                for (int i = 0; i < ViewModel.HtNt.WochenTage.GetLength(0); i++)
                    {
                    ViewModel.HtNt.WochenTage[i] = "1";
                    }
                for (int j = 0; j < ViewModel.HtNt.TarriffZoneDefList.Count; j++)
                    {
                    for (int i = 0; i < ViewModel.HtNt.TarriffZoneDefList[j].GetLength(0); i++)
                        {
                        ViewModel.HtNt.TarriffZoneDefList[j][i] = 1;
                        }
                    }
                }

            // A single time definition forces all weekdays to definition 1.
            if (ViewModel.HtNt.TarriffZoneDefList.Count == 1)
                {
                //Wenn nur eine Tarifzeitdefinition vorhanden sein soll, da muss der Tag in der 1 Tarifzeitdefinition definiert sein
                for (int i = 0; i < ViewModel.HtNt.WochenTage.GetLength(0); i++)
                    {
                    ViewModel.HtNt.WochenTage[i] = "1";
                    }
                }

            for (int i = 0; i < ViewModel.HtNt.WochenTage.GetLength(0); i++)
                {
                //Prüft ob für einen Tag in der Wochenübersicht eine nicht existierende Tarifzeitdefinition ausgewählt wurde
                if ("1234567".IndexOf(ViewModel.HtNt.WochenTage[i]) > (TarrifDefNumericEditortest - 1))
                    {
                    return string.Format(Resources.RS_Wochentag__X__ist_nicht_definiert, ViewModel.HtNt.WochenTage[i]);
                    }
                }

            for (int i = 0; i < ViewModel.HtNt.TarriffZoneDefList.Count; i++)
                {
                for (int j = 0; j < ViewModel.HtNt.TarriffZoneDefList[i].GetLength(0); j++)
                    {
                    //Prüft ob in eine Tarifzeitdefinition ein nicht existierender Tarif eingetragen wurde
                    if (ViewModel.HtNt.TarriffZoneDefList[i][j] > count)
                        {
                        return string.Format(Resources.RS_Tarif__X__ist_nicht_definiert, ViewModel.HtNt.TarriffZoneDefList[i][j]);
                        }
                    }
                }
            //Mindestmenge in kWh pro Monat bei unterschiedlichen Tarifzeiten nicht möglich
            if (ViewModel.HtNt.EnergyTariffRanges.Count > 1 && ViewModel.MinimumPriceUnit == MindestPreisUnit.kWh_Monat &&
                ViewModel.MinimumPrice > 0)
                {
                return string.Format(Resources.RS_Bei_unterschiedlichen_Tarifzeiten_kann_die_Mindestmenge_nicht_in_kWh_Monat_angegeben_werden, "kWh/" + Resources.RS_Monat);
                }
            //Mindestmenge in kWh pro Monat bei jährlicher Bilanzierung nicht möglich
            if (ViewModel.PeriodicDuration == BilanzierungsPeriodenDauer.Jaehrlich &&
                ViewModel.MinimumPriceUnit == MindestPreisUnit.kWh_Monat &&
                ViewModel.MinimumPrice > 0)
                {
                return string.Format(Resources.RS_Mindestmenge_nicht_in_X_angegeben, "kWh/" + Resources.RS_Monat);
                }
            // An empty string means valid. OkButton_Click compares against it.
            return "";
            }

        private void ContentTableLayoutPanel_Paint(object theSender, PaintEventArgs e)
            {
            }

        /// <summary>
        /// Felder die nicht veränderbar sind werden ausgegraut
        /// </summary>
        private void SetReadonlyState()
            {
            // When this feature toggle is on, the method returns at once. Every control stays
            // enabled and OK stays visible, whatever ViewStatus is.
            if(FeatureToggle.IsOn("RB-4429-demandtariff-readonly-and-discontinued"))
                {
                return;
                }

            // The direct children are the five group boxes added in the designer. In view mode the
            // general, base-price and net-metering groups are disabled together with everything
            // inside them.
            foreach (var c in contentTableLayoutPanel.Controls)
                {
                (c as Control).Enabled = !(ViewStatus == PageStatus.View);
                }

            // The group boxes are re-enabled after the loop, so their own child controls decide
            // what is editable in view mode.
            tariffsGroupBox.Enabled = true;
            timeDefinitionsGroupBox.Enabled = true;


            // The tab controls inside the re-enabled groups stay enabled, so in view mode the user
            // can still switch between tariffs and time definitions, while the editors and count
            // fields listed below are disabled.
            if (ViewStatus == PageStatus.View)
                {
                dbUserIdCombo.Enabled = false;
                okButton.Visible = false;
                // The cancel button keeps DialogResult.Cancel, so under its new caption it still
                // closes the dialog.
                cancelButton.Text = Resources.RS_Schliessen;
                // The help button moves next to Cancel, into the space left by the hidden OK
                // button.
                helpButton.Left = cancelButton.Left - (helpButton.Width + 10);
                TarrifDefNumericEditor.Enabled = false;
                TarrifAktiv.Enabled = false;
                UcTOU.Enabled = false;
                UcTarifDef.SetReadonly();
                tariffKindPanel.Enabled = false;
                consumptionDependentLabel.Enabled = false;
                GmtTimeshiftLabel.Enabled = false;
                PointsOfTimeCombobox.Enabled = false;
                weekdaysGrid.Enabled = false;
                }
            }
        private void FormDemandTariff_HelpRequested(object sender, HelpEventArgs hlpevent)
            {
            ApplicationHelpRequested();
            }

        private void ApplicationHelpRequested()
            {
            // Both F1 and the help button arrive here, and the subscriber receives this form.
            if (OnShowHelp != null)
                OnShowHelp(this);
            }

        /// <summary>
        /// Setzt in der Überschrift des Dialoges die Variabeln ein wenn es ein Boolscher Netertariff ist
        /// </summary>
        private void SetNetMeteringTitle()
            {
            if (ViewModel.IsNetMetering)
                {
                Text = Resources.RS_NetMeteringTariff;
                // Update repaints the form at once with the new title.
                Update();
                }
            }

        /// <summary>
        /// HelpProvider aufrufen
        /// </summary>
        private void HelpButton_Click(object c, EventArgs e)
            {
            ApplicationHelpRequested();
            }

        /// <summary>
        /// Öffnet die Liste der Energieversorger
        /// </summary>
        private void EditUtilityCompanyButton_Click(object c, EventArgs args)
            {
            // The company list model starts from the latest version of the current supplier, with
            // every include flag, in single-selection mode, together with the known users.
            var companyListModel = new DbCompanyListModel(Controller.GetDbEntryInLatestVersion<Company>(ViewModel.UtilityCompanyId, DatabaseAccessFlags.IncludeFlags.All, DatabaseAccessFlags.MiscFlags.None), DbProductListAccessMode.SelectSingleProduct, ProgramManagement.Ini.Db.Users);
            var message = new DialogOpenDbCompanyListMessage<DbCompanyListModel>(companyListModel, true, Handle);
            // The dialog request carries this form's window handle and is sent through the
            // application messenger.
            MessengerService.ApplicationMessenger.Send(message);
            }

        private void OkButton_Click(object c, EventArgs e)
            {
            // The form is written into the model before validation, because ValidateTariff reads
            // and adjusts the model rather than the controls.
            SaveViewModel();
            string errorMessage = ValidateTariff();
            if (errorMessage != "")
                {
                MessageBox.Show(errorMessage, Resources.RS_Fehler,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                // None keeps the modal dialog open so the user can correct the input.
                DialogResult = DialogResult.None;
                return;
                }

            var args = new OnOkClickPayload();
            // Saving is delegated to the subscriber, which reports its result only through the
            // flags of this payload.
            OnOkClick?.Invoke(this, args);
            // The handler sets the payload flags. On failure, its texts are listed under a general
            // message and the dialog stays open.
            if (args.ValidationFailed)
                {
                var message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden;
                message += Environment.NewLine;
                foreach (var x in args.ValidationErrorTexts)
                    {
                    message += Environment.NewLine;
                    message += x;
                    }

                MessageBox.Show(this, message,
                    Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
                }

            // DialogResult is set only when the handler reports a save. Closing happens
            // separately, depending on CloseWindow.
            if (args.Saved)
                {
                // When the form was opened with ShowDialog, assigning OK already ends the dialog,
                // even if CloseWindow is false.
                DialogResult = DialogResult.OK;
                }

            if (args.CloseWindow)
                {
                Close();
                }
            }

        #region Events
        private void CountryCombo_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Only user changes are written back. Selections made by data binding in LoadViewModel
            // do not reach the model, because the combo has no focus then.
            if (!((Control)sender).Focused) return;
            //Speichert bei jeder Veränderung des Items im Combobox in der View
            ViewModel.CountryId = (Guid)CountryCombo.SelectedValue;
            }

        private void WeekdaysGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
            {
            // Stops the grid from throwing when a cell value is not in its column's items, for
            // example while the item list is being rebuilt.
            e.ThrowException = false;
            }
        #endregion Events

        private void ShowTimeDefinitionTab(int p)
            {
            if (ViewModel.HtNt.TarriffZoneDefList.Count > 0)
                {
                // UcTOU then edits TarriffZoneDefList[p]. p must be a valid tab index, because
                // TabPages[p] is read without a range check.
                UcTOU.aktTarriffZoneDef = p;
                // One UcTOU instance is shared across all time-definition tabs and moved into the
                // selected one.
                TabsComboControlts.TabPages[p].Controls.Add(UcTOU);
                TabsComboControlts.TabPages[p].AutoScroll = true;
                UcTOU.Height = 250;
                UcTOU.Width = 500;
                // The tab control is sized to the control plus the tab header and a 10-pixel
                // margin, for example 250 + header height + 10.
                TabsComboControlts.Height = UcTOU.Height + TabsComboControlts.GetTabRect(p).Height + 10;
                TabsComboControlts.Width = UcTOU.Width + 15;
                }
            }
        /// <summary>
        /// Zeigt den gewählten Tarif in der GUI an
        /// </summary>
        private void RebindTimeDefinitionTabs(int aktTarif)
            {
            // The tariff editor is moved only while at least one time definition exists. With
            // none, the editor stays where it was.
            if (ViewModel.HtNt.TarriffZoneDefList.Count > 0)
                {
                UcTarifDef.aktTarriffDef = aktTarif;

                // One UcTarifDef instance is moved into the selected tab page. Adding it to
                // another page removes it from the previous one.
                tariffsTabControl.TabPages[aktTarif].Controls.Add(UcTarifDef);
                // Reloads the editor for the new index, after the Selecting handler has saved the
                // old one.
                UcTarifDef.loadViewModell();
                }
            }

        /// <summary>
        /// In diesen Methoden wird das Dropdownmenü in der Tarifzeitdefinition und Tarifauswahl stzu oder weggeklappt
        /// </summary>
        private void UpdateTimeDefinitionVisibility()
            {
            // The time-definition area is shown only when more than one tariff exists, because
            // with one tariff every slot uses tariff 1.
            bool enabled = ViewModel.HtNt.EnergyTariffRanges.Count > 1;

            timeDefinitionCountLabel.Visible = enabled;
            TarrifAktiv.Visible = enabled;
            weekdaysGrid.Visible = enabled;
            timeDefinitionPanel.Visible = enabled;
            weekdayAssignmentLabel.Visible = enabled;
            // The rollover box is visible only with monthly balancing.
            // UpdateSaldoRolloverVisibility applies the same rule from the combo.
            SaldieniKannIn.Visible = ViewModel.PeriodicDuration == BilanzierungsPeriodenDauer.Monatlich;
            // Hiding the group also hides every control inside it, including the weekday grid and
            // the time editor.
            timeDefinitionsGroupBox.Visible = enabled;
            // The time offset applies only to net-metering tariffs with several tariffs.
            GmtTimeshiftLabel.Visible = enabled && ViewModel.IsNetMetering;
            PointsOfTimeCombobox.Visible = enabled && ViewModel.IsNetMetering;
            }

        /// <summary>
        /// Die Checkbox für den Überschuss in späteren Monaten wird nur bei 'monatliche Bilanzierung' angezeigt
        /// </summary>
        private void UpdateSaldoRolloverVisibility()
            {
            // Index 1 is the monthly item built in LoadViewModel.
            SaldieniKannIn.Visible = PeriodenCombobox.SelectedIndex == 1;
            }
        //Dient zum Wechseln der Tabs bei den Tarifen
        // Der gewählte Tarif wird dargestellt
        private void TariffsTabControl_Selected(object sender, TabControlEventArgs e)
            {
            // A negative index, as when no page is selected, is ignored.
            if (e.TabPageIndex >= 0)
                {
                RebindTimeDefinitionTabs(e.TabPageIndex);
                }
            }

        /// <summary>
        /// Selecting fires before the tab changes, so the shared editor still shows the old tariff
        /// and saves it. Selected then loads the new tariff into the same editor.
        /// </summary>
        private void TariffsTabControl_Selecting(object sender, TabControlCancelEventArgs e)
            {
            if (e.TabPageIndex >= 0)
                {
                UcTarifDef.savetoViewModell();
                }
            }

        private void TariffsTabControl_MouseDown(object sender, MouseEventArgs e)
            {
            // The screen position of the click, used to place the rename box under the cursor.
            System.Drawing.Point pt = tariffsTabControl.PointToScreen(e.Location);
            if (e.Button == MouseButtons.Right)
                {
                // kopiere des Tarifes
                if (ModifierKeys == Keys.Control)
                    {
                    // A new menu is built on each Ctrl+right-click. Copy is always offered, and
                    // Paste only after something has been copied.
                    ContextMenuStrip submenu = new ContextMenuStrip();
                    ToolStripMenuItem menuItem2 = new ToolStripMenuItem(Resources.RS_Kopieren, Images.kopieren, CopyTariffMenuItem_Click);
                    submenu.Items.Add(menuItem2);

                    tariffsTabControl.ContextMenuStrip = submenu;

                    if (savedTarif != null)
                        {
                        // Einfügen des Tarifes
                        menuItem2 = new ToolStripMenuItem(Resources.rs_Einfügen, Images.einfuegen, PasteTariffMenuItem_Click);
                        submenu.Items.Add(menuItem2);
                        }
                    }
                else
                    {
                    // Umbenennung des Tarifes
                    for (int i = 0; i < tariffsTabControl.TabCount; i++)
                        {
                        // Selects the tab under the cursor before the rename dialog reads
                        // SelectedIndex. Outside any tab, the current selection is renamed.
                        if (tariffsTabControl.GetTabRect(i).Contains(new Point(e.X, e.Y)))
                            {
                            // Changing SelectedIndex raises Selecting and Selected, so the shared
                            // editor saves the old tariff and loads the clicked one before the
                            // rename.
                            tariffsTabControl.SelectedIndex = i;
                            break;
                            }
                        }

                    string prompt = ShowDialog(ViewModel.HtNt.EnergyTariffRanges[tariffsTabControl.SelectedIndex].Tarifname, Resources.rs_Tarif_Name, Resources.rs_Tarif_umbenennen, pt);
                    // The dialog's text is stored even when unchanged or empty. An emptied name
                    // gives a caption such as "(2)".
                    ViewModel.HtNt.EnergyTariffRanges[tariffsTabControl.SelectedIndex].Tarifname = prompt;

                    string zahl = (tariffsTabControl.SelectedIndex + 1).ToString();
                    // Tab captions are the name followed by the 1-based number, for example
                    // "Peak(2)".
                    string result = ViewModel.HtNt.EnergyTariffRanges[tariffsTabControl.SelectedIndex].Tarifname + "(" + zahl + ")";

                    tariffsTabControl.TabPages[tariffsTabControl.SelectedIndex].Text = result;
                    }
                }
            }

        private void TarrifDefNumericEditor_ValueChanged(object sender, EventArgs e)
            {
            if (inicruler)
                {
                // The tariff on screen is saved before the tabs are rebuilt, so edits in the
                // shared editor survive the count change.
                UcTarifDef.savetoViewModell();
                // The new count minus one is the index of the last tariff, which is shown after
                // rebinding.
                RebindTariffsAndTimeDefinition((int)TarrifDefNumericEditor.Value - 1,
                    ModifierKeys == Keys.Control);
                }
            }

        private void TarrifAktiv_ValueChanged(object sender, EventArgs e)
            {
            if (inicruler)
                {
                // The weekdays are fixed first. When the count drops from 3 to 2, days set to "3"
                // become "1" before RebindTimeDefinitions removes the third definition.
                RebindWeekdays();
                RebindTimeDefinitions();
                }
            }
        /// <summary>
        /// Setzt die Tarifzeitdefinitionen in der GUI bei Änderung der Zuordnung Tarifzeitendefinitionen
        /// </summary>
        private void RebindTimeDefinitions()
            {
            // Tabs are rebuilt from the editor value, with at most seven, as limited by the
            // designer Maximum. The "1234567" label string covers all seven digits.
            TabsComboControlts.TabPages.Clear();

            // TabPages.Clear above also detaches UcTOU from its page. ShowTimeDefinitionTab adds
            // it to page 0 again at the end.
            int countTarifzeitdefinition = (int)TarrifAktiv.Value;

            //Anzahl der Tarife
            int count = ViewModel.HtNt.TarriffZoneDefList.Count;
            for (int i = 0; i < countTarifzeitdefinition; i++)
                {
                string nummer = "1234567"[i].ToString();
                TabsComboControlts.TabPages.Add(string.Format(Resources.rs_Tarifzeitdefinition_0, nummer));
                }

            // New time definitions are appended with every entry set to tariff 1, so they
            // reference an existing tariff.
            for (int j = count; j < countTarifzeitdefinition; j++)
                {
                //Fügt die Tarifzeitdefinitionstabs der GUI hinzu die noch nicht vorhanden sind.
                int[] timesAndRates = new int[288];
                for (int k = 0; k < timesAndRates.GetLength(0); k++)
                    {
                    timesAndRates[k] = 1;
                    }
                ViewModel.HtNt.TarriffZoneDefList.Add(timesAndRates);
                }
            // Surplus definitions are removed from the end, so the first ones and their data are
            // kept.
            for (int i = count - 1; i >= countTarifzeitdefinition; i--)
                {
                //Löscht die Tarifzeitdefinitionstabs der GUI die nicht vorhanden sind.
                ViewModel.HtNt.TarriffZoneDefList.RemoveAt(ViewModel.HtNt.TarriffZoneDefList.Count - 1);
                }
            // Shows the first definition. When the list is empty this does nothing.
            ShowTimeDefinitionTab(0);
            }
        /// <summary>
        /// Liefert eine Kopie eines Tarifes
        /// </summary>
        private EnergyTariffRangeValuesList CopyTariff(EnergyTariffRangeValuesList p)
            {
            // The copy is created with the same number of entries and then filled field by field.
            // The name is copied inside the loop, so a tariff with no ranges gets no name.
            EnergyTariffRangeValuesList pNew = new EnergyTariffRangeValuesList(p.RangeValues.Count);
            for (int i1 = 0; i1 < p.RangeValues.Count; i1++)
                {
                pNew.Tarifname = p.Tarifname;
                // Only Key, Range and Value are copied for each entry. Any other member of an
                // entry keeps what the constructor gave it.
                pNew.RangeValues[i1].Key = p.RangeValues[i1].Key;
                pNew.RangeValues[i1].Range = p.RangeValues[i1].Range;
                pNew.RangeValues[i1].Value = p.RangeValues[i1].Value;
                }
            return pNew;
            }
        /// <summary>
        /// Fügt einen gespeicherten Tarife ein
        /// </summary>
        private EnergyTariffRangeValuesList PasteSavedTariff(EnergyTariffRangeValuesList p)
            {
            // Without a copied tariff, the target is returned unchanged.
            if (savedTarif == null) return p;
            else
                {
                // The target keeps its identity and name. Only its ranges are replaced, each with
                // a new Id so pasted ranges do not share Ids with the source.
                p.RangeValues.Clear();
                for (int i1 = 0; i1 < savedTarif.RangeValues.Count; i1++)
                    {
                    p.RangeValues.Add(new ProductionTariffRangeValues
                        {
                        Id = Guid.NewGuid(),
                        Range = savedTarif.RangeValues[i1].Range,
                        Key = savedTarif.RangeValues[i1].Key,
                        Value = savedTarif.RangeValues[i1].Value
                        });
                    }
                return p;
                }
            }
        /// <summary>
        /// Setzt die Tarife, Tarifzeiten und Tarifzeitdefinition in der GUI bei Änderung der Tarifanzahl
        /// </summary>
        ///<param name="TariffToBeCopied">Index des Tarifes, der danach ausgewählt und angezeigt wird.</param>
        ///<param name="CopyFromSavedTarif">Wenn true, werden neue Tarife als Kopie des letzten vorhandenen Tarifes erstellt.</param>
        private void RebindTariffsAndTimeDefinition(int TariffToBeCopied, bool CopyFromSavedTarif)
            {
            // Tabs are recreated for the requested tariff count. Existing tariffs keep their data,
            // new ones are appended and extra ones are cut from the end.
            tariffsTabControl.TabPages.Clear();

            // The count comes from the editor, not from the list. Comparing the two below decides
            // which tariffs are appended and which are dropped.
            int Zeiten = (int)TarrifDefNumericEditor.Value;

            //Anzahl der Tarife
            int count = ViewModel.HtNt.EnergyTariffRanges.Count;
            for (int i = 0; i < Zeiten; i++)
                {
                // The default caption for the 1-based position. An existing tariff keeps its own
                // name as caption, and a new tariff takes this caption as its name.
                string result = string.Format(Resources.rs_Tarifzeit_0, (i + 1).ToString());

                if (i < count)
                    {
                    string preload = string.Format(Resources.rs_Tarifzeit_00, (i + 1).ToString());

                    // A tariff whose name equals the generated default name gets the plain
                    // generated caption instead.
                    if (ViewModel.HtNt.EnergyTariffRanges[i].Tarifname != preload) result = ViewModel.HtNt.EnergyTariffRanges[i].Tarifname;
                    }
                else
                    {
                    //Speichert den Tarif den Strompreis und die Tarifzeitdefinition in der ViewModel
                    if (CopyFromSavedTarif)
                        {
                        // With Ctrl held while changing the count, each new tariff copies the last
                        // tariff that existed before the change. Otherwise it starts with one
                        // empty range.
                        ViewModel.HtNt.EnergyTariffRanges.Add(CopyTariff(ViewModel.HtNt.EnergyTariffRanges[count - 1]));
                        }
                    else
                        {
                        // For example, going from 1 to 3 without Ctrl appends two tariffs, each
                        // with one empty range and named by its default caption, shown on tabs
                        // ending "(2)" and "(3)".
                        ViewModel.HtNt.EnergyTariffRanges.Add(new EnergyTariffRangeValuesList(1));
                        }
                    ViewModel.HtNt.EnergyTariffRanges[i].Tarifname = result;
                    }
                string zahl = (i + 1).ToString();
                // Every caption ends with the 1-based position in brackets, the same form the
                // rename handler uses.
                tariffsTabControl.TabPages.Add(result + "(" + zahl + ")");
                }
            // Tariffs beyond the new count are dropped from the end, together with their ranges.
            for (int i = count - 1; i >= Zeiten; i--)
                {
                //Löscht die Tarife in der GUI die nicht vorhanden sind.
                ViewModel.HtNt.EnergyTariffRanges.RemoveAt(ViewModel.HtNt.EnergyTariffRanges.Count - 1);
                }

            // The caller passes the index to select. After an increase, this is the new last
            // tariff: going from 2 to 3 selects index 2.
            tariffsTabControl.TabIndex = TariffToBeCopied;
            // Selecting the tab can raise Selecting and Selected. The shared editor is then placed
            // explicitly below rather than by relying on those events.
            tariffsTabControl.SelectedIndex = TariffToBeCopied;
            RebindTimeDefinitionTabs(TariffToBeCopied);

            // Called after the count change, because the time-definition area appears only with
            // more than one tariff.
            UpdateTimeDefinitionVisibility();
            }

        /// <summary>
        /// Setzt den Wochentag und die Tarifzeitdefinition in der GUI bei Änderung der Tarifzeitendefinition
        /// </summary>
        private void RebindWeekdays()
            {
            int countTarifzeitdefinitionNumericEditor = (int)TarrifAktiv.Value;
            int countTarifzeitdefinition = 1;
            // A count of zero still builds one column item and checks against one definition, so
            // every day can at least hold "1".
            if (countTarifzeitdefinitionNumericEditor != 0) countTarifzeitdefinition = countTarifzeitdefinitionNumericEditor;


            // The grid and time editor are hidden when the definition count is zero.
            weekdaysGrid.Visible = countTarifzeitdefinitionNumericEditor > 0;
            UcTOU.Visible = countTarifzeitdefinitionNumericEditor > 0;

            for (int i = 0; i < ViewModel.HtNt.WochenTage.GetLength(0); i++)
                {
                //Prüft ob für einen Tag in der Wochenübersicht eine nicht existierende Tarifzeitdefinition ausgewählt wurde
                if ("1234567".IndexOf(ViewModel.HtNt.WochenTage[i]) > (countTarifzeitdefinition - 1))
                    {
                    // The model and the visible cell are reset together. With two definitions, a
                    // day holding "3" has index 2 > 1 and becomes "1".
                    ViewModel.HtNt.WochenTage[i] = "1";
                    weekdaysGrid.Rows[0].Cells[i].Value = "1";
                    }
                }
            // Column items are rebuilt for the current definition count, for example "1","2","3"
            // for three definitions. A cell whose value is not among them raises DataError, which
            // WeekdaysGrid_DataError suppresses. That is why out-of-range days are reset above
            // before the items change.
            foreach (DataGridViewComboBoxColumn column in weekdaysGrid.Columns)
                {
                column.Items.Clear();
                // Nothing draws the cells as plain text without a drop-down button. Because of
                // EditOnEnter, the list still opens when a cell is entered.
                column.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                for (int i = 0; i < countTarifzeitdefinition; i++)
                    {
                    string nummer = "1234567"[i].ToString();
                    column.Items.Add(nummer);
                    // The designer width of 50 is replaced by 40 for each column that gets at
                    // least one item.
                    column.Width = 40;
                    }
                }
            }

        private void PeriodenCombobox_SelectedIndexChanged(object c, EventArgs e)
            {
            // Unlike the count editors, this handler is not muted by inicruler. It also runs while
            // LoadViewModel fills the combo and then writes the duration straight into the model.
            var paymentType = PeriodenCombobox.SelectedIndex;
            if (paymentType == 0)
                ViewModel.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich;
            else
                ViewModel.PeriodicDuration = BilanzierungsPeriodenDauer.Monatlich;

            // The tariff editor header depends on annual versus monthly balancing.
            UcTarifDef.setHeader(paymentType == 0);

            UpdateSaldoRolloverVisibility();
            }

        private void TabsComboControlts_Selected(object sender, TabControlEventArgs e)
            {
            if (e.TabPageIndex >= 0)
                {
                // Moves UcTOU into the selected definition's page and resizes the tab control
                // around it.
                ShowTimeDefinitionTab(e.TabPageIndex);
                }
            }

        private void ThreeThresholds_SelectedIndexChanged(object c, EventArgs e)
            {
            // Index 2 of the threshold list disables the value editor. The list order comes from
            // the enum values bound in BindThresholdType.
            thresholdValueEditor.Enabled = !(this.ThreeThresholds.SelectedIndex == 2);
            UpdateThresholdUnitLabel();
            }

        private void UpdateThresholdUnitLabel()
            {
            // Unlike the other captions, these two texts are fixed literals and do not come from
            // Resources.
            thresholdUnitLabel.Text = "zu verwendenden ersetzten Tarifs:";
            // Index 3 selects the second unit text. Any other index gets the default text.
            if (this.ThreeThresholds.SelectedIndex == 3)
                {
                thresholdUnitLabel.Text = "in benachbarte Nachtzeit-Tarifstufen:";
                }
            }

        protected override void Dispose(bool disposing)
            {
            // Disposes the component container when there is one. base.Dispose disposes the child
            // controls through the Controls collection.
            if (disposing && components != null)
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Designer
        private System.ComponentModel.IContainer components;
        private Button closeButton;
        private TableLayoutPanel mainTableLayoutPanel;
        private Panel buttonPanel;
        private Button cancelButton;
        private Button okButton;
        private TableLayoutPanel contentTableLayoutPanel;
        private UltraLabel countryLabel;
        private UltraLabel userIdLabel;
        /// <summary>
        /// Base tariff editor. Its unit label shows currency per month, and the constructor raises
        /// its Maximum.
        /// </summary>
        private AlsavexNumericEditor Platzhalter4;
        private Panel customerTypePanel;
        private RadioButton privateRadioButton;
        private RadioButton commercialRadioButton;
        private ComboBox CountryCombo;
        private UltraLabel cityLabel;
        private UltraLabel utilityCompanyLabel;
        private UltraLabel nameLabel;
        private UltraLabel consumerTypeLabel;
        /// <summary>
        /// Tariff name, limited to 255 characters.
        /// </summary>
        private UltraTextEditor MandatingCo;
        private UltraLabel baseTariffLabel;
        private UltraLabel surplusCompensationLabel;
        private AlsavexNumericEditor demandTariffEditor;
        private UltraLabel baseTariffUnitLabel;
        private UltraLabel demandTariffUnitLabel;
        private Button helpButton;
        private CheckBox availableCheckBox;
        private Label createdAtLabel;
        private UltraTextEditor updatedAtTextEditor;
        private Label thresholdTypeLabel;
        /// <summary>
        /// Rollover option, stored as SaldoRollover. It starts hidden and is shown only with
        /// monthly balancing.
        /// </summary>
        private CheckBox SaldieniKannIn;
        private Label thresholdLabel;
        private AlsavexNumericEditor thresholdValueEditor;
        private UltraLabel thresholdUnitLabel;
        /// <summary>
        /// One row with seven combo columns. Each cell assigns a weekday to a time definition by
        /// its digit.
        /// </summary>
        private DataGridView weekdaysGrid;
        /// <summary>
        /// One tab per tariff. The single UcTarifDef instance is moved into the selected tab.
        /// </summary>
        private TabControl tariffsTabControl;
        private TabPage tariffTabPage;
        /// <summary>
        /// Number of tariffs, limited to 1 to 12 here unless SetEditorValue widens the range.
        /// </summary>
        private AlsavexNumericEditor TarrifDefNumericEditor;
        private DataGridViewComboBoxColumn SoCol;
        private DataGridViewComboBoxColumn MoCol;
        private DataGridViewComboBoxColumn DiCol;
        private DataGridViewComboBoxColumn MiCol;
        private DataGridViewComboBoxColumn DoCol;
        private DataGridViewComboBoxColumn FrCol;
        private DataGridViewComboBoxColumn SaCol;
        private Label minimumAmountLabel;
        private ComboBox MindestartPreisTypCombobox;
        private AlsavexNumericEditor minimumPriceEditor;
        private ComboBox PeriodenCombobox;
        private Panel timeDefinitionPanel;
        /// <summary>
        /// One tab per time definition. The single UcTOU instance is moved into the selected tab.
        /// </summary>
        private TabControl TabsComboControlts;
        private TabPage timeDefinitionTabPage;
        private AlsavexGroupBox tariffsGroupBox;
        private TableLayoutPanel tariffsTableLayoutPanel;
        private UltraLabel tariffTimeCountLabel;
        private AlsavexGroupBox timeDefinitionsGroupBox;
        private TableLayoutPanel timeDefinitionsTableLayoutPanel;
        private Label weekdayAssignmentLabel;
        private UltraLabel timeDefinitionCountLabel;
        /// <summary>
        /// Number of time definitions, limited to 1 to 7 here, which matches the digits of
        /// "1234567".
        /// </summary>
        private AlsavexNumericEditor TarrifAktiv;
        private UltraLabel consumptionDependentLabel;
        private Panel tariffKindPanel;
        private RadioButton tieredTariffRadioButton;
        private RadioButton zoneTariffRadioButton;
        private AlsavexGroupBox generalGroupBox;
        private TableLayoutPanel generalTableLayoutPanel;
        private UltraTextEditor cityTextEditor;
        private AlsavexGroupBox netMeteringGroupBox;
        private TableLayoutPanel netMeteringTableLayoutPanel;
        private AlsavexGroupBox basePriceGroupBox;
        private TableLayoutPanel basePriceTableLayoutPanel;
        /// <summary>
        /// Threshold type. The model's ThresholdType_1 is bound here by enum value.
        /// </summary>
        private ComboBox ThreeThresholds;
        private Panel utilityCompanyPanel;
        private Button editUtilityCompanyButton;
        private ComboBox utilityCompanyCombo;
        private UltraLabel GmtTimeshiftLabel;
        private ComboBox PointsOfTimeCombobox;
        private Panel scrollPanel;
        private ComboBox dbUserIdCombo;
        private Label versionLabel;
        private Label versionValueLabel;
        private Label ReadonlyStateLabel;

        /// <summary>
        /// Builds the layout. The main table holds the scroll panel above a 36-pixel button row.
        /// The content table puts the general, base-price and net-metering groups on the left and
        /// the tariff and time-definition groups on the right. The event handlers are wired here,
        /// including ValueChanged on both count editors, so values set in code before LoadViewModel
        /// raises inicruler again would reach those handlers. Layout is suspended and the editors
        /// are in BeginInit until the end, so positions are calculated once.
        /// </summary>
        private void InitializeComponent()
            {
            closeButton = new Button();
            mainTableLayoutPanel = new TableLayoutPanel();
            buttonPanel = new Panel();
            ReadonlyStateLabel = new Label();
            helpButton = new Button();
            cancelButton = new Button();
            okButton = new Button();
            scrollPanel = new Panel();
            contentTableLayoutPanel = new TableLayoutPanel();
            netMeteringGroupBox = new AlsavexGroupBox();
            netMeteringTableLayoutPanel = new TableLayoutPanel();
            thresholdValueEditor = new AlsavexNumericEditor();
            ThreeThresholds = new ComboBox();
            PeriodenCombobox = new ComboBox();
            demandTariffUnitLabel = new UltraLabel();
            demandTariffEditor = new AlsavexNumericEditor();
            thresholdTypeLabel = new Label();
            thresholdLabel = new Label();
            SaldieniKannIn = new CheckBox();
            thresholdUnitLabel = new UltraLabel();
            surplusCompensationLabel = new UltraLabel();
            tariffsGroupBox = new AlsavexGroupBox();
            tariffsTableLayoutPanel = new TableLayoutPanel();
            consumptionDependentLabel = new UltraLabel();
            tariffKindPanel = new Panel();
            tieredTariffRadioButton = new RadioButton();
            zoneTariffRadioButton = new RadioButton();
            tariffsTabControl = new TabControl();
            tariffTabPage = new TabPage();
            tariffTimeCountLabel = new UltraLabel();
            TarrifDefNumericEditor = new AlsavexNumericEditor();
            timeDefinitionsGroupBox = new AlsavexGroupBox();
            timeDefinitionsTableLayoutPanel = new TableLayoutPanel();
            timeDefinitionPanel = new Panel();
            GmtTimeshiftLabel = new UltraLabel();
            PointsOfTimeCombobox = new ComboBox();
            TabsComboControlts = new TabControl();
            timeDefinitionTabPage = new TabPage();
            weekdayAssignmentLabel = new Label();
            weekdaysGrid = new DataGridView();
            SoCol = new DataGridViewComboBoxColumn();
            MoCol = new DataGridViewComboBoxColumn();
            DiCol = new DataGridViewComboBoxColumn();
            MiCol = new DataGridViewComboBoxColumn();
            DoCol = new DataGridViewComboBoxColumn();
            FrCol = new DataGridViewComboBoxColumn();
            SaCol = new DataGridViewComboBoxColumn();
            timeDefinitionCountLabel = new UltraLabel();
            TarrifAktiv = new AlsavexNumericEditor();
            generalGroupBox = new AlsavexGroupBox();
            generalTableLayoutPanel = new TableLayoutPanel();
            MandatingCo = new UltraTextEditor();
            updatedAtTextEditor = new UltraTextEditor();
            cityTextEditor = new UltraTextEditor();
            availableCheckBox = new CheckBox();
            CountryCombo = new ComboBox();
            nameLabel = new UltraLabel();
            utilityCompanyLabel = new UltraLabel();
            countryLabel = new UltraLabel();
            userIdLabel = new UltraLabel();
            cityLabel = new UltraLabel();
            dbUserIdCombo = new ComboBox();
            utilityCompanyPanel = new Panel();
            editUtilityCompanyButton = new Button();
            utilityCompanyCombo = new ComboBox();
            createdAtLabel = new Label();
            versionLabel = new Label();
            versionValueLabel = new Label();
            basePriceGroupBox = new AlsavexGroupBox();
            basePriceTableLayoutPanel = new TableLayoutPanel();
            customerTypePanel = new Panel();
            privateRadioButton = new RadioButton();
            commercialRadioButton = new RadioButton();
            baseTariffUnitLabel = new UltraLabel();
            consumerTypeLabel = new UltraLabel();
            MindestartPreisTypCombobox = new ComboBox();
            minimumAmountLabel = new Label();
            baseTariffLabel = new UltraLabel();
            Platzhalter4 = new AlsavexNumericEditor();
            minimumPriceEditor = new AlsavexNumericEditor();
            mainTableLayoutPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            scrollPanel.SuspendLayout();
            contentTableLayoutPanel.SuspendLayout();
            netMeteringGroupBox.SuspendLayout();
            netMeteringTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(thresholdValueEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(demandTariffEditor)).BeginInit();
            tariffsGroupBox.SuspendLayout();
            tariffsTableLayoutPanel.SuspendLayout();
            tariffKindPanel.SuspendLayout();
            tariffsTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TarrifDefNumericEditor)).BeginInit();
            timeDefinitionsGroupBox.SuspendLayout();
            timeDefinitionsTableLayoutPanel.SuspendLayout();
            timeDefinitionPanel.SuspendLayout();
            TabsComboControlts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(weekdaysGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TarrifAktiv)).BeginInit();
            generalGroupBox.SuspendLayout();
            generalTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(MandatingCo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(updatedAtTextEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cityTextEditor)).BeginInit();
            utilityCompanyPanel.SuspendLayout();
            basePriceGroupBox.SuspendLayout();
            basePriceTableLayoutPanel.SuspendLayout();
            customerTypePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Platzhalter4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(minimumPriceEditor)).BeginInit();
            SuspendLayout();
            //
            // closeButton
            //
            closeButton.Anchor = AnchorStyles.Right;
            closeButton.DialogResult = DialogResult.OK;
            closeButton.FlatStyle = FlatStyle.System;
            closeButton.ImeMode = ImeMode.NoControl;
            closeButton.Location = new Point(-93, -7);
            closeButton.Name = "closeButton";
            closeButton.Size = new Size(80, 25);
            closeButton.TabIndex = 3;
            closeButton.UseVisualStyleBackColor = true;
            //
            // mainTableLayoutPanel
            //
            mainTableLayoutPanel.BackColor = Color.Transparent;
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            mainTableLayoutPanel.Controls.Add(buttonPanel, 0, 1);
            mainTableLayoutPanel.Controls.Add(scrollPanel, 0, 0);
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.Location = new Point(0, 0);
            mainTableLayoutPanel.Margin = new Padding(2);
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 2;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            mainTableLayoutPanel.Size = new Size(1104, 705);
            mainTableLayoutPanel.TabIndex = 3;
            //
            // buttonPanel
            //
            buttonPanel.Controls.Add(ReadonlyStateLabel);
            buttonPanel.Controls.Add(helpButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.Location = new Point(3, 672);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(1098, 30);
            buttonPanel.TabIndex = 1;
            //
            // ReadonlyStateLabel
            //
            ReadonlyStateLabel.AutoSize = true;
            ReadonlyStateLabel.ForeColor = Color.OrangeRed;
            ReadonlyStateLabel.Location = new Point(292, 10);
            ReadonlyStateLabel.Name = "ReadonlyStateLabel";
            ReadonlyStateLabel.Size = new Size(140, 13);
            ReadonlyStateLabel.TabIndex = 16;
            //
            // helpButton
            //
            helpButton.Anchor = AnchorStyles.Right;
            helpButton.FlatStyle = FlatStyle.System;
            helpButton.Image = Images.help;
            helpButton.ImeMode = ImeMode.NoControl;
            helpButton.Location = new Point(897, 4);
            helpButton.Margin = new Padding(4);
            helpButton.Name = "helpButton";
            helpButton.Size = new Size(26, 25);
            helpButton.TabIndex = 0;
            helpButton.TextImageRelation = TextImageRelation.ImageAboveText;
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += HelpButton_Click;
            //
            // cancelButton
            //
            cancelButton.Anchor = AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.FlatStyle = FlatStyle.System;
            cancelButton.ImeMode = ImeMode.NoControl;
            cancelButton.Location = new Point(1015, 4);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(80, 25);
            cancelButton.TabIndex = 2;
            cancelButton.UseVisualStyleBackColor = true;
            //
            // okButton
            //
            okButton.Anchor = AnchorStyles.Right;
            okButton.FlatStyle = FlatStyle.System;
            okButton.ImeMode = ImeMode.NoControl;
            okButton.Location = new Point(930, 4);
            okButton.Name = "okButton";
            okButton.Size = new Size(80, 25);
            okButton.TabIndex = 1;
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OkButton_Click;
            //
            // scrollPanel
            //
            scrollPanel.AutoScroll = true;
            scrollPanel.AutoScrollMinSize = new Size(950, 650);
            scrollPanel.Controls.Add(contentTableLayoutPanel);
            scrollPanel.Dock = DockStyle.Fill;
            scrollPanel.Location = new Point(3, 3);
            scrollPanel.Name = "scrollPanel";
            scrollPanel.Size = new Size(1098, 663);
            scrollPanel.TabIndex = 82;
            //
            // contentTableLayoutPanel
            //
            contentTableLayoutPanel.AutoScroll = true;
            contentTableLayoutPanel.BackColor = Color.White;
            contentTableLayoutPanel.ColumnCount = 6;
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 176F));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 278F));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.84615F));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 86.15385F));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 278F));
            contentTableLayoutPanel.Controls.Add(netMeteringGroupBox, 1, 17);
            contentTableLayoutPanel.Controls.Add(tariffsGroupBox, 4, 0);
            contentTableLayoutPanel.Controls.Add(timeDefinitionsGroupBox, 4, 9);
            contentTableLayoutPanel.Controls.Add(generalGroupBox, 1, 0);
            contentTableLayoutPanel.Controls.Add(basePriceGroupBox, 1, 11);
            contentTableLayoutPanel.Dock = DockStyle.Fill;
            contentTableLayoutPanel.Location = new Point(0, 0);
            contentTableLayoutPanel.Name = "contentTableLayoutPanel";
            contentTableLayoutPanel.RowCount = 26;
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 17F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle());
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            contentTableLayoutPanel.Size = new Size(1098, 663);
            contentTableLayoutPanel.TabIndex = 0;
            contentTableLayoutPanel.Paint += ContentTableLayoutPanel_Paint;
            //
            // netMeteringGroupBox
            //
            contentTableLayoutPanel.SetColumnSpan(netMeteringGroupBox, 2);
            netMeteringGroupBox.Controls.Add(netMeteringTableLayoutPanel);
            netMeteringGroupBox.Dock = DockStyle.Fill;
            netMeteringGroupBox.Location = new Point(13, 423);
            netMeteringGroupBox.Name = "netMeteringGroupBox";
            contentTableLayoutPanel.SetRowSpan(netMeteringGroupBox, 7);
            netMeteringGroupBox.Size = new Size(448, 184);
            netMeteringGroupBox.TabIndex = 80;
            netMeteringGroupBox.TabStop = false;
            netMeteringGroupBox.Tag = "DemandTariffOnly";
            //
            // netMeteringTableLayoutPanel
            //
            netMeteringTableLayoutPanel.ColumnCount = 3;
            netMeteringTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            netMeteringTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            netMeteringTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 182F));
            netMeteringTableLayoutPanel.Controls.Add(thresholdValueEditor, 1, 2);
            netMeteringTableLayoutPanel.Controls.Add(ThreeThresholds, 1, 1);
            netMeteringTableLayoutPanel.Controls.Add(PeriodenCombobox, 1, 3);
            netMeteringTableLayoutPanel.Controls.Add(demandTariffUnitLabel, 2, 0);
            netMeteringTableLayoutPanel.Controls.Add(demandTariffEditor, 1, 0);
            netMeteringTableLayoutPanel.Controls.Add(thresholdTypeLabel, 0, 1);
            netMeteringTableLayoutPanel.Controls.Add(thresholdLabel, 0, 2);
            netMeteringTableLayoutPanel.Controls.Add(SaldieniKannIn, 0, 4);
            netMeteringTableLayoutPanel.Controls.Add(thresholdUnitLabel, 2, 2);
            netMeteringTableLayoutPanel.Controls.Add(surplusCompensationLabel, 0, 0);
            netMeteringTableLayoutPanel.Dock = DockStyle.Fill;
            netMeteringTableLayoutPanel.Location = new Point(3, 16);
            netMeteringTableLayoutPanel.Name = "netMeteringTableLayoutPanel";
            netMeteringTableLayoutPanel.RowCount = 6;
            netMeteringTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            netMeteringTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            netMeteringTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            netMeteringTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            netMeteringTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            netMeteringTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            netMeteringTableLayoutPanel.Size = new Size(442, 165);
            netMeteringTableLayoutPanel.TabIndex = 0;
            //
            // thresholdValueEditor
            //
            thresholdValueEditor.Anchor = AnchorStyles.Left;
            thresholdValueEditor.BorderStyle = BorderStyle.None;
            thresholdValueEditor.DecimalPlaces = 1;
            thresholdValueEditor.Location = new Point(173, 67);
            thresholdValueEditor.Maximum = new decimal(new int[] { 1661992959, 1808227885, 5, 0 });
            thresholdValueEditor.Name = "thresholdValueEditor";
            thresholdValueEditor.Size = new Size(83, 16);
            thresholdValueEditor.TabIndex = 9;
            //
            // ThreeThresholds
            //
            ThreeThresholds.Anchor = AnchorStyles.Left;
            netMeteringTableLayoutPanel.SetColumnSpan(ThreeThresholds, 2);
            ThreeThresholds.FormattingEnabled = true;
            ThreeThresholds.Location = new Point(173, 34);
            ThreeThresholds.Name = "ThreeThresholds";
            ThreeThresholds.Size = new Size(265, 21);
            ThreeThresholds.TabIndex = 50;
            ThreeThresholds.Tag = "DemandTariffOnly";
            ThreeThresholds.SelectedIndexChanged += ThreeThresholds_SelectedIndexChanged;
            //
            // PeriodenCombobox
            //
            PeriodenCombobox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            netMeteringTableLayoutPanel.SetColumnSpan(PeriodenCombobox, 2);
            PeriodenCombobox.FormattingEnabled = true;
            PeriodenCombobox.Location = new Point(173, 93);
            PeriodenCombobox.Name = "PeriodenCombobox";
            PeriodenCombobox.Size = new Size(266, 21);
            PeriodenCombobox.TabIndex = 63;
            PeriodenCombobox.Tag = "DemandTariffOnly";
            PeriodenCombobox.SelectedIndexChanged += PeriodenCombobox_SelectedIndexChanged;
            //
            // demandTariffUnitLabel
            //
            demandTariffUnitLabel.Anchor = AnchorStyles.Left;
            demandTariffUnitLabel.ImeMode = ImeMode.NoControl;
            demandTariffUnitLabel.Location = new Point(263, 3);
            demandTariffUnitLabel.Name = "demandTariffUnitLabel";
            demandTariffUnitLabel.Size = new Size(100, 23);
            demandTariffUnitLabel.TabIndex = 23;
            //
            // demandTariffEditor
            //
            demandTariffEditor.Anchor = AnchorStyles.Left;
            demandTariffEditor.BorderStyle = BorderStyle.None;
            demandTariffEditor.DecimalPlaces = 4;
            demandTariffEditor.Location = new Point(173, 7);
            demandTariffEditor.Name = "demandTariffEditor";
            demandTariffEditor.Size = new Size(83, 16);
            demandTariffEditor.TabIndex = 10;
            //
            // thresholdTypeLabel
            //
            thresholdTypeLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            thresholdTypeLabel.ImeMode = ImeMode.NoControl;
            thresholdTypeLabel.Location = new Point(3, 33);
            thresholdTypeLabel.Margin = new Padding(3);
            thresholdTypeLabel.Name = "thresholdTypeLabel";
            thresholdTypeLabel.Size = new Size(164, 23);
            thresholdTypeLabel.TabIndex = 49;
            thresholdTypeLabel.Tag = "DemandTariffOnly";
            thresholdTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // thresholdLabel
            //
            thresholdLabel.ImeMode = ImeMode.NoControl;
            thresholdLabel.Location = new Point(3, 63);
            thresholdLabel.Margin = new Padding(3);
            thresholdLabel.Name = "thresholdLabel";
            thresholdLabel.Size = new Size(125, 23);
            thresholdLabel.TabIndex = 53;
            thresholdLabel.Tag = "DemandTariffOnly";
            thresholdLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // SaldieniKannIn
            //
            SaldieniKannIn.Anchor = AnchorStyles.Left;
            SaldieniKannIn.AutoSize = true;
            netMeteringTableLayoutPanel.SetColumnSpan(SaldieniKannIn, 3);
            SaldieniKannIn.ImeMode = ImeMode.NoControl;
            SaldieniKannIn.Location = new Point(3, 126);
            SaldieniKannIn.Name = "SaldieniKannIn";
            SaldieniKannIn.Size = new Size(304, 17);
            SaldieniKannIn.TabIndex = 0;
            SaldieniKannIn.UseVisualStyleBackColor = true;
            SaldieniKannIn.Visible = false;
            //
            // thresholdUnitLabel
            //
            thresholdUnitLabel.Anchor = AnchorStyles.Left;
            thresholdUnitLabel.ImeMode = ImeMode.NoControl;
            thresholdUnitLabel.Location = new Point(263, 63);
            thresholdUnitLabel.Name = "thresholdUnitLabel";
            thresholdUnitLabel.Size = new Size(100, 23);
            thresholdUnitLabel.TabIndex = 10;
            thresholdUnitLabel.Text = "zu verwendenden ersetzten Tarifs:";
            //
            // surplusCompensationLabel
            //
            surplusCompensationLabel.ImeMode = ImeMode.NoControl;
            surplusCompensationLabel.Location = new Point(3, 3);
            surplusCompensationLabel.Name = "surplusCompensationLabel";
            surplusCompensationLabel.Size = new Size(138, 23);
            surplusCompensationLabel.TabIndex = 20;
            surplusCompensationLabel.Tag = "DemandTariffOnly";
            //
            // tariffsGroupBox
            //
            tariffsGroupBox.BackColor = Color.White;
            contentTableLayoutPanel.SetColumnSpan(tariffsGroupBox, 2);
            tariffsGroupBox.Controls.Add(tariffsTableLayoutPanel);
            tariffsGroupBox.Dock = DockStyle.Fill;
            tariffsGroupBox.Location = new Point(516, 3);
            tariffsGroupBox.Name = "tariffsGroupBox";
            contentTableLayoutPanel.SetRowSpan(tariffsGroupBox, 9);
            tariffsGroupBox.Size = new Size(579, 201);
            tariffsGroupBox.TabIndex = 76;
            tariffsGroupBox.TabStop = false;
            //
            // tariffsTableLayoutPanel
            //
            tariffsTableLayoutPanel.ColumnCount = 2;
            tariffsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tariffsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tariffsTableLayoutPanel.Controls.Add(consumptionDependentLabel, 0, 2);
            tariffsTableLayoutPanel.Controls.Add(tariffKindPanel, 1, 2);
            tariffsTableLayoutPanel.Controls.Add(tariffsTabControl, 0, 1);
            tariffsTableLayoutPanel.Controls.Add(tariffTimeCountLabel, 0, 0);
            tariffsTableLayoutPanel.Controls.Add(TarrifDefNumericEditor, 1, 0);
            tariffsTableLayoutPanel.Dock = DockStyle.Fill;
            tariffsTableLayoutPanel.Location = new Point(3, 16);
            tariffsTableLayoutPanel.Margin = new Padding(0);
            tariffsTableLayoutPanel.Name = "tariffsTableLayoutPanel";
            tariffsTableLayoutPanel.RowCount = 3;
            tariffsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tariffsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 124F));
            tariffsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tariffsTableLayoutPanel.Size = new Size(573, 182);
            tariffsTableLayoutPanel.TabIndex = 0;
            //
            // consumptionDependentLabel
            //
            consumptionDependentLabel.Dock = DockStyle.Fill;
            consumptionDependentLabel.ImeMode = ImeMode.NoControl;
            consumptionDependentLabel.Location = new Point(0, 149);
            consumptionDependentLabel.Margin = new Padding(0);
            consumptionDependentLabel.Name = "consumptionDependentLabel";
            consumptionDependentLabel.Size = new Size(286, 33);
            consumptionDependentLabel.TabIndex = 76;
            //
            // tariffKindPanel
            //
            tariffKindPanel.Controls.Add(tieredTariffRadioButton);
            tariffKindPanel.Controls.Add(zoneTariffRadioButton);
            tariffKindPanel.Dock = DockStyle.Fill;
            tariffKindPanel.Location = new Point(289, 152);
            tariffKindPanel.Name = "tariffKindPanel";
            tariffKindPanel.Size = new Size(281, 27);
            tariffKindPanel.TabIndex = 64;
            tariffKindPanel.TabStop = true;
            //
            // tieredTariffRadioButton
            //
            tieredTariffRadioButton.AutoSize = true;
            tieredTariffRadioButton.ImeMode = ImeMode.NoControl;
            tieredTariffRadioButton.Location = new Point(124, 4);
            tieredTariffRadioButton.Name = "tieredTariffRadioButton";
            tieredTariffRadioButton.Size = new Size(72, 17);
            tieredTariffRadioButton.TabIndex = 2;
            tieredTariffRadioButton.TabStop = true;
            tieredTariffRadioButton.UseVisualStyleBackColor = true;
            //
            // zoneTariffRadioButton
            //
            zoneTariffRadioButton.AutoSize = true;
            zoneTariffRadioButton.ImeMode = ImeMode.NoControl;
            zoneTariffRadioButton.Location = new Point(1, 4);
            zoneTariffRadioButton.Name = "zoneTariffRadioButton";
            zoneTariffRadioButton.Size = new Size(73, 17);
            zoneTariffRadioButton.TabIndex = 1;
            zoneTariffRadioButton.TabStop = true;
            zoneTariffRadioButton.UseVisualStyleBackColor = true;
            //
            // tariffsTabControl
            //
            tariffsTableLayoutPanel.SetColumnSpan(tariffsTabControl, 2);
            tariffsTabControl.Controls.Add(tariffTabPage);
            tariffsTabControl.Dock = DockStyle.Fill;
            tariffsTabControl.Location = new Point(3, 28);
            tariffsTabControl.Name = "tariffsTabControl";
            tariffsTabControl.SelectedIndex = 0;
            tariffsTabControl.Size = new Size(567, 118);
            tariffsTabControl.TabIndex = 74;
            tariffsTabControl.Selecting += TariffsTabControl_Selecting;
            tariffsTabControl.Selected += TariffsTabControl_Selected;
            tariffsTabControl.MouseDown += TariffsTabControl_MouseDown;
            //
            // tariffTabPage
            //
            tariffTabPage.ForeColor = Color.FromArgb(192, 0, 0);
            tariffTabPage.Location = new Point(4, 22);
            tariffTabPage.Name = "tariffTabPage";
            tariffTabPage.Size = new Size(559, 92);
            tariffTabPage.TabIndex = 0;
            tariffTabPage.Text = "tariffTabPage";
            tariffTabPage.UseVisualStyleBackColor = true;
            //
            // tariffTimeCountLabel
            //
            tariffTimeCountLabel.Dock = DockStyle.Top;
            tariffTimeCountLabel.ImeMode = ImeMode.NoControl;
            tariffTimeCountLabel.Location = new Point(3, 3);
            tariffTimeCountLabel.Name = "tariffTimeCountLabel";
            tariffTimeCountLabel.Size = new Size(280, 13);
            tariffTimeCountLabel.TabIndex = 62;
            //
            // TarrifDefNumericEditor
            //
            TarrifDefNumericEditor.BorderStyle = BorderStyle.None;
            TarrifDefNumericEditor.Location = new Point(289, 3);
            TarrifDefNumericEditor.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            TarrifDefNumericEditor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            TarrifDefNumericEditor.Name = "TarrifDefNumericEditor";
            TarrifDefNumericEditor.Size = new Size(80, 16);
            TarrifDefNumericEditor.TabIndex = 62;
            TarrifDefNumericEditor.Value = new decimal(new int[] { 1, 0, 0, 0 });
            TarrifDefNumericEditor.ValueChanged += TarrifDefNumericEditor_ValueChanged;
            //
            // timeDefinitionsGroupBox
            //
            timeDefinitionsGroupBox.BackColor = Color.White;
            contentTableLayoutPanel.SetColumnSpan(timeDefinitionsGroupBox, 2);
            timeDefinitionsGroupBox.Controls.Add(timeDefinitionsTableLayoutPanel);
            timeDefinitionsGroupBox.Dock = DockStyle.Fill;
            timeDefinitionsGroupBox.Location = new Point(516, 210);
            timeDefinitionsGroupBox.Name = "timeDefinitionsGroupBox";
            contentTableLayoutPanel.SetRowSpan(timeDefinitionsGroupBox, 16);
            timeDefinitionsGroupBox.Size = new Size(579, 459);
            timeDefinitionsGroupBox.TabIndex = 77;
            timeDefinitionsGroupBox.TabStop = false;
            //
            // timeDefinitionsTableLayoutPanel
            //
            timeDefinitionsTableLayoutPanel.BackgroundImageLayout = ImageLayout.None;
            timeDefinitionsTableLayoutPanel.ColumnCount = 2;
            timeDefinitionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            timeDefinitionsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            timeDefinitionsTableLayoutPanel.Controls.Add(timeDefinitionPanel, 0, 3);
            timeDefinitionsTableLayoutPanel.Controls.Add(weekdayAssignmentLabel, 0, 1);
            timeDefinitionsTableLayoutPanel.Controls.Add(weekdaysGrid, 0, 2);
            timeDefinitionsTableLayoutPanel.Controls.Add(timeDefinitionCountLabel, 0, 0);
            timeDefinitionsTableLayoutPanel.Controls.Add(TarrifAktiv, 1, 0);
            timeDefinitionsTableLayoutPanel.Dock = DockStyle.Fill;
            timeDefinitionsTableLayoutPanel.Location = new Point(3, 16);
            timeDefinitionsTableLayoutPanel.Margin = new Padding(0);
            timeDefinitionsTableLayoutPanel.Name = "timeDefinitionsTableLayoutPanel";
            timeDefinitionsTableLayoutPanel.RowCount = 5;
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            timeDefinitionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            timeDefinitionsTableLayoutPanel.Size = new Size(573, 440);
            timeDefinitionsTableLayoutPanel.TabIndex = 0;
            //
            // timeDefinitionPanel
            //
            timeDefinitionsTableLayoutPanel.SetColumnSpan(timeDefinitionPanel, 2);
            timeDefinitionPanel.Controls.Add(GmtTimeshiftLabel);
            timeDefinitionPanel.Controls.Add(PointsOfTimeCombobox);
            timeDefinitionPanel.Controls.Add(TabsComboControlts);
            timeDefinitionPanel.Dock = DockStyle.Fill;
            timeDefinitionPanel.Location = new Point(3, 96);
            timeDefinitionPanel.Name = "timeDefinitionPanel";
            timeDefinitionPanel.Size = new Size(567, 341);
            timeDefinitionPanel.TabIndex = 73;
            //
            // GmtTimeshiftLabel
            //
            GmtTimeshiftLabel.ImeMode = ImeMode.NoControl;
            GmtTimeshiftLabel.Location = new Point(43, 288);
            GmtTimeshiftLabel.Name = "GmtTimeshiftLabel";
            GmtTimeshiftLabel.Size = new Size(222, 23);
            GmtTimeshiftLabel.TabIndex = 65;
            //
            // PointsOfTimeCombobox
            //
            PointsOfTimeCombobox.FormattingEnabled = true;
            PointsOfTimeCombobox.Location = new Point(273, 289);
            PointsOfTimeCombobox.Name = "PointsOfTimeCombobox";
            PointsOfTimeCombobox.Size = new Size(244, 21);
            PointsOfTimeCombobox.TabIndex = 64;
            //
            // TabsComboControlts
            //
            TabsComboControlts.Controls.Add(timeDefinitionTabPage);
            TabsComboControlts.Location = new Point(3, 3);
            TabsComboControlts.Name = "TabsComboControlts";
            TabsComboControlts.SelectedIndex = 0;
            TabsComboControlts.Size = new Size(551, 285);
            TabsComboControlts.TabIndex = 63;
            TabsComboControlts.Selected += TabsComboControlts_Selected;
            //
            // timeDefinitionTabPage
            //
            timeDefinitionTabPage.Location = new Point(4, 22);
            timeDefinitionTabPage.Name = "timeDefinitionTabPage";
            timeDefinitionTabPage.Size = new Size(543, 259);
            timeDefinitionTabPage.TabIndex = 0;
            timeDefinitionTabPage.Text = "timeDefinitionTabPage";
            timeDefinitionTabPage.UseVisualStyleBackColor = true;
            //
            // weekdayAssignmentLabel
            //
            weekdayAssignmentLabel.AutoSize = true;
            timeDefinitionsTableLayoutPanel.SetColumnSpan(weekdayAssignmentLabel, 2);
            weekdayAssignmentLabel.Dock = DockStyle.Fill;
            weekdayAssignmentLabel.ImeMode = ImeMode.NoControl;
            weekdayAssignmentLabel.Location = new Point(3, 27);
            weekdayAssignmentLabel.Name = "weekdayAssignmentLabel";
            weekdayAssignmentLabel.Size = new Size(567, 19);
            weekdayAssignmentLabel.TabIndex = 70;
            weekdayAssignmentLabel.TextAlign = ContentAlignment.BottomLeft;
            //
            // weekdaysGrid
            //
            weekdaysGrid.AllowUserToAddRows = false;
            weekdaysGrid.AllowUserToDeleteRows = false;
            weekdaysGrid.AllowUserToResizeColumns = false;
            weekdaysGrid.AllowUserToResizeRows = false;
            weekdaysGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            weekdaysGrid.Columns.AddRange(new DataGridViewColumn[] { SoCol, MoCol, DiCol, MiCol, DoCol, FrCol, SaCol });
            timeDefinitionsTableLayoutPanel.SetColumnSpan(weekdaysGrid, 2);
            weekdaysGrid.Dock = DockStyle.Fill;
            weekdaysGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            weekdaysGrid.Location = new Point(3, 49);
            weekdaysGrid.Name = "weekdaysGrid";
            timeDefinitionsTableLayoutPanel.SetRowSpan(weekdaysGrid, 2);
            weekdaysGrid.ShowCellErrors = false;
            weekdaysGrid.ShowEditingIcon = false;
            weekdaysGrid.ShowRowErrors = false;
            weekdaysGrid.Size = new Size(567, 41);
            weekdaysGrid.TabIndex = 60;
            weekdaysGrid.DataError += WeekdaysGrid_DataError;
            //
            // SoCol
            //
            SoCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            SoCol.FlatStyle = FlatStyle.Popup;
            SoCol.Name = "SoCol";
            SoCol.Resizable = DataGridViewTriState.True;
            SoCol.SortMode = DataGridViewColumnSortMode.Automatic;
            SoCol.Width = 50;
            //
            // MoCol
            //
            MoCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            MoCol.FlatStyle = FlatStyle.Popup;
            MoCol.Name = "MoCol";
            MoCol.Resizable = DataGridViewTriState.True;
            MoCol.SortMode = DataGridViewColumnSortMode.Automatic;
            MoCol.Width = 50;
            //
            // DiCol
            //
            DiCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            DiCol.Name = "DiCol";
            DiCol.Resizable = DataGridViewTriState.True;
            DiCol.SortMode = DataGridViewColumnSortMode.Automatic;
            DiCol.Width = 50;
            //
            // MiCol
            //
            MiCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            MiCol.Name = "MiCol";
            MiCol.Resizable = DataGridViewTriState.True;
            MiCol.SortMode = DataGridViewColumnSortMode.Automatic;
            MiCol.Width = 50;
            //
            // DoCol
            //
            DoCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            DoCol.Name = "DoCol";
            DoCol.Resizable = DataGridViewTriState.True;
            DoCol.SortMode = DataGridViewColumnSortMode.Automatic;
            DoCol.Width = 50;
            //
            // FrCol
            //
            FrCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            FrCol.Name = "FrCol";
            FrCol.Resizable = DataGridViewTriState.True;
            FrCol.SortMode = DataGridViewColumnSortMode.Automatic;
            FrCol.Width = 50;
            //
            // SaCol
            //
            SaCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            SaCol.Name = "SaCol";
            SaCol.Resizable = DataGridViewTriState.True;
            SaCol.SortMode = DataGridViewColumnSortMode.Automatic;
            SaCol.Width = 50;
            //
            // timeDefinitionCountLabel
            //
            timeDefinitionCountLabel.ImeMode = ImeMode.NoControl;
            timeDefinitionCountLabel.Location = new Point(3, 3);
            timeDefinitionCountLabel.Name = "timeDefinitionCountLabel";
            timeDefinitionCountLabel.Size = new Size(274, 21);
            timeDefinitionCountLabel.TabIndex = 59;
            //
            // TarrifAktiv
            //
            TarrifAktiv.Anchor = AnchorStyles.Left;
            TarrifAktiv.BorderStyle = BorderStyle.None;
            TarrifAktiv.Location = new Point(289, 5);
            TarrifAktiv.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            TarrifAktiv.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            TarrifAktiv.Name = "TarrifAktiv";
            TarrifAktiv.Size = new Size(80, 16);
            TarrifAktiv.TabIndex = 59;
            TarrifAktiv.Value = new decimal(new int[] { 1, 0, 0, 0 });
            TarrifAktiv.ValueChanged += TarrifAktiv_ValueChanged;
            //
            // generalGroupBox
            //
            generalGroupBox.BackColor = Color.White;
            contentTableLayoutPanel.SetColumnSpan(generalGroupBox, 2);
            generalGroupBox.Controls.Add(generalTableLayoutPanel);
            generalGroupBox.Dock = DockStyle.Fill;
            generalGroupBox.Location = new Point(13, 3);
            generalGroupBox.Margin = new Padding(3, 3, 3, 20);
            generalGroupBox.Name = "generalGroupBox";
            generalGroupBox.Padding = new Padding(3, 0, 3, 3);
            contentTableLayoutPanel.SetRowSpan(generalGroupBox, 11);
            generalGroupBox.Size = new Size(448, 257);
            generalGroupBox.TabIndex = 78;
            generalGroupBox.TabStop = false;
            //
            // generalTableLayoutPanel
            //
            generalTableLayoutPanel.ColumnCount = 2;
            generalTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            generalTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            generalTableLayoutPanel.Controls.Add(MandatingCo, 1, 3);
            generalTableLayoutPanel.Controls.Add(updatedAtTextEditor, 1, 6);
            generalTableLayoutPanel.Controls.Add(cityTextEditor, 1, 1);
            generalTableLayoutPanel.Controls.Add(availableCheckBox, 1, 4);
            generalTableLayoutPanel.Controls.Add(CountryCombo, 1, 0);
            generalTableLayoutPanel.Controls.Add(nameLabel, 0, 3);
            generalTableLayoutPanel.Controls.Add(utilityCompanyLabel, 0, 2);
            generalTableLayoutPanel.Controls.Add(countryLabel, 0, 0);
            generalTableLayoutPanel.Controls.Add(userIdLabel, 0, 7);
            generalTableLayoutPanel.Controls.Add(cityLabel, 0, 1);
            generalTableLayoutPanel.Controls.Add(dbUserIdCombo, 1, 7);
            generalTableLayoutPanel.Controls.Add(utilityCompanyPanel, 1, 2);
            generalTableLayoutPanel.Controls.Add(createdAtLabel, 0, 6);
            generalTableLayoutPanel.Controls.Add(versionLabel, 0, 5);
            generalTableLayoutPanel.Controls.Add(versionValueLabel, 1, 5);
            generalTableLayoutPanel.Dock = DockStyle.Fill;
            generalTableLayoutPanel.Location = new Point(3, 13);
            generalTableLayoutPanel.Margin = new Padding(0);
            generalTableLayoutPanel.Name = "generalTableLayoutPanel";
            generalTableLayoutPanel.RowCount = 9;
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            generalTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            generalTableLayoutPanel.Size = new Size(442, 241);
            generalTableLayoutPanel.TabIndex = 0;
            //
            // MandatingCo
            //
            MandatingCo.Anchor = AnchorStyles.Left;
            MandatingCo.Location = new Point(173, 94);
            MandatingCo.MaxLength = 255;
            MandatingCo.Name = "MandatingCo";
            MandatingCo.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            MandatingCo.Size = new Size(266, 21);
            MandatingCo.TabIndex = 6;
            //
            // updatedAtTextEditor
            //
            updatedAtTextEditor.Anchor = AnchorStyles.Left;
            updatedAtTextEditor.Location = new Point(173, 181);
            updatedAtTextEditor.MaxLength = 255;
            updatedAtTextEditor.Name = "updatedAtTextEditor";
            updatedAtTextEditor.ReadOnly = true;
            updatedAtTextEditor.Size = new Size(266, 21);
            updatedAtTextEditor.TabIndex = 44;
            //
            // cityTextEditor
            //
            cityTextEditor.Anchor = AnchorStyles.Left;
            cityTextEditor.Location = new Point(173, 34);
            cityTextEditor.MaxLength = 255;
            cityTextEditor.Name = "cityTextEditor";
            cityTextEditor.Size = new Size(266, 21);
            cityTextEditor.TabIndex = 12;
            //
            // availableCheckBox
            //
            availableCheckBox.AutoSize = true;
            availableCheckBox.Dock = DockStyle.Fill;
            availableCheckBox.ImeMode = ImeMode.NoControl;
            availableCheckBox.Location = new Point(173, 123);
            availableCheckBox.Name = "availableCheckBox";
            availableCheckBox.Size = new Size(266, 21);
            availableCheckBox.TabIndex = 11;
            availableCheckBox.UseVisualStyleBackColor = true;
            //
            // CountryCombo
            //
            CountryCombo.Anchor = AnchorStyles.Left;
            CountryCombo.FormattingEnabled = true;
            CountryCombo.Location = new Point(173, 4);
            CountryCombo.Name = "CountryCombo";
            CountryCombo.Size = new Size(266, 21);
            CountryCombo.TabIndex = 0;
            CountryCombo.SelectedIndexChanged += CountryCombo_SelectedIndexChanged;
            //
            // nameLabel
            //
            nameLabel.ImeMode = ImeMode.NoControl;
            nameLabel.Location = new Point(3, 93);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new Size(100, 23);
            nameLabel.TabIndex = 13;
            //
            // utilityCompanyLabel
            //
            utilityCompanyLabel.ImeMode = ImeMode.NoControl;
            utilityCompanyLabel.Location = new Point(3, 63);
            utilityCompanyLabel.Name = "utilityCompanyLabel";
            utilityCompanyLabel.Size = new Size(100, 23);
            utilityCompanyLabel.TabIndex = 12;
            //
            // countryLabel
            //
            countryLabel.Font = new Font(Control.DefaultFont.FontFamily, 8F);
            countryLabel.ImeMode = ImeMode.NoControl;
            countryLabel.Location = new Point(3, 3);
            countryLabel.Name = "countryLabel";
            countryLabel.Size = new Size(100, 23);
            countryLabel.TabIndex = 0;
            //
            // userIdLabel
            //
            userIdLabel.ImeMode = ImeMode.NoControl;
            userIdLabel.Location = new Point(3, 210);
            userIdLabel.Name = "userIdLabel";
            userIdLabel.Size = new Size(100, 23);
            userIdLabel.TabIndex = 1;
            //
            // cityLabel
            //
            cityLabel.ImeMode = ImeMode.NoControl;
            cityLabel.Location = new Point(3, 33);
            cityLabel.Name = "cityLabel";
            cityLabel.Size = new Size(100, 23);
            cityLabel.TabIndex = 11;
            //
            // dbUserIdCombo
            //
            dbUserIdCombo.Anchor = AnchorStyles.Left;
            dbUserIdCombo.FormattingEnabled = true;
            dbUserIdCombo.Location = new Point(173, 211);
            dbUserIdCombo.Name = "dbUserIdCombo";
            dbUserIdCombo.Size = new Size(266, 21);
            dbUserIdCombo.TabIndex = 1;
            //
            // utilityCompanyPanel
            //
            utilityCompanyPanel.Controls.Add(editUtilityCompanyButton);
            utilityCompanyPanel.Controls.Add(utilityCompanyCombo);
            utilityCompanyPanel.Dock = DockStyle.Fill;
            utilityCompanyPanel.Location = new Point(170, 60);
            utilityCompanyPanel.Margin = new Padding(0);
            utilityCompanyPanel.Name = "utilityCompanyPanel";
            utilityCompanyPanel.Padding = new Padding(3);
            utilityCompanyPanel.Size = new Size(272, 30);
            utilityCompanyPanel.TabIndex = 15;
            //
            // editUtilityCompanyButton
            //
            editUtilityCompanyButton.FlatStyle = FlatStyle.System;
            editUtilityCompanyButton.Image = Images.bearbeiten;
            editUtilityCompanyButton.ImeMode = ImeMode.NoControl;
            editUtilityCompanyButton.Location = new Point(244, 5);
            editUtilityCompanyButton.Margin = new Padding(1);
            editUtilityCompanyButton.Name = "editUtilityCompanyButton";
            editUtilityCompanyButton.Size = new Size(24, 21);
            editUtilityCompanyButton.TabIndex = 6;
            editUtilityCompanyButton.TextImageRelation = TextImageRelation.ImageAboveText;
            editUtilityCompanyButton.UseVisualStyleBackColor = true;
            editUtilityCompanyButton.Click += EditUtilityCompanyButton_Click;
            //
            // utilityCompanyCombo
            //
            utilityCompanyCombo.Anchor = AnchorStyles.Left;
            utilityCompanyCombo.FormattingEnabled = true;
            utilityCompanyCombo.Location = new Point(3, 5);
            utilityCompanyCombo.Name = "utilityCompanyCombo";
            utilityCompanyCombo.Size = new Size(237, 21);
            utilityCompanyCombo.TabIndex = 5;
            //
            // createdAtLabel
            //
            createdAtLabel.ImeMode = ImeMode.NoControl;
            createdAtLabel.Location = new Point(3, 180);
            createdAtLabel.Margin = new Padding(3);
            createdAtLabel.Name = "createdAtLabel";
            createdAtLabel.Size = new Size(164, 23);
            createdAtLabel.TabIndex = 43;
            createdAtLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // versionLabel
            //
            versionLabel.Location = new Point(3, 150);
            versionLabel.Margin = new Padding(3);
            versionLabel.Name = "versionLabel";
            versionLabel.Size = new Size(100, 23);
            versionLabel.TabIndex = 45;
            versionLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // versionValueLabel
            //
            versionValueLabel.Anchor = AnchorStyles.Left;
            versionValueLabel.Location = new Point(173, 151);
            versionValueLabel.Margin = new Padding(3);
            versionValueLabel.Name = "versionValueLabel";
            versionValueLabel.Size = new Size(100, 21);
            versionValueLabel.TabIndex = 46;
            versionValueLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // basePriceGroupBox
            //
            contentTableLayoutPanel.SetColumnSpan(basePriceGroupBox, 2);
            basePriceGroupBox.Controls.Add(basePriceTableLayoutPanel);
            basePriceGroupBox.Dock = DockStyle.Fill;
            basePriceGroupBox.Location = new Point(13, 283);
            basePriceGroupBox.Name = "basePriceGroupBox";
            contentTableLayoutPanel.SetRowSpan(basePriceGroupBox, 5);
            basePriceGroupBox.Size = new Size(448, 114);
            basePriceGroupBox.TabIndex = 79;
            basePriceGroupBox.TabStop = false;
            //
            // basePriceTableLayoutPanel
            //
            basePriceTableLayoutPanel.ColumnCount = 3;
            basePriceTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            basePriceTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            basePriceTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 182F));
            basePriceTableLayoutPanel.Controls.Add(customerTypePanel, 1, 0);
            basePriceTableLayoutPanel.Controls.Add(baseTariffUnitLabel, 2, 2);
            basePriceTableLayoutPanel.Controls.Add(consumerTypeLabel, 0, 0);
            basePriceTableLayoutPanel.Controls.Add(MindestartPreisTypCombobox, 2, 1);
            basePriceTableLayoutPanel.Controls.Add(minimumAmountLabel, 0, 1);
            basePriceTableLayoutPanel.Controls.Add(baseTariffLabel, 0, 2);
            basePriceTableLayoutPanel.Controls.Add(Platzhalter4, 1, 2);
            basePriceTableLayoutPanel.Controls.Add(minimumPriceEditor, 1, 1);
            basePriceTableLayoutPanel.Dock = DockStyle.Fill;
            basePriceTableLayoutPanel.Location = new Point(3, 16);
            basePriceTableLayoutPanel.Name = "basePriceTableLayoutPanel";
            basePriceTableLayoutPanel.RowCount = 4;
            basePriceTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            basePriceTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            basePriceTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            basePriceTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            basePriceTableLayoutPanel.Size = new Size(442, 95);
            basePriceTableLayoutPanel.TabIndex = 0;
            //
            // customerTypePanel
            //
            customerTypePanel.Anchor = AnchorStyles.Left;
            basePriceTableLayoutPanel.SetColumnSpan(customerTypePanel, 2);
            customerTypePanel.Controls.Add(privateRadioButton);
            customerTypePanel.Controls.Add(commercialRadioButton);
            customerTypePanel.Location = new Point(173, 3);
            customerTypePanel.Name = "customerTypePanel";
            customerTypePanel.Size = new Size(266, 24);
            customerTypePanel.TabIndex = 7;
            //
            // privateRadioButton
            //
            privateRadioButton.AutoSize = true;
            privateRadioButton.ImeMode = ImeMode.NoControl;
            privateRadioButton.Location = new Point(0, 3);
            privateRadioButton.Name = "privateRadioButton";
            privateRadioButton.Size = new Size(52, 17);
            privateRadioButton.TabIndex = 0;
            privateRadioButton.TabStop = true;
            privateRadioButton.UseVisualStyleBackColor = true;
            //
            // commercialRadioButton
            //
            commercialRadioButton.AutoSize = true;
            commercialRadioButton.ImeMode = ImeMode.NoControl;
            commercialRadioButton.Location = new Point(106, 3);
            commercialRadioButton.Name = "commercialRadioButton";
            commercialRadioButton.Size = new Size(68, 17);
            commercialRadioButton.TabIndex = 1;
            commercialRadioButton.TabStop = true;
            commercialRadioButton.UseVisualStyleBackColor = true;
            //
            // baseTariffUnitLabel
            //
            baseTariffUnitLabel.Anchor = AnchorStyles.Left;
            baseTariffUnitLabel.ImeMode = ImeMode.NoControl;
            baseTariffUnitLabel.Location = new Point(263, 63);
            baseTariffUnitLabel.Name = "baseTariffUnitLabel";
            baseTariffUnitLabel.Size = new Size(100, 23);
            baseTariffUnitLabel.TabIndex = 5;
            //
            // consumerTypeLabel
            //
            consumerTypeLabel.ImeMode = ImeMode.NoControl;
            consumerTypeLabel.Location = new Point(3, 3);
            consumerTypeLabel.Name = "consumerTypeLabel";
            consumerTypeLabel.Size = new Size(100, 23);
            consumerTypeLabel.TabIndex = 14;
            //
            // MindestartPreisTypCombobox
            //
            MindestartPreisTypCombobox.Anchor = AnchorStyles.Left;
            MindestartPreisTypCombobox.FormattingEnabled = true;
            MindestartPreisTypCombobox.Location = new Point(263, 34);
            MindestartPreisTypCombobox.Name = "MindestartPreisTypCombobox";
            MindestartPreisTypCombobox.Size = new Size(153, 21);
            MindestartPreisTypCombobox.TabIndex = 1;
            //
            // minimumAmountLabel
            //
            minimumAmountLabel.ImeMode = ImeMode.NoControl;
            minimumAmountLabel.Location = new Point(3, 33);
            minimumAmountLabel.Margin = new Padding(3);
            minimumAmountLabel.Name = "minimumAmountLabel";
            minimumAmountLabel.Size = new Size(100, 23);
            minimumAmountLabel.TabIndex = 69;
            minimumAmountLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // baseTariffLabel
            //
            baseTariffLabel.ImeMode = ImeMode.NoControl;
            baseTariffLabel.Location = new Point(3, 63);
            baseTariffLabel.Name = "baseTariffLabel";
            baseTariffLabel.Size = new Size(100, 23);
            baseTariffLabel.TabIndex = 18;
            //
            // Platzhalter4
            //
            Platzhalter4.Anchor = AnchorStyles.Left;
            Platzhalter4.BorderStyle = BorderStyle.None;
            Platzhalter4.DecimalPlaces = 4;
            Platzhalter4.Location = new Point(173, 67);
            Platzhalter4.Name = "Platzhalter4";
            Platzhalter4.Size = new Size(84, 16);
            Platzhalter4.TabIndex = 8;
            //
            // minimumPriceEditor
            //
            minimumPriceEditor.Anchor = AnchorStyles.Left;
            minimumPriceEditor.BorderStyle = BorderStyle.None;
            minimumPriceEditor.Location = new Point(173, 37);
            minimumPriceEditor.Name = "minimumPriceEditor";
            minimumPriceEditor.Size = new Size(84, 16);
            minimumPriceEditor.TabIndex = 0;
            //
            // FormDemandTariff
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1104, 705);
            Controls.Add(mainTableLayoutPanel);
            Name = "FormDemandTariff";
            StartPosition = FormStartPosition.CenterParent;
            HelpRequested += FormDemandTariff_HelpRequested;
            mainTableLayoutPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            scrollPanel.ResumeLayout(false);
            contentTableLayoutPanel.ResumeLayout(false);
            netMeteringGroupBox.ResumeLayout(false);
            netMeteringTableLayoutPanel.ResumeLayout(false);
            netMeteringTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(thresholdValueEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(demandTariffEditor)).EndInit();
            tariffsGroupBox.ResumeLayout(false);
            tariffsTableLayoutPanel.ResumeLayout(false);
            tariffKindPanel.ResumeLayout(false);
            tariffKindPanel.PerformLayout();
            tariffsTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(TarrifDefNumericEditor)).EndInit();
            timeDefinitionsGroupBox.ResumeLayout(false);
            timeDefinitionsTableLayoutPanel.ResumeLayout(false);
            timeDefinitionsTableLayoutPanel.PerformLayout();
            timeDefinitionPanel.ResumeLayout(false);
            TabsComboControlts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(weekdaysGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TarrifAktiv)).EndInit();
            generalGroupBox.ResumeLayout(false);
            generalTableLayoutPanel.ResumeLayout(false);
            generalTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(MandatingCo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(updatedAtTextEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cityTextEditor)).EndInit();
            utilityCompanyPanel.ResumeLayout(false);
            basePriceGroupBox.ResumeLayout(false);
            basePriceTableLayoutPanel.ResumeLayout(false);
            customerTypePanel.ResumeLayout(false);
            customerTypePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(Platzhalter4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(minimumPriceEditor)).EndInit();
            ResumeLayout(false);
            }
        #endregion Designer
        }
}
