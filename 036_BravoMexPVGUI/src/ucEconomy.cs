/*
 * Windows Forms page that shows and edits the economic settings of the current project. These are
 * the feed-in concept, a list of production tariffs, the demand and net-metering tariffs, the
 * price for directly marketed power, yearly price change factors and a link to the P90 dialog.
 * LoadPage widens the editor ranges, then SetDefaultValues pulls everything from
 * ProjectModel.EconomyModel into the controls, rebuilds the tariff grid and shows or hides table
 * rows to fit the chosen concept. Event handlers write user input straight back into the same
 * model, turning percent in the editors into fractions in the model. The PageIsLoading flag keeps
 * the concept combo from starting another SetDefaultValues while SetDefaultValues itself refills
 * it.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.Common.UnitConversion;
using QuareTix.MeteoSyn.Api;
using QuareTix.PV.IoC;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.ProjectController;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.UltraDataGridView;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.GUI.DB;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BravoMex.PV.GUI
{
	public partial class ucEconomy : Page
	{
		/// <summary>
		/// Set true for the whole of SetDefaultValues; cboFeedInConcept_SelectedIndexChanged reads
		/// it to skip storing the concept and reloading while the controls are being filled by
		/// code.
		/// </summary>
		private bool pageIsLoading;

		/// <summary>
		/// Wired to Load by InitializeComponent but empty; the page is filled by LoadPage instead.
		/// </summary>
		private void ucEconomy_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Currency symbol of the culture that is current at construction; here it only feeds the
		/// energy price unit label and is not refreshed afterwards.
		/// </summary>
		public string Currency;

		/// <summary>
		/// The caption goes to the Page base; InitializeComponent must run before AddCaptions,
		/// which writes texts into the controls and grid columns it creates.
		/// </summary>
		public ucEconomy(string caption)
			: base(caption)
		{
			InitializeComponent();
			Currency = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;

			AddCaptions();
		}

		/// <summary>
		/// Fills static texts from resource strings. The grid headers of columns 0 to 2 are written
		/// again by DisplayValuesinDataGridView each time the grid is bound.
		/// </summary>
		private void AddCaptions()
		{
			btnSelectDemandTariff.Text = Resources.RS_Auswählen;
			btnSelectNetMeteringTariff.Text = Resources.RS_Auswählen;
			btnEdit.Text = Resources.RS_Bearbeiten;
			btnAddProductionTariff.Text = Resources.RS_Hinzufuegen;
			chkTariffValidity.Text = (Resources.RS_TarifgueltigkeitLabel);
			this.dgvProductionTariff.Columns[1].HeaderText = (Resources.RS_GueltigAb);
			lblFeedInConcept.Text = Resources.RS_Bilanzierung_Einspeisekonzept;
			lblDemandTariff.Text = Resources.RS_Tarifname;
			lblDirectMarketingPrice.Text = Resources.RS_PreisfuerDirektvermarktetenStrom;
			lblEconomyParameters.Text = Resources.RS_ParameterZurWirtschaftlichkeit;
			lblFeedInTariffs.Text = Resources.RS_AngewandteEinspeisetarife;
			lblNetMeteringTariff.Text = Resources.RS_NetMeteringTariff;
			lblOwnConsumptionChangeFactor.Text = Resources.RS_PreisaenderungsfaktorEigenverbrauchsverguetung;
			lblFeedInChangeFactor.Text = Resources.RS_PreisaenderungsfaktorEinspeisevergütung;
			lblGenerationChangeFactor.Text = Resources.RS_PreisaenderungsfaktorGrundverguetung;
			lblPriceChangeFactor.Text = Resources.RS_PreisaenderungsfaktorArbeitspreis;
			lblNetMeteringPriceChangeFactor.Text = Resources.RS_PreisaenderungsfaktorArbeitspreis;
			this.colTariffName.HeaderText = Resources.RS_Tarifname;
			this.colValidTo.HeaderText = Resources.RS_GueltigBis;
		}

		/// <summary>
		/// InitializeComponent leaves every change factor editor at MinValue 0; this widens them to
		/// -100..100 percent so negative factors can be shown, which is why LoadPage calls it
		/// before SetDefaultValues. It also copies the flag that ties tariff validity to the
		/// commissioning date into the checkbox; if that changes Checked,
		/// chkTariffValidity_CheckedChanged runs, writes the same flag back and recomputes
		/// validity.
		/// </summary>
		private void UpdateValueRanges()
		{
			// Prozentbereich des Strompreisänderungsfaktors von -100 bis +100
			numPriceChangeFactor.MinValue = -100;
			numPriceChangeFactor.MaxValue = 100;
			numNetMeteringPriceChangeFactor.MinValue = -100;
			numNetMeteringPriceChangeFactor.MaxValue = 100;

			// Prozentbereich der Vergütungsänderungsfaktoren von -100 bis +100
			numFeedInChangeFactor.MinValue = -100;
			numFeedInChangeFactor.MaxValue = 100;

			numOwnConsumptionChangeFactor.MinValue = -100;
			numOwnConsumptionChangeFactor.MaxValue = 100;

			numGenerationChangeFactor.MinValue = -100;
			numGenerationChangeFactor.MaxValue = 100;

            chkTariffValidity.Checked = ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum;
            SetTariffValidityEnabledState();
		}


		public bool PageIsLoading
		{
			get { return this.pageIsLoading; }
			set { this.pageIsLoading = value; }
		}

		/// <summary>
		/// Order matters: base loading first, then the wider value ranges, then SetDefaultValues,
		/// so the editors accept negative factors by the time they are written.
		/// </summary>
		public override void LoadPage()
		{
			base.LoadPage();
			
			UpdateValueRanges();
			SetDefaultValues();
		}	

		/// <summary>
		/// Shows the demand tariff as utility and name in brackets, then the customer type on a
		/// second line. DemandTariffModel is dereferenced directly, so a demand tariff must be set
		/// in the model before the page loads.
		/// </summary>
		public void DisplaySelectedDemandTariff()
		{
			lblDemandTariff.Text = Resources.RS_Bezugstarif;
			DemandTariffModel demandTarif = ProjectModel.EconomyModel.Data.DemandTariffModel;
			lblDemandTariffName.Text = demandTarif.Data.UtilityCompanyName + " (" + demandTarif.Data.Name + ")" + "\r\n" + Resources.RS_Verbrauchsart + ": " + demandTarif.TypeOfCostumerString + ")";
		}

		/// <summary>
		/// Same two-line text for the net-metering tariff; its caption label keeps the text set by
		/// AddCaptions.
		/// </summary>
		public void DisplaySelectedNetMeteringTariff()
		{
			NetMeteringTariffModel nmTarif = ProjectModel.EconomyModel.Data.NetMeteringTariffModel;
			lblNetMeteringTariffName.Text = (nmTarif.Data.UtilityCompanyName + " (" + nmTarif.Data.Name + ")" + "\r\n" + Resources.RS_Verbrauchsart + ": " + nmTarif.TypeOfCostumerString + ")");
		}

		/// <summary>
		/// Only makes the demand tariff and price change controls visible; whether their rows have
		/// any height is decided separately by UpdateEconomyTable.
		/// </summary>
		public void ShowConsumptionTariffs()
		{
			lblDemandTariff.Visible = true;
			pnlDemandTariff.Visible = true;
			btnSelectDemandTariff.Visible = true;

			lblPriceChangeFactor.Visible = true;
			pnlPriceChangeFactor.Visible = true;
		}

		#region Einspeisevergütung

		private void UpdateDgvProductionTariff()
		{
			this.DisplayValuesinDataGridView(dgvProductionTariff);
		}

		/// <summary>
		/// Copies the model's list into a new BindingList on each call. The tariff objects
		/// themselves are shared, so edits in a bound cell reach the model, but adds and removals
		/// in the model list reach the grid only after a rebind, which is why callers rebind after
		/// changing the list.
		/// </summary>
		private BindingList<ProductionTariffModel> GetProductionTariffModels()
		{
			BindingList<ProductionTariffModel> source = new BindingList<ProductionTariffModel>();
			foreach (ProductionTariffModel model in ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels)
			{
				source.Add(model);
			}
			return source;
		}

		/// <summary>
		/// Full setup of the production tariff grid: no generated columns, 25 px rows, columns 0 to
		/// 2 bound to Name, InUseFrom and GültigBis, then the three image columns. The height
		/// follows the row count: with 3 tariffs the grid and its parent panel become 25 + 25 * 3 =
		/// 100 px.
		/// </summary>
		public void DisplayValuesinDataGridView(DataGridView dataGridView)
		{
			BindingList<ProductionTariffModel> source = this.GetProductionTariffModels();
			dataGridView.AutoGenerateColumns = false;
			dataGridView.RowTemplate.Height = 25;//Height des DataGridViewRow
			// With EditProgrammatically, which replaces the EditOnEnter set in
			// InitializeComponent, a cell opens for editing only through the BeginEdit call in
			// dgvProductionTariff_CellClick.
			dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
			dataGridView.Parent.Height = dataGridView.Height = 25 + 25 * source.Count; //Um zu vermeiden, dass Rows falsch angezeigt werden, die Größe des Parents (TableLayoutPanel) setzen

			dataGridView.Columns[0].Name = "Name";
			dataGridView.Columns[0].HeaderText = Resources.RS_Tarifname;
			dataGridView.Columns[0].DataPropertyName = "Name";

			dataGridView.Columns[1].Name = "InUseFrom";
			dataGridView.Columns[1].HeaderText = Resources.RS_GueltigAb;
			dataGridView.Columns[1].DataPropertyName = "InUseFrom";

			dataGridView.Columns[2].Name = "GültigBis";
			dataGridView.Columns[2].HeaderText =  Resources.RS_GueltigBis;
			dataGridView.Columns[2].DataPropertyName = "GültigBis";

			dataGridView.DataSource = source;

			// Image columns are appended after the three existing columns, so their Index values
			// are 3 (info), 4 (edit) and 5 (delete) whatever their DisplayIndex;
			// dgvProductionTariff_CellClick and dgvProductionTariff_CellMouseEnter switch on those
			// indexes.
			AddImageColumn01(dataGridView);
			AddImageColumn02(dataGridView);
			AddImageColumn03(dataGridView);

			dataGridView.Update();		
		}

		/// <summary>
		/// Adds the info column once, checked by name, so rebinding does not duplicate it.
		/// DisplayIndex 0 shows it leftmost although its column Index is 3.
		/// </summary>
		private void AddImageColumn01(DataGridView dgv)
		{
			// Bildspalte 'Info' einfügen falls noch nicht vorhanden.
			if (!dgv.Columns.Contains("TarifVoreinstellenShowInDialogColumn"))
			{
				DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
				Image InfoImage = Images.meldungen_info;
				imageColumn.Name = "TarifVoreinstellenShowInDialogColumn";
				imageColumn.HeaderText = Resources.RS_Info;
				imageColumn.Image = InfoImage;
				imageColumn.ToolTipText = Resources.RS_TarifAnzeigen;
				imageColumn.Width = 35;
				imageColumn.DisplayIndex = 0;
				dgv.Columns.Add(imageColumn);
			}
		}


		/// <summary>
		/// Edit column, added once; its DisplayIndex 4 matches its Index, and a click on it opens
		/// the tariff selection for that row.
		/// </summary>
		private void AddImageColumn02(DataGridView dgv)
		{
			// Bildspalte 'Bearbeiten' einfügen falls noch nicht vorhanden.
			if (!dgv.Columns.Contains("TarifAendernColumn"))
			{
				DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
				Image editImage = Images.bearbeiten;
				imageColumn.Name = "TarifAendernColumn";
				imageColumn.HeaderText = string.Empty;
				imageColumn.ToolTipText = Resources.RS_TarifAuswaehlen;
				imageColumn.Width = 25;
				imageColumn.Image = editImage;
				imageColumn.DisplayIndex = 4;
				dgv.Columns.Add(imageColumn);
			}
		}


		/// <summary>
		/// Delete column, added once at Index and DisplayIndex 5; a click on it removes that row's
		/// tariff from the model.
		/// </summary>
		private void AddImageColumn03(DataGridView dgv)
		{
			// Bildspalte 'Löschen' einfügen falls noch nicht vorhanden.
			if (!dgv.Columns.Contains("TarifLoeschenColumn"))
			{
				DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
				Image deleteImage = Images.loeschen;
				imageColumn.Name = "TarifLoeschenColumn";
				imageColumn.HeaderText = string.Empty;
				imageColumn.ToolTipText = Resources.RS_TarifLoeschen;
				imageColumn.Width = 25;
				imageColumn.Image = deleteImage;
				imageColumn.DisplayIndex = 5;
				dgv.Columns.Add(imageColumn);
			}
		}


		/// <summary>
		/// Lighter rebind used after the model list changes: a fresh BindingList snapshot replaces
		/// the DataSource without touching columns or heights, then errors are collected and sent.
		/// </summary>
		private void UpdateDataGridView(DataGridView dataGridView)
		{
			BindingList<ProductionTariffModel> source = this.GetProductionTariffModels();
			dataGridView.DataSource = source;
			dataGridView.Update();			
			ErrorController.Instance.CollectErrorsAndSend();
		}


		/// <summary>
		/// The index only matters on the edit path; with addNew true ReplaceORAddProductionTariff
		/// never reads the list at index, so an empty list, where Count - 1 is -1, is fine too.
		/// </summary>
		private void AddProductionTariff()
		{
			List<ProductionTariffModel> tariffs = ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels;
			ReplaceORAddProductionTariff(tariffs.Count - 1, true);
		}

		#endregion



		/// <summary>
		/// Einspeisevergütung löschen
		/// </summary>
		/// <param name="Rowindex">Zeilen Index, an dem die Einspeisevergütung gelöscht wird</param>
		private void RemoveProductionTariff(int Rowindex)
		{
			// Rowindex comes from the grid, whose rows follow the model list one to one because
			// the grid is bound to a copy in the same order; -1 is the header row and is ignored.
			List<ProductionTariffModel> tariffs = ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels;

			if (Rowindex > -1)
			{
				tariffs.RemoveAt(Rowindex);

				UpdateDataGridView(dgvProductionTariff);
			}
		}

		/// <summary>
		/// Energiepreis eines Strombezugstarifs in der GUI setzen
		/// </summary>
		private void UpdateEnergyprice(double value)
		{
			// The price is stored and shown in the same unit with no percent scaling; the unit
			// label appends the currency symbol captured in the constructor.
			numEnergyPrice.Value = value;
			lblEnergyPriceUnit.Text = string.Format("zzgl. USt. ({0})", Currency);
		}

		/// <summary>
		/// Energiepreisänderungsfaktor eines Strombezugstarifs in der GUI setzen
		/// </summary>
		private void UpdateStrompreisaenderungsFaktor(double value)
		{
			// The model holds a fraction per year and the editors show percent, so 0.02 becomes 2.
			// One model value feeds both the demand and the net-metering editor, and their
			// ValueChanged handlers store value / 100, rounded to 4 places, back into that same
			// field.
			numPriceChangeFactor.Value = value * 100;
			numNetMeteringPriceChangeFactor.Value = value * 100;

			lblPriceChangeFactorUnit.Text = string.Format("%/{0}", Resources.RS_Jahr);
			lblNetMeteringPriceChangeFactorUnit.Text = string.Format("%/{0}", Resources.RS_Jahr);
		}

		/// <summary>
		/// Eigenverbrauchspreisänderungsfaktor setzen
		/// </summary>
		private void UpdatePreisaenderungsFaktorEigenverbrauchsverguetung(double value)
		{
			// The row is found from the label's cell rather than a fixed index. It is shown at 40
			// px with the current factor as soon as one tariff has a consumption part with range
			// values. With none, the label and panel are hidden and the row collapses to 0 px.
			// Example: tariff A without a consumption part and tariff B with 3 range values give a
			// visible row once B is checked.
			var row = tableLayoutPanelMain.GetRow(this.lblOwnConsumptionChangeFactor);
			foreach (ProductionTariffModel model in ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels)
			{
				if (model.Data.ConsumptionTariff != null && model.Data.ConsumptionTariff.RangeValues.Count != 0)
				{
					tableLayoutPanelMain.RowStyles[row].Height = 40;
					lblOwnConsumptionChangeFactor.Visible = true;
					pnlOwnConsumptionChangeFactor.Visible = true;

					numOwnConsumptionChangeFactor.Value = value * 100;

					lblOwnConsumptionChangeFactorUnit.Text = string.Format("%/{0}", Resources.RS_Jahr);
					return;
				}
			}

			// existiert kein Eigenverbrauchstarif
			lblOwnConsumptionChangeFactor.Visible = false;
			pnlOwnConsumptionChangeFactor.Visible = false;
			tableLayoutPanelMain.RowStyles[row].Height = 0;
		}

		/// <summary>
		/// Einspeisevergütungsänderungsfaktor setzen
		/// </summary>
		private void UpdatePreisaenderungsFaktorEinspeiseverguetung(double value)
		{
			// Same scheme for the feed-in part; FeedInTariff is dereferenced without a null test,
			// so each tariff in the list must carry one.
			var row = tableLayoutPanelMain.GetRow(this.lblFeedInChangeFactor);

			foreach (ProductionTariffModel model in ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels)
			{
				if (model.Data.FeedInTariff.RangeValues.Count != 0)
				{
					tableLayoutPanelMain.RowStyles[row].Height = 40;
					lblFeedInChangeFactor.Visible = true;
					pnlFeedInChangeFactor.Visible = true;

					numFeedInChangeFactor.Value = value * 100;

					lblFeedInChangeFactorUnit.Text = string.Format("%/{0}", Resources.RS_Jahr);
					return;
				}
			}

			// existiert kein Einspeisevergütungstarif
			lblFeedInChangeFactor.Visible = false;
			pnlFeedInChangeFactor.Visible = false;
			tableLayoutPanelMain.RowStyles[row].Height = 0;
		}

		/// <summary>
		/// Grundvergütungspreisänderungsfaktor anzeigen
		/// </summary>
		private void UpdatePreisaenderungsFaktorGrundverguetung(double value)
		{
			// Same search for a generation part with range values; tariffs whose generation part
			// is null are skipped.
			var row = tableLayoutPanelMain.GetRow(this.lblGenerationChangeFactor);
			foreach (ProductionTariffModel model in ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels)
			{
				if (model.Data.GenerationTariff != null && model.Data.GenerationTariff.RangeValues.Count != 0)
				{
					tableLayoutPanelMain.RowStyles[row].Height = 40;
					lblGenerationChangeFactor.Visible = true;
					pnlGenerationChangeFactor.Visible = true;

					numGenerationChangeFactor.Value = value * 100;

					lblGenerationChangeFactorUnit.Text = string.Format("%/{0}", Resources.RS_Jahr);
					return;
				}
			}

			// existiert kein Grundvergütungstarif
			lblGenerationChangeFactor.Visible = false;
			pnlGenerationChangeFactor.Visible = false;
		}

		/// <summary>
		/// P90-Link nur ohne Verbrauch anzeigen
		/// </summary>
		private void UpdateP90Link()
		{
			// The link text is always set, but the link is visible only for systems without
			// consumption.
			lnkP90.Text = Resources.RS_P90_ÜberschreitungswahrscheinlichkeitDesPrognostiziertenErtrags;
			lnkP90.Visible = !ProjectModel.SystemTypeInfo.HasConsumption;
		}

		private void UpdateTariffValidity()
		{
            // Hands the tariff list the flag and the project's commissioning date so it can apply
            // them to its tariffs, then collects and sends errors.
            ProjectModel.EconomyModel.Data.ProductionTariffList.UpdateTariffGueltigkeit(
                ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum,
                ProjectModel.ProjectInfoModel.Data.InbetriebnahmeDatum.Value);

			ErrorController.Instance.CollectErrorsAndSend();
		}


		/// <summary>
		/// Refreshes every control from the model in this order: tariff labels, price change
		/// factor, tariff grid, energy price, concept combo (which may replace an unsupported
		/// concept in the model), the three tariff-part factor rows, and finally the table layout.
		/// The layout step comes last because it overrides row heights the earlier steps set.
		/// Called on load, after a concept change, after adding a tariff and after deleting one.
		/// </summary>
		private void SetDefaultValues()
		{
			// Must stay true until the end, because refilling the concept combo below can raise
			// its SelectedIndexChanged.
			PageIsLoading = true;

			EconomyModel economyModel = ProjectModel.EconomyModel;

			ShowConsumptionTariffs();
			DisplaySelectedDemandTariff();
			DisplaySelectedNetMeteringTariff();

			// Strompreisänderung
			UpdateStrompreisaenderungsFaktor(economyModel.Data.StrompreisaenderungsFaktor);

			// Einspeisevergütung-Tarif
			UpdateDgvProductionTariff();

			// Energiepreis
			UpdateEnergyprice(economyModel.Data.SolarElectricityMarketPrice);

			// Bilanzierung/Geschäftsmodell
			InitializeBilanzierungEinspeisekonzept();

			UpdatePreisaenderungsFaktorEinspeiseverguetung(economyModel.Data.PreisaenderungsFaktorEinspeiseverguetung);
			UpdatePreisaenderungsFaktorEigenverbrauchsverguetung(economyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung);
			UpdatePreisaenderungsFaktorGrundverguetung(economyModel.Data.PreisaenderungsFaktorGrundverguetung);

			// check table
			UpdateEconomyTable();


			UpdateP90Link();

			PageIsLoading = false;
		}

		/// <summary>
		/// Updates the layout of the economy table, depending on the selected feed-in concept
		/// </summary>
		public void UpdateEconomyTable()
		{
			// Shows and hides whole rows by fixed index, so it depends on the row order in
			// InitializeComponent: 4 validity checkbox, 5 tariff grid, 6 to 8 feed-in,
			// own-consumption and generation factors, 9 P90 link, 10 demand tariff, 11 price
			// change factor, 12 net-metering tariff, 13 net-metering price change factor. A row is
			// hidden by making it Absolute with height 0. Any concept without a case here, such as
			// off-grid, leaves the layout as it is.
			switch (ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept)
			{
				// Feed-in concept: the demand and net-metering rows 10 to 13 collapse, and the
				// tariff rows and P90 link show; row 8 is left to
				// UpdatePreisaenderungsFaktorGrundverguetung.
				case Einspeisekonzept.Einspeisevergütung_in_gesamten_Eigenverbrauch_des_Standortes:
					tableLayoutPanelMain.RowStyles[10].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[10].Height = 0;
					tableLayoutPanelMain.RowStyles[11].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[11].Height = 0;					
					tableLayoutPanelMain.RowStyles[12].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[12].Height = 0;
					tableLayoutPanelMain.RowStyles[13].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[13].Height = 0;
					tableLayoutPanelMain.RowStyles[4].Height = 40;
					tableLayoutPanelMain.RowStyles[5].SizeType = SizeType.AutoSize;
					tableLayoutPanelMain.RowStyles[6].Height = 40;
					tableLayoutPanelMain.RowStyles[7].Height = 40;
					tableLayoutPanelMain.RowStyles[9].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[9].Height = 40;
					break;

				// Net metering: only the net-metering rows 12 and 13 collapse; the tariff, factor,
				// P90 and demand rows all show.
				case Einspeisekonzept.Net_Metering:
					tableLayoutPanelMain.RowStyles[12].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[12].Height = 0;
					tableLayoutPanelMain.RowStyles[13].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[13].Height = 0;
					tableLayoutPanelMain.RowStyles[4].Height = 40;
					tableLayoutPanelMain.RowStyles[5].SizeType = SizeType.AutoSize;
					tableLayoutPanelMain.RowStyles[6].Height = 40;
					tableLayoutPanelMain.RowStyles[7].Height = 40;
					tableLayoutPanelMain.RowStyles[8].Height = 40;
					tableLayoutPanelMain.RowStyles[9].Height = 40;
					tableLayoutPanelMain.RowStyles[10].Height = 40;
					tableLayoutPanelMain.RowStyles[11].Height = 40;
					break;

				// Combined billing: every row from the validity checkbox to the demand price
				// factor collapses, leaving only the net-metering rows.
				case Einspeisekonzept.Kombinierte_Verrechnung:
					tableLayoutPanelMain.RowStyles[4].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[4].Height = 0;
					tableLayoutPanelMain.RowStyles[5].SizeType =SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[5].Height = 0;
					tableLayoutPanelMain.RowStyles[6].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[6].Height = 0;
					tableLayoutPanelMain.RowStyles[7].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[7].Height = 0;
					tableLayoutPanelMain.RowStyles[8].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[8].Height = 0;
					tableLayoutPanelMain.RowStyles[9].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[9].Height = 0;
					tableLayoutPanelMain.RowStyles[10].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[10].Height = 0;
					tableLayoutPanelMain.RowStyles[11].SizeType = SizeType.Absolute;
					tableLayoutPanelMain.RowStyles[11].Height = 0;
					tableLayoutPanelMain.RowStyles[12].Height = 40;
					tableLayoutPanelMain.RowStyles[13].Height = 40;
					break;
			}
		}

		/// <summary>
		/// Energiepreis eines Strombezugstarifs berücksichtigt den Strompreisänderungsfaktor
		/// </summary>
		private void SetEnergiepreisFactor_Changed()
		{
			numPriceChangeFactor.Value = ProjectModel.EconomyModel.Data.StrompreisaenderungsFaktor;
			numNetMeteringPriceChangeFactor.Value = ProjectModel.EconomyModel.Data.StrompreisaenderungsFaktor;
		}


		/// <summary>
		/// Opens the database entry view of the current demand tariff by its ID and version, with
		/// this page's window handle; wired to the info picture next to the tariff name.
		/// </summary>
		private void DemandTariffListView_Click(object sender, System.EventArgs e)
		{
			// Verknüpfung zum Tarif
            DemandTariffModel demandTariffModel =ProjectModel.EconomyModel.Data.DemandTariffModel;

			OpenDbEntryViewService tariffViewLoader = new OpenDbEntryViewService();

            tariffViewLoader.OpenDbEntryView<DemandTariff>(demandTariffModel.Data.ID, demandTariffModel.Data.Version, PageStatus.DataLoaded, this.Handle);
		}


		/// <summary>
		/// Same for the net-metering tariff, wired to its own info picture.
		/// </summary>
		private void NetMeteringTariffListView_Click(object sender, EventArgs e)
		{
			// Verknüpfung zum Tarif
			NetMeteringTariffModel netMeteringTariffModel = ProjectModel.EconomyModel.Data.NetMeteringTariffModel;

			OpenDbEntryViewService tariffViewLoader = new OpenDbEntryViewService();
			tariffViewLoader.OpenDbEntryView<NetMeteringTariff>(netMeteringTariffModel.Data.ID, netMeteringTariffModel.Data.Version, PageStatus.DataLoaded, this.Handle);
		}


		/// <summary>
		/// index is the grid row, which equals the position in the model list; called for clicks in
		/// the info column.
		/// </summary>
		private void ProductionTariffListView_Click(int index)
		{
			// Verknüpfung zum Tarif
			ProductionTariffModel productionTariffModel = ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels[index];

			OpenDbEntryViewService tariffViewLoader = new OpenDbEntryViewService();
			tariffViewLoader.OpenDbEntryView<ProductionTariff>(productionTariffModel.Data.ID, productionTariffModel.Data.Version, PageStatus.DataLoaded, this.Handle);
		}



		#region Calculation

		/// <summary>
		/// The button stays disabled while ShowInputView runs, so a second click cannot open
		/// another view; finally re-enables it even if the view throws.
		/// </summary>
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			btnEdit.Enabled = false;
			try
			{
				var economyController = new QuareTix.PV.Main.EconomyPVSOL.EconomyController();
				economyController.ShowInputView();
			}
			finally
			{
				btnEdit.Enabled = true;
			}
		}

		private void dgvProductionTariff_CurrentCellDirtyStateChanged(System.Object sender, System.EventArgs e)
		{
            // Writes the valid-from date straight into the model on every dirty change of the
            // current cell, always from column 1 of the current row; the cell value is cast to
            // DateTime, so it must hold a date.
            int tariffRowIndex = dgvProductionTariff.CurrentCell.RowIndex;
            int dateInUseFromColumnIndex = 1;

			if (tariffRowIndex > -1)
			{
                ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels[tariffRowIndex].Data.InUseFrom = (DateTime)dgvProductionTariff.Rows[tariffRowIndex].Cells[dateInUseFromColumnIndex].Value;
				ErrorController.Instance.CollectErrorsAndSend();
			}
		}

		private void btnSelectDemandTariff_Click(System.Object sender, System.EventArgs e)
		{
			// The current tariff's ID and version preselect the list. A null result means nothing
			// was chosen and the old tariff stays; the label is refreshed either way.
			DemandTariffModel oldTariff = ProjectModel.EconomyModel.Data.DemandTariffModel;

			PVDBViewLoader tariffViewLoader = new PVDBViewLoader();
			DemandTariffModel tariffModel = tariffViewLoader.LoadListViewDemandTariffs(oldTariff.Data.ID, oldTariff.Data.Version, true, this);

			if (tariffModel != null)
			{
				ProjectModel.EconomyModel.Data.DemandTariffModel = tariffModel;
			}

			DisplaySelectedDemandTariff();
			ErrorController.Instance.CollectErrorsAndSend();
		}


		private void btnSelectNetMeteringTariff_Click(System.Object sender, System.EventArgs e)
		{
			// Same flow as the demand tariff, except that the returned tariff's Data is wrapped in
			// a new NetMeteringTariffModel before it is stored.
			PVDBViewLoader tariffViewLoader = new PVDBViewLoader();
			NetMeteringTariffModel oldTariff = ProjectModel.EconomyModel.Data.NetMeteringTariffModel;
			NetMeteringTariffModel newTariff = tariffViewLoader.LoadListViewNetMeteringTariffs(oldTariff.Data.ID, oldTariff.Data.Version, true, this);

			if (newTariff != null)
			{
				ProjectModel.EconomyModel.Data.NetMeteringTariffModel = new NetMeteringTariffModel(newTariff.Data);
			}

			DisplaySelectedNetMeteringTariff();
			ErrorController.Instance.CollectErrorsAndSend();
		}


		/// <summary>
		/// Shared by add and edit. For edit, ID, version and InUseFrom come from the list entry at
		/// index; for add, the default production tariff GUID, version -1 and today's date at
		/// midnight are used. The tariff chosen in the list then either replaces the entry at
		/// index, keeping its old InUseFrom, or is appended with InUseFrom taken from its
		/// ValidFrom, which overrides today's date. A null result leaves the model untouched and
		/// skips every refresh.
		/// </summary>
		private void ReplaceORAddProductionTariff(int index, bool addNew)
		{
			// Tarif Informationen holen (ID, InUseFrom, Version)
			Guid ID;
			int Version;
			DateTime inUseFrom;

			if (!addNew)
			{
				// existierenden Tarif holen
				ProductionTariffModel productionTariffModel = ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels[index];
				ID = productionTariffModel.Data.ID;
				Version = productionTariffModel.Data.Version;
				inUseFrom = productionTariffModel.Data.InUseFrom;
			}
			else
			{
				// neuer Tarif
				ID = DefaultGuids.ProductionTariff;
				Version = -1;
				inUseFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day); // heutiges Datum
			}

			// Tarif Ansicht laden
			PVDBViewLoader tariffViewLoader = new PVDBViewLoader();
			ProductionTariffModel productionTariffModel2 = tariffViewLoader.LoadListViewProductionTariffs(ID, Version, true, this);

			// Tarif System setzen
			if (productionTariffModel2 != null)
			{
				productionTariffModel2.Data.InUseFrom = inUseFrom;

				if (addNew)
				{
					productionTariffModel2.Data.InUseFrom = productionTariffModel2.Data.ValidFrom;
					ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels.Add(productionTariffModel2);
				}
				else
				{
					ProjectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels[index] = productionTariffModel2;
				}

				// After the list changes: rebind the grid, re-check which tariff-part factor rows
				// apply, then recompute the validity dates.
				UpdateDataGridView(dgvProductionTariff);

				UpdatePreisaenderungsFaktorEinspeiseverguetung(ProjectModel.EconomyModel.Data.PreisaenderungsFaktorEinspeiseverguetung);
				UpdatePreisaenderungsFaktorEigenverbrauchsverguetung(ProjectModel.EconomyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung);
				UpdatePreisaenderungsFaktorGrundverguetung(ProjectModel.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung);

				UpdateTariffValidity();
			}
		}


		/// <summary>
		/// Offers only the concepts that fit the system: off-grid systems get just the off-grid
		/// concept; otherwise systems without consumption get the feed-in concept, and systems with
		/// consumption get net metering and combined billing. Every path adds at least one entry,
		/// so the fallback below always has a value. Keys are the descriptions shown in the combo,
		/// and Dictionary.Add throws if two of them are equal.
		/// </summary>
		private void InitializeBilanzierungEinspeisekonzept()
		{
			SystemTypeInfo systemTypeInfo = ProjectModel.SystemTypeInfo;

			Dictionary<string, Einspeisekonzept> dico = new Dictionary<string, Einspeisekonzept>();

			if (systemTypeInfo.HasOffGrid)
			{
                dico.Add(
                    ProjectModel.EconomyModel.Data.BilanzierungsModel.GetEinspeisekonzeptDesrciption(Einspeisekonzept.Off_Grid_Strom_ist_Standortversorgung),
                    Einspeisekonzept.Off_Grid_Strom_ist_Standortversorgung
                    );
            }
			else
			{
				if (!systemTypeInfo.HasConsumption)
				{
                    dico.Add(
                        ProjectModel.EconomyModel.Data.BilanzierungsModel.GetEinspeisekonzeptDesrciption(Einspeisekonzept.Einspeisevergütung_in_gesamten_Eigenverbrauch_des_Standortes),
                        Einspeisekonzept.Einspeisevergütung_in_gesamten_Eigenverbrauch_des_Standortes
                    );
				}

				if (systemTypeInfo.HasConsumption)
				{
                    dico.Add(
                        ProjectModel.EconomyModel.Data.BilanzierungsModel.GetEinspeisekonzeptDesrciption(Einspeisekonzept.Net_Metering),
                        Einspeisekonzept.Net_Metering
                    );

                    dico.Add(
                        ProjectModel.EconomyModel.Data.BilanzierungsModel.GetEinspeisekonzeptDesrciption(Einspeisekonzept.Kombinierte_Verrechnung),
                        Einspeisekonzept.Kombinierte_Verrechnung
                    );
                }
			}

			// A stored concept the system does not offer, for example net metering after
			// consumption was removed, is replaced in the model by the first offered entry.
			if (!dico.ContainsValue(ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept))
			{
                ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = dico.FirstOrDefault().Value;
			}

			// DisplayMember and ValueMember are set before DataSource; assigning DataSource and
			// SelectedValue can raise SelectedIndexChanged, and PageIsLoading keeps that from
			// reloading the page.
			cboFeedInConcept.DisplayMember = "Key";
			cboFeedInConcept.ValueMember = "Value";
			cboFeedInConcept.DataSource = new BindingSource(dico, null);
            cboFeedInConcept.SelectedValue = ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept;
		    cboFeedInConcept.Refresh();
		}	

        private void cboFeedInConcept_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
            // SelectedItem is a KeyValuePair from the BindingSource over the dictionary; its Value
            // is the concept.
            Einspeisekonzept selectedFeedInModel = ((KeyValuePair<string, Einspeisekonzept>)this.cboFeedInConcept.SelectedItem).Value;

			// Net metering and combined billing are also written as their enum number into the
			// program's ini results, even while loading; other concepts leave that setting
			// unchanged.
			if (selectedFeedInModel == Einspeisekonzept.Net_Metering || selectedFeedInModel == Einspeisekonzept.Kombinierte_Verrechnung)
			{
				BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.FeedInModel = ((int)selectedFeedInModel).ToInt();
			}

			// Only a user change stores the concept and reloads the page; during SetDefaultValues
			// the model already holds the shown value.
			if (!PageIsLoading)
			{
                ProjectModel.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = selectedFeedInModel;
				SetDefaultValues();
			}

			ErrorController.Instance.CollectErrorsAndSend();
		}

		private void numEnergyPrice_ValueChanged(System.Object sender, System.EventArgs e)
		{
			double doubleValue = ((object)numEnergyPrice.Value).ToDouble();
			ProjectModel.EconomyModel.Data.SolarElectricityMarketPrice = doubleValue;
		}

		private void numPriceChangeFactor_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Percent to fraction, rounded to 4 places: 1.234 gives 0.01234 and is stored as
			// 0.0123. The demand and net-metering editors both write this one field, so the last
			// edit wins, and UpdateStrompreisaenderungsFaktor mirrors it into both on reload.
			double value = (((object)numPriceChangeFactor.Value).ToDouble() / 100);
            ProjectModel.EconomyModel.Data.StrompreisaenderungsFaktor = Math.Round(value, 4);
		}

		private void numNetMeteringPriceChangeFactor_ValueChanged(System.Object sender, System.EventArgs e)
		{
			double value = (((object)numNetMeteringPriceChangeFactor.Value).ToDouble() / 100);
			ProjectModel.EconomyModel.Data.StrompreisaenderungsFaktor = Math.Round(value, 4);
		}

		/// <summary>
		/// Same percent-to-fraction conversion with 4-place rounding. These factor handlers do not
		/// check PageIsLoading, so values set by code are written back as well.
		/// </summary>
		private void numFeedInChangeFactor_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Preisänderungsfaktor Einspeisevergütung
			ProjectModel.EconomyModel.Data.PreisaenderungsFaktorEinspeiseverguetung = Math.Round((((object)this.numFeedInChangeFactor.Value).ToDouble() / 100), 4);
		}

		private void numOwnConsumptionChangeFactor_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Preisänderungsfaktor Eigenverbrauch
			ProjectModel.EconomyModel.Data.PreisaenderungsFaktorEigenverbrauchsverguetung = Math.Round((((object)this.numOwnConsumptionChangeFactor.Value).ToDouble() / 100), 4);
		}

		private void numGenerationChangeFactor_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Preisänderungsfaktor Grundvergütung
			ProjectModel.EconomyModel.Data.PreisaenderungsFaktorGrundverguetung = Math.Round((((object)this.numGenerationChangeFactor.Value).ToDouble() / 100), 4);
		}

		/// <summary>
		/// Adding goes through the selection list; SetDefaultValues then redraws the whole page,
		/// including the grid height for the new row count, which UpdateDataGridView alone does not
		/// change.
		/// </summary>
		private void btnAddProductionTariff_Click(System.Object sender, System.EventArgs e)
		{
			// Neuer Tarif hinzufügen
			AddProductionTariff();
			SetDefaultValues();
		}
		#endregion

		private void dgvProductionTariff_CellClick(System.Object sender, DataGridViewCellEventArgs e)
		{
			int tariffIndex = e.RowIndex;
			// Date editing is allowed only while validity is not tied to the commissioning date.
			bool deaktiviereDatum = !ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum;

			// wenn ein Tarif ausgewählt wird
			if (tariffIndex == -1)
			{
				return;
			}

			int columnIndex = e.ColumnIndex;
			switch (columnIndex)
			{
				// Column 1 is the valid-from date.
				case 1: //GUELTIG_AB_INDEX:
					if (deaktiviereDatum)
					{
						dgvProductionTariff.CurrentCell = dgvProductionTariff.CurrentCell;
						dgvProductionTariff.BeginEdit(true);
					}
					break;

				case 3: //EINSPEISEVERGITUNG_DETAILIERTE_ANSICHT_INDEX:
					ProductionTariffListView_Click(tariffIndex);
					break;

				case 4: //EINSPEISEVERGITUNG_BEARBEITEN_INDEX:
					ReplaceORAddProductionTariff(tariffIndex, false);
					break;

				case 5: //EINSPEISEVERGITUNG_LOESCHEN_INDEX:
					RemoveProductionTariff(tariffIndex);
					// A delete is followed by a full reload so that the grid height and factor
					// rows match the shorter list.
					SetDefaultValues();
					break;

				// Any other column, such as the name or valid-to, only rebinds the grid from the
				// model.
				default:
					UpdateDataGridView(dgvProductionTariff);
					break;
			}
		}

		private void dgvProductionTariff_SelectionChanged(System.Object sender, System.EventArgs e)
		{
			// Clears every selection as soon as it is made, so no row stays highlighted.
			dgvProductionTariff.ClearSelection();
		}


		private void chkTariffValidity_CheckedChanged(System.Object sender, System.EventArgs e)
		{
            // Store the flag first, then recompute validity with it, then let
            // SetTariffValidityEnabledState adjust the controls to it.
            ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum = chkTariffValidity.Checked;

            UpdateTariffValidity();

            SetTariffValidityEnabledState();
		}
		#region "DGVProdTariff toolTip"

		private void dgvProductionTariff_CellMouseEnter(System.Object sender, DataGridViewCellEventArgs e)
		{
            // Outside any data cell the cursor goes back to default.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                this.dgvProductionTariff.Cursor = Cursors.Default;
                return;
            }

            // The date columns get a tooltip only while the dates are tied to the commissioning
            // date.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                DataGridViewCell cell = this.dgvProductionTariff.Rows[e.RowIndex].Cells[e.ColumnIndex];
			
			    if (ProjectModel.EconomyModel.Data.SetTariffGueltigkeitAsInebtriebnahmeDatum)
			    {
				    cell.ToolTipText = (Resources.RS_TarifgueltifgeitTooltip + Resources.RS_TarifgueltigkeitLabel);
			    }
			    else
			    {
				    cell.ToolTipText = string.Empty;
			    }			
            }
	
			// Columns 3 to 5 are the info, edit and delete image columns and show a hand cursor.
			switch (e.ColumnIndex)
			{
				case 3: 
				case 4: 
				case 5: 
					this.dgvProductionTariff.Cursor = Cursors.Hand;
					break;
				default:
					this.dgvProductionTariff.Cursor = Cursors.Default;
					break;
			}
		}

		private void dgvProductionTariff_KeyUp(System.Object sender, KeyEventArgs e)
		{
			// Return commits the cell edit and rebinds the grid from the model, and the key is
			// marked handled.
			if (e.KeyData == Keys.Return)
			{
				e.Handled = true;
				this.dgvProductionTariff.CurrentCell = dgvProductionTariff.CurrentCell;
				this.dgvProductionTariff.EndEdit();
				this.UpdateDataGridView(this.dgvProductionTariff);
			}
		}
		#endregion

		private void lnkP90_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Only when P10 is below 0.1 is the MeteoSyn API resolved from the IoC container
				// and asked to compute P10 and P90 for the project's meteo file, with the results
				// stored in the climate location.
				if (ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P10 < 0.1)
				{
					this.iMainPresenter.SetCursorWaiting();
					IMeteoSynApi meteoSynApi = IoCFactory.Resolve<IMeteoSynApi>();
					Location result = meteoSynApi.SetP10P90InFile(ProjectModel.MeteoModel.GetMeteoFile);
                    ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P10 = result.P10;
                    ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P90 = result.P90;
				}
			}
			catch (Exception ex)
			{
				// Any failure, including a missing API, is only logged and the dialog still opens
				// with the values already in the model; finally restores the cursor in every case.
				AlsavexLoggingConfiguration.GetLogger<ucEconomy>().Error("MeteoSyn Api nicht vorhanden", ex);
			}
			finally
			{
				this.iMainPresenter.SetCursorDefault();
			}

			// P10 and P90 are copied into the P90 model whether or not they were just computed.
			ProjectModel.EconomyModel.Data.P90Model.Data.P10MeteoNorm = ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P10;
			ProjectModel.EconomyModel.Data.P90Model.Data.P90MeteoNorm = ProjectModel.MeteoModel.Data.ClimateLocationModel.Data.P90;

            FormP90 form = new FormP90(ProjectModel.EconomyModel.Data.P90Model);
            // With a simulated yearly AC energy above 0, that energy is converted from SI to the
            // user's unit and passed to the dialog; otherwise the dialog gets only the P90 model.
            if (ProjectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI > 0)
            {
                double energy = UnitConvert.ToUserValue(ProjectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.YearlyValueSI, ProjectModel.ResultModel.SimulationResultsModel.PVGeneratorenergieAC.Quantity);
                form = new FormP90(ProjectModel.EconomyModel.Data.P90Model, energy);
            }

			// Modal; the form is disposed after it closes, then the view is counted by the
			// statistics tracker.
			form.ShowDialog();
			form.Dispose();

			new StatisticsTracker().TrackView("P90-Berechnung öffnen");
		}

		/// <summary>
		/// Frees the components container built in InitializeComponent when disposing, then defers
		/// to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer

		/// <summary>
		/// Container passed to the image list and the valid-from date column when they are created,
		/// so Dispose can free them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// 17 rows: rows 0 and 16 are 10 px margins and row 15 takes the remaining space; rows 1 to
		/// 14 hold the content, addressed by index in UpdateEconomyTable and found through GetRow
		/// in the factor updates. Columns are a 10 px margin, 260 px for labels, a filling column,
		/// 120 px for buttons and another 10 px margin.
		/// </summary>
		private TableLayoutPanel tableLayoutPanelMain;
		private Button btnEdit;
		private ImageList imageList;
		private Label lblEconomyParameters;
		private Button btnSelectDemandTariff;
		private Label lblFeedInTariffs;
		private PictureBox pbDemandTariffInfo;
		private Label lblDemandTariff;
		private Label lblDemandTariffName;
		private Label lblDirectMarketingPrice;
		private Label lblEnergyPriceUnit;
		private UltraNumericEditor numEnergyPrice;
		private Panel pnlEnergyPrice;
		private Label lblPriceChangeFactorUnit;
		private UltraNumericEditor numPriceChangeFactor;
		private Label lblPriceChangeFactor;
		private Panel pnlProductionTariffs;
		private Panel pnlDemandTariff;
		private Panel pnlPriceChangeFactor;
		private Label lblFeedInChangeFactor;
		private Label lblOwnConsumptionChangeFactor;
		private Label lblGenerationChangeFactor;
		private Panel pnlOwnConsumptionChangeFactor;
		private Panel pnlGenerationChangeFactor;
		private Panel pnlFeedInChangeFactor;
		private Label lblFeedInChangeFactorUnit;
		private UltraNumericEditor numFeedInChangeFactor;
		private Label lblOwnConsumptionChangeFactorUnit;
		private UltraNumericEditor numOwnConsumptionChangeFactor;
		private Label lblGenerationChangeFactorUnit;
		private UltraNumericEditor numGenerationChangeFactor;
		private DataGridView dgvProductionTariff;
		private Panel pnlAddProductionTariff;
		private Button btnAddProductionTariff;
		private DataGridViewTextBoxColumn colTariffName;
		private UltraDateTimeEditorColumn colValidFrom;
		private DataGridViewTextBoxColumn colValidTo;
		private Panel pnlSelectDemandTariff;
		private Panel pnlTariffValidity;
		private CheckBox chkTariffValidity;
		private Label lblNetMeteringTariff;
		private Panel pnlNetMeteringTariff;
		private ComboBox cboFeedInConcept;
		private Label lblFeedInConcept;
		private Panel pnlFeedInConcept;
		private Label lblNetMeteringTariffName;
		private PictureBox pbNetMeteringTariffInfo;
		private Panel pnlSelectNetMeteringTariff;
		private Button btnSelectNetMeteringTariff;
		private Label lblNetMeteringPriceChangeFactor;
		private Panel pnlNetMeteringPriceChangeFactor;
		private Label lblNetMeteringPriceChangeFactorUnit;
		private UltraNumericEditor numNetMeteringPriceChangeFactor;
		private LinkLabel lnkP90;

		/// <summary>
		/// Builds the controls and layout. Every change factor editor starts with MinValue 0 and a
		/// -nnn.nn mask, and the grid starts with EditOnEnter and 20 px rows; UpdateValueRanges and
		/// DisplayValuesinDataGridView override these at load. Layout is suspended for every
		/// container and resumed at the end so the table is laid out once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucEconomy));
			DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle tariffNameStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle validFromStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle validToStyle = new DataGridViewCellStyle();
			this.imageList = new ImageList(this.components);
			this.tableLayoutPanelMain = new TableLayoutPanel();
			this.pnlDemandTariff = new Panel();
			this.pbDemandTariffInfo = new PictureBox();
			this.lblDemandTariffName = new Label();
			this.lblDemandTariff = new Label();
			this.lblDirectMarketingPrice = new Label();
			this.btnEdit = new Button();
			this.lblNetMeteringTariff = new Label();
			this.pnlEnergyPrice = new Panel();
			this.lblEnergyPriceUnit = new Label();
			this.numEnergyPrice = new UltraNumericEditor();
			this.lblEconomyParameters = new Label();
			this.pnlProductionTariffs = new Panel();
			this.dgvProductionTariff = new DataGridView();
			this.colTariffName = new DataGridViewTextBoxColumn();
			this.colValidFrom = new UltraDateTimeEditorColumn(this.components);
			this.colValidTo = new DataGridViewTextBoxColumn();
			this.pnlPriceChangeFactor = new Panel();
			this.lblPriceChangeFactorUnit = new Label();
			this.numPriceChangeFactor = new UltraNumericEditor();
			this.lblFeedInChangeFactor = new Label();
			this.lblOwnConsumptionChangeFactor = new Label();
			this.lblGenerationChangeFactor = new Label();
			this.pnlFeedInChangeFactor = new Panel();
			this.lblFeedInChangeFactorUnit = new Label();
			this.numFeedInChangeFactor = new UltraNumericEditor();
			this.pnlOwnConsumptionChangeFactor = new Panel();
			this.lblOwnConsumptionChangeFactorUnit = new Label();
			this.numOwnConsumptionChangeFactor = new UltraNumericEditor();
			this.pnlGenerationChangeFactor = new Panel();
			this.lblGenerationChangeFactorUnit = new Label();
			this.numGenerationChangeFactor = new UltraNumericEditor();
			this.pnlAddProductionTariff = new Panel();
			this.btnAddProductionTariff = new Button();
			this.lblFeedInTariffs = new Label();
			this.pnlSelectDemandTariff = new Panel();
			this.btnSelectDemandTariff = new Button();
			this.pnlTariffValidity = new Panel();
			this.chkTariffValidity = new CheckBox();
			this.pnlNetMeteringTariff = new Panel();
			this.lblNetMeteringTariffName = new Label();
			this.pbNetMeteringTariffInfo = new PictureBox();
			this.lblPriceChangeFactor = new Label();
			this.lblFeedInConcept = new Label();
			this.pnlFeedInConcept = new Panel();
			this.cboFeedInConcept = new ComboBox();
			this.pnlSelectNetMeteringTariff = new Panel();
			this.btnSelectNetMeteringTariff = new Button();
			this.lblNetMeteringPriceChangeFactor = new Label();
			this.pnlNetMeteringPriceChangeFactor = new Panel();
			this.lblNetMeteringPriceChangeFactorUnit = new Label();
			this.numNetMeteringPriceChangeFactor = new UltraNumericEditor();
			this.lnkP90 = new LinkLabel();
			this.tableLayoutPanelMain.SuspendLayout();
			this.pnlDemandTariff.SuspendLayout();
			((ISupportInitialize)this.pbDemandTariffInfo).BeginInit();
			this.pnlEnergyPrice.SuspendLayout();
			((ISupportInitialize)this.numEnergyPrice).BeginInit();
			this.pnlProductionTariffs.SuspendLayout();
			((ISupportInitialize)this.dgvProductionTariff).BeginInit();
			this.pnlPriceChangeFactor.SuspendLayout();
			((ISupportInitialize)this.numPriceChangeFactor).BeginInit();
			this.pnlFeedInChangeFactor.SuspendLayout();
			((ISupportInitialize)this.numFeedInChangeFactor).BeginInit();
			this.pnlOwnConsumptionChangeFactor.SuspendLayout();
			((ISupportInitialize)this.numOwnConsumptionChangeFactor).BeginInit();
			this.pnlGenerationChangeFactor.SuspendLayout();
			((ISupportInitialize)this.numGenerationChangeFactor).BeginInit();
			this.pnlAddProductionTariff.SuspendLayout();
			this.pnlSelectDemandTariff.SuspendLayout();
			this.pnlTariffValidity.SuspendLayout();
			this.pnlNetMeteringTariff.SuspendLayout();
			((ISupportInitialize)this.pbNetMeteringTariffInfo).BeginInit();
			this.pnlFeedInConcept.SuspendLayout();
			this.pnlSelectNetMeteringTariff.SuspendLayout();
			this.pnlNetMeteringPriceChangeFactor.SuspendLayout();
			((ISupportInitialize)this.numNetMeteringPriceChangeFactor).BeginInit();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
			this.imageList.TransparentColor = Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Image0");
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.BackColor = Color.White;
			this.tableLayoutPanelMain.ColumnCount = 5;
			this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260f));
			this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
			this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanelMain.Controls.Add(this.pnlDemandTariff, 2, 10);
			this.tableLayoutPanelMain.Controls.Add(this.lblDemandTariff, 1, 10);
			this.tableLayoutPanelMain.Controls.Add(this.lblDirectMarketingPrice, 1, 3);
			this.tableLayoutPanelMain.Controls.Add(this.btnEdit, 2, 1);
			this.tableLayoutPanelMain.Controls.Add(this.lblNetMeteringTariff, 1, 12);
			this.tableLayoutPanelMain.Controls.Add(this.pnlEnergyPrice, 2, 3);
			this.tableLayoutPanelMain.Controls.Add(this.lblEconomyParameters, 1, 1);
			this.tableLayoutPanelMain.Controls.Add(this.pnlProductionTariffs, 2, 5);
			this.tableLayoutPanelMain.Controls.Add(this.pnlPriceChangeFactor, 2, 11);
			this.tableLayoutPanelMain.Controls.Add(this.lblFeedInChangeFactor, 1, 6);
			this.tableLayoutPanelMain.Controls.Add(this.lblOwnConsumptionChangeFactor, 1, 7);
			this.tableLayoutPanelMain.Controls.Add(this.lblGenerationChangeFactor, 1, 8);
			this.tableLayoutPanelMain.Controls.Add(this.pnlFeedInChangeFactor, 2, 6);
			this.tableLayoutPanelMain.Controls.Add(this.pnlOwnConsumptionChangeFactor, 2, 7);
			this.tableLayoutPanelMain.Controls.Add(this.pnlGenerationChangeFactor, 2, 8);
			this.tableLayoutPanelMain.Controls.Add(this.pnlAddProductionTariff, 3, 5);
			this.tableLayoutPanelMain.Controls.Add(this.lblFeedInTariffs, 1, 5);
			this.tableLayoutPanelMain.Controls.Add(this.pnlSelectDemandTariff, 3, 10);
			this.tableLayoutPanelMain.Controls.Add(this.pnlTariffValidity, 2, 4);
			this.tableLayoutPanelMain.Controls.Add(this.pnlNetMeteringTariff, 2, 12);
			this.tableLayoutPanelMain.Controls.Add(this.lblPriceChangeFactor, 1, 11);
			this.tableLayoutPanelMain.Controls.Add(this.lblFeedInConcept, 1, 2);
			this.tableLayoutPanelMain.Controls.Add(this.pnlFeedInConcept, 2, 2);
			this.tableLayoutPanelMain.Controls.Add(this.pnlSelectNetMeteringTariff, 3, 12);
			this.tableLayoutPanelMain.Controls.Add(this.lblNetMeteringPriceChangeFactor, 1, 13);
			this.tableLayoutPanelMain.Controls.Add(this.pnlNetMeteringPriceChangeFactor, 2, 13);
			this.tableLayoutPanelMain.Controls.Add(this.lnkP90, 1, 9);
			this.tableLayoutPanelMain.Location = new Point(0, 34);
			this.tableLayoutPanelMain.Margin = new Padding(2);
			this.tableLayoutPanelMain.MinimumSize = new Size(700, 400);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			this.tableLayoutPanelMain.RowCount = 17;
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanelMain.Size = new Size(881, 650);
			this.tableLayoutPanelMain.TabIndex = 0;
			// 
			// pnlDemandTariff
			// 
			this.pnlDemandTariff.Controls.Add(this.pbDemandTariffInfo);
			this.pnlDemandTariff.Controls.Add(this.lblDemandTariffName);
			this.pnlDemandTariff.Dock = DockStyle.Fill;
			this.pnlDemandTariff.Location = new Point(273, 395);
			this.pnlDemandTariff.Name = "pnlDemandTariff";
			this.pnlDemandTariff.Size = new Size(475, 34);
			this.pnlDemandTariff.TabIndex = 14;
			// 
			// pbDemandTariffInfo
			// 
			this.pbDemandTariffInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.pbDemandTariffInfo.Cursor = Cursors.Hand;
			this.pbDemandTariffInfo.Image = (Image)resources.GetObject("pbDemandTariffInfo.Image");
			this.pbDemandTariffInfo.ImeMode = ImeMode.NoControl;
			this.pbDemandTariffInfo.Location = new Point(0, 6);
			this.pbDemandTariffInfo.Name = "pbDemandTariffInfo";
			this.pbDemandTariffInfo.Size = new Size(29, 24);
			this.pbDemandTariffInfo.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pbDemandTariffInfo.TabIndex = 29;
			this.pbDemandTariffInfo.TabStop = false;
			this.pbDemandTariffInfo.Click += new EventHandler(this.DemandTariffListView_Click);
			// 
			// lblDemandTariffName
			// 
			this.lblDemandTariffName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblDemandTariffName.AutoSize = true;
			this.lblDemandTariffName.Font = new Font(FontFamily.GenericSansSerif, 8f);
			this.lblDemandTariffName.ForeColor = SystemColors.ControlDarkDark;
			this.lblDemandTariffName.ImeMode = ImeMode.NoControl;
			this.lblDemandTariffName.Location = new Point(31, 16);
			this.lblDemandTariffName.Name = "lblDemandTariffName";
			this.lblDemandTariffName.Size = new Size(34, 13);
			this.lblDemandTariffName.TabIndex = 20;
			this.lblDemandTariffName.Text = string.Empty;
			// 
			// lblDemandTariff
			// 
			this.lblDemandTariff.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblDemandTariff.AutoSize = true;
			this.lblDemandTariff.Font = new Font(FontFamily.GenericSansSerif, 8f);
			this.lblDemandTariff.ImeMode = ImeMode.NoControl;
			this.lblDemandTariff.Location = new Point(12, 405);
			this.lblDemandTariff.Margin = new Padding(2, 0, 3, 0);
			this.lblDemandTariff.Name = "lblDemandTariff";
			this.lblDemandTariff.Size = new Size(255, 13);
			this.lblDemandTariff.TabIndex = 13;
			this.lblDemandTariff.Text = string.Empty;
			// 
			// lblDirectMarketingPrice
			// 
			this.lblDirectMarketingPrice.Anchor = AnchorStyles.Left;
			this.lblDirectMarketingPrice.AutoSize = true;
			this.lblDirectMarketingPrice.ImeMode = ImeMode.NoControl;
			this.lblDirectMarketingPrice.Location = new Point(12, 103);
			this.lblDirectMarketingPrice.Margin = new Padding(2, 0, 3, 0);
			this.lblDirectMarketingPrice.Name = "lblDirectMarketingPrice";
			this.lblDirectMarketingPrice.Size = new Size(166, 13);
			this.lblDirectMarketingPrice.TabIndex = 2;
			this.lblDirectMarketingPrice.Text = string.Empty;
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = AnchorStyles.Left;
			this.btnEdit.FlatStyle = FlatStyle.System;
			this.btnEdit.Image = (Image)resources.GetObject("btnEdit.Image");
			this.btnEdit.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnEdit.ImeMode = ImeMode.NoControl;
			this.btnEdit.Location = new Point(272, 17);
			this.btnEdit.Margin = new Padding(2, 0, 0, 0);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new Size(100, 25);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = string.Empty;
			this.btnEdit.TextAlign = ContentAlignment.MiddleLeft;
			this.btnEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			// 
			// lblNetMeteringTariff
			// 
			this.lblNetMeteringTariff.Anchor = AnchorStyles.Left;
			this.lblNetMeteringTariff.AutoSize = true;
			this.lblNetMeteringTariff.ImeMode = ImeMode.NoControl;
			this.lblNetMeteringTariff.Location = new Point(13, 485);
			this.lblNetMeteringTariff.Name = "lblNetMeteringTariff";
			this.lblNetMeteringTariff.Size = new Size(92, 13);
			this.lblNetMeteringTariff.TabIndex = 22;
			this.lblNetMeteringTariff.Text = string.Empty;
			// 
			// pnlEnergyPrice
			// 
			this.pnlEnergyPrice.Controls.Add(this.lblEnergyPriceUnit);
			this.pnlEnergyPrice.Controls.Add(this.numEnergyPrice);
			this.pnlEnergyPrice.Dock = DockStyle.Fill;
			this.pnlEnergyPrice.Location = new Point(273, 93);
			this.pnlEnergyPrice.Name = "pnlEnergyPrice";
			this.pnlEnergyPrice.Size = new Size(475, 34);
			this.pnlEnergyPrice.TabIndex = 3;
			// 
			// lblEnergyPriceUnit
			// 
			this.lblEnergyPriceUnit.AutoSize = true;
			this.lblEnergyPriceUnit.ImeMode = ImeMode.NoControl;
			this.lblEnergyPriceUnit.Location = new Point(65, 10);
			this.lblEnergyPriceUnit.Name = "lblEnergyPriceUnit";
			this.lblEnergyPriceUnit.Size = new Size(47, 13);
			this.lblEnergyPriceUnit.TabIndex = 1;
			this.lblEnergyPriceUnit.Text = string.Empty;
			// 
			// numEnergyPrice
			// 
			this.numEnergyPrice.Location = new Point(1, 6);
			this.numEnergyPrice.Margin = new Padding(4, 3, 3, 3);
			this.numEnergyPrice.MaskInput = "nnn.nnnn";
			this.numEnergyPrice.MinValue = 0;
			this.numEnergyPrice.Name = "numEnergyPrice";
			this.numEnergyPrice.NumericType = NumericType.Double;
			this.numEnergyPrice.Size = new Size(58, 21);
			this.numEnergyPrice.TabIndex = 0;
			this.numEnergyPrice.ValueChanged += new EventHandler(this.numEnergyPrice_ValueChanged);
			// 
			// lblEconomyParameters
			// 
			this.lblEconomyParameters.Anchor = AnchorStyles.Left;
			this.lblEconomyParameters.AutoSize = true;
			this.lblEconomyParameters.Font = new Font(FontFamily.GenericSansSerif, 8f);
			this.lblEconomyParameters.ImeMode = ImeMode.NoControl;
			this.lblEconomyParameters.Location = new Point(12, 23);
			this.lblEconomyParameters.Margin = new Padding(2, 0, 0, 0);
			this.lblEconomyParameters.Name = "lblEconomyParameters";
			this.lblEconomyParameters.Size = new Size(160, 13);
			this.lblEconomyParameters.TabIndex = 0;
			this.lblEconomyParameters.Text = string.Empty;
			// 
			// pnlProductionTariffs
			// 
			this.pnlProductionTariffs.Controls.Add(this.dgvProductionTariff);
			this.pnlProductionTariffs.Dock = DockStyle.Fill;
			this.pnlProductionTariffs.Location = new Point(273, 173);
			this.pnlProductionTariffs.Name = "pnlProductionTariffs";
			this.pnlProductionTariffs.Size = new Size(475, 56);
			this.pnlProductionTariffs.TabIndex = 5;
			// 
			// dgvProductionTariff
			// 
			this.dgvProductionTariff.AllowUserToAddRows = false;
			this.dgvProductionTariff.AllowUserToDeleteRows = false;
			this.dgvProductionTariff.AllowUserToResizeColumns = false;
			this.dgvProductionTariff.AllowUserToResizeRows = false;
			alternatingRowStyle.BackColor = Color.WhiteSmoke;
			alternatingRowStyle.SelectionBackColor = SystemColors.Highlight;
			this.dgvProductionTariff.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
			this.dgvProductionTariff.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dgvProductionTariff.BorderStyle = BorderStyle.None;
			columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			columnHeaderStyle.BackColor = SystemColors.Control;
			columnHeaderStyle.Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			columnHeaderStyle.ForeColor = SystemColors.WindowText;
			columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			columnHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.dgvProductionTariff.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
			this.dgvProductionTariff.ColumnHeadersHeight = 28;
			this.dgvProductionTariff.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvProductionTariff.Columns.AddRange(new DataGridViewColumn[] { this.colTariffName, this.colValidFrom, this.colValidTo });
			defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = SystemColors.Window;
			defaultCellStyle.Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			defaultCellStyle.ForeColor = SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
			defaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dgvProductionTariff.DefaultCellStyle = defaultCellStyle;
			this.dgvProductionTariff.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dgvProductionTariff.Location = new Point(0, 0);
			this.dgvProductionTariff.Name = "dgvProductionTariff";
			rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			rowHeaderStyle.BackColor = SystemColors.Control;
			rowHeaderStyle.Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			rowHeaderStyle.ForeColor = SystemColors.WindowText;
			rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
			rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			rowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.dgvProductionTariff.RowHeadersDefaultCellStyle = rowHeaderStyle;
			this.dgvProductionTariff.RowHeadersVisible = false;
			this.dgvProductionTariff.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvProductionTariff.RowTemplate.Height = 20;
			this.dgvProductionTariff.ScrollBars = ScrollBars.None;
			this.dgvProductionTariff.Size = new Size(476, 52);
			this.dgvProductionTariff.TabIndex = 12;
			this.dgvProductionTariff.CellClick += new DataGridViewCellEventHandler(this.dgvProductionTariff_CellClick);
			this.dgvProductionTariff.CellMouseEnter += new DataGridViewCellEventHandler(this.dgvProductionTariff_CellMouseEnter);
			this.dgvProductionTariff.CurrentCellDirtyStateChanged += new EventHandler(this.dgvProductionTariff_CurrentCellDirtyStateChanged);
			this.dgvProductionTariff.SelectionChanged += new EventHandler(this.dgvProductionTariff_SelectionChanged);
			this.dgvProductionTariff.KeyUp += new KeyEventHandler(this.dgvProductionTariff_KeyUp);
			// 
			// colTariffName
			// 
			this.colTariffName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			tariffNameStyle.SelectionBackColor = Color.White;
			this.colTariffName.DefaultCellStyle = tariffNameStyle;
			this.colTariffName.HeaderText = string.Empty;
			this.colTariffName.MaxInputLength = 10;
			this.colTariffName.Name = "colTariffName";
			this.colTariffName.Resizable = DataGridViewTriState.False;
			// 
			// colValidFrom
			// 
			this.colValidFrom.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			validFromStyle.SelectionBackColor = Color.White;
			this.colValidFrom.DefaultCellStyle = validFromStyle;
			this.colValidFrom.DefaultNewRowValue = resources.GetObject("colValidFrom.DefaultNewRowValue");
			this.colValidFrom.DisplayStyle = EmbeddableElementDisplayStyle.Default;
			this.colValidFrom.DropDownCalendarAlignment = DropDownListAlignment.Left;
			this.colValidFrom.HeaderText = string.Empty;
			this.colValidFrom.MaskInput = null;
			this.colValidFrom.Name = "colValidFrom";
			this.colValidFrom.Resizable = DataGridViewTriState.False;
			this.colValidFrom.SortMode = DataGridViewColumnSortMode.Automatic;
			this.colValidFrom.SpinButtonAlignment = SpinButtonDisplayStyle.None;
			// 
			// colValidTo
			// 
			this.colValidTo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			validToStyle.SelectionBackColor = Color.White;
			validToStyle.WrapMode = DataGridViewTriState.True;
			this.colValidTo.DefaultCellStyle = validToStyle;
			this.colValidTo.HeaderText = string.Empty;
			this.colValidTo.Name = "colValidTo";
			this.colValidTo.Resizable = DataGridViewTriState.True;
			// 
			// pnlPriceChangeFactor
			// 
			this.pnlPriceChangeFactor.Controls.Add(this.lblPriceChangeFactorUnit);
			this.pnlPriceChangeFactor.Controls.Add(this.numPriceChangeFactor);
			this.pnlPriceChangeFactor.Dock = DockStyle.Fill;
			this.pnlPriceChangeFactor.Location = new Point(273, 435);
			this.pnlPriceChangeFactor.Name = "pnlPriceChangeFactor";
			this.pnlPriceChangeFactor.Size = new Size(475, 34);
			this.pnlPriceChangeFactor.TabIndex = 17;
			// 
			// lblPriceChangeFactorUnit
			// 
			this.lblPriceChangeFactorUnit.AutoSize = true;
			this.lblPriceChangeFactorUnit.ImeMode = ImeMode.NoControl;
			this.lblPriceChangeFactorUnit.Location = new Point(65, 10);
			this.lblPriceChangeFactorUnit.Name = "lblPriceChangeFactorUnit";
			this.lblPriceChangeFactorUnit.Size = new Size(15, 13);
			this.lblPriceChangeFactorUnit.TabIndex = 37;
			this.lblPriceChangeFactorUnit.Text = string.Empty;
			// 
			// numPriceChangeFactor
			// 
			this.numPriceChangeFactor.Location = new Point(0, 6);
			this.numPriceChangeFactor.Margin = new Padding(4, 3, 3, 3);
			this.numPriceChangeFactor.MaskInput = "-nnn.nn";
			this.numPriceChangeFactor.MinValue = 0;
			this.numPriceChangeFactor.Name = "numPriceChangeFactor";
			this.numPriceChangeFactor.NumericType = NumericType.Double;
			this.numPriceChangeFactor.PromptChar = ' ';
			this.numPriceChangeFactor.Size = new Size(58, 21);
			this.numPriceChangeFactor.TabIndex = 36;
			this.numPriceChangeFactor.ValueChanged += new EventHandler(this.numPriceChangeFactor_ValueChanged);
			// 
			// lblFeedInChangeFactor
			// 
			this.lblFeedInChangeFactor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblFeedInChangeFactor.AutoSize = true;
			this.lblFeedInChangeFactor.ImeMode = ImeMode.NoControl;
			this.lblFeedInChangeFactor.Location = new Point(13, 245);
			this.lblFeedInChangeFactor.Name = "lblFeedInChangeFactor";
			this.lblFeedInChangeFactor.Size = new Size(254, 13);
			this.lblFeedInChangeFactor.TabIndex = 7;
			this.lblFeedInChangeFactor.Text = string.Empty;
			// 
			// lblOwnConsumptionChangeFactor
			// 
			this.lblOwnConsumptionChangeFactor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblOwnConsumptionChangeFactor.AutoSize = true;
			this.lblOwnConsumptionChangeFactor.ImeMode = ImeMode.NoControl;
			this.lblOwnConsumptionChangeFactor.Location = new Point(13, 285);
			this.lblOwnConsumptionChangeFactor.Name = "lblOwnConsumptionChangeFactor";
			this.lblOwnConsumptionChangeFactor.Size = new Size(254, 13);
			this.lblOwnConsumptionChangeFactor.TabIndex = 9;
			this.lblOwnConsumptionChangeFactor.Text = string.Empty;
			// 
			// lblGenerationChangeFactor
			// 
			this.lblGenerationChangeFactor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblGenerationChangeFactor.AutoSize = true;
			this.lblGenerationChangeFactor.ImeMode = ImeMode.NoControl;
			this.lblGenerationChangeFactor.Location = new Point(13, 325);
			this.lblGenerationChangeFactor.Name = "lblGenerationChangeFactor";
			this.lblGenerationChangeFactor.Size = new Size(254, 13);
			this.lblGenerationChangeFactor.TabIndex = 11;
			this.lblGenerationChangeFactor.Text = string.Empty;
			// 
			// pnlFeedInChangeFactor
			// 
			this.pnlFeedInChangeFactor.Controls.Add(this.lblFeedInChangeFactorUnit);
			this.pnlFeedInChangeFactor.Controls.Add(this.numFeedInChangeFactor);
			this.pnlFeedInChangeFactor.Dock = DockStyle.Fill;
			this.pnlFeedInChangeFactor.Location = new Point(273, 235);
			this.pnlFeedInChangeFactor.Name = "pnlFeedInChangeFactor";
			this.pnlFeedInChangeFactor.Size = new Size(475, 34);
			this.pnlFeedInChangeFactor.TabIndex = 8;
			// 
			// lblFeedInChangeFactorUnit
			// 
			this.lblFeedInChangeFactorUnit.AutoSize = true;
			this.lblFeedInChangeFactorUnit.ImeMode = ImeMode.NoControl;
			this.lblFeedInChangeFactorUnit.Location = new Point(65, 11);
			this.lblFeedInChangeFactorUnit.Name = "lblFeedInChangeFactorUnit";
			this.lblFeedInChangeFactorUnit.Size = new Size(15, 13);
			this.lblFeedInChangeFactorUnit.TabIndex = 39;
			this.lblFeedInChangeFactorUnit.Text = string.Empty;
			// 
			// numFeedInChangeFactor
			// 
			this.numFeedInChangeFactor.Location = new Point(1, 7);
			this.numFeedInChangeFactor.Margin = new Padding(4, 3, 3, 3);
			this.numFeedInChangeFactor.MaskInput = "-nnn.nn";
			this.numFeedInChangeFactor.MinValue = 0;
			this.numFeedInChangeFactor.Name = "numFeedInChangeFactor";
			this.numFeedInChangeFactor.NumericType = NumericType.Double;
			this.numFeedInChangeFactor.PromptChar = ' ';
			this.numFeedInChangeFactor.Size = new Size(58, 21);
			this.numFeedInChangeFactor.TabIndex = 38;
			this.numFeedInChangeFactor.ValueChanged += new EventHandler(this.numFeedInChangeFactor_ValueChanged);
			// 
			// pnlOwnConsumptionChangeFactor
			// 
			this.pnlOwnConsumptionChangeFactor.Controls.Add(this.lblOwnConsumptionChangeFactorUnit);
			this.pnlOwnConsumptionChangeFactor.Controls.Add(this.numOwnConsumptionChangeFactor);
			this.pnlOwnConsumptionChangeFactor.Dock = DockStyle.Fill;
			this.pnlOwnConsumptionChangeFactor.Location = new Point(273, 275);
			this.pnlOwnConsumptionChangeFactor.Name = "pnlOwnConsumptionChangeFactor";
			this.pnlOwnConsumptionChangeFactor.Size = new Size(475, 34);
			this.pnlOwnConsumptionChangeFactor.TabIndex = 10;
			// 
			// lblOwnConsumptionChangeFactorUnit
			// 
			this.lblOwnConsumptionChangeFactorUnit.AutoSize = true;
			this.lblOwnConsumptionChangeFactorUnit.ImeMode = ImeMode.NoControl;
			this.lblOwnConsumptionChangeFactorUnit.Location = new Point(65, 11);
			this.lblOwnConsumptionChangeFactorUnit.Name = "lblOwnConsumptionChangeFactorUnit";
			this.lblOwnConsumptionChangeFactorUnit.Size = new Size(15, 13);
			this.lblOwnConsumptionChangeFactorUnit.TabIndex = 39;
			this.lblOwnConsumptionChangeFactorUnit.Text = string.Empty;
			// 
			// numOwnConsumptionChangeFactor
			// 
			this.numOwnConsumptionChangeFactor.Location = new Point(1, 7);
			this.numOwnConsumptionChangeFactor.Margin = new Padding(4, 3, 3, 3);
			this.numOwnConsumptionChangeFactor.MaskInput = "-nnn.nn";
			this.numOwnConsumptionChangeFactor.MinValue = 0;
			this.numOwnConsumptionChangeFactor.Name = "numOwnConsumptionChangeFactor";
			this.numOwnConsumptionChangeFactor.NumericType = NumericType.Double;
			this.numOwnConsumptionChangeFactor.PromptChar = ' ';
			this.numOwnConsumptionChangeFactor.Size = new Size(58, 21);
			this.numOwnConsumptionChangeFactor.TabIndex = 38;
			this.numOwnConsumptionChangeFactor.ValueChanged += new EventHandler(this.numOwnConsumptionChangeFactor_ValueChanged);
			// 
			// pnlGenerationChangeFactor
			// 
			this.pnlGenerationChangeFactor.Controls.Add(this.lblGenerationChangeFactorUnit);
			this.pnlGenerationChangeFactor.Controls.Add(this.numGenerationChangeFactor);
			this.pnlGenerationChangeFactor.Dock = DockStyle.Fill;
			this.pnlGenerationChangeFactor.Location = new Point(273, 315);
			this.pnlGenerationChangeFactor.Name = "pnlGenerationChangeFactor";
			this.pnlGenerationChangeFactor.Size = new Size(475, 34);
			this.pnlGenerationChangeFactor.TabIndex = 12;
			// 
			// lblGenerationChangeFactorUnit
			// 
			this.lblGenerationChangeFactorUnit.AutoSize = true;
			this.lblGenerationChangeFactorUnit.ImeMode = ImeMode.NoControl;
			this.lblGenerationChangeFactorUnit.Location = new Point(65, 11);
			this.lblGenerationChangeFactorUnit.Name = "lblGenerationChangeFactorUnit";
			this.lblGenerationChangeFactorUnit.Size = new Size(15, 13);
			this.lblGenerationChangeFactorUnit.TabIndex = 39;
			this.lblGenerationChangeFactorUnit.Text = string.Empty;
			// 
			// numGenerationChangeFactor
			// 
			this.numGenerationChangeFactor.Location = new Point(0, 7);
			this.numGenerationChangeFactor.Margin = new Padding(4, 3, 3, 3);
			this.numGenerationChangeFactor.MaskInput = "-nnn.nn";
			this.numGenerationChangeFactor.MinValue = 0;
			this.numGenerationChangeFactor.Name = "numGenerationChangeFactor";
			this.numGenerationChangeFactor.NumericType = NumericType.Double;
			this.numGenerationChangeFactor.PromptChar = ' ';
			this.numGenerationChangeFactor.Size = new Size(58, 21);
			this.numGenerationChangeFactor.TabIndex = 38;
			this.numGenerationChangeFactor.ValueChanged += new EventHandler(this.numGenerationChangeFactor_ValueChanged);
			// 
			// pnlAddProductionTariff
			// 
			this.pnlAddProductionTariff.Controls.Add(this.btnAddProductionTariff);
			this.pnlAddProductionTariff.Dock = DockStyle.Fill;
			this.pnlAddProductionTariff.Location = new Point(754, 173);
			this.pnlAddProductionTariff.Name = "pnlAddProductionTariff";
			this.pnlAddProductionTariff.Size = new Size(114, 56);
			this.pnlAddProductionTariff.TabIndex = 18;
			// 
			// btnAddProductionTariff
			// 
			this.btnAddProductionTariff.FlatStyle = FlatStyle.System;
			this.btnAddProductionTariff.Image = (Image)resources.GetObject("btnAddProductionTariff.Image");
			this.btnAddProductionTariff.ImeMode = ImeMode.NoControl;
			this.btnAddProductionTariff.Location = new Point(3, 1);
			this.btnAddProductionTariff.Name = "btnAddProductionTariff";
			this.btnAddProductionTariff.Size = new Size(100, 25);
			this.btnAddProductionTariff.TabIndex = 2;
			this.btnAddProductionTariff.TabStop = false;
			this.btnAddProductionTariff.Text = string.Empty;
			this.btnAddProductionTariff.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnAddProductionTariff.UseVisualStyleBackColor = true;
			this.btnAddProductionTariff.Click += new EventHandler(this.btnAddProductionTariff_Click);
			// 
			// lblFeedInTariffs
			// 
			this.lblFeedInTariffs.AutoSize = true;
			this.lblFeedInTariffs.Dock = DockStyle.Top;
			this.lblFeedInTariffs.Font = new Font(FontFamily.GenericSansSerif, 8f);
			this.lblFeedInTariffs.ImeMode = ImeMode.NoControl;
			this.lblFeedInTariffs.Location = new Point(12, 170);
			this.lblFeedInTariffs.Margin = new Padding(2, 0, 3, 0);
			this.lblFeedInTariffs.Name = "lblFeedInTariffs";
			this.lblFeedInTariffs.Padding = new Padding(0, 12, 0, 0);
			this.lblFeedInTariffs.Size = new Size(255, 25);
			this.lblFeedInTariffs.TabIndex = 4;
			this.lblFeedInTariffs.Text = string.Empty;
			// 
			// pnlSelectDemandTariff
			// 
			this.pnlSelectDemandTariff.Controls.Add(this.btnSelectDemandTariff);
			this.pnlSelectDemandTariff.Dock = DockStyle.Fill;
			this.pnlSelectDemandTariff.Location = new Point(754, 395);
			this.pnlSelectDemandTariff.Name = "pnlSelectDemandTariff";
			this.pnlSelectDemandTariff.Size = new Size(114, 34);
			this.pnlSelectDemandTariff.TabIndex = 19;
			// 
			// btnSelectDemandTariff
			// 
			this.btnSelectDemandTariff.FlatStyle = FlatStyle.System;
			this.btnSelectDemandTariff.Image = (Image)resources.GetObject("btnSelectDemandTariff.Image");
			this.btnSelectDemandTariff.ImeMode = ImeMode.NoControl;
			this.btnSelectDemandTariff.Location = new Point(2, 4);
			this.btnSelectDemandTariff.Name = "btnSelectDemandTariff";
			this.btnSelectDemandTariff.Size = new Size(100, 25);
			this.btnSelectDemandTariff.TabIndex = 15;
			this.btnSelectDemandTariff.Text = string.Empty;
			this.btnSelectDemandTariff.TextAlign = ContentAlignment.MiddleLeft;
			this.btnSelectDemandTariff.UseVisualStyleBackColor = true;
			this.btnSelectDemandTariff.Click += new EventHandler(this.btnSelectDemandTariff_Click);
			// 
			// pnlTariffValidity
			// 
			this.pnlTariffValidity.Controls.Add(this.chkTariffValidity);
			this.pnlTariffValidity.Dock = DockStyle.Fill;
			this.pnlTariffValidity.Location = new Point(273, 133);
			this.pnlTariffValidity.Name = "pnlTariffValidity";
			this.pnlTariffValidity.Size = new Size(475, 34);
			this.pnlTariffValidity.TabIndex = 21;
			// 
			// chkTariffValidity
			// 
			this.chkTariffValidity.AutoSize = true;
			this.chkTariffValidity.CheckAlign = ContentAlignment.MiddleRight;
			this.chkTariffValidity.Dock = DockStyle.Right;
			this.chkTariffValidity.ImeMode = ImeMode.NoControl;
			this.chkTariffValidity.Location = new Point(201, 0);
			this.chkTariffValidity.Name = "chkTariffValidity";
			this.chkTariffValidity.Size = new Size(274, 34);
			this.chkTariffValidity.TabIndex = 1;
			this.chkTariffValidity.Text = string.Empty;
			this.chkTariffValidity.TextAlign = ContentAlignment.MiddleRight;
			this.chkTariffValidity.UseVisualStyleBackColor = true;
			this.chkTariffValidity.CheckedChanged += new EventHandler(this.chkTariffValidity_CheckedChanged);
			// 
			// pnlNetMeteringTariff
			// 
			this.pnlNetMeteringTariff.Controls.Add(this.lblNetMeteringTariffName);
			this.pnlNetMeteringTariff.Controls.Add(this.pbNetMeteringTariffInfo);
			this.pnlNetMeteringTariff.Dock = DockStyle.Fill;
			this.pnlNetMeteringTariff.Location = new Point(273, 475);
			this.pnlNetMeteringTariff.Name = "pnlNetMeteringTariff";
			this.pnlNetMeteringTariff.Size = new Size(475, 34);
			this.pnlNetMeteringTariff.TabIndex = 23;
			// 
			// lblNetMeteringTariffName
			// 
			this.lblNetMeteringTariffName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblNetMeteringTariffName.AutoSize = true;
			this.lblNetMeteringTariffName.Font = new Font(FontFamily.GenericSansSerif, 8f);
			this.lblNetMeteringTariffName.ForeColor = SystemColors.ControlDarkDark;
			this.lblNetMeteringTariffName.ImeMode = ImeMode.NoControl;
			this.lblNetMeteringTariffName.Location = new Point(31, 16);
			this.lblNetMeteringTariffName.Name = "lblNetMeteringTariffName";
			this.lblNetMeteringTariffName.Size = new Size(34, 13);
			this.lblNetMeteringTariffName.TabIndex = 31;
			this.lblNetMeteringTariffName.Text = string.Empty;
			// 
			// pbNetMeteringTariffInfo
			// 
			this.pbNetMeteringTariffInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.pbNetMeteringTariffInfo.Cursor = Cursors.Hand;
			this.pbNetMeteringTariffInfo.Image = (Image)resources.GetObject("pbNetMeteringTariffInfo.Image");
			this.pbNetMeteringTariffInfo.ImeMode = ImeMode.NoControl;
			this.pbNetMeteringTariffInfo.Location = new Point(0, 7);
			this.pbNetMeteringTariffInfo.Name = "pbNetMeteringTariffInfo";
			this.pbNetMeteringTariffInfo.Size = new Size(29, 24);
			this.pbNetMeteringTariffInfo.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pbNetMeteringTariffInfo.TabIndex = 30;
			this.pbNetMeteringTariffInfo.TabStop = false;
			this.pbNetMeteringTariffInfo.Click += new EventHandler(this.NetMeteringTariffListView_Click);
			// 
			// lblPriceChangeFactor
			// 
			this.lblPriceChangeFactor.Anchor = AnchorStyles.Left;
			this.lblPriceChangeFactor.AutoSize = true;
			this.lblPriceChangeFactor.ImeMode = ImeMode.NoControl;
			this.lblPriceChangeFactor.Location = new Point(12, 445);
			this.lblPriceChangeFactor.Margin = new Padding(2, 0, 3, 0);
			this.lblPriceChangeFactor.Name = "lblPriceChangeFactor";
			this.lblPriceChangeFactor.Size = new Size(164, 13);
			this.lblPriceChangeFactor.TabIndex = 16;
			this.lblPriceChangeFactor.Text = string.Empty;
			// 
			// lblFeedInConcept
			// 
			this.lblFeedInConcept.Anchor = AnchorStyles.Left;
			this.lblFeedInConcept.AutoSize = true;
			this.lblFeedInConcept.ImeMode = ImeMode.NoControl;
			this.lblFeedInConcept.Location = new Point(13, 63);
			this.lblFeedInConcept.Name = "lblFeedInConcept";
			this.lblFeedInConcept.Size = new Size(158, 13);
			this.lblFeedInConcept.TabIndex = 24;
			this.lblFeedInConcept.Text = string.Empty;
			// 
			// pnlFeedInConcept
			// 
			this.pnlFeedInConcept.Controls.Add(this.cboFeedInConcept);
			this.pnlFeedInConcept.Dock = DockStyle.Fill;
			this.pnlFeedInConcept.Location = new Point(273, 53);
			this.pnlFeedInConcept.Name = "pnlFeedInConcept";
			this.pnlFeedInConcept.Size = new Size(475, 34);
			this.pnlFeedInConcept.TabIndex = 25;
			// 
			// cboFeedInConcept
			// 
			this.cboFeedInConcept.FormattingEnabled = true;
			this.cboFeedInConcept.Location = new Point(1, 7);
			this.cboFeedInConcept.Margin = new Padding(0, 3, 3, 3);
			this.cboFeedInConcept.Name = "cboFeedInConcept";
			this.cboFeedInConcept.Size = new Size(226, 21);
			this.cboFeedInConcept.TabIndex = 0;
			this.cboFeedInConcept.SelectedIndexChanged += new EventHandler(this.cboFeedInConcept_SelectedIndexChanged);
			// 
			// pnlSelectNetMeteringTariff
			// 
			this.pnlSelectNetMeteringTariff.Controls.Add(this.btnSelectNetMeteringTariff);
			this.pnlSelectNetMeteringTariff.Dock = DockStyle.Fill;
			this.pnlSelectNetMeteringTariff.Location = new Point(754, 475);
			this.pnlSelectNetMeteringTariff.Name = "pnlSelectNetMeteringTariff";
			this.pnlSelectNetMeteringTariff.Size = new Size(114, 34);
			this.pnlSelectNetMeteringTariff.TabIndex = 26;
			// 
			// btnSelectNetMeteringTariff
			// 
			this.btnSelectNetMeteringTariff.FlatStyle = FlatStyle.System;
			this.btnSelectNetMeteringTariff.Image = (Image)resources.GetObject("btnSelectNetMeteringTariff.Image");
			this.btnSelectNetMeteringTariff.ImeMode = ImeMode.NoControl;
			this.btnSelectNetMeteringTariff.Location = new Point(0, 6);
			this.btnSelectNetMeteringTariff.Name = "btnSelectNetMeteringTariff";
			this.btnSelectNetMeteringTariff.Size = new Size(100, 25);
			this.btnSelectNetMeteringTariff.TabIndex = 16;
			this.btnSelectNetMeteringTariff.Text = string.Empty;
			this.btnSelectNetMeteringTariff.TextAlign = ContentAlignment.MiddleLeft;
			this.btnSelectNetMeteringTariff.UseVisualStyleBackColor = true;
			this.btnSelectNetMeteringTariff.Click += new EventHandler(this.btnSelectNetMeteringTariff_Click);
			// 
			// lblNetMeteringPriceChangeFactor
			// 
			this.lblNetMeteringPriceChangeFactor.Anchor = AnchorStyles.Left;
			this.lblNetMeteringPriceChangeFactor.AutoSize = true;
			this.lblNetMeteringPriceChangeFactor.Location = new Point(13, 525);
			this.lblNetMeteringPriceChangeFactor.Name = "lblNetMeteringPriceChangeFactor";
			this.lblNetMeteringPriceChangeFactor.Size = new Size(164, 13);
			this.lblNetMeteringPriceChangeFactor.TabIndex = 27;
			this.lblNetMeteringPriceChangeFactor.Text = string.Empty;
			// 
			// pnlNetMeteringPriceChangeFactor
			// 
			this.pnlNetMeteringPriceChangeFactor.Controls.Add(this.lblNetMeteringPriceChangeFactorUnit);
			this.pnlNetMeteringPriceChangeFactor.Controls.Add(this.numNetMeteringPriceChangeFactor);
			this.pnlNetMeteringPriceChangeFactor.Dock = DockStyle.Fill;
			this.pnlNetMeteringPriceChangeFactor.Location = new Point(273, 515);
			this.pnlNetMeteringPriceChangeFactor.Name = "pnlNetMeteringPriceChangeFactor";
			this.pnlNetMeteringPriceChangeFactor.Size = new Size(475, 34);
			this.pnlNetMeteringPriceChangeFactor.TabIndex = 28;
			// 
			// lblNetMeteringPriceChangeFactorUnit
			// 
			this.lblNetMeteringPriceChangeFactorUnit.AutoSize = true;
			this.lblNetMeteringPriceChangeFactorUnit.ImeMode = ImeMode.NoControl;
			this.lblNetMeteringPriceChangeFactorUnit.Location = new Point(64, 10);
			this.lblNetMeteringPriceChangeFactorUnit.Name = "lblNetMeteringPriceChangeFactorUnit";
			this.lblNetMeteringPriceChangeFactorUnit.Size = new Size(15, 13);
			this.lblNetMeteringPriceChangeFactorUnit.TabIndex = 38;
			this.lblNetMeteringPriceChangeFactorUnit.Text = string.Empty;
			// 
			// numNetMeteringPriceChangeFactor
			// 
			this.numNetMeteringPriceChangeFactor.Location = new Point(0, 6);
			this.numNetMeteringPriceChangeFactor.Margin = new Padding(4, 3, 3, 3);
			this.numNetMeteringPriceChangeFactor.MaskInput = "-nnn.nn";
			this.numNetMeteringPriceChangeFactor.MinValue = 0;
			this.numNetMeteringPriceChangeFactor.Name = "numNetMeteringPriceChangeFactor";
			this.numNetMeteringPriceChangeFactor.NumericType = NumericType.Double;
			this.numNetMeteringPriceChangeFactor.PromptChar = ' ';
			this.numNetMeteringPriceChangeFactor.Size = new Size(58, 21);
			this.numNetMeteringPriceChangeFactor.TabIndex = 37;
			this.numNetMeteringPriceChangeFactor.ValueChanged += new EventHandler(this.numNetMeteringPriceChangeFactor_ValueChanged);
			// 
			// lnkP90
			// 
			this.lnkP90.Anchor = AnchorStyles.Left;
			this.lnkP90.AutoSize = true;
			this.tableLayoutPanelMain.SetColumnSpan(this.lnkP90, 2);
			this.lnkP90.Location = new Point(13, 365);
			this.lnkP90.Name = "lnkP90";
			this.lnkP90.Size = new Size(47, 13);
			this.lnkP90.TabIndex = 29;
			this.lnkP90.TabStop = true;
			this.lnkP90.Text = string.Empty;
			this.lnkP90.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkP90_LinkClicked);
			// 
			// ucEconomy
			// 
			this.AutoScaleDimensions = new SizeF(96f, 96f);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new Size(700, 430);
			this.BackColor = Color.White;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.Margin = new Padding(4);
			this.Name = "ucEconomy";
			this.Size = new Size(903, 621);
			this.Tag = string.Empty;
			this.Load += new EventHandler(this.ucEconomy_Load);
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.pnlDemandTariff.ResumeLayout(false);
			this.pnlDemandTariff.PerformLayout();
			((ISupportInitialize)this.pbDemandTariffInfo).EndInit();
			this.pnlEnergyPrice.ResumeLayout(false);
			this.pnlEnergyPrice.PerformLayout();
			((ISupportInitialize)this.numEnergyPrice).EndInit();
			this.pnlProductionTariffs.ResumeLayout(false);
			((ISupportInitialize)this.dgvProductionTariff).EndInit();
			this.pnlPriceChangeFactor.ResumeLayout(false);
			this.pnlPriceChangeFactor.PerformLayout();
			((ISupportInitialize)this.numPriceChangeFactor).EndInit();
			this.pnlFeedInChangeFactor.ResumeLayout(false);
			this.pnlFeedInChangeFactor.PerformLayout();
			((ISupportInitialize)this.numFeedInChangeFactor).EndInit();
			this.pnlOwnConsumptionChangeFactor.ResumeLayout(false);
			this.pnlOwnConsumptionChangeFactor.PerformLayout();
			((ISupportInitialize)this.numOwnConsumptionChangeFactor).EndInit();
			this.pnlGenerationChangeFactor.ResumeLayout(false);
			this.pnlGenerationChangeFactor.PerformLayout();
			((ISupportInitialize)this.numGenerationChangeFactor).EndInit();
			this.pnlAddProductionTariff.ResumeLayout(false);
			this.pnlSelectDemandTariff.ResumeLayout(false);
			this.pnlTariffValidity.ResumeLayout(false);
			this.pnlTariffValidity.PerformLayout();
			this.pnlNetMeteringTariff.ResumeLayout(false);
			this.pnlNetMeteringTariff.PerformLayout();
			((ISupportInitialize)this.pbNetMeteringTariffInfo).EndInit();
			this.pnlFeedInConcept.ResumeLayout(false);
			this.pnlSelectNetMeteringTariff.ResumeLayout(false);
			this.pnlNetMeteringPriceChangeFactor.ResumeLayout(false);
			this.pnlNetMeteringPriceChangeFactor.PerformLayout();
			((ISupportInitialize)this.numNetMeteringPriceChangeFactor).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
    }
}
