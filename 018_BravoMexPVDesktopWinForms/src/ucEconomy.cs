namespace BravoMex.PV.Desktop.WinForms
{
	using Properties = BravoMex.Infrastructure.Resources.Properties;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using QuareTix.Common;
	using QuareTix.Common.Forms;
	using QuareTix.Common.Logger;
	using QuareTix.MeteoSyn.Api;
	using QuareTix.PV.IoC;
	using QuareTix.PV.Main;
	using QuareTix.PV.Main.EconomyPVSOL;
	using QuareTix.PV.Main.ErrorHandling;
	using QuareTix.PV.Main.Infrastructure;
	using QuareTix.PV.Main.WorkflowManager;
	using Infragistics.Win.UltraDataGridView;
	using BravoMex.Common.UnitConversion;
	using BravoMex.Infrastructure.Resources.Properties;
	using BravoMex.Infrastructure.Shared;
	using BravoMex.PV.Desktop.WinForms.ViewLoader;
	using BravoMex.PV.Main.ProgramManagement;
	using BravoMex.PV.Main.ProjectManagement.Services;
	using BravoMex.PV.Models;
	using BravoMex.PV.Models.Enums;

	/// <summary>
	/// Wirtschaftlichkeit-Page
	/// </summary>
	public partial class ucEconomy : Page
	{

		private readonly OpenDbEntryViewService m_OpenDbEntryViewService;


		/// <summary>
		/// Enthält die Währungseinheit des Benutzersystems
		/// </summary>
		public string Currency;

		#region Ctor.

		/// <summary>
		/// Initializes a new instance of the <see cref="ucEconomy" /> class.
		/// </summary>
		/// <param name="caption">Name der angezeigten Page.</param>
		public ucEconomy(string caption)
			: base(caption)
		{
			// The currency symbol must be read before LocalizeControls builds the per-kWh unit
			// labels from it.
			this.Currency = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;

			this.InitializeComponent();

			LocalizeControls();

			m_OpenDbEntryViewService = new OpenDbEntryViewService();
		}

		#endregion Ctor.

		private void LocalizeControls()
		{
			economicParametersGroupBox.Text = Properties.Resources.RS_WirtschaftlicheKenngroessen;
			changeEconomySettingsButton.Text = Properties.Resources.RS_Bearbeiten;
			labelEconomyParameters.Text = Properties.Resources.RS_ParameterZurWirtschaftlichkeit;
			labelFeedInConcept.Text = Properties.Resources.RS_Bilanzierung_Einspeisekonzept;
			labelDirectMarketingPrice.Text = Properties.Resources.RS_PreisfuerDirektvermarktetenStrom;
			feedInTariffGroupBox.Text = Properties.Resources.RS_Einspeisetarif;
			labelAppliedFeedInTariffs.Text = Properties.Resources.RS_AngewandteEinspeisetarife;
			labelSelfConsumptionPriceChange.Text = Properties.Resources.RS_PreisaenderungsfaktorEigenverbrauchsverguetung;
			labelFeedInPriceChange.Text = Properties.Resources.RS_PreisaenderungsfaktorEinspeisevergütung;
			labelBasicRemunerationPriceChange.Text = Properties.Resources.RS_PreisaenderungsfaktorGrundverguetung;
			addProductionTariffButton.Text = Properties.Resources.RS_Hinzufuegen;
			tariffNameColumn.HeaderText = Properties.Resources.RS_Tarifname;
			inUseUntilColumn.HeaderText = Properties.Resources.RS_GueltigBis;
			tariffValidityCheckBox.Text = Properties.Resources.RS_TarifgueltigkeitLabel;
			this.inUseFromColumn.HeaderText = Properties.Resources.RS_GueltigAb;
			demandTariffGroupBox.Text = Properties.Resources.RS_Bezugstarif;
			labelDemandPriceChange.Text = Properties.Resources.RS_PreisaenderungsfaktorArbeitspreis;
			demandTariffButton.Text = Properties.Resources.RS_Auswählen;
			labelDemandTariffName.Text = Properties.Resources.RS_Tarifname;
			netMeteringTariffGroupBox.Text = Properties.Resources.RS_NetMeteringTariff;
			labelNetMeteringPriceChange.Text = Properties.Resources.RS_PreisaenderungsfaktorArbeitspreis;
			netMeteringTariffButton.Text = Properties.Resources.RS_Auswählen;
			labelNetMeteringTariffName.Text = Properties.Resources.RS_Tarifname;
			heatingGroupBox.Text = Properties.Resources.RS_ArbeitspreisFürHeizoelErdgas;
			labelHeatingPriceChange.Text = Properties.Resources.RS_PreisaenderungsfaktorArbeitspreis;
			labelHeatingPrice.Text = Properties.Resources.RS_ArbeitspreisFürHeizoelErdgas;
			labelHeatingPriceUnit.Text = this.Currency + Properties.Resources.RS_proKWh;
			heatPumpGroupBox.Text = Properties.Resources.RS_Wärmepumpe;
			labelHeatPumpOwnTariff.Text = Properties.Resources.RS_WaermepumpeHatEigenenTarif;
			heatPumpOwnTariffYesRadioButton.Text = Properties.Resources.RS_Ja;
			heatPumpOwnTariffNoRadioButton.Text = Properties.Resources.RS_Nein;
			labelHeatPumpPrice.Text = Properties.Resources.RS_ArbeitspreisFuerWaermepumpenStrom;
			labelHeatPumpPriceChange.Text = Properties.Resources.RS_PreisaenderungsfaktorArbeitspreis;
			labelHeatPumpPriceUnit.Text = this.Currency + Properties.Resources.RS_proKWh;
		}


		#region Props

		private void SetUpNumericUpDowns()
		{
			// The change factors are entered in percent per year, limited to -100 to 100. This
			// matches stored fractions of -1 to 1.
			this.demandPriceChangeEditor.Minimum = -100;
			this.demandPriceChangeEditor.Maximum = 100;
			this.netMeteringPriceChangeEditor.Minimum = -100;
			this.netMeteringPriceChangeEditor.Maximum = 100;
			this.feedInPriceChangeEditor.Minimum = -100;
			this.feedInPriceChangeEditor.Maximum = 100;
			this.selfConsumptionPriceChangeEditor.Minimum = -100;
			this.selfConsumptionPriceChangeEditor.Maximum = 100;
			this.basicRemunerationPriceChangeEditor.Minimum = -100;
			this.basicRemunerationPriceChangeEditor.Maximum = 100;
			this.heatingPriceChangeEditor.Minimum = -100;
			this.heatingPriceChangeEditor.Maximum = 100;
			this.heatPumpPriceChangeEditor.Minimum = -100;
			this.heatPumpPriceChangeEditor.Maximum = 100;

			// Setting Checked here fires tariffValidityCheckBox_CheckedChanged when the value
			// differs. That writes the same value back and reapplies the validity dates.
			tariffValidityCheckBox.Checked = ProjectController.ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum;
			UpdateDataGridView(productionTariffGridView);
		}

		/// <summary>
		/// Gets the economy model.
		/// </summary>
		private EconomyModel EconomyModel
		{
			get { return ProjectController.ProjectModel.EconomyModel; }
		}

		/// <summary>
		/// Gets the economy model data.
		/// </summary>
		private EconomyModelData EconomyModelData
		{
			get { return this.EconomyModel.Data; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [page is loading].
		/// </summary>
		/// <value>
		/// 	<c>true</c> if [page is loading]; otherwise, <c>false</c>.
		/// </value>
		public bool PageIsLoading { get; set; }

		#endregion Props

		#region Overrides of Page

		public override void LoadPage()
		{
			base.LoadPage();

			// The editor ranges must be set before UpdatePageValues writes the stored factors into
			// them. Otherwise a stored percentage could fall outside the range the editor had at
			// that moment.
			SetUpNumericUpDowns();
			UpdatePageValues();
		}

		#endregion

		/// <summary>
		/// Displays the selected demand tariff.
		/// </summary>
		public void DisplaySelectedDemandTariff()
		{
			// The caption is set here as well as in LocalizeControls, so it reads as the demand
			// tariff rather than the generic tariff name.
			this.labelDemandTariffName.Text = Properties.Resources.RS_Bezugstarif;
			DemandTariffModel model = this.EconomyModelData.DemandTariffModel;
			this.labelSelectedDemandTariff.Text = model.Data.UtilityCompanyName + @" " + model.Data.Name +
				"; " + Properties.Resources.RS_Verbrauchsart + @" " + model.TypeOfCostumerString + ";";
		}

		/// <summary>
		/// Displays the selected net metering tariff.
		/// </summary>
		public void DisplaySelectedNetMeteringTariff()
		{
			NetMeteringTariffModel model = this.EconomyModelData.NetMeteringTariffModel;
			this.labelSelectedNetMeteringTariff.Text = model.Data.UtilityCompanyName + @" " + model.Data.Name +
				"; " + Properties.Resources.RS_Verbrauchsart + @" " + model.TypeOfCostumerString + ";";

		}

		/// <summary>
		/// Sets consumption tariffs.
		/// </summary>
		public void ShowConsumptionTariffs()
		{
			this.labelDemandTariffName.Visible = true;
			this.panelDemandTariff.Visible = true;
			this.demandTariffButton.Visible = true;
			this.labelDemandPriceChange.Visible = true;
			this.panelDemandPriceChange.Visible = true;
		}

		/// <summary>
		/// Sortiert nach dem Datum der Anwendungsgültigkeit.
		/// </summary>
		private void SortProductionTariffList()
		{
			// The list is replaced by a sorted copy in valid-from order, then the grid is rebuilt
			// from it.
			this.EconomyModelData.ProductionTariffList.ProductionTariffModels = this.EconomyModelData.ProductionTariffList.ProductionTariffModels
				.OrderBy(m => m.InUseFrom).ToList();

			this.DisplayValuesinDataGridView(productionTariffGridView);
		}

		private BindingList<ProductionTariffModel> GetDataGridViewSource()
		{
			// The grid is bound to a fresh BindingList on each call. Changes to the model list do
			// not show until the grid is rebound.
			BindingList<ProductionTariffModel> data = new BindingList<ProductionTariffModel>();
			foreach (ProductionTariffModel item in this.EconomyModelData.ProductionTariffList.ProductionTariffModels)
			{
				data.Add(item);
			}
			return data;
		}

		/// <summary>
		/// Displays the values in data grid view.
		/// </summary>
		public void DisplayValuesinDataGridView(DataGridView dataGridView)
		{
			BindingList<ProductionTariffModel> bindingList = this.GetDataGridViewSource();

			dataGridView.AutoGenerateColumns = false;
			dataGridView.RowTemplate.Height = 25;
			dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
			// The grid and its parent grow to fit every row with no scrollbar: a 25 px header plus
			// 25 px per row. For example, 3 tariffs give 25 + 75 = 100 px. With an empty list only
			// the header height of 25 is left.
			dataGridView.Parent.Height = dataGridView.Height = 25 + 25 * bindingList.Count;

			// Columns 0 to 2 are the designer columns. They are renamed and bound here to the
			// model properties FullName, InUseFrom and InUseUntil.
			dataGridView.Columns[0].Name = "TariffName";
			dataGridView.Columns[0].HeaderText = Properties.Resources.RS_Tarifname;
			dataGridView.Columns[0].DataPropertyName = "FullName";

			dataGridView.Columns[1].Name = "InUseFrom";
			dataGridView.Columns[1].HeaderText = Properties.Resources.RS_GueltigAb;
			dataGridView.Columns[1].DataPropertyName = "InUseFrom";

			dataGridView.Columns[2].Name = "InUseUntil";
			dataGridView.Columns[2].HeaderText = Properties.Resources.RS_GueltigBis;
			dataGridView.Columns[2].DataPropertyName = "InUseUntil";

			dataGridView.DataSource = bindingList;

			// The image columns are appended after the three bound columns, so their collection
			// indices are 3 (view), 4 (edit) and 5 (delete). The CellClick and CellMouseEnter
			// switches rely on these indices. DisplayIndex changes only where they are drawn.
			SetupOpenTariffButton(dataGridView);
			SetupSelectNewTariffButton(dataGridView);
			SetupDeleteTariffButton(dataGridView);
			dataGridView.Update();
		}

		private void SetupOpenTariffButton(DataGridView dataGridView)
		{
			// The column is added only once, so repeated calls to DisplayValuesinDataGridView keep
			// a single view column.
			if (!dataGridView.Columns.Contains("VIEW"))
			{
				DataGridViewImageColumn viewImageColumn
					= new DataGridViewImageColumn();
				Image viewImage = Images.meldungen_info;
				viewImageColumn.Name = "VIEW";
				viewImageColumn.HeaderText = Properties.Resources.RS_Info;
				viewImageColumn.Image = viewImage;
				viewImageColumn.ToolTipText = Properties.Resources.RS_TarifAnzeigen;
				viewImageColumn.Width = 35;
				// DisplayIndex 0 draws the info icon first, but its ColumnIndex stays 3.
				viewImageColumn.DisplayIndex = 0;
				dataGridView.Columns.Add(viewImageColumn);
			}
		}

		private void SetupSelectNewTariffButton(DataGridView dataGridView)
		{
			if (!dataGridView.Columns.Contains("EDIT"))
			{
				DataGridViewImageColumn editImageColumn
					= new DataGridViewImageColumn();
				Image editImage = Images.bearbeiten;
				editImageColumn.Name = "EDIT";
				editImageColumn.HeaderText = "";
				editImageColumn.ToolTipText = Properties.Resources.RS_TarifAuswaehlen;
				editImageColumn.Width = 25;
				editImageColumn.Image = editImage;
				editImageColumn.DisplayIndex = 4;
				dataGridView.Columns.Add(editImageColumn);
			}
		}

		private void SetupDeleteTariffButton(DataGridView dataGridView)
		{
			if (!dataGridView.Columns.Contains("DELETE"))
			{
				DataGridViewImageColumn deleteImageColumn
					= new DataGridViewImageColumn();
				Image deleteImage = Images.loeschen;
				deleteImageColumn.Name = "DELETE";
				deleteImageColumn.HeaderText = "";
				deleteImageColumn.ToolTipText = Properties.Resources.RS_TarifLoeschen;
				deleteImageColumn.Width = 25;
				deleteImageColumn.Image = deleteImage;
				deleteImageColumn.DisplayIndex = 5;
				dataGridView.Columns.Add(deleteImageColumn);
			}
		}

		/// <summary>
		/// Aktualisiert die DataGridView.
		/// </summary>
		private void UpdateDataGridView(DataGridView dataGridView)
		{
			BindingList<ProductionTariffModel> data = this.GetDataGridViewSource();

			dataGridView.DataSource = data;
			dataGridView.Update();

			ErrorController.Instance.CollectErrorsAndSend();

		}

		private void UpdateSelectedProductionTariffRow()
		{
			List<ProductionTariffModel> models = this.EconomyModelData.ProductionTariffList.ProductionTariffModels;
			// For a new tariff the index is not used, because isNewTariff takes the add path.
			SelectAndOpenTariffView(models.Count - 1, true);
		}

		private void RemoveTariffFromList(int rowIndex)
		{
			List<ProductionTariffModel> models = this.EconomyModelData.ProductionTariffList.ProductionTariffModels;

			// -1 stands for no row. The list is left unchanged.
			if (rowIndex > -1)
			{
				models.RemoveAt(rowIndex);

				this.UpdateDataGridView(productionTariffGridView);
			}
		}

		/// <summary>
		/// Setzt den Strompreis.
		/// </summary>
		/// <param name="strompreis">Strompreis in Euro.</param>
		private void SetStrompreis(double strompreis)
		{
			this.labelDirectMarketingPriceUnit.Text = this.Currency + Properties.Resources.RS_proKWh;
			this.directMarketingPriceEditor.Value = (decimal)strompreis;
		}

		/// <summary>
		/// Setzt die Strompreisänderungsfaktoren.
		/// </summary>
		/// <param name="strompreisAenderungsfaktor">Strompreisänderungsfaktor in Prozent.</param>
		private void SetStrompreisAenderungsfaktoren(double strompreisAenderungsfaktor)
		{
			// The model stores fractions, and the editors show percent. For example, 0.025 is
			// shown as 2.5. Demand and net metering share the single Strompreisänderungsfaktor.
			this.demandPriceChangeEditor.Value = (decimal)(strompreisAenderungsfaktor * 100);
			this.netMeteringPriceChangeEditor.Value = (decimal)(strompreisAenderungsfaktor * 100);
			this.labelDemandPriceChangeUnit.Text = @" " + Properties.Resources.RS_Jahr;
			this.labelNetMeteringPriceChangeUnit.Text = @" " + Properties.Resources.RS_Jahr;
		}

		/// <summary>
		/// Einspeisevergütungsfaktor.
		/// </summary>
		/// <param name="einspeisevergütungFaktor">Einspeisevergütung in Prozent.</param>
		private void SetEinspeisevergütungFaktor(double einspeisevergütungFaktor)
		{
			// The price-change row is shown as soon as any tariff in the list has feed-in range
			// values. The loop returns on the first match. If none match, the row height is set to
			// 0 so the row takes no space.
			int row = feedInTariffTableLayout.GetRow(labelFeedInPriceChange);
			foreach (ProductionTariffModel productionTariff in this.EconomyModelData.ProductionTariffList.ProductionTariffModels)
			{
				if (productionTariff.Data.FeedInTariff.RangeValues.Count > 0)
				{
					feedInTariffTableLayout.RowStyles[row].Height = 40;
					this.labelFeedInPriceChange.Visible = true;
					this.panelFeedInPriceChange.Visible = true;
					this.feedInPriceChangeEditor.Value = (decimal)(einspeisevergütungFaktor * 100);
					this.labelFeedInPriceChangeUnit.Text = @" " + Properties.Resources.RS_Jahr;
					return;
				}
			}
			this.labelFeedInPriceChange.Visible = false;
			this.panelFeedInPriceChange.Visible = false;
			feedInTariffTableLayout.RowStyles[row].Height = 0;
		}

		/// <summary>
		/// Eigenverbrauchsvergütungsfaktor.
		/// </summary>
		/// <param name="eigenverbrauchsverguetungFaktor">Eigenverbrauchsvergütungsfaktor in Prozent.</param>
		private void SetEigenverbrauchsverguetungFaktor(double eigenverbrauchsverguetungFaktor)
		{
			int row = feedInTariffTableLayout.GetRow(labelSelfConsumptionPriceChange);
			foreach (ProductionTariffModel productionTariff in this.EconomyModelData.ProductionTariffList.ProductionTariffModels)
			{
				// Not every tariff has a self-consumption part, so a null tariff is skipped rather
				// than dereferenced.
				if (productionTariff.Data.ConsumptionTariff != null)
				{
					if (productionTariff.Data.ConsumptionTariff.RangeValues.Count > 0)
					{
						feedInTariffTableLayout.RowStyles[row].Height = 30;
						this.labelSelfConsumptionPriceChange.Visible = true;
						this.panelSelfConsumptionPriceChange.Visible = true;
						this.selfConsumptionPriceChangeEditor.Value = (decimal)(eigenverbrauchsverguetungFaktor * 100);
						this.labelSelfConsumptionPriceChangeUnit.Text = @" " + Properties.Resources.RS_Jahr;
						return;
					}
				}
			}
			this.labelSelfConsumptionPriceChange.Visible = false;
			this.panelSelfConsumptionPriceChange.Visible = false;
			feedInTariffTableLayout.RowStyles[row].Height = 0;
		}

		/// <summary>
		/// Grundvergütungsfaktor.
		/// </summary>
		/// <param name="grundverguetungFaktor">Grundvergütungsfaktor in Prozent.</param>
		private void SetGrundverguetungFaktor(double grundverguetungFaktor)
		{
			int row = feedInTariffTableLayout.GetRow(labelBasicRemunerationPriceChange);
			foreach (ProductionTariffModel productionTariff in this.EconomyModelData.ProductionTariffList.ProductionTariffModels)
			{
				if (productionTariff.Data.GenerationTariff != null && productionTariff.Data.GenerationTariff.RangeValues.Count > 0)
				{
					feedInTariffTableLayout.RowStyles[row].Height = 30;
					this.labelBasicRemunerationPriceChange.Visible = true;
					this.panelBasicRemunerationPriceChange.Visible = true;
					this.basicRemunerationPriceChangeEditor.Value = (decimal)(grundverguetungFaktor * 100);
					this.labelBasicRemunerationPriceChangeUnit.Text = @" " + Properties.Resources.RS_Jahr;
					return;
				}
			}
			this.labelBasicRemunerationPriceChange.Visible = false;
			this.panelBasicRemunerationPriceChange.Visible = false;
			feedInTariffTableLayout.RowStyles[row].Height = 0;
		}

		private void UpdateP90Link()
		{
			p90LinkLabel.Text = Properties.Resources.RS_P90_ÜberschreitungswahrscheinlichkeitDesPrognostiziertenErtrags;

			bool isDcSystem = !ProjectController.ProjectModel.SystemTypeInfo.HasConsumption;
			// Systems without consumption show the P90 link in an extra row, so their group is 30
			// px taller.
			economicParametersGroupBox.Height = isDcSystem ? 195 : 165;
			p90LinkLabel.Visible = isDcSystem;
		}


		/// <summary>
		/// Updates the production tariff list.
		/// </summary>
		private void UpdateProductionTariffList()
		{
			// When the checkbox is set, the tariffs' validity follows the commissioning date.
			// InbetriebnahmeDatum must have a value here, or .Value throws.
			this.EconomyModelData.ProductionTariffList.UpdateTariffGueltigkeit(
				ProjectController.ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum,
				ProjectController.ProjectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value);

			ErrorController.Instance.CollectErrorsAndSend();
		}
		#region Public Methods

		/// <summary>
		/// Updates the economy page values.
		/// </summary>
		private void UpdatePageValues()
		{
			// PageIsLoading is set while the controls are filled. This stops
			// feedInConceptComboBox_SelectedIndexChanged from writing back to the model and
			// calling UpdatePageValues again when the combo box's DataSource or SelectedValue is
			// set.
			this.PageIsLoading = true;

			this.LoadWorkflowControlInformation();
			this.ShowConsumptionTariffs();

			this.DisplaySelectedDemandTariff();
			this.DisplaySelectedNetMeteringTariff();
			this.SetStrompreisAenderungsfaktoren(EconomyModelData.StrompreisaenderungsFaktor);
			this.SortProductionTariffList();
			this.SetStrompreis(EconomyModelData.SolarElectricityMarketPrice);
			this.NumberOfStorageUnits();
			this.UpdateControlsVisibility();
			this.UpdateEconomyGui();
			UpdateP90Link();

			//HP-Eigenstrom
			heatingPriceEditor.Value = (decimal)EconomyModelData.ArbeitspreisWaerme;
			// The stored fraction is scaled to percent for the editor, for example 0.03 becomes 3.
			heatingPriceChangeEditor.Value = (decimal)EconomyModelData.PreisaenderungsfaktorArbeitspreisWaerme * 100;
			labelHeatingPriceChangeUnit.Text = @" " + Properties.Resources.RS_Jahr;
			heatPumpOwnTariffYesRadioButton.Checked = EconomyModelData.WaermepumpenTarifVorhanden;
			heatPumpOwnTariffNoRadioButton.Checked = !EconomyModelData.WaermepumpenTarifVorhanden;
			heatPumpPriceEditor.Value = (decimal)EconomyModelData.ArbeitspreisWaermepumpenStrom;
			heatPumpPriceChangeEditor.Value = (decimal)EconomyModelData.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom * 100;
			labelHeatPumpPriceChangeUnit.Text = @" " + Properties.Resources.RS_Jahr;
			heatPumpPriceEditor.Enabled = EconomyModelData.WaermepumpenTarifVorhanden;
			heatPumpPriceChangeEditor.Enabled = EconomyModelData.WaermepumpenTarifVorhanden;

			// The flow panel height depends on which groups are now visible, so it is recomputed
			// last.
			UpdateLayoutHeight();
			// This must be reset at the end, or later user changes to the feed-in concept would be
			// ignored.
			this.PageIsLoading = false;
		}

		private void LoadWorkflowControlInformation()
		{
			labelEconomySettings.Text =
				string.Format("{0} {1} {2}\n", Properties.Resources.RS_Betrachtungszeitraum, this.EconomyModelData.Betrachtungszeitraum, Properties.Resources.RS_Jahre);

			labelEconomySettings.Text +=
				Properties.Resources.RS_Kapitalzins + @": " + Math.Round(EconomyModelData.Kapitalzins * 100, 2).ToString(CultureInfo.CurrentCulture) + " %\n";

			labelEconomySettings.Text +=
				Properties.Resources.RS_Investitionskosten + @": "
				+ Math.Round(EconomyModel.GetGesamtInvestionskosten(ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung), 2).ToString(CultureInfo.CurrentCulture) +
				@" " + CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + "\n";
		}

		/// <summary>
		/// Updates the Economy GUI.
		/// </summary>
		public void UpdateEconomyGui()
		{
			Einspeisekonzept einspeisekonzept = this.EconomyModelData.BilanzierungsModel.Data.Einspeisekonzept;

			bool isVollstaendigeEinspeisung = einspeisekonzept == Einspeisekonzept.Volleinspeisung;
			bool isUeberschusseinspeisung = einspeisekonzept == Einspeisekonzept.Ueberschusseinspeisung;
			bool isEigenverbrauch = einspeisekonzept == Einspeisekonzept.NetMetering;

			bool systemHasHeatPump = ProjectController.ProjectModel.SystemHasPvConsumptionAndThermal;
			bool systemHasHeatingElement = systemHasHeatPump && ProjectController.ProjectModel.ThermalModel.HasHeizstab;
			// Both heating and heat-pump groups are shown only when the system has PV consumption
			// together with thermal parts.
			bool systemHasThermalNetwork = systemHasHeatPump && ProjectController.ProjectModel.ThermalModel.HasWaermepumpe;

			this.economicParametersGroupBox.Visible = true;
			// The feed-in tariffs apply to both feed-in concepts. The demand tariff applies only
			// to surplus feed-in, and the net-metering tariff only to net metering.
			this.feedInTariffGroupBox.Visible = isUeberschusseinspeisung | isVollstaendigeEinspeisung;
			this.demandTariffGroupBox.Visible = isUeberschusseinspeisung;
			this.netMeteringTariffGroupBox.Visible = isEigenverbrauch;
			this.heatingGroupBox.Visible = systemHasHeatingElement;
			this.heatPumpGroupBox.Visible = systemHasThermalNetwork;

			// A heat pump under net metering never keeps its own tariff. The flag
			// is forced off in the model, and both radio buttons are disabled below, so the user
			// cannot turn it back on.
			if (systemHasThermalNetwork && isEigenverbrauch)
			{
				EconomyModelData.WaermepumpenTarifVorhanden = false;
			}
			heatPumpOwnTariffYesRadioButton.Enabled = !(systemHasThermalNetwork && isEigenverbrauch);
			heatPumpOwnTariffNoRadioButton.Enabled = !(systemHasThermalNetwork && isEigenverbrauch);
		}
		#endregion Public Methods
		#region Private Methods

		/// <summary>
		/// Sets the type of the strompreis aenderungs.
		/// </summary>
		private void SetStrompreisAenderungsfaktorType()
		{
			this.demandPriceChangeEditor.Value = (decimal)EconomyModelData.StrompreisaenderungsFaktor;
			this.netMeteringPriceChangeEditor.Value = (decimal)EconomyModelData.StrompreisaenderungsFaktor;
		}

		/// <summary>
		/// Handles the Click event of the demandTariffInfoPictureBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void demandTariffInfoPictureBox_Click(object sender, EventArgs e)
		{
			DemandTariffModel demandTariff = this.EconomyModelData.DemandTariffModel;
			this.m_OpenDbEntryViewService.OpenDbEntryViewReadOnly<BravoMex.PV.Models.DemandTariff>(demandTariff.Data.ID, demandTariff.Data.Version, this.Handle);
		}

		/// <summary>
		/// Zeigt den gewählten Net-Metering-Tarif schreibgeschützt an.
		/// </summary>
		/// <param name="sender">Das Object sender.</param>
		/// <param name="e">Die EventArgs e.</param>
		private void netMeteringTariffInfoPictureBox_Click(object sender, EventArgs e)
		{
			NetMeteringTariffModel inputTariff = this.EconomyModelData.NetMeteringTariffModel;
			this.m_OpenDbEntryViewService.OpenDbEntryViewReadOnly<NetMeteringTariff>(inputTariff.Data.ID, inputTariff.Data.Version, this.Handle);
		}

		/// <summary>
		/// Zeigt den Einspeisetarif der Zeile schreibgeschützt an.
		/// </summary>
		/// <param name="rowIndex">Index of the row.</param>
		private void OpenProductionTariffView(int rowIndex)
		{
			ProductionTariffModel model = this.EconomyModelData.ProductionTariffList.ProductionTariffModels[rowIndex];
			this.m_OpenDbEntryViewService.OpenDbEntryViewReadOnly<ProductionTariff>(model.Data.ID, model.Data.Version, this.Handle);
		}

		/// <summary>
		/// Handles the Click event of the changeEconomySettingsButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void changeEconomySettingsButton_Click(object sender, EventArgs e)
		{
			// The button stays disabled while the settings dialog is open, so it cannot be opened
			// twice. The finally block re-enables it and refreshes the summary even when the
			// dialog throws.
			this.changeEconomySettingsButton.Enabled = false;
			try
			{
				var economyController = new EconomyController();
				economyController.ShowInputView();
			}
			finally
			{
				changeEconomySettingsButton.Enabled = true;
				// The summary text shows the period, interest rate and investment costs, so it is
				// refreshed after they may have changed.
				LoadWorkflowControlInformation();
			}
		}

		/// <summary>
		/// Handles the Click event of the demandTariffButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void demandTariffButton_Click(object sender, EventArgs e)
		{
			DemandTariffModel demandTariff = this.EconomyModelData.DemandTariffModel;
			PVDBViewLoader loader = new PVDBViewLoader();
			DemandTariffModel selectedDemandTariff = loader.LoadListViewDemandTariffs(demandTariff.Data.ID, demandTariff.Data.Version, true, this);
			// A null result means the selection was cancelled. The current tariff is kept, and the
			// label is redrawn anyway.
			if (selectedDemandTariff != null)
			{
				this.EconomyModelData.DemandTariffModel = selectedDemandTariff;
			}
			this.DisplaySelectedDemandTariff();
			ErrorController.Instance.CollectErrorsAndSend();
		}

		/// <summary>
		/// Selects the and open tariff view.
		/// </summary>
		/// <param name="rowIndex">Index of the row.</param>
		/// <param name="isNewTariff">if set to <c>true</c> [is new tariff].</param>
		private void SelectAndOpenTariffView(int rowIndex, bool isNewTariff)
		{
			Guid tariffId;
			int tariffVersion;
			DateTime inUseFrom;
			if (!isNewTariff)
			{
				ProductionTariffModel model = this.EconomyModelData.ProductionTariffList.ProductionTariffModels[rowIndex];
				tariffId = model.Data.ID;
				tariffVersion = model.Data.Version;
				inUseFrom = model.Data.InUseFrom;
			}
			else
			{
				// A new tariff opens the selection list on the default production tariff. Version
				// -1 is passed in place of a concrete version.
				tariffId = DefaultGuids.ProductionTariff_DEU;
				tariffVersion = -1;
				// A new tariff starts from today's date without the time of day. This value is
				// replaced below with the tariff's own ValidFrom.
				inUseFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
			}
			PVDBViewLoader loader = new PVDBViewLoader();

			ProductionTariffModel selectedProductionTariff = loader.LoadListViewProductionTariffs(tariffId, tariffVersion, true, this);

			// Cancelling the selection leaves the list untouched.
			if (selectedProductionTariff == null)
			{
				return;
			}

			selectedProductionTariff.Data.InUseFrom = inUseFrom;

			if (isNewTariff)
			{
				// A newly added tariff takes its valid-from date from the tariff data. An existing
				// row keeps the date it had before it was replaced.
				selectedProductionTariff.Data.InUseFrom = selectedProductionTariff.Data.ValidFrom;
				this.EconomyModelData.ProductionTariffList.ProductionTariffModels.Add(selectedProductionTariff);
			}
			else
			{
				this.EconomyModelData.ProductionTariffList.ProductionTariffModels[rowIndex] = selectedProductionTariff;
			}

			// The list is kept ordered by InUseFrom after every change. The grid rows are in this
			// order, so row indices map to list indices.
			this.EconomyModelData.ProductionTariffList.ProductionTariffModels = this.EconomyModelData.ProductionTariffList.ProductionTariffModels
				.OrderBy(m => m.InUseFrom).ToList();
			this.UpdateDataGridView(productionTariffGridView);
			this.UpdateControlsVisibility();
			// Validity dates are reapplied after the list changes, because a new or replaced
			// tariff may need the commissioning date.
			this.UpdateProductionTariffList();
		}

		/// <summary>
		/// Setzt die Sichtbarkeit der Preisänderungsfaktoren und die Höhe des Einspeisetarif-Bereichs.
		/// </summary>
		private void UpdateControlsVisibility()
		{
			this.SetEinspeisevergütungFaktor(ProjectController.ProjectModel.EconomyModel.Data.PreisaenderungsFaktorEinspeiseverguetung);
			this.SetEigenverbrauchsverguetungFaktor(ProjectController.ProjectModel.EconomyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung);
			this.SetGrundverguetungFaktor(ProjectController.ProjectModel.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung);
			// The group box height is derived from the current row heights, so rows collapsed to 0
			// shrink it. The 10 px covers the frame. This must run after the three Set...Faktor
			// calls.
			this.feedInTariffGroupBox.Height = this.feedInTariffTableLayout.GetRowHeights().Sum() + 10;
		}

		/// <summary>
		/// Füllt die Auswahl der Einspeisekonzepte passend zum Anlagentyp.
		/// </summary>
		private void NumberOfStorageUnits()
		{
			SystemTypeInfo info = ProjectController.ProjectModel.SystemTypeInfo;
			System.Collections.Generic.Dictionary<string, BravoMex.PV.Models.Enums.Einspeisekonzept> konzept = new Dictionary<string, BravoMex.PV.Models.Enums.Einspeisekonzept>();

			// Off-grid systems offer only the island concept. Systems without consumption offer
			// full feed-in, and systems with consumption offer surplus feed-in or net metering.
			if (info.HasOffGrid)
			{
				konzept.Add(this.EconomyModelData.BilanzierungsModel.GetEinspeisekonzeptDesrciption(BravoMex.PV.Models.Enums.Einspeisekonzept.Offgrid), BravoMex.PV.Models.Enums.Einspeisekonzept.Offgrid);
			}
			else
			{
				if (!info.HasConsumption)
				{
					konzept.Add(this.EconomyModelData.BilanzierungsModel.GetEinspeisekonzeptDesrciption(BravoMex.PV.Models.Enums.Einspeisekonzept.Volleinspeisung), BravoMex.PV.Models.Enums.Einspeisekonzept.Volleinspeisung);
				}

				if (info.HasConsumption)
				{
					konzept.Add(this.EconomyModelData.BilanzierungsModel.GetEinspeisekonzeptDesrciption(BravoMex.PV.Models.Enums.Einspeisekonzept.Ueberschusseinspeisung), BravoMex.PV.Models.Enums.Einspeisekonzept.Ueberschusseinspeisung);
					konzept.Add(this.EconomyModelData.BilanzierungsModel.GetEinspeisekonzeptDesrciption(BravoMex.PV.Models.Enums.Einspeisekonzept.NetMetering), BravoMex.PV.Models.Enums.Einspeisekonzept.NetMetering);
				}
			}


			// If the stored concept is not offered for the current system type, the first offered
			// one replaces it. The dictionary always holds at least one entry, because each branch
			// above adds one.
			if (!konzept.ContainsValue(this.EconomyModelData.BilanzierungsModel.Data.Einspeisekonzept))
			{
				this.EconomyModelData.BilanzierungsModel.Data.Einspeisekonzept = konzept.FirstOrDefault().Value;
			}

			this.feedInConceptComboBox.DisplayMember = "Key";
			this.feedInConceptComboBox.ValueMember = "Value";
			// A BindingSource over the dictionary shows each description (Key) and yields the enum
			// (Value) as SelectedValue.
			this.feedInConceptComboBox.DataSource = new BindingSource(konzept, null);
			// Setting SelectedValue fires SelectedIndexChanged. PageIsLoading must be true here,
			// as it is when called from UpdatePageValues.
			this.feedInConceptComboBox.SelectedValue = this.EconomyModelData.BilanzierungsModel.Data.Einspeisekonzept;
			this.feedInConceptComboBox.Refresh();
		}

		/// <summary>
		/// Einspeisekonzept changed.
		/// </summary>
		/// <param name="sender">Source of the event.</param>
		/// <param name="e">Event args.</param>
		private void feedInConceptComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only these two concepts are remembered as the feed-in model in the result settings.
			// Other concepts leave the stored value unchanged.
			Einspeisekonzept einspeisekonzept = ((KeyValuePair<string, Einspeisekonzept>)feedInConceptComboBox.SelectedItem).Value;
			if (einspeisekonzept == Einspeisekonzept.Ueberschusseinspeisung || einspeisekonzept == Einspeisekonzept.NetMetering)
			{
				ProgramManagement.Ini.Results.FeedInModel = einspeisekonzept.ToInt();
			}

			// While the page is loading the selection comes from binding, not from the user. It is
			// neither stored nor used to trigger a reload, which would recurse.
			if (!this.PageIsLoading)
			{
				this.EconomyModelData.BilanzierungsModel.Data.Einspeisekonzept = einspeisekonzept;
				this.UpdatePageValues();
			}
			ErrorController.Instance.CollectErrorsAndSend();
		}

		/// <summary>
		/// Preis für direktvermarkteten Strom changed.
		/// </summary>
		/// <param name="sender">Source of the event.</param>
		/// <param name="e">Event args.</param>
		private void directMarketingPriceEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.SolarElectricityMarketPrice = ((double)this.directMarketingPriceEditor.Value).ToDouble();
		}

		/// <summary>
		/// demandPriceChangeEditor ValueChanged.
		/// </summary>
		/// <param name="sender">Das object sender.</param>
		/// <param name="e">Das EventArgs e.</param>
		private void demandPriceChangeEditor_ValueChanged(object sender, EventArgs e)
		{
			// The editor's percent is converted back to a fraction and rounded to 4 places. For
			// example, 2.5 becomes 0.025, and 1.23 becomes 0.0123. A change in either the demand
			// or the net-metering editor overwrites the same shared factor.
			EconomyModelData.StrompreisaenderungsFaktor = Math.Round(((double)this.demandPriceChangeEditor.Value).ToDouble() / 100, 4);
		}

		/// <summary>
		/// netMeteringPriceChangeEditor ValueChanged.
		/// </summary>
		/// <param name="sender">Das object sender.</param>
		/// <param name="e">Das EventArgs e.</param>
		private void netMeteringPriceChangeEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.StrompreisaenderungsFaktor = Math.Round(((double)this.netMeteringPriceChangeEditor.Value).ToDouble() / 100, 4);
		}

		/// <summary>
		/// feedInPriceChangeEditor ValueChanged.
		/// </summary>
		/// <param name="sender">Das object sender.</param>
		/// <param name="e">Das EventArgs e.</param>
		private void feedInPriceChangeEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.PreisaenderungsFaktorEinspeiseverguetung = Math.Round(((double)this.feedInPriceChangeEditor.Value).ToDouble() / 100, 4);
		}

		/// <summary>
		/// selfConsumptionPriceChangeEditor ValueChanged.
		/// </summary>
		/// <param name="sender">Das object sender.</param>
		/// <param name="e">Das EventArgs e.</param>
		private void selfConsumptionPriceChangeEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.PreisaenderungsFaktorEigenverbrauchsverguetung = Math.Round(((double)this.selfConsumptionPriceChangeEditor.Value).ToDouble() / 100, 4);
		}

		/// <summary>
		/// basicRemunerationPriceChangeEditor ValueChanged.
		/// </summary>
		/// <param name="sender">Das object sender.</param>
		/// <param name="e">Das EventArgs e.</param>
		private void basicRemunerationPriceChangeEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.PreisaenderungsFaktorGrundverguetung = Math.Round(((double)this.basicRemunerationPriceChangeEditor.Value).ToDouble() / 100, 4);
		}

		/// <summary>
		/// addProductionTariffButton Click.
		/// </summary>
		/// <param name="sender">Das object sender.</param>
		/// <param name="e">Das EventArgs e.</param>
		private void addProductionTariffButton_Click(object sender, EventArgs e)
		{
			this.UpdateSelectedProductionTariffRow();
			this.UpdatePageValues();
		}

		/// <summary>
		/// Handles the AfterCloseUp event of the inUseFromColumn control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void inUseFromColumn_AfterCloseUp(object sender, EventArgs e)
		{
			// A drop-down can close with no current cell, for example after a rebind. In that case
			// there is no row to update.
			if (productionTariffGridView.CurrentCell == null) return;

			int currentRow = productionTariffGridView.CurrentCell.RowIndex;
			// The picked date is written straight into the model for the current row. The row only
			// moves to its sorted position once the delayed continuation runs.
			DateTime tarifchanged = (DateTime)inUseFromColumn.Editor.Value;
			this.EconomyModelData.ProductionTariffList.ProductionTariffModels[currentRow].Data.InUseFrom = tarifchanged;
			// Re-sorting and rebinding is posted 200 ms later, back on the UI thread, so the date
			// editor can close and commit before the grid's data source is replaced under it.
			// Doing it inline would swap the rows while the drop-down still belongs to the old
			// row.
			Task.Delay(200).ContinueWith(_ =>
			{
				EconomyModelData.ProductionTariffList.ProductionTariffModels = EconomyModelData.ProductionTariffList.ProductionTariffModels
					.OrderBy(m => m.InUseFrom).ToList();
				this.UpdateDataGridView(productionTariffGridView);
				productionTariffGridView.Invalidate();
			}, CancellationToken.None, TaskContinuationOptions.HideScheduler, TaskScheduler.FromCurrentSynchronizationContext());
			ErrorController.Instance.CollectErrorsAndSend();
		}

		/// <summary>
		/// Handles the productionTariffGridView CellClick event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
		private void productionTariffGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			int rowIndex = e.RowIndex;
			bool datesAreChangeable = !this.EconomyModelData.SetTariffGueltigkeitAsInebtriebnahmeDatum;

			// A row index of -1 means the header row was clicked.
			if (rowIndex == -1)
			{
				return;
			}

			// Indices follow the column collection: 0 name, 1 valid-from, 2 valid-until, 3 view, 4
			// edit, 5 delete. Reordering how the columns are added would change which action runs.
			switch (e.ColumnIndex)
			{
				// The valid-from date can only be edited while tariff validity is not tied to the
				// commissioning date.
				case 1:
					if (datesAreChangeable)
					{
						productionTariffGridView.CurrentCell = productionTariffGridView.CurrentCell;
						productionTariffGridView.BeginEdit(true);
					}
					break;

				case 3: // view
					this.OpenProductionTariffView(rowIndex);
					break;

				case 4: // edit
					this.SelectAndOpenTariffView(rowIndex, false);
					break;

				case 5: // delete row
					this.RemoveTariffFromList(rowIndex);
					// The whole page is refreshed after a delete, because the price-change rows
					// depend on which tariffs are left.
					this.UpdatePageValues();
					break;

				// A click on any other cell only rebinds the grid.
				default:
					this.UpdateDataGridView(productionTariffGridView);
					break;
			}


		}

		/// <summary>
		/// Handles the SelectionChanged event of the productionTariffGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void productionTariffGridView_SelectionChanged(object sender, EventArgs e)
		{
			// Selection is cleared on every change, so rows never show a highlight. The grid acts
			// as a list of action buttons.
			productionTariffGridView.ClearSelection();
		}

		/// <summary>
		/// Handles the KeyUp event of the productionTariffGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void productionTariffGridView_KeyUp(object sender, KeyEventArgs e)
		{
			// Return commits the pending cell edit and rebinds. Handled stops the key from moving
			// to the next row.
			if (e.KeyData == Keys.Return)
			{
				e.Handled = true;
				productionTariffGridView.CurrentCell = productionTariffGridView.CurrentCell;
				productionTariffGridView.EndEdit();
				this.UpdateDataGridView(productionTariffGridView);
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the tariffValidityCheckBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void tariffValidityCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ProjectController.ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum = tariffValidityCheckBox.Checked;
			UpdateProductionTariffList();
			UpdateDataGridView(productionTariffGridView);
		}

		/// <summary>
		/// Handles the CellMouseEnter event of the productionTariffGridView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
		private void productionTariffGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Negative indices mean a header cell. The cursor is reset there, and the cell lookup
			// below would fail.
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				productionTariffGridView.Cursor = Cursors.Default;
				return;
			}

			// On the date columns the tooltip explains why the date is locked whenever validity
			// follows the commissioning date.
			if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
			{
				DataGridViewCell cell = productionTariffGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
				if (this.EconomyModelData.SetTariffGueltigkeitAsInebtriebnahmeDatum)
				{
					string toolTipHelp = Properties.Resources.RS_TarifgueltifgeitTooltip + Properties.Resources.RS_TarifgueltigkeitLabel;
					cell.ToolTipText = toolTipHelp;
				}
				else
				{
					cell.ToolTipText = string.Empty;
				}
			}

			// The hand cursor marks the three action columns 3 to 5.
			switch (e.ColumnIndex)
			{
				case 3:
				case 4:
				case 5:
					productionTariffGridView.Cursor = Cursors.Hand;
					break;
				default:
					productionTariffGridView.Cursor = Cursors.Default;
					break;
			}
		}

		/// <summary>
		/// netMeteringTariffButton Click.
		/// </summary>
		/// <param name="sender">Das object sender.</param>
		/// <param name="e">Das EventArgs e.</param>
		private void netMeteringTariffButton_Click(object sender, EventArgs e)
		{
			PVDBViewLoader loader = new PVDBViewLoader();
			NetMeteringTariffModel netMeteringTariffModel = ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel;
			NetMeteringTariffModel loadNetMeteringTariffModel = loader.LoadListViewNetMeteringTariffs(netMeteringTariffModel.Data.ID, netMeteringTariffModel.Data.Version, true, this);

			if (loadNetMeteringTariffModel != null)
			{
				// The loaded data is wrapped in a new model rather than storing the returned model
				// itself.
				this.EconomyModelData.NetMeteringTariffModel = new NetMeteringTariffModel(loadNetMeteringTariffModel.Data);
			}
			this.DisplaySelectedNetMeteringTariff();
			ErrorController.Instance.CollectErrorsAndSend();
		}

		/// <summary>
		/// Handles the LinkClicked event of the p90LinkLabel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		private void p90LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// P10 ermitteln.
			try
			{
				// A P10 below 0.1 is taken to mean it has not been computed yet. Only then is the
				// weather file asked for P10/P90, so later clicks reuse the stored values.
				if (ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P10 < 0.1)
				{
					iMainPresenter.SetCursorWaiting();
					Location conditions = IoCFactory.Resolve<IMeteoSynApi>().SetP10P90InFile(ProjectController.ProjectModel.MeteoModel.GetMeteoFile);


					var result = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel;
					result.Data.P10 = conditions.P10;
					result.Data.P90 = conditions.P90;
				}
			}
			catch (Exception ex)
			{
				AlsavexLoggingConfiguration.GetLogger<ucEconomy>().Error("Could not get P10 info", ex);
			}
			finally
			{
				// The cursor is reset in finally even when no lookup ran. Resetting a default
				// cursor has no visible effect.
				iMainPresenter.SetCursorDefault();
			}
			double p10 = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P10;
			double p90 = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P90;

			// The two values are swapped when needed, so P10MeteoNorm always holds the larger
			// value and P90MeteoNorm the smaller one. For example, P10 = 0.9 and P90 = 1.1 are
			// stored as 1.1 and 0.9.
			if (p10 < p90)
			{
				p90 = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P10;
				p10 = ProjectController.ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P90;
			}

			ProjectController.ProjectModel.EconomyModel.Data.P90Model.Data.P10MeteoNorm = p10;
			ProjectController.ProjectModel.EconomyModel.Data.P90Model.Data.P90MeteoNorm = p90;

			FormP90 p90form = new FormP90(this.EconomyModelData.P90Model);
			// The yield is passed to the dialog only when a simulation has produced a positive
			// yearly AC energy. Otherwise the dialog is built from the P90 model alone.
			if (ProjectController.ProjectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI > 0)
			{
				// The SI value is converted to the user's chosen unit before it is shown.
				double pvEnergy = UnitConvert.ToUserValue(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI, ProjectController.ProjectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.Quantity);
				p90form = new FormP90(this.EconomyModelData.P90Model, pvEnergy);
			}
			p90form.ShowDialog();
			// ShowDialog does not dispose the form, so it is disposed here explicitly.
			p90form.Dispose();
			new StatisticsTracker().TrackView("P90");
		}

		/// <summary>
		/// Handles the ValueChanged event of the heatingPriceEditor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void heatingPriceEditor_ValueChanged(object sender, EventArgs e)
		{
			// Energy prices are stored as entered, with no percent conversion. Only the change
			// factors are divided by 100.
			EconomyModelData.ArbeitspreisWaerme = (double)heatingPriceEditor.Value;
		}

		/// <summary>
		/// Handles the ValueChanged event of the heatingPriceChangeEditor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void heatingPriceChangeEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.PreisaenderungsfaktorArbeitspreisWaerme = Math.Round(((double)heatingPriceChangeEditor.Value).ToDouble() / 100, 4);
		}

		/// <summary>
		/// Handles the ValueChanged event of the heatPumpPriceEditor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void heatPumpPriceEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.ArbeitspreisWaermepumpenStrom = (double)heatPumpPriceEditor.Value;
		}

		/// <summary>
		/// Handles the ValueChanged event of the heatPumpPriceChangeEditor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void heatPumpPriceChangeEditor_ValueChanged(object sender, EventArgs e)
		{
			EconomyModelData.PreisaenderungsfaktorArbeitspreisWaermepumpenStrom = Math.Round(((double)heatPumpPriceChangeEditor.Value).ToDouble() / 100, 4);
		}

		/// <summary>
		/// Handles the CheckedChanged event of the heatPumpOwnTariffYesRadioButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void heatPumpOwnTariffYesRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Only the Yes button is wired up. Because the two buttons share a panel, checking No
			// also fires this handler with Checked false.
			EconomyModelData.WaermepumpenTarifVorhanden = heatPumpOwnTariffYesRadioButton.Checked;
			heatPumpPriceEditor.Enabled = EconomyModelData.WaermepumpenTarifVorhanden;
			heatPumpPriceChangeEditor.Enabled = EconomyModelData.WaermepumpenTarifVorhanden;
		}
		private void UpdateLayoutHeight()
		{
			// Layout is suspended while widths are changed, so the panel reflows once instead of
			// once per group.
			flowLayoutPanel1.SuspendLayout();

			int heightSum = 0;
			foreach (Control control in flowLayoutPanel1.Controls)
			{
				// Only the group boxes are stretched and counted. Hidden groups add nothing to the
				// height.
				if (control is AlsavexGroupBox)
				{
					// Each group is 20 px narrower than the panel's client area, which leaves room
					// for margin and scrollbar.
					control.Width = flowLayoutPanel1.ClientSize.Width - 20;
					heightSum += control.Visible ? control.Height : 0;
				}
			}
			// The extra 100 px leaves space below the last group, so the page's AutoScroll can
			// reach it.
			flowLayoutPanel1.Height = heightSum + 100;
			flowLayoutPanel1.ResumeLayout();
		}

		private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
		{
			UpdateLayoutHeight();
		}

		private void ucEconomy_VisibleChanged(object sender, EventArgs e)
		{
			UpdateLayoutHeight();
		}

		#endregion Private Methods
	}
}
