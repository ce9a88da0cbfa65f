/*
 * Edits a production tariff view model. Country and user combo boxes, text fields and three tariff
 * grids (feed-in, consumption, generation) are filled from ViewModel, and their contents are
 * written back when OK is clicked. The caller sets ViewModel and CountryDict, and optionally
 * OnShowHelp, then calls Initialize, which loads the model, locks controls for view-only mode and
 * applies stored window properties. OK runs SaveViewModel and then raises OnOkClick; the payload
 * filled by the handler decides whether errors are shown, DialogResult is set or the form closes.
 * Each grid is bound to a BindingList of range rows, and a combo box laid over its first header
 * writes the zoning unit straight into the matching tariff.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.Contracts;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using Appearance = Infragistics.Win.Appearance;

namespace BravoMex.PV.Desktop.WinForms
{
	public class FormProductionTariff : Form, IDbTarifEditView<ProductionTariffViewModel>, IWin32Window
	{
		/// <summary>
		/// Culture currency symbol, inserted into each grid's value column header by
		/// DisplayValuesinDataGridView.
		/// </summary>
		public string Currency;

		private Dictionary<Guid, string> utilityCompanyDict;

		private ProductionTariffViewModel viewModel;

		private Dictionary<Guid, string> countryDict;

		private Action onShowHelp;

		/// <summary>
		/// Column index of the cell whose editing control was last shown; OnEditingControlKeyPress
		/// filters column 2 differently from the others.
		/// </summary>
		private int currentColumnEditedValue;

		private bool isCurrentlyCellEditingValue;

		/// <summary>
		/// Fixed at construction; decides which controls are editable, how LoadUsers picks its
		/// entries and whether remove buttons can be enabled.
		/// </summary>
		private readonly PageStatus viewStatus;

		private System.ComponentModel.IContainer components;

		private Button btnClose;

		private TableLayoutPanel tableLayoutPanelMain;

		private Panel panelButtons;

		private Button btnCancel;

		private Button btnOk;

		private TableLayoutPanel tableLayoutPanelContent;

		private Panel panelPayoutDuration;

		private ComboBox cmbCountry;

		private ComboBox cmbUserId;

		private UltraLabel lblInstallationType;

		private UltraLabel lblName;

		private UltraLabel lblPayoutDuration;

		private UltraLabel lblFeedInTariff;

		private UltraLabel lblBaseTariff;

		private UltraLabel lblSelfConsumption;

		private Button btnHelp;

		private UltraLabel lblYears;

		private UltraNumericEditor numPayoutDuration;

		private UltraLabel lblValidFrom;

		private DataGridView gridFeedInTariff;

		private Panel panelValidFrom;

		private UltraDateTimeEditor dtValidFrom;

		private UltraLabel lblTariffLimits;

		private Panel panelTariffLimits;

		private RadioButton rbStaggering;

		private RadioButton rbZoning;

		private DataGridView gridGenerationTariff;

		private DataGridView gridConsumptionTariff;

		private Button btnAddFeedInRow;

		private Button btnAddConsumptionRow;

		private Button btnAddGenerationRow;

		private Button btnRemoveFeedInRow;

		private Button btnRemoveGenerationRow;

		private Button btnRemoveConsumptionRow;

		private CheckBox chkAvailable;

		private Label lblCreatedAt;

		private Panel panelConsumptionMode;

		private RadioButton rbExpense;

		private RadioButton rbRemuneration;

		private UltraLabel lblCity;

		private UltraLabel lblCountry;

		private UltraLabel lblUserId;

		private Label lblVersion;

		private Label lblVersionValue;

		private Label lblVersionHint;

		private DataGridViewTextBoxColumn colGenerationFrom;

		private DataGridViewTextBoxColumn colGenerationValue;

		private DataGridViewTextBoxColumn colGenerationRange;

		private DataGridViewTextBoxColumn colGenerationHidden;

		private DataGridViewTextBoxColumn colConsumptionFrom;

		private DataGridViewTextBoxColumn colConsumptionValue;

		private DataGridViewTextBoxColumn colConsumptionRange;

		private DataGridViewTextBoxColumn colConsumptionHidden;

		private DataGridViewTextBoxColumn colFeedInFrom;

		private DataGridViewTextBoxColumn colFeedInValue;

		private DataGridViewTextBoxColumn colFeedInRange;

		private DataGridViewTextBoxColumn colFeedInHidden;

		private Panel panelContent;

		private AlsavexTextBox txtCity;

		private AlsavexTextBox txtName;

		private Label lblCreatedAtValue;

		private AlsavexTextBox txtInstallationType;

		public Dictionary<Guid, string> UtilityCompanyDict
		{
			get
			{
				return utilityCompanyDict;
			}
			set
			{
				utilityCompanyDict = value;
			}
		}

		public ProductionTariffViewModel ViewModel
		{
			get
			{
				return viewModel;
			}
			set
			{
				viewModel = value;
			}
		}

		public Dictionary<Guid, string> CountryDict
		{
			get
			{
				return countryDict;
			}
			set
			{
				countryDict = value;
			}
		}

		public Action OnShowHelp
		{
			get
			{
				return onShowHelp;
			}
			set
			{
				onShowHelp = value;
			}
		}

		public int currentColumnEdited
		{
			get
			{
				return currentColumnEditedValue;
			}
			set
			{
				currentColumnEditedValue = value;
			}
		}

		public bool isCurrentlyCellEditing
		{
			get
			{
				return isCurrentlyCellEditingValue;
			}
			set
			{
				isCurrentlyCellEditingValue = value;
			}
		}

		public FormProductionTariff(PageStatus viewStatus)
		{
			Currency = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
			InitializeComponent();
			isCurrentlyCellEditing = false;
			// One shared handler replaces the grid's default data-error dialog for all three
			// grids.
			DataGridViewDataErrorEventHandler value = OnGridDataError;
			gridFeedInTariff.DataError += value;
			gridConsumptionTariff.DataError += value;
			gridGenerationTariff.DataError += value;
			// Escape triggers btnCancel, whose DialogResult is Cancel.
			CancelButton = btnCancel;
			this.viewStatus = viewStatus;
			GuiConfig.Instance.ConfigureControls(this);
			Closed += OnFormClosed;
			ApplyTexts();
		}

		/// <summary>
		/// Stores the current window properties for production tariff views; Initialize applies
		/// them again through ApplyPropertiesToForm.
		/// </summary>
		private void OnFormClosed(object sender, EventArgs e)
		{
			ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ProductionTariff].AdoptPropertiesFromForm(this);
		}

		/// <summary>
		/// Runs in the constructor, so Initialize later overrides Text with formTitle, and
		/// DisplayValuesinDataGridView overwrites the value column headers again to include
		/// Currency.
		/// </summary>
		private void ApplyTexts()
		{
			Text = Resources.RS_Einspeisetarif;
			SetToolTips();
			btnClose.Text = Resources.RS_Schliessen;
			btnCancel.Text = Resources.RS_Abbrechen;
			btnOk.Text = Resources.RS_OK;
			chkAvailable.Text = Resources.RS_Verfuegbar;
			colConsumptionFrom.HeaderText = Resources.RS_Ab_LeistungInKW;
			colConsumptionValue.HeaderText = Resources.RS_Verguetung_EuroProKWh;
			colConsumptionRange.HeaderText = Resources.RS_AbEigenverbrauchsanteilInProzent;
			colGenerationFrom.HeaderText = Resources.RS_Ab_LeistungInKW;
			colGenerationValue.HeaderText = Resources.RS_Verguetung_EuroProKWh;
			colGenerationRange.HeaderText = Resources.RS_VergueteterStromanteilInProzent;
			colFeedInFrom.HeaderText = Resources.RS_Ab_LeistungInKW;
			colFeedInValue.HeaderText = Resources.RS_Verguetung_EuroProKWh;
			colFeedInRange.HeaderText = Resources.RS_VergueteterStromanteilInProzent;
			lblCreatedAt.Text = Resources.RS_ErstelltAm;
			rbStaggering.Text = Resources.RS_Tarifstaffelung;
			rbZoning.Text = Resources.RS_Tarifzonung;
			rbExpense.Text = Resources.RS_Abgabe;
			rbRemuneration.Text = Resources.RS_Verguetung;
			lblCity.Text = Resources.RS_OrtBzwStadtInAdresse;
			lblSelfConsumption.Text = Resources.RS_Eigenverbrauch;
			lblCountry.Text = Resources.RS_Land;
			lblFeedInTariff.Text = Resources.RS_Einspeiseverguetung;
			lblBaseTariff.Text = Resources.RS_Grundverguetung;
			lblName.Text = Resources.RS_Name;
			lblInstallationType.Text = Resources.RS_Installationsart;
			lblPayoutDuration.Text = Resources.RS_Auszahlungsdauer;
			lblYears.Text = Resources.RS_Jahre;
			lblUserId.Text = Resources.RS_BenutzerId;
			lblValidFrom.Text = Resources.RS_GueltigAb;
			lblTariffLimits.Text = Resources.RS_Tarifgrenzen;
			lblVersion.Text = Resources.RS_Version;
		}

		private void SetToolTips()
		{
			ToolTip toolTip = new ToolTip();
			toolTip.SetToolTip(btnAddFeedInRow, Resources.RS_Zeile_hinzufuegen);
			toolTip.SetToolTip(btnAddConsumptionRow, Resources.RS_Zeile_hinzufuegen);
			toolTip.SetToolTip(btnAddGenerationRow, Resources.RS_Zeile_hinzufuegen);
			toolTip.SetToolTip(btnRemoveFeedInRow, Resources.RS_ZeileLoeschen);
		}

		/// <summary>
		/// Operator &amp; is not short-circuiting, so the feature toggle is queried even when the
		/// form is not in View mode.
		/// </summary>
		private void ConfigureForViewStatus()
		{
			if (ViewStatus == PageStatus.View & !FeatureToggle.IsOn(StringTable.Get(unchecked(-2061623281 - 1185556232) ^ 1047777563)))
			{
				cmbUserId.Enabled = false;
				cmbCountry.Enabled = false;
				txtCity.Enabled = false;
				txtInstallationType.Enabled = false;
				txtName.Enabled = false;
				dtValidFrom.Enabled = false;
				numPayoutDuration.Enabled = false;
				panelTariffLimits.Enabled = false;
				btnAddFeedInRow.Enabled = false;
				btnAddConsumptionRow.Enabled = false;
				btnAddGenerationRow.Enabled = false;
				gridFeedInTariff.ReadOnly = true;
				gridConsumptionTariff.ReadOnly = true;
				gridGenerationTariff.ReadOnly = true;
				chkAvailable.Enabled = false;
				lblCreatedAtValue.Enabled = false;
				panelConsumptionMode.Enabled = false;
				btnOk.Visible = false;
				btnCancel.Text = Resources.RS_Schliessen;
				// Puts help just left of Cancel with a 10 px gap, e.g. Cancel at 1012 and help
				// width 26 give 1012 - 36 = 976.
				btnHelp.Left = btnCancel.Left - (btnHelp.Width + 10);
				gridFeedInTariff.ReadOnly = true;
			}
			else
			{
				GuiConfig.Instance.ConfigForEdit(gridConsumptionTariff);
				GuiConfig.Instance.ConfigForEdit(gridFeedInTariff);
				GuiConfig.Instance.ConfigForEdit(gridGenerationTariff);
			}
		}

		/// <summary>
		/// Order matters: LoadViewModel enables cmbUserId for Add, ConfigureForViewStatus then may
		/// disable it, and stored window properties are applied before the title is set.
		/// </summary>
		public void Initialize(string formTitle)
		{
			LoadViewModel();
			ConfigureForViewStatus();
			ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ProductionTariff].ApplyPropertiesToForm(this);
			Text = formTitle;
		}

		public event EventHandler<OnOkClickPayload> OnOkClick;

		public PageStatus ViewStatus
		{
			get
			{
				return viewStatus;
			}
		}

		public void LoadViewModel()
		{
			// Without a view model nothing is bound, including the grids' data sources.
			if (ViewModel == null)
			{
				return;
			}
			cmbCountry.DisplayMember = StringTable.Get(~533441097 ^ -533442316);
			cmbCountry.ValueMember = StringTable.Get(-1242356543 ^ -1242357359);
			// BindingSource over the dictionary lists its key/value pairs; display and value
			// member names come from the string table.
			cmbCountry.DataSource = new BindingSource(CountryDict, null);
			cmbCountry.SelectedValue = ViewModel.CountryId;
			cmbCountry.Refresh();
			LoadUsers();
			txtName.Text = ViewModel.Name;
			txtCity.Text = ViewModel.City;
			txtInstallationType.Text = ViewModel.InstallationType;
			numPayoutDuration.Text = ViewModel.PayoutDuration.ToString();
			dtValidFrom.Value = ViewModel.ValidFrom;
			rbZoning.Checked = ViewModel.Zoning;
			// Staggering is the complement of zoning, so exactly one of the pair is checked.
			rbStaggering.Checked = !rbZoning.Checked;
			chkAvailable.Checked = ViewModel.IsAvailable;
			lblCreatedAtValue.Text = ViewModel.UpdatedAt.ToString();
			lblVersionValue.Text = ViewModel.Version.ToString();
			// Shown when the record being edited differs from the version it will be saved as,
			// e.g. editing version 2 that saves as version 3.
			if (ViewModel.Version != ViewModel.SaveAsVersion)
			{
				lblVersionHint.Visible = true;
				lblVersionHint.Text = string.Format(Resources.RS_SieBearbeitenDerzeitVersionDesDatensatzesAenderungenWerdenAlsVersionGespeichert, ViewModel.Version, ViewModel.SaveAsVersion);
			}
			else
			{
				lblVersionHint.Visible = false;
			}
			DisplayValuesinDataGridView(gridFeedInTariff, ViewModel.FeedInTariff, displayRanges: true);
			DisplayValuesinDataGridView(gridConsumptionTariff, ViewModel.ConsumptionTariff, displayRanges: true);
			DisplayValuesinDataGridView(gridGenerationTariff, ViewModel.GenerationTariff, displayRanges: true);
			DisplayEigenverbrauchsart(ViewModel.ConsumptionTariff);
			// Must follow the grid binding, because enabling depends on row counts.
			UpdateRemoveButtons();
		}

		/// <summary>
		/// Add: combo enabled, first user preselected. Edit: the user whose Id equals DbUserId.
		/// View: an empty id shows a single placeholder entry, a known id selects that user, and an
		/// unknown id shows a single hidden entry. First throws when no entry matches, and any
		/// other status throws ArgumentOutOfRangeException.
		/// </summary>
		private void LoadUsers()
		{
			IDbUsers users = ProgramManagement.Ini.Db.Users;
			List<DbUserIdEntry> list = users.ToList();
			cmbUserId.Enabled = false;
			DbUserIdEntry dbUserIdEntry;
			switch (ViewStatus)
			{
			case PageStatus.Add:
				cmbUserId.Enabled = true;
				dbUserIdEntry = list.First();
				break;
			case PageStatus.Edit:
				dbUserIdEntry = list.First((DbUserIdEntry entry) => entry.Id == ViewModel.DbUserId);
				break;
			case PageStatus.View:
				if (string.IsNullOrEmpty(ViewModel.DbUserId))
				{
					list = new List<DbUserIdEntry>()
					{
						new DbUserIdEntry(ViewModel.DbUserId, Resources.RS_Keine + StringTable.Get(-1975994733 ^ -1976004279) + Resources.RS_SystemDatensatz)
					};
					dbUserIdEntry = list.First();
				}
				else if (users.Ids.Contains(ViewModel.DbUserId))
				{
					dbUserIdEntry = list.First((DbUserIdEntry entry) => entry.Id == ViewModel.DbUserId);
				}
				else
				{
					list = new List<DbUserIdEntry>
					{
						new DbUserIdEntry(ViewModel.DbUserId, Resources.RS_Verborgen)
					};
					dbUserIdEntry = list.First();
				}
				break;
			default:
				throw new ArgumentOutOfRangeException(StringTable.Get(-2133579381 ^ -2133586321), ViewStatus, null);
			}
			cmbUserId.DisplayMember = StringTable.Get(-963302478 ^ -963298706);
			cmbUserId.ValueMember = StringTable.Get(582973769 ^ 582966965);
			cmbUserId.DataSource = new BindingSource(list, null);
			// SelectedItem is set to the entry object itself, so it has to be an element of the
			// bound list.
			cmbUserId.SelectedItem = dbUserIdEntry;
		}

		/// <summary>
		/// Writes back only when at least one grid has a row. Otherwise DialogResult None keeps the
		/// form open, although OnOkButtonClick still raises OnOkClick afterwards.
		/// </summary>
		public void SaveViewModel()
		{
			if (HasTariffRows())
			{
				ViewModel.CountryId = (Guid)cmbCountry.SelectedValue;
				ViewModel.Name = txtName.Text;
				ViewModel.ValidFrom = dtValidFrom.DateTime;
				ViewModel.DbUserId = (string)cmbUserId.SelectedValue;
				ViewModel.Zoning = rbZoning.Checked;
				ViewModel.PayoutDuration = numPayoutDuration.Value.ToInt();
				ViewModel.City = txtCity.Text;
				ViewModel.InstallationType = txtInstallationType.Text;
				ViewModel.IsAvailable = chkAvailable.Checked;
				SaveTariff(gridFeedInTariff, ViewModel.FeedInTariff);
				SaveTariff(gridConsumptionTariff, ViewModel.ConsumptionTariff);
				SaveTariff(gridGenerationTariff, ViewModel.GenerationTariff);
				// Set after SaveTariff, on the same ConsumptionTariff object.
				ViewModel.ConsumptionTariff.IsExpense = rbExpense.Checked;
			}
			else
			{
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Clears the tariff's ranges and re-adds every bound row in grid order, clamping Range
		/// above 100 to 100, e.g. 120 becomes 100. The clamp changes the bound row object itself,
		/// so the grid shows it too.
		/// </summary>
		public void SaveTariff(DataGridView dataGridView, TariffVm tariff)
		{
			BindingList<ProductionTariffRangeValues> bindingList = dataGridView.DataSource as BindingList<ProductionTariffRangeValues>;
			tariff.RangeValues.Clear();
			foreach (ProductionTariffRangeValues item in bindingList)
			{
				if (item.Range > 100.0)
				{
					item.Range = 100.0;
				}
				tariff.RangeValues.Add(item);
			}
		}

		/// <summary>
		/// Both F1 (HelpRequested) and the help button end here; with no OnShowHelp set nothing
		/// happens.
		/// </summary>
		private void ShowHelp()
		{
			OnShowHelp?.Invoke();
		}

		private void OnHelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// Each call adds a new zoning-unit combo box over the grid's first header cell. The box
		/// carries the grid's Tag so OnZoningUnitChanged knows which tariff to update, and it is
		/// disabled in View mode.
		/// </summary>
		public void DisplayValuesinDataGridView(DataGridView dataGridView, TariffVm tariff, bool displayRanges)
		{
			ComboBox comboBox = new ComboBox
			{
				Tag = dataGridView.Tag,
				Enabled = (ViewStatus != PageStatus.View)
			};
			// Attached before SelectedIndex is set below, so the initial selection already writes
			// a unit back through SetZoningUnit, including when ZoningUnit was empty.
			comboBox.SelectedIndexChanged += OnZoningUnitChanged;
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Visible = true;
			comboBox.Items.Add(string.Format(Resources.RS_AbLeistung, Resources.RS_kWp));
			comboBox.Items.Add(Resources.rs_Ab__Energie_in_kWh);
			dataGridView.Controls.Add(comboBox);
			// Header text is cleared because the combo box covers this cell.
			dataGridView.Columns[0].HeaderCell.Value = "";
			comboBox.Location = dataGridView.GetCellDisplayRectangle(0, -1, cutOverflow: true).Location;
			comboBox.Size = dataGridView.Columns[0].HeaderCell.Size;
			GuiConfig.Instance.ConfigureControls(dataGridView);
			// Replaces tariff.RangeValues with a copy sorted by Key, so rows appear in ascending
			// Key order.
			tariff.RangeValues = Enumerable.ToList(Enumerable.OrderBy(tariff.RangeValues, (ProductionTariffRangeValues p) => p.Key));
			BindingList<ProductionTariffRangeValues> bindingList = new BindingList<ProductionTariffRangeValues>();
			foreach (ProductionTariffRangeValues rangeValue in tariff.RangeValues)
			{
				bindingList.Add(rangeValue);
			}
			if (tariff.ZoningUnit == StringTable.Get(unchecked(381219678 + -1389968401) ^ -1008766647) || string.IsNullOrEmpty(tariff.ZoningUnit))
			{
				comboBox.SelectedIndex = 0;
			}
			if (tariff.ZoningUnit == StringTable.Get(unchecked(-1104946437 - -1740344023) ^ 635403906))
			{
				comboBox.SelectedIndex = 1;
			}
			// Columns are bound by position to property names from the string table. Column 3
			// always stays hidden, and column 2 shows only when displayRanges is true, as it is in
			// every call in this form.
			dataGridView.Columns[0].DataPropertyName = StringTable.Get(-1082195443 ^ -1082194083);
			dataGridView.Columns[1].DataPropertyName = StringTable.Get(1744574624 ^ 1665632807 ^ 79402949);
			dataGridView.Columns[1].HeaderText = StringTable.Get(-890771365 ^ -890777351) + Currency + StringTable.Get(582973769 ^ 582991687);
			dataGridView.Columns[2].DataPropertyName = StringTable.Get(~5962238 ^ -5914595);
			dataGridView.Columns[2].Visible = displayRanges;
			dataGridView.Columns[3].DataPropertyName = StringTable.Get(-1185853347 ^ -267229018 ^ 1229135623);
			dataGridView.Columns[3].Visible = false;
			// If the value or range header text is wider than its column, headers grow to 33 px,
			// wrap and align top-left with 2 px top padding. For example, a 70 px value column
			// with a header measuring 90 px triggers this.
			int num = MeasureHeaderWidth(dataGridView.Columns[1].HeaderCell);
			int num2 = MeasureHeaderWidth(dataGridView.Columns[2].HeaderCell);
			if (num > dataGridView.Columns[1].Width || num2 > dataGridView.Columns[2].Width)
			{
				dataGridView.ColumnHeadersHeight = 33;
				dataGridView.Columns[0].HeaderCell.Style.BackColor = dataGridView.BackColor;
				dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
				dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
				Padding padding = dataGridView.ColumnHeadersDefaultCellStyle.Padding;
				dataGridView.ColumnHeadersDefaultCellStyle.Padding = new Padding(padding.Left, 2, padding.Right, padding.Bottom);
			}
			// Bound last, after every column has its property name.
			dataGridView.DataSource = bindingList;
		}

		/// <summary>
		/// Measures the header text in the grid font, truncates the width and adds 4 px, e.g. 65.7
		/// becomes 69. Reading Handle creates the grid's window handle if it does not exist yet.
		/// </summary>
		private int MeasureHeaderWidth(DataGridViewColumnHeaderCell headerCell)
		{
			using (Graphics graphics = Graphics.FromHwnd(headerCell.DataGridView.Handle))
			{
				SizeF sizeF = graphics.MeasureString(headerCell.Value as string, headerCell.DataGridView.Font);
				return (int)sizeF.Width + 4;
			}
		}

		private void OnZoningUnitChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			// Tag holds the grid's tariff index, converted with ToInt.
			SetZoningUnit(comboBox.Tag.ToInt(), comboBox.SelectedIndex);
		}

		/// <summary>
		/// Selected index 1 picks the second unit string and any other index the first. Tariff
		/// index 0 is feed-in, 1 is consumption, and any other value is generation.
		/// </summary>
		private void SetZoningUnit(int tariffIndex, int selectedIndex)
		{
			string text = StringTable.Get(1893411750 ^ 1893461410);
			if (selectedIndex == 1)
			{
				text = StringTable.Get(-1513888040 ^ -1513882232);
			}
			switch (tariffIndex)
			{
			case 0:
				ViewModel.FeedInTariff.ZoningUnit = text;
				break;
			case 1:
				ViewModel.ConsumptionTariff.ZoningUnit = text;
				break;
			default:
				ViewModel.GenerationTariff.ZoningUnit = text;
				break;
			}
		}

		public void DisplayEigenverbrauchsart(TariffVm tariff)
		{
			rbRemuneration.Checked = !tariff.IsExpense;
			rbExpense.Checked = tariff.IsExpense;
		}

		/// <summary>
		/// False only when all three grids are empty.
		/// </summary>
		private bool HasTariffRows()
		{
			if (gridFeedInTariff.Rows.Count == 0 && gridConsumptionTariff.Rows.Count == 0 && gridGenerationTariff.Rows.Count == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// SaveViewModel runs first so the OnOkClick handler sees the form's values. btnOk has no
		/// DialogResult of its own, so the form stays open unless the payload reports Saved or
		/// CloseWindow. On validation failure each error text goes on its own line after a blank
		/// line.
		/// </summary>
		private void OnOkButtonClick(object sender, EventArgs e)
		{
			SaveViewModel();
			OnOkClickPayload onOkClickPayload = new OnOkClickPayload();
			OnOkClick?.Invoke(this, onOkClickPayload);
			if (onOkClickPayload.ValidationFailed)
			{
				string text = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden;
				text += Environment.NewLine;
				foreach (string validationErrorText in onOkClickPayload.ValidationErrorTexts)
				{
					text += Environment.NewLine;
					text += validationErrorText;
				}
				MessageBox.Show(this, text, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				if (onOkClickPayload.Saved)
				{
					DialogResult = DialogResult.OK;
				}
				if (onOkClickPayload.CloseWindow)
				{
					Close();
				}
			}
		}

		private void OnHelpButtonClick(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Sends a key sequence taken from the string table to the focused control right after
			// the click.
			SendKeys.Send(StringTable.Get(-940368680 ^ 782655402 ^ -380271272));
			isCurrentlyCellEditing = true;
		}

		private void OnAddFeedInRowClick(object sender, EventArgs e)
		{
			AddRow(gridFeedInTariff);
			UpdateRemoveButtons();
		}

		private void OnAddConsumptionRowClick(object sender, EventArgs e)
		{
			AddRow(gridConsumptionTariff);
			UpdateRemoveButtons();
		}

		private void OnAddGenerationRowClick(object sender, EventArgs e)
		{
			AddRow(gridGenerationTariff);
			UpdateRemoveButtons();
		}

		/// <summary>
		/// UpdateRemoveButtons disables this button once the grid has no rows.
		/// </summary>
		private void OnRemoveFeedInRowClick(object sender, EventArgs e)
		{
			gridFeedInTariff.Rows.Remove(gridFeedInTariff.CurrentRow);
			UpdateRemoveButtons();
		}

		private void OnRemoveGenerationRowClick(object sender, EventArgs e)
		{
			gridGenerationTariff.Rows.Remove(gridGenerationTariff.CurrentRow);
			UpdateRemoveButtons();
		}

		private void OnRemoveConsumptionRowClick(object sender, EventArgs e)
		{
			gridConsumptionTariff.Rows.Remove(gridConsumptionTariff.CurrentRow);
			UpdateRemoveButtons();
		}

		private void UpdateRemoveButtons()
		{
			// Remove buttons need at least one row and a status other than View.
			btnRemoveFeedInRow.Enabled = (gridFeedInTariff.Rows.Count > 0 && ViewStatus != PageStatus.View);
			btnRemoveConsumptionRow.Enabled = (gridConsumptionTariff.Rows.Count > 0 && ViewStatus != PageStatus.View);
			btnRemoveGenerationRow.Enabled = (gridGenerationTariff.Rows.Count > 0 && ViewStatus != PageStatus.View);
		}

		/// <summary>
		/// Appends a row whose Key is the last Key + 1, or 0 in an empty grid. Range is the last
		/// Range + 1 while that is below 100, otherwise a start value. For example, last Key 10 and
		/// Range 40 give Key 11 and Range 41. Editing then starts on the last row's value cell.
		/// </summary>
		private void AddRow(DataGridView grid)
		{
			string name = grid.Name;
			BindingList<ProductionTariffRangeValues> bindingList = grid.DataSource as BindingList<ProductionTariffRangeValues>;
			if (bindingList.Count == 0 || bindingList.Last().Range != 0.0 || bindingList.Last().Key != 0.0 || bindingList.Last().Value != 0.0 || bindingList.Last().Range != 100.0 || bindingList.Last().Key != 0.0 || bindingList.Last().Value != 0.0)
			{
				ProductionTariffRangeValues productionTariffRangeValues = new ProductionTariffRangeValues();
				// Start value: 0 for the grid whose Name matches this string-table entry, 100 for
				// the others.
				int num = (name == StringTable.Get(850478413 ^ 850494331)) ? 0 : 100;
				productionTariffRangeValues.Key = ((bindingList.Count == 0) ? 0.0 : (bindingList[bindingList.Count - 1].Key + 1.0));
				productionTariffRangeValues.Range = ((bindingList.Count <= 0 || bindingList[bindingList.Count - 1].Range >= 100.0) ? ((double)num) : (bindingList[bindingList.Count - 1].Range + 1.0));
				bindingList.Add(productionTariffRangeValues);
				UpdateRemoveButtons();
			}
			BeginEditLastRow(grid);
		}

		private void BeginEditLastRow(DataGridView grid)
		{
			// Column 1 is the value column; BeginEdit selects its whole text so typing replaces
			// it.
			DataGridViewCell dataGridViewCell = (grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[1]);
			grid.BeginEdit(selectAll: true);
		}

		private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			currentColumnEdited = (sender as DataGridView).CurrentCellAddress.X;
			// Records the edited column before hooking the key filter, which reads it on every key
			// press.
			e.Control.KeyPress += OnEditingControlKeyPress;
		}

		/// <summary>
		/// Range column (2): control keys pass and other non-digits are blocked. A digit typed over
		/// a selection always passes, and otherwise the resulting text is rejected if it exceeds
		/// 100 while shorter than 4 chars: "10" + '5' = 105 is blocked, "9" + '9' = 99 passes.
		/// Other columns accept digits, control keys and one '.' and one ','.
		/// </summary>
		private void OnEditingControlKeyPress(object sender, KeyPressEventArgs e)
		{
			if (currentColumnEdited == 2)
			{
				string text = string.Empty;
				string text2 = (sender as TextBox).Text;
				if (char.IsDigit(e.KeyChar))
				{
					if ((sender as TextBox).Text.Length > 0 && (sender as TextBox).SelectionLength > 0)
					{
						e.Handled = false;
						return;
					}
					// Rebuilds text equal to the editor's current text, before appending the typed
					// digit.
					foreach (char character in text2)
					{
						text += character.ToString();
					}
					string text3 = text + e.KeyChar;
					if (text3.ToFloat() > 100f && text3.Length < 4)
					{
						e.Handled = true;
					}
					else
					{
						e.Handled = false;
					}
				}
				else if (char.IsControl(e.KeyChar))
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
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
				{
					e.Handled = true;
				}
				if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1 || e.KeyChar == ',' && (sender as TextBox).Text.IndexOf(',') > -1)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Replaces the grid's default error dialog with a single invalid-tariff message.
		/// </summary>
		private void OnGridDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show(Resources.RS_Ungueltige_Tarifeingabe, Resources.RS_Fehlermeldung);
		}

		private void OnValidFromValueChanged(object sender, EventArgs e)
		{
			// An emptied date returns focus to the date editor.
			if (dtValidFrom.Text.IsEmpty())
			{
				((Control)dtValidFrom).Select();
			}
		}

		private void OnGridKeyDown(object sender, KeyEventArgs e)
		{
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
		/// Builds a main table holding a scrolling content panel (minimum 1000x570) over a button
		/// row. A 9-column, 17-row content table places labels in column 1 and inputs in column 2,
		/// with tariff labels in column 5, grids spanning 5 rows in column 6 and add/remove buttons
		/// in column 7. Grids forbid user-added rows, so rows come only from AddRow. Range columns
		/// take 3 chars, payout duration is limited to 1–99, and Enter triggers btnOk.
		/// </summary>
		private void InitializeComponent()
		{
			Appearance appearance = new Appearance();
			Appearance appearance2 = new Appearance();
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			Appearance appearance3 = new Appearance();
			Appearance appearance4 = new Appearance();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
			Appearance appearance5 = new Appearance();
			DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
			Appearance appearance6 = new Appearance();
			Appearance appearance7 = new Appearance();
			Appearance appearance8 = new Appearance();
			Appearance appearance9 = new Appearance();
			Appearance appearance10 = new Appearance();
			Appearance appearance11 = new Appearance();
			btnClose = new Button();
			tableLayoutPanelMain = new TableLayoutPanel();
			panelButtons = new Panel();
			lblVersionHint = new Label();
			btnHelp = new Button();
			btnCancel = new Button();
			btnOk = new Button();
			panelContent = new Panel();
			tableLayoutPanelContent = new TableLayoutPanel();
			lblVersionValue = new Label();
			lblVersion = new Label();
			lblCountry = new UltraLabel();
			cmbCountry = new ComboBox();
			lblCity = new UltraLabel();
			gridFeedInTariff = new DataGridView();
			colFeedInFrom = new DataGridViewTextBoxColumn();
			colFeedInValue = new DataGridViewTextBoxColumn();
			colFeedInRange = new DataGridViewTextBoxColumn();
			colFeedInHidden = new DataGridViewTextBoxColumn();
			lblFeedInTariff = new UltraLabel();
			lblBaseTariff = new UltraLabel();
			gridGenerationTariff = new DataGridView();
			colGenerationFrom = new DataGridViewTextBoxColumn();
			colGenerationValue = new DataGridViewTextBoxColumn();
			colGenerationRange = new DataGridViewTextBoxColumn();
			colGenerationHidden = new DataGridViewTextBoxColumn();
			lblSelfConsumption = new UltraLabel();
			gridConsumptionTariff = new DataGridView();
			colConsumptionFrom = new DataGridViewTextBoxColumn();
			colConsumptionValue = new DataGridViewTextBoxColumn();
			colConsumptionRange = new DataGridViewTextBoxColumn();
			colConsumptionHidden = new DataGridViewTextBoxColumn();
			btnRemoveConsumptionRow = new Button();
			btnAddConsumptionRow = new Button();
			btnAddFeedInRow = new Button();
			btnRemoveFeedInRow = new Button();
			btnAddGenerationRow = new Button();
			btnRemoveGenerationRow = new Button();
			lblTariffLimits = new UltraLabel();
			panelTariffLimits = new Panel();
			rbStaggering = new RadioButton();
			rbZoning = new RadioButton();
			panelPayoutDuration = new Panel();
			lblYears = new UltraLabel();
			numPayoutDuration = new UltraNumericEditor();
			panelValidFrom = new Panel();
			dtValidFrom = new UltraDateTimeEditor();
			lblPayoutDuration = new UltraLabel();
			lblValidFrom = new UltraLabel();
			lblName = new UltraLabel();
			lblInstallationType = new UltraLabel();
			cmbUserId = new ComboBox();
			lblUserId = new UltraLabel();
			chkAvailable = new CheckBox();
			lblCreatedAt = new Label();
			panelConsumptionMode = new Panel();
			rbExpense = new RadioButton();
			rbRemuneration = new RadioButton();
			txtCity = new AlsavexTextBox();
			txtName = new AlsavexTextBox();
			lblCreatedAtValue = new Label();
			txtInstallationType = new AlsavexTextBox();
			tableLayoutPanelMain.SuspendLayout();
			panelButtons.SuspendLayout();
			panelContent.SuspendLayout();
			tableLayoutPanelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)gridFeedInTariff).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridGenerationTariff).BeginInit();
			((System.ComponentModel.ISupportInitialize)gridConsumptionTariff).BeginInit();
			panelTariffLimits.SuspendLayout();
			panelPayoutDuration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)numPayoutDuration).BeginInit();
			panelValidFrom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dtValidFrom).BeginInit();
			panelConsumptionMode.SuspendLayout();
			SuspendLayout();
			btnClose.Anchor = AnchorStyles.Right;
			btnClose.DialogResult = DialogResult.OK;
			btnClose.FlatStyle = FlatStyle.System;
			btnClose.ImeMode = ImeMode.NoControl;
			btnClose.Location = new Point(-93, -7);
			btnClose.Name = StringTable.Get(-469016978 >> 1 ^ -234508439);
			btnClose.Size = new Size(80, 25);
			btnClose.TabIndex = 3;
			btnClose.Text = StringTable.Get(965731973 ^ -1767489696 ^ -1356216171);
			btnClose.UseVisualStyleBackColor = true;
			tableLayoutPanelMain.BackColor = Color.Transparent;
			tableLayoutPanelMain.ColumnCount = 1;
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanelMain.Controls.Add(panelButtons, 0, 1);
			tableLayoutPanelMain.Controls.Add(panelContent, 0, 0);
			tableLayoutPanelMain.Dock = DockStyle.Fill;
			tableLayoutPanelMain.Location = new Point(0, 0);
			tableLayoutPanelMain.Margin = new Padding(2);
			tableLayoutPanelMain.Name = StringTable.Get(919484279 ^ 919483777);
			tableLayoutPanelMain.RowCount = 1;
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableLayoutPanelMain.Size = new Size(1101, 597);
			tableLayoutPanelMain.TabIndex = 3;
			panelButtons.Controls.Add(lblVersionHint);
			panelButtons.Controls.Add(btnHelp);
			panelButtons.Controls.Add(btnCancel);
			panelButtons.Controls.Add(btnOk);
			panelButtons.Dock = DockStyle.Fill;
			panelButtons.Location = new Point(3, 564);
			panelButtons.Name = StringTable.Get(-225565882 ^ -225565882);
			panelButtons.Size = new Size(1095, 30);
			panelButtons.TabIndex = 5;
			lblVersionHint.Anchor = AnchorStyles.Top;
			lblVersionHint.AutoSize = true;
			lblVersionHint.ForeColor = Color.OrangeRed;
			lblVersionHint.Location = new Point(197, 8);
			lblVersionHint.Name = StringTable.Get(~-374937179 ^ 374947334);
			lblVersionHint.Size = new Size(140, 13);
			lblVersionHint.TabIndex = 17;
			lblVersionHint.Text = StringTable.Get(-1344752459 ^ -1344758751);
			btnHelp.Anchor = AnchorStyles.Right;
			btnHelp.FlatStyle = FlatStyle.System;
			btnHelp.Image = Images.help;
			btnHelp.ImeMode = ImeMode.NoControl;
			btnHelp.Location = new Point(894, 2);
			btnHelp.Margin = new Padding(4);
			btnHelp.Name = StringTable.Get(1330722804 ^ 1330716476);
			btnHelp.Size = new Size(26, 25);
			btnHelp.TabIndex = 3;
			btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
			btnHelp.UseVisualStyleBackColor = true;
			btnHelp.Click += OnHelpButtonClick;
			btnCancel.Anchor = AnchorStyles.Right;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.FlatStyle = FlatStyle.System;
			btnCancel.ImeMode = ImeMode.NoControl;
			btnCancel.Location = new Point(1012, 2);
			btnCancel.Name = StringTable.Get(1224017713 ^ 1224017693);
			btnCancel.Size = new Size(80, 25);
			btnCancel.TabIndex = 2;
			btnCancel.Text = StringTable.Get(1893411750 ^ 1893411822);
			btnCancel.UseVisualStyleBackColor = true;
			btnOk.Anchor = AnchorStyles.Right;
			btnOk.FlatStyle = FlatStyle.System;
			btnOk.ImeMode = ImeMode.NoControl;
			btnOk.Location = new Point(927, 2);
			btnOk.Name = StringTable.Get(591688021 ^ 591688749);
			btnOk.Size = new Size(80, 25);
			btnOk.TabIndex = 1;
			btnOk.Text = StringTable.Get(395642432 >> 2 ^ 98910716);
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += OnOkButtonClick;
			panelContent.AutoScroll = true;
			panelContent.AutoScrollMinSize = new Size(1000, 570);
			panelContent.Controls.Add(tableLayoutPanelContent);
			panelContent.Dock = DockStyle.Fill;
			panelContent.Location = new Point(3, 3);
			panelContent.Name = StringTable.Get(1473519591 ^ 1473567119);
			panelContent.Size = new Size(1095, 555);
			panelContent.TabIndex = 6;
			tableLayoutPanelContent.ColumnCount = 9;
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 7f));
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 276f));
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25f));
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8f));
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 393f));
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32f));
			tableLayoutPanelContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 175f));
			tableLayoutPanelContent.Controls.Add(lblVersionValue, 2, 5);
			tableLayoutPanelContent.Controls.Add(lblVersion, 1, 5);
			tableLayoutPanelContent.Controls.Add(lblCountry, 1, 1);
			tableLayoutPanelContent.Controls.Add(cmbCountry, 2, 1);
			tableLayoutPanelContent.Controls.Add(lblCity, 1, 2);
			tableLayoutPanelContent.Controls.Add(gridFeedInTariff, 6, 1);
			tableLayoutPanelContent.Controls.Add(lblFeedInTariff, 5, 1);
			tableLayoutPanelContent.Controls.Add(lblBaseTariff, 5, 11);
			tableLayoutPanelContent.Controls.Add(gridGenerationTariff, 6, 11);
			tableLayoutPanelContent.Controls.Add(lblSelfConsumption, 5, 6);
			tableLayoutPanelContent.Controls.Add(gridConsumptionTariff, 6, 6);
			tableLayoutPanelContent.Controls.Add(btnRemoveConsumptionRow, 7, 7);
			tableLayoutPanelContent.Controls.Add(btnAddConsumptionRow, 7, 6);
			tableLayoutPanelContent.Controls.Add(btnAddFeedInRow, 7, 1);
			tableLayoutPanelContent.Controls.Add(btnRemoveFeedInRow, 7, 2);
			tableLayoutPanelContent.Controls.Add(btnAddGenerationRow, 7, 11);
			tableLayoutPanelContent.Controls.Add(btnRemoveGenerationRow, 7, 12);
			tableLayoutPanelContent.Controls.Add(lblTariffLimits, 1, 14);
			tableLayoutPanelContent.Controls.Add(panelTariffLimits, 2, 14);
			tableLayoutPanelContent.Controls.Add(panelPayoutDuration, 2, 12);
			tableLayoutPanelContent.Controls.Add(panelValidFrom, 2, 11);
			tableLayoutPanelContent.Controls.Add(lblPayoutDuration, 1, 12);
			tableLayoutPanelContent.Controls.Add(lblValidFrom, 1, 11);
			tableLayoutPanelContent.Controls.Add(lblName, 1, 3);
			tableLayoutPanelContent.Controls.Add(lblInstallationType, 1, 10);
			tableLayoutPanelContent.Controls.Add(cmbUserId, 2, 7);
			tableLayoutPanelContent.Controls.Add(lblUserId, 1, 7);
			tableLayoutPanelContent.Controls.Add(chkAvailable, 2, 4);
			tableLayoutPanelContent.Controls.Add(lblCreatedAt, 1, 6);
			tableLayoutPanelContent.Controls.Add(panelConsumptionMode, 5, 7);
			tableLayoutPanelContent.Controls.Add(txtCity, 2, 2);
			tableLayoutPanelContent.Controls.Add(txtName, 2, 3);
			tableLayoutPanelContent.Controls.Add(lblCreatedAtValue, 2, 6);
			tableLayoutPanelContent.Controls.Add(txtInstallationType, 2, 10);
			tableLayoutPanelContent.Dock = DockStyle.Fill;
			tableLayoutPanelContent.Location = new Point(0, 0);
			tableLayoutPanelContent.Name = StringTable.Get(-1344752459 ^ -1344756717);
			tableLayoutPanelContent.RowCount = 17;
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanelContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanelContent.Size = new Size(1078, 570);
			tableLayoutPanelContent.TabIndex = 1;
			lblVersionValue.Anchor = AnchorStyles.Left;
			lblVersionValue.Location = new Point(116, 134);
			lblVersionValue.Margin = new Padding(3);
			lblVersionValue.Name = StringTable.Get(unchecked(-(991333682)) ^ -991346622);
			lblVersionValue.Size = new Size(100, 21);
			lblVersionValue.TabIndex = 47;
			lblVersionValue.Text = StringTable.Get(~-374937179 ^ 374940904);
			lblVersionValue.TextAlign = ContentAlignment.MiddleLeft;
			lblVersion.Location = new Point(10, 133);
			lblVersion.Margin = new Padding(3);
			lblVersion.MaximumSize = new Size(124, 0);
			lblVersion.Name = StringTable.Get(1330722804 ^ 1330709932);
			lblVersion.Size = new Size(100, 0);
			lblVersion.TabIndex = 46;
			lblVersion.Text = StringTable.Get(-2069666312 ^ -2069670004);
			lblVersion.TextAlign = ContentAlignment.MiddleLeft;
			appearance.TextVAlignAsString = StringTable.Get(unchecked(-(5394227)) ^ -5400233);
			lblCountry.Appearance = appearance;
			lblCountry.AutoSize = true;
			lblCountry.Dock = DockStyle.Fill;
			lblCountry.Font = new Font(StringTable.Get(unchecked(-1719550806 + 1967858912) ^ 248303800), 8f);
			lblCountry.ImeMode = ImeMode.NoControl;
			lblCountry.Location = new Point(10, 13);
			lblCountry.MaximumSize = new Size(124, 0);
			lblCountry.Name = StringTable.Get(-273711074 << 5 ^ -168807806);
			lblCountry.Size = new Size(100, 24);
			lblCountry.TabIndex = 0;
			lblCountry.Text = StringTable.Get(-1207573593 ^ -888167354 ^ 1930065595);
			cmbCountry.Dock = DockStyle.Fill;
			cmbCountry.FormattingEnabled = true;
			cmbCountry.Location = new Point(116, 13);
			cmbCountry.Name = StringTable.Get(-1596465834 ^ -1596461594);
			cmbCountry.Size = new Size(270, 21);
			cmbCountry.TabIndex = 0;
			appearance2.TextVAlignAsString = StringTable.Get(503505583 ^ 503499573);
			lblCity.Appearance = appearance2;
			lblCity.AutoSize = true;
			lblCity.Dock = DockStyle.Fill;
			lblCity.ImeMode = ImeMode.NoControl;
			lblCity.Location = new Point(10, 43);
			lblCity.MaximumSize = new Size(124, 0);
			lblCity.Name = StringTable.Get(unchecked(-(1178856108)) ^ -1178852154);
			lblCity.Size = new Size(100, 24);
			lblCity.TabIndex = 0;
			lblCity.Text = StringTable.Get(unchecked(1458173639 - -447358304) ^ 1905536387);
			gridFeedInTariff.AllowUserToAddRows = false;
			gridFeedInTariff.AllowUserToResizeColumns = false;
			gridFeedInTariff.AllowUserToResizeRows = false;
			dataGridViewCellStyle.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
			gridFeedInTariff.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
			gridFeedInTariff.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font(StringTable.Get(-371027260 >> 4 ^ -23188304), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			gridFeedInTariff.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			gridFeedInTariff.ColumnHeadersHeight = 22;
			gridFeedInTariff.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			gridFeedInTariff.Columns.AddRange(colFeedInFrom, colFeedInValue, colFeedInRange, colFeedInHidden);
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font(StringTable.Get(-1207573593 ^ -888167354 ^ 1930052221), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			gridFeedInTariff.DefaultCellStyle = dataGridViewCellStyle3;
			gridFeedInTariff.Dock = DockStyle.Fill;
			gridFeedInTariff.Location = new Point(535, 13);
			gridFeedInTariff.Margin = new Padding(3, 3, 0, 3);
			gridFeedInTariff.Name = StringTable.Get(-1831806690 ^ -1831854240);
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = SystemColors.Control;
			dataGridViewCellStyle4.Font = new Font(StringTable.Get(-537227184 ^ -537225780), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
			gridFeedInTariff.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			gridFeedInTariff.RowHeadersVisible = false;
			gridFeedInTariff.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			tableLayoutPanelContent.SetRowSpan(gridFeedInTariff, 5);
			gridFeedInTariff.RowTemplate.Height = 20;
			gridFeedInTariff.ScrollBars = ScrollBars.Vertical;
			gridFeedInTariff.Size = new Size(390, 144);
			gridFeedInTariff.TabIndex = 10;
			gridFeedInTariff.Tag = StringTable.Get(-460996213 ^ -460990841);
			gridFeedInTariff.CellClick += OnGridCellClick;
			gridFeedInTariff.EditingControlShowing += OnEditingControlShowing;
			gridFeedInTariff.KeyDown += OnGridKeyDown;
			colFeedInFrom.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle5.SelectionBackColor = Color.White;
			colFeedInFrom.DefaultCellStyle = dataGridViewCellStyle5;
			colFeedInFrom.HeaderText = StringTable.Get(1224017713 ^ 1224065431);
			colFeedInFrom.Name = StringTable.Get(-866353018 ^ -866367916);
			colFeedInFrom.Resizable = DataGridViewTriState.False;
			colFeedInFrom.Width = 140;
			colFeedInValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle6.SelectionBackColor = Color.White;
			colFeedInValue.DefaultCellStyle = dataGridViewCellStyle6;
			colFeedInValue.HeaderText = StringTable.Get(unchecked(-(1502174748)) ^ -1502189794);
			colFeedInValue.MaxInputLength = 10;
			colFeedInValue.Name = StringTable.Get(-1059408003 ^ -1059426185);
			colFeedInValue.Resizable = DataGridViewTriState.False;
			colFeedInValue.Width = 70;
			colFeedInRange.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle7.SelectionBackColor = Color.White;
			dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
			colFeedInRange.DefaultCellStyle = dataGridViewCellStyle7;
			colFeedInRange.HeaderText = StringTable.Get(1536152748 ^ 1536103320);
			colFeedInRange.MaxInputLength = 3;
			colFeedInRange.Name = StringTable.Get(1536152748 ^ 1536103360);
			colFeedInHidden.HeaderText = StringTable.Get(945465980 ^ 945458560);
			colFeedInHidden.Name = StringTable.Get(~1380072094 ^ -1380064611);
			colFeedInHidden.Visible = false;
			colFeedInHidden.Width = 5;
			appearance3.TextHAlignAsString = StringTable.Get(-1395755970 ^ -1395772556);
			appearance3.TextVAlignAsString = StringTable.Get(4899064 ^ 4851554);
			lblFeedInTariff.Appearance = appearance3;
			lblFeedInTariff.AutoSize = true;
			lblFeedInTariff.Dock = DockStyle.Fill;
			lblFeedInTariff.ImeMode = ImeMode.NoControl;
			lblFeedInTariff.Location = new Point(425, 13);
			lblFeedInTariff.MaximumSize = new Size(144, 0);
			lblFeedInTariff.Name = StringTable.Get(unchecked(-1719550806 + 1967858912) ^ 248260142);
			lblFeedInTariff.Padding = new Size(0, 5);
			tableLayoutPanelContent.SetRowSpan(lblFeedInTariff, 2);
			lblFeedInTariff.Size = new Size(104, 54);
			lblFeedInTariff.TabIndex = 9;
			lblFeedInTariff.Text = StringTable.Get(unchecked(1348901691 - -2129337726) ^ -816742529);
			appearance4.TextVAlignAsString = StringTable.Get(-460996213 ^ -461044207);
			lblBaseTariff.Appearance = appearance4;
			lblBaseTariff.AutoSize = true;
			lblBaseTariff.Dock = DockStyle.Fill;
			lblBaseTariff.ImeMode = ImeMode.NoControl;
			lblBaseTariff.Location = new Point(425, 313);
			lblBaseTariff.MaximumSize = new Size(144, 0);
			lblBaseTariff.Name = StringTable.Get(unchecked(1187606825 - -14042283) ^ 1201631802);
			lblBaseTariff.Padding = new Size(0, 5);
			tableLayoutPanelContent.SetRowSpan(lblBaseTariff, 2);
			lblBaseTariff.Size = new Size(104, 54);
			lblBaseTariff.TabIndex = 18;
			lblBaseTariff.Text = StringTable.Get(-1169300207 ^ 1853371096 ^ -734715951);
			gridGenerationTariff.AllowUserToAddRows = false;
			gridGenerationTariff.AllowUserToResizeColumns = false;
			gridGenerationTariff.AllowUserToResizeRows = false;
			dataGridViewCellStyle8.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle8.SelectionBackColor = Color.WhiteSmoke;
			gridGenerationTariff.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
			gridGenerationTariff.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = SystemColors.Control;
			dataGridViewCellStyle9.Font = new Font(StringTable.Get(unchecked(-(1502174748)) ^ -1502174088), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = DataGridViewTriState.False;
			gridGenerationTariff.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			gridGenerationTariff.ColumnHeadersHeight = 22;
			gridGenerationTariff.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			gridGenerationTariff.Columns.AddRange(colGenerationFrom, colGenerationValue, colGenerationRange, colGenerationHidden);
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle10.BackColor = SystemColors.Window;
			dataGridViewCellStyle10.Font = new Font(StringTable.Get(unchecked(-956189199 - 1830297708) ^ 1508479001), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle10.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle10.WrapMode = DataGridViewTriState.False;
			gridGenerationTariff.DefaultCellStyle = dataGridViewCellStyle10;
			gridGenerationTariff.Dock = DockStyle.Fill;
			gridGenerationTariff.Location = new Point(535, 313);
			gridGenerationTariff.Margin = new Padding(3, 3, 0, 3);
			gridGenerationTariff.Name = StringTable.Get(521273143 ^ 521221903);
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = SystemColors.Control;
			dataGridViewCellStyle11.Font = new Font(StringTable.Get(521273143 ^ 521271979), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle11.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
			gridGenerationTariff.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
			gridGenerationTariff.RowHeadersVisible = false;
			gridGenerationTariff.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			tableLayoutPanelContent.SetRowSpan(gridGenerationTariff, 5);
			gridGenerationTariff.RowTemplate.Height = 20;
			gridGenerationTariff.ScrollBars = ScrollBars.Vertical;
			gridGenerationTariff.Size = new Size(390, 144);
			gridGenerationTariff.TabIndex = 19;
			gridGenerationTariff.Tag = StringTable.Get(2111146647 << 5 ^ -1162743650);
			gridGenerationTariff.CellClick += OnGridCellClick;
			gridGenerationTariff.EditingControlShowing += OnEditingControlShowing;
			colGenerationFrom.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle12.SelectionBackColor = Color.White;
			colGenerationFrom.DefaultCellStyle = dataGridViewCellStyle12;
			colGenerationFrom.HeaderText = StringTable.Get(unchecked(1346152316 + -537953296) ^ 808248778);
			colGenerationFrom.Name = StringTable.Get(unchecked(1458173639 - -447358304) ^ 1905579087);
			colGenerationFrom.Resizable = DataGridViewTriState.False;
			colGenerationFrom.Width = 140;
			colGenerationValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle13.SelectionBackColor = Color.White;
			colGenerationValue.DefaultCellStyle = dataGridViewCellStyle13;
			colGenerationValue.HeaderText = StringTable.Get(64179681 ^ 64193915);
			colGenerationValue.Name = StringTable.Get(1750711392 ^ 1750693024);
			colGenerationValue.Resizable = DataGridViewTriState.False;
			colGenerationValue.Width = 70;
			colGenerationRange.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle14.SelectionBackColor = Color.White;
			colGenerationRange.DefaultCellStyle = dataGridViewCellStyle14;
			colGenerationRange.FillWeight = 17.54385f;
			colGenerationRange.HeaderText = StringTable.Get(-173721009 ^ -173671045);
			colGenerationRange.MaxInputLength = 3;
			colGenerationRange.Name = StringTable.Get(unchecked(-(1502174748)) ^ -1502189296);
			colGenerationHidden.HeaderText = StringTable.Get(-2133579381 ^ -2133586313);
			colGenerationHidden.Name = StringTable.Get(-61940561 ^ -61991549);
			colGenerationHidden.Visible = false;
			colGenerationHidden.Width = 5;
			appearance5.TextVAlignAsString = StringTable.Get(-1596465834 ^ -1596515636);
			lblSelfConsumption.Appearance = appearance5;
			lblSelfConsumption.AutoSize = true;
			lblSelfConsumption.Dock = DockStyle.Fill;
			lblSelfConsumption.ImeMode = ImeMode.NoControl;
			lblSelfConsumption.Location = new Point(425, 163);
			lblSelfConsumption.MaximumSize = new Size(144, 0);
			lblSelfConsumption.Name = StringTable.Get(1808340491 ^ 1808392047);
			lblSelfConsumption.Padding = new Size(0, 5);
			lblSelfConsumption.Size = new Size(104, 24);
			lblSelfConsumption.TabIndex = 13;
			lblSelfConsumption.Text = StringTable.Get(198399529 ^ 198418361);
			gridConsumptionTariff.AllowUserToAddRows = false;
			gridConsumptionTariff.AllowUserToResizeColumns = false;
			gridConsumptionTariff.AllowUserToResizeRows = false;
			dataGridViewCellStyle15.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle15.SelectionBackColor = Color.WhiteSmoke;
			gridConsumptionTariff.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
			gridConsumptionTariff.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle16.BackColor = SystemColors.Control;
			dataGridViewCellStyle16.Font = new Font(StringTable.Get(unchecked(-1785563011 + 1066991855) ^ -718570256), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle16.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
			gridConsumptionTariff.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
			gridConsumptionTariff.ColumnHeadersHeight = 22;
			gridConsumptionTariff.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			gridConsumptionTariff.Columns.AddRange(colConsumptionFrom, colConsumptionValue, colConsumptionRange, colConsumptionHidden);
			dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle17.BackColor = SystemColors.Window;
			dataGridViewCellStyle17.Font = new Font(StringTable.Get(unchecked(-1785563011 + 1066991855) ^ -718570256), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle17.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle17.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle17.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle17.WrapMode = DataGridViewTriState.False;
			gridConsumptionTariff.DefaultCellStyle = dataGridViewCellStyle17;
			gridConsumptionTariff.Dock = DockStyle.Fill;
			gridConsumptionTariff.Location = new Point(535, 163);
			gridConsumptionTariff.Margin = new Padding(3, 3, 0, 3);
			gridConsumptionTariff.Name = StringTable.Get(1473519591 ^ 1473567185);
			dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle18.BackColor = SystemColors.Control;
			dataGridViewCellStyle18.Font = new Font(StringTable.Get(-1023278512 ^ -1023277108), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			dataGridViewCellStyle18.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle18.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle18.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle18.WrapMode = DataGridViewTriState.True;
			gridConsumptionTariff.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
			gridConsumptionTariff.RowHeadersVisible = false;
			gridConsumptionTariff.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			tableLayoutPanelContent.SetRowSpan(gridConsumptionTariff, 5);
			gridConsumptionTariff.RowTemplate.Height = 20;
			gridConsumptionTariff.ScrollBars = ScrollBars.Vertical;
			gridConsumptionTariff.Size = new Size(390, 144);
			gridConsumptionTariff.TabIndex = 15;
			gridConsumptionTariff.Tag = StringTable.Get(-1958928538 ^ -1958888162);
			gridConsumptionTariff.CellClick += OnGridCellClick;
			gridConsumptionTariff.EditingControlShowing += OnEditingControlShowing;
			colConsumptionFrom.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle19.SelectionBackColor = Color.White;
			colConsumptionFrom.DefaultCellStyle = dataGridViewCellStyle19;
			colConsumptionFrom.HeaderText = StringTable.Get(unchecked(-(1502174748)) ^ -1502189758);
			colConsumptionFrom.Name = StringTable.Get(-1169300207 ^ 1853371096 ^ -734716295);
			colConsumptionFrom.Resizable = DataGridViewTriState.False;
			colConsumptionFrom.Width = 140;
			colConsumptionValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle20.SelectionBackColor = Color.White;
			colConsumptionValue.DefaultCellStyle = dataGridViewCellStyle20;
			colConsumptionValue.HeaderText = StringTable.Get(unchecked(-1785563011 + 1066991855) ^ -718556682);
			colConsumptionValue.Name = StringTable.Get(-2069666312 ^ -2069648358);
			colConsumptionValue.Resizable = DataGridViewTriState.False;
			colConsumptionValue.Width = 70;
			colConsumptionRange.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle21.SelectionBackColor = Color.White;
			colConsumptionRange.DefaultCellStyle = dataGridViewCellStyle21;
			colConsumptionRange.HeaderText = StringTable.Get(unchecked(-956189199 - 1830297708) ^ 1508466579);
			colConsumptionRange.MaxInputLength = 3;
			colConsumptionRange.Name = StringTable.Get(-274792410 ^ -274740620);
			colConsumptionHidden.HeaderText = StringTable.Get(1461853825 ^ 2015820117 ^ 788840488);
			colConsumptionHidden.Name = StringTable.Get(-1425703079 ^ -1425689127);
			colConsumptionHidden.Visible = false;
			colConsumptionHidden.Width = 5;
			btnRemoveConsumptionRow.Anchor = AnchorStyles.Left;
			btnRemoveConsumptionRow.FlatStyle = FlatStyle.System;
			btnRemoveConsumptionRow.Image = Images.zeile_entfernen;
			btnRemoveConsumptionRow.ImeMode = ImeMode.NoControl;
			btnRemoveConsumptionRow.Location = new Point(928, 193);
			btnRemoveConsumptionRow.Name = StringTable.Get(919484279 ^ 919535055);
			btnRemoveConsumptionRow.Size = new Size(26, 23);
			btnRemoveConsumptionRow.TabIndex = 17;
			btnRemoveConsumptionRow.TextImageRelation = TextImageRelation.ImageAboveText;
			btnRemoveConsumptionRow.UseVisualStyleBackColor = true;
			btnRemoveConsumptionRow.Click += OnRemoveConsumptionRowClick;
			btnAddConsumptionRow.Anchor = AnchorStyles.Left;
			btnAddConsumptionRow.FlatStyle = FlatStyle.System;
			btnAddConsumptionRow.Image = Images.zeile_hinzufuegen;
			btnAddConsumptionRow.ImeMode = ImeMode.NoControl;
			btnAddConsumptionRow.Location = new Point(928, 163);
			btnAddConsumptionRow.Name = StringTable.Get(591688021 ^ 591707043);
			btnAddConsumptionRow.Size = new Size(26, 23);
			btnAddConsumptionRow.TabIndex = 16;
			btnAddConsumptionRow.TextImageRelation = TextImageRelation.ImageAboveText;
			btnAddConsumptionRow.UseVisualStyleBackColor = true;
			btnAddConsumptionRow.Click += OnAddConsumptionRowClick;
			btnAddFeedInRow.Anchor = AnchorStyles.Left;
			btnAddFeedInRow.FlatStyle = FlatStyle.System;
			btnAddFeedInRow.Image = Images.zeile_hinzufuegen;
			btnAddFeedInRow.ImeMode = ImeMode.NoControl;
			btnAddFeedInRow.Location = new Point(928, 13);
			btnAddFeedInRow.Name = StringTable.Get(-676333662 ^ -676381556);
			btnAddFeedInRow.Size = new Size(26, 23);
			btnAddFeedInRow.TabIndex = 11;
			btnAddFeedInRow.TextImageRelation = TextImageRelation.ImageAboveText;
			btnAddFeedInRow.UseVisualStyleBackColor = true;
			btnAddFeedInRow.Click += OnAddFeedInRowClick;
			btnRemoveFeedInRow.Anchor = AnchorStyles.Left;
			btnRemoveFeedInRow.FlatStyle = FlatStyle.System;
			btnRemoveFeedInRow.Image = Images.zeile_entfernen;
			btnRemoveFeedInRow.ImeMode = ImeMode.NoControl;
			btnRemoveFeedInRow.Location = new Point(928, 43);
			btnRemoveFeedInRow.Name = StringTable.Get(1775798225 ^ 1775783053);
			btnRemoveFeedInRow.Size = new Size(26, 23);
			btnRemoveFeedInRow.TabIndex = 12;
			btnRemoveFeedInRow.TextImageRelation = TextImageRelation.ImageAboveText;
			btnRemoveFeedInRow.UseVisualStyleBackColor = true;
			btnRemoveFeedInRow.Click += OnRemoveFeedInRowClick;
			btnAddGenerationRow.Anchor = AnchorStyles.Left;
			btnAddGenerationRow.FlatStyle = FlatStyle.System;
			btnAddGenerationRow.Image = Images.zeile_hinzufuegen;
			btnAddGenerationRow.ImeMode = ImeMode.NoControl;
			btnAddGenerationRow.Location = new Point(928, 313);
			btnAddGenerationRow.Name = StringTable.Get(-1169300207 ^ 1853371096 ^ -734716839);
			btnAddGenerationRow.Size = new Size(26, 23);
			btnAddGenerationRow.TabIndex = 20;
			btnAddGenerationRow.TextImageRelation = TextImageRelation.ImageAboveText;
			btnAddGenerationRow.UseVisualStyleBackColor = true;
			btnAddGenerationRow.Click += OnAddGenerationRowClick;
			btnRemoveGenerationRow.Anchor = AnchorStyles.Left;
			btnRemoveGenerationRow.FlatStyle = FlatStyle.System;
			btnRemoveGenerationRow.Image = Images.zeile_entfernen;
			btnRemoveGenerationRow.ImeMode = ImeMode.NoControl;
			btnRemoveGenerationRow.Location = new Point(928, 343);
			btnRemoveGenerationRow.Name = StringTable.Get(unchecked(-(1271581487)) ^ -1271529705);
			btnRemoveGenerationRow.Size = new Size(26, 23);
			btnRemoveGenerationRow.TabIndex = 22;
			btnRemoveGenerationRow.TextImageRelation = TextImageRelation.ImageAboveText;
			btnRemoveGenerationRow.UseVisualStyleBackColor = true;
			btnRemoveGenerationRow.Click += OnRemoveGenerationRowClick;
			appearance6.TextVAlignAsString = StringTable.Get(-173721009 ^ -173730859);
			lblTariffLimits.Appearance = appearance6;
			lblTariffLimits.AutoSize = true;
			lblTariffLimits.Dock = DockStyle.Fill;
			lblTariffLimits.ImeMode = ImeMode.NoControl;
			lblTariffLimits.Location = new Point(10, 403);
			lblTariffLimits.MaximumSize = new Size(124, 0);
			lblTariffLimits.Name = StringTable.Get(198399529 ^ 198416939);
			lblTariffLimits.Size = new Size(100, 24);
			lblTariffLimits.TabIndex = 0;
			lblTariffLimits.Text = StringTable.Get(~-712145523 ^ 712160874);
			panelTariffLimits.Controls.Add(rbStaggering);
			panelTariffLimits.Controls.Add(rbZoning);
			panelTariffLimits.Dock = DockStyle.Fill;
			panelTariffLimits.Location = new Point(116, 403);
			panelTariffLimits.Name = StringTable.Get(-132991846 ^ -132999140);
			panelTariffLimits.Size = new Size(270, 24);
			panelTariffLimits.TabIndex = 8;
			panelTariffLimits.TabStop = true;
			rbStaggering.AutoSize = true;
			rbStaggering.ImeMode = ImeMode.NoControl;
			rbStaggering.Location = new Point(124, 2);
			rbStaggering.Name = StringTable.Get(~-608649503 ^ 608660912);
			rbStaggering.Size = new Size(92, 17);
			rbStaggering.TabIndex = 2;
			rbStaggering.TabStop = true;
			rbStaggering.Text = StringTable.Get(-954395552 ^ -954345388);
			rbStaggering.UseVisualStyleBackColor = true;
			rbZoning.AutoSize = true;
			rbZoning.ImeMode = ImeMode.NoControl;
			rbZoning.Location = new Point(1, 2);
			rbZoning.Name = StringTable.Get(1026658889 ^ -361678341 ^ -683636928);
			rbZoning.Size = new Size(81, 17);
			rbZoning.TabIndex = 1;
			rbZoning.TabStop = true;
			rbZoning.Text = StringTable.Get(-1831806690 ^ -1831856824);
			rbZoning.UseVisualStyleBackColor = true;
			panelPayoutDuration.Controls.Add(lblYears);
			panelPayoutDuration.Controls.Add(numPayoutDuration);
			panelPayoutDuration.Dock = DockStyle.Fill;
			panelPayoutDuration.Location = new Point(116, 343);
			panelPayoutDuration.Name = StringTable.Get(-274792410 ^ -274740138);
			panelPayoutDuration.Size = new Size(270, 24);
			panelPayoutDuration.TabIndex = 7;
			panelPayoutDuration.TabStop = true;
			lblYears.ImeMode = ImeMode.NoControl;
			lblYears.Location = new Point(51, 7);
			lblYears.Name = StringTable.Get(unchecked(-(991333682)) ^ -991314330);
			lblYears.Size = new Size(52, 15);
			lblYears.TabIndex = 0;
			lblYears.Text = StringTable.Get(unchecked(1348901691 - -2129337726) ^ -816745361);
			numPayoutDuration.Location = new Point(0, 2);
			numPayoutDuration.MaxValue = 99.0;
			numPayoutDuration.MinValue = 1;
			numPayoutDuration.Name = StringTable.Get(unchecked(-(-1903105369)) ^ 1903155645);
			numPayoutDuration.Size = new Size(45, 21);
			numPayoutDuration.TabIndex = 1;
			panelValidFrom.Controls.Add(dtValidFrom);
			panelValidFrom.Dock = DockStyle.Fill;
			panelValidFrom.Location = new Point(116, 313);
			panelValidFrom.Name = StringTable.Get(-385705508 ^ -385723178);
			panelValidFrom.Size = new Size(270, 24);
			panelValidFrom.TabIndex = 6;
			panelValidFrom.TabStop = true;
			dtValidFrom.BorderStyle = UIElementBorderStyle.Rounded4;
			dtValidFrom.DateTime = new DateTime(2012, 2, 7, 0, 0, 0, 0);
			dtValidFrom.DisplayStyle = EmbeddableElementDisplayStyle.WindowsVista;
			dtValidFrom.Location = new Point(0, 0);
			dtValidFrom.MaskInput = StringTable.Get(~5962238 ^ -5911745);
			dtValidFrom.MinDate = new DateTime(1999, 1, 1, 0, 0, 0, 0);
			dtValidFrom.Name = StringTable.Get(1257637047 ^ 1257687545);
			dtValidFrom.Size = new Size(144, 21);
			dtValidFrom.TabIndex = 0;
			dtValidFrom.Value = new DateTime(2012, 2, 7, 0, 0, 0, 0);
			dtValidFrom.ValueChanged += OnValidFromValueChanged;
			appearance7.TextVAlignAsString = StringTable.Get(742022708 << 2 ^ -1326886582);
			lblPayoutDuration.Appearance = appearance7;
			lblPayoutDuration.AutoSize = true;
			lblPayoutDuration.Dock = DockStyle.Fill;
			lblPayoutDuration.ImeMode = ImeMode.NoControl;
			lblPayoutDuration.Location = new Point(10, 343);
			lblPayoutDuration.MaximumSize = new Size(124, 0);
			lblPayoutDuration.Name = StringTable.Get(unchecked(-(1178856108)) ^ -1178806230);
			lblPayoutDuration.Size = new Size(100, 24);
			lblPayoutDuration.TabIndex = 0;
			lblPayoutDuration.Text = StringTable.Get(1026658889 ^ -361678341 ^ -683645418);
			appearance8.TextVAlignAsString = StringTable.Get(-940368680 ^ 782655402 ^ -380278040);
			lblValidFrom.Appearance = appearance8;
			lblValidFrom.AutoSize = true;
			lblValidFrom.Dock = DockStyle.Fill;
			lblValidFrom.ImeMode = ImeMode.NoControl;
			lblValidFrom.Location = new Point(10, 313);
			lblValidFrom.MaximumSize = new Size(124, 0);
			lblValidFrom.Name = StringTable.Get(816213278 ^ 816226518);
			lblValidFrom.Size = new Size(100, 24);
			lblValidFrom.TabIndex = 0;
			lblValidFrom.Text = StringTable.Get(-1185853347 ^ -267229018 ^ 1229190431);
			appearance9.TextVAlignAsString = StringTable.Get(1480337011 ^ 1480331241);
			lblName.Appearance = appearance9;
			lblName.AutoSize = true;
			lblName.Dock = DockStyle.Fill;
			lblName.ImeMode = ImeMode.NoControl;
			lblName.Location = new Point(10, 73);
			lblName.MaximumSize = new Size(124, 0);
			lblName.Name = StringTable.Get(-1344752459 ^ -1344767665);
			lblName.Size = new Size(100, 24);
			lblName.TabIndex = 0;
			lblName.Text = StringTable.Get(-225565882 ^ -225561958);
			appearance10.TextVAlignAsString = StringTable.Get(-1023278512 ^ -1023267894);
			lblInstallationType.Appearance = appearance10;
			lblInstallationType.AutoSize = true;
			lblInstallationType.Dock = DockStyle.Fill;
			lblInstallationType.ImeMode = ImeMode.NoControl;
			lblInstallationType.Location = new Point(10, 283);
			lblInstallationType.MaximumSize = new Size(124, 0);
			lblInstallationType.Name = StringTable.Get(1026658889 ^ -361678341 ^ -683645552);
			lblInstallationType.Size = new Size(100, 24);
			lblInstallationType.TabIndex = 0;
			lblInstallationType.Text = StringTable.Get(-273711074 << 5 ^ -168768116);
			cmbUserId.FormattingEnabled = true;
			cmbUserId.Location = new Point(116, 193);
			cmbUserId.Name = StringTable.Get(787176343 ^ 787180089);
			cmbUserId.Size = new Size(270, 21);
			cmbUserId.TabIndex = 4;
			appearance11.TextVAlignAsString = StringTable.Get(1408972433 ^ -1881929033 ^ -600894020);
			lblUserId.Appearance = appearance11;
			lblUserId.AutoSize = true;
			lblUserId.Dock = DockStyle.Fill;
			lblUserId.ImeMode = ImeMode.NoControl;
			lblUserId.Location = new Point(10, 193);
			lblUserId.MaximumSize = new Size(124, 0);
			lblUserId.Name = StringTable.Get(-1169300207 ^ 1853371096 ^ -734665041);
			lblUserId.Size = new Size(100, 24);
			lblUserId.TabIndex = 0;
			lblUserId.Text = StringTable.Get(785117332 ^ 785105384);
			chkAvailable.AutoSize = true;
			chkAvailable.Dock = DockStyle.Fill;
			chkAvailable.ImeMode = ImeMode.NoControl;
			chkAvailable.Location = new Point(116, 103);
			chkAvailable.Name = StringTable.Get(unchecked(-(167237342)) ^ -167241392);
			chkAvailable.Size = new Size(270, 24);
			chkAvailable.TabIndex = 3;
			chkAvailable.Text = StringTable.Get(-1242356543 ^ -1242360741);
			chkAvailable.UseVisualStyleBackColor = true;
			lblCreatedAt.AutoSize = true;
			lblCreatedAt.Dock = DockStyle.Fill;
			lblCreatedAt.ImeMode = ImeMode.NoControl;
			lblCreatedAt.Location = new Point(10, 163);
			lblCreatedAt.Margin = new Padding(3);
			lblCreatedAt.MaximumSize = new Size(124, 0);
			lblCreatedAt.Name = StringTable.Get(1643014241 << 6 ^ 2073700954);
			lblCreatedAt.Size = new Size(100, 24);
			lblCreatedAt.TabIndex = 0;
			lblCreatedAt.Text = StringTable.Get(unchecked(-(5394227)) ^ -5405961);
			lblCreatedAt.TextAlign = ContentAlignment.MiddleLeft;
			panelConsumptionMode.AutoSize = true;
			panelConsumptionMode.Controls.Add(rbExpense);
			panelConsumptionMode.Controls.Add(rbRemuneration);
			panelConsumptionMode.Dock = DockStyle.Fill;
			panelConsumptionMode.Location = new Point(425, 193);
			panelConsumptionMode.MaximumSize = new Size(144, 0);
			panelConsumptionMode.Name = StringTable.Get(~-1038574621 ^ 1038578580);
			tableLayoutPanelContent.SetRowSpan(panelConsumptionMode, 2);
			panelConsumptionMode.Size = new Size(104, 54);
			panelConsumptionMode.TabIndex = 14;
			rbExpense.AutoSize = true;
			rbExpense.Location = new Point(4, 30);
			rbExpense.Name = StringTable.Get(785117332 ^ 785071844);
			rbExpense.Size = new Size(62, 17);
			rbExpense.TabIndex = 1;
			rbExpense.TabStop = true;
			rbExpense.Text = StringTable.Get(1893411750 ^ 1893459214);
			rbExpense.UseVisualStyleBackColor = true;
			rbRemuneration.AutoSize = true;
			rbRemuneration.Location = new Point(4, 6);
			rbRemuneration.Name = StringTable.Get(-274792410 ^ -274739554);
			rbRemuneration.Size = new Size(74, 17);
			rbRemuneration.TabIndex = 0;
			rbRemuneration.TabStop = true;
			rbRemuneration.Text = StringTable.Get(1480337011 ^ 1480386699);
			rbRemuneration.UseVisualStyleBackColor = true;
			txtCity.BorderColor = Color.FromArgb(156, 194, 215);
			txtCity.BorderColorFocused = Color.FromArgb(120, 170, 200);
			txtCity.BorderColorHover = Color.FromArgb(150, 170, 200);
			txtCity.BorderRadius = 0;
			txtCity.Dock = DockStyle.Fill;
			txtCity.Location = new Point(115, 42);
			txtCity.Margin = new Padding(2);
			txtCity.MaxLength = 255;
			txtCity.Multiline = false;
			txtCity.Name = StringTable.Get(521273143 ^ 521260515);
			txtCity.Padding = new Padding(5);
			txtCity.Size = new Size(272, 26);
			txtCity.TabIndex = 1;
			txtCity.TabStop = true;
			txtName.BorderColor = Color.FromArgb(156, 194, 215);
			txtName.BorderColorFocused = Color.FromArgb(120, 170, 200);
			txtName.BorderColorHover = Color.FromArgb(150, 170, 200);
			txtName.BorderRadius = 0;
			txtName.Dock = DockStyle.Fill;
			txtName.Location = new Point(115, 72);
			txtName.Margin = new Padding(2);
			txtName.MaxLength = 255;
			txtName.Multiline = false;
			txtName.Name = StringTable.Get(1750711392 ^ 1750692718);
			txtName.Padding = new Padding(5);
			txtName.Size = new Size(272, 26);
			txtName.TabIndex = 2;
			txtName.TabStop = true;
			lblCreatedAtValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			lblCreatedAtValue.AutoSize = true;
			lblCreatedAtValue.Location = new Point(115, 168);
			lblCreatedAtValue.Margin = new Padding(2, 0, 2, 0);
			lblCreatedAtValue.Name = StringTable.Get(-1305445596 ^ -1305453712);
			lblCreatedAtValue.Size = new Size(272, 13);
			lblCreatedAtValue.TabIndex = 50;
			lblCreatedAtValue.Text = StringTable.Get(~669719519 ^ -669727628);
			txtInstallationType.BorderColor = Color.FromArgb(156, 194, 215);
			txtInstallationType.BorderColorFocused = Color.FromArgb(120, 170, 200);
			txtInstallationType.BorderColorHover = Color.FromArgb(150, 170, 200);
			txtInstallationType.BorderRadius = 0;
			txtInstallationType.Dock = DockStyle.Fill;
			txtInstallationType.Location = new Point(115, 282);
			txtInstallationType.Margin = new Padding(2);
			txtInstallationType.MaxLength = 255;
			txtInstallationType.Multiline = false;
			txtInstallationType.Name = StringTable.Get(1408972433 ^ -1881929033 ^ -600837352);
			txtInstallationType.Padding = new Padding(5);
			txtInstallationType.Size = new Size(272, 26);
			txtInstallationType.TabIndex = 5;
			txtInstallationType.TabStop = true;
			AcceptButton = btnOk;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1101, 597);
			base.Controls.Add(tableLayoutPanelMain);
			MinimumSize = new Size(800, 500);
			base.Name = StringTable.Get(1026658889 ^ -361678341 ^ -683645756);
			StartPosition = FormStartPosition.CenterParent;
			Text = StringTable.Get(unchecked(-(1928631434)) ^ -1928616748);
			base.HelpRequested += OnHelpRequested;
			tableLayoutPanelMain.ResumeLayout(false);
			panelButtons.ResumeLayout(false);
			panelButtons.PerformLayout();
			panelContent.ResumeLayout(false);
			tableLayoutPanelContent.ResumeLayout(false);
			tableLayoutPanelContent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)gridFeedInTariff).EndInit();
			((System.ComponentModel.ISupportInitialize)gridGenerationTariff).EndInit();
			((System.ComponentModel.ISupportInitialize)gridConsumptionTariff).EndInit();
			panelTariffLimits.ResumeLayout(false);
			panelTariffLimits.PerformLayout();
			panelPayoutDuration.ResumeLayout(false);
			panelPayoutDuration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)numPayoutDuration).EndInit();
			panelValidFrom.ResumeLayout(false);
			panelValidFrom.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dtValidFrom).EndInit();
			panelConsumptionMode.ResumeLayout(false);
			panelConsumptionMode.PerformLayout();
			ResumeLayout(false);
		}
	}
}
