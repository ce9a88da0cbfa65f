/*
 * Fills the parameter dialog from the project model and the ini settings and handles its smaller
 * events. InitView builds the controls once, and UpdateView then loads values into them. With
 * useDefaults set, the Update methods copy the ini settings into fresh model objects. Without it,
 * they read the live project models. InitView must run before UpdateView: UpdateLossesView reads
 * the module-loss control from panelModuleLosses.Controls[0], and the phase selection relies on
 * the three items that InitAcGridView adds. LoadLogo keeps logoPath, the picture box and the
 * delete button in step.
 */
namespace BravoMex.PV.Desktop.WinForms;

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Units;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.CalculationModule;

public partial class FormParameter : Form
{
	#region Event Handler

	/// <summary>
	/// Shows the copy cursor as soon as one dropped file has an image extension, so a mixed drop of
	/// text and image files still qualifies. The extension match ignores case, so ".PNG" and ".png"
	/// are treated the same.
	/// </summary>
	private void PictureBoxLogo_DragEnter(object sender, DragEventArgs e)
	{
		if (e.Data.GetDataPresent(DataFormats.FileDrop))
		{
			foreach (string text in (string[])e.Data.GetData(DataFormats.FileDrop))
			{
				if (FileDialogFilter.AllImageFiles.Contains_CaseInsensitive(Path.GetExtension(text) ?? ""))
				{
					e.Effect = DragDropEffects.Copy;
					return;
				}
			}
		}
	}

	private void ButtonLoadLogo_Click(object sender, EventArgs e)
	{
		// Loading goes through LoadLogo, so a file that fails to load is reported there and leaves
		// the picture empty.
		OpenFileDialog openFileDialog = FileDialogFactory.GetOpenFileDialog(FileDialogFilter.AllImageFilesPlusEachFileTypeSeparately);
		if (openFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			LoadLogo(openFileDialog.FileName);
		}
	}

	private void ButtonDeleteLogo_Click(object sender, EventArgs e)
	{
		// An empty path makes LoadLogo clear the picture and disable this button.
		LoadLogo(string.Empty);
	}

	/// <summary>
	/// The dependent option may only be checked together with the required one, so clearing the
	/// required box also clears the dependent box.
	/// </summary>
	private void CheckBoxRequiredOption_CheckedChanged(object sender, EventArgs e)
	{
		if (checkBoxDependentOption.Checked && !checkBoxRequiredOption.Checked)
		{
			checkBoxDependentOption.Checked = false;
		}
	}

	/// <summary>
	/// Checking the dependent box forces the required box on. That change fires the other handler,
	/// which finds nothing to undo, so the pair settles after one round.
	/// </summary>
	private void CheckBoxDependentOption_CheckedChanged(object sender, EventArgs e)
	{
		if (checkBoxDependentOption.Checked)
		{
			checkBoxRequiredOption.Checked = true;
		}
	}

	private void ButtonSelectDirectory_Click(object sender, EventArgs e)
	{
		folderBrowserDialog.ShowNewFolderButton = false;
		folderBrowserDialog.Description = string.Format(Resources.RS_WaehlenSieDasNeueVerzeichnisAus);
		// The browser opens at the directory currently in the text box.
		folderBrowserDialog.SelectedPath = textBoxDirectory.Text;
		if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
		{
			// The chosen path is passed through FileFunctions.IncludeSlash before it is written
			// back.
			textBoxDirectory.Text = FileFunctions.IncludeSlash(folderBrowserDialog.SelectedPath);
		}
	}

	private void ResetSettingsAndRestart()
	{
		DialogResult dialogResult = MessageBox.Show(string.Format(Resources.RS_SpeichernUndSchliesen, Environment.NewLine), ProgramManagement.AppInfo.ProgrammNameVersionRelease, MessageBoxButtons.OKCancel);
		// The ini reset flag is set and the application restarted only when the user confirms and
		// SaveIfNeeded returns false. Cancel or a true result leaves everything unchanged.
		if (dialogResult == DialogResult.OK && !FormMain.Presenter.SaveIfNeeded())
		{
			// The flag is set before Restart so that it is in place when the application restarts.
			ProgramManagement.General.ResetIni = true;
			Application.Restart();
		}
	}

	private void ButtonResetSettings_Click(object sender, EventArgs e)
	{
		ResetSettingsAndRestart();
	}

	private void FormParameter_HelpRequested(object sender, HelpEventArgs e)
	{
		ShowHelp();
	}

	#endregion Event Handler

	#region Init View

	private void InitView()
	{
		// isInitializing stays true while the Init methods run and is cleared after the last of
		// them.
		isInitializing = true;
		InitAcGridView();
		InitLossesView();
		InitChart();
		InitExportView();
		InitComboBoxDataSources();
		InitDatabaseView();
		isInitializing = false;
	}

	private void InitDatabaseView()
	{
		// With AutoGenerateColumns off, the user grid shows only its predefined columns.
		dataGridViewUsers.AutoGenerateColumns = false;

		// The cell that holds the connection panel is stored in databaseCellPosition.
		databaseCellPosition = tableLayoutPanelDatabase.GetCellPosition(panelDatabaseConnection);
	}

	private void InitLossesView()
	{
		_ = ProjectController.ProjectModel.MeteoModel.Data.LossesDueToSpectralMismatch;
		labelSpectralMismatch.Text = Resources.RS_Abweichung_vom_Standardspektrum;
		numericSpectralMismatch.Minimum = 0m;
		// The spectral mismatch input accepts values from 0 to 10.
		numericSpectralMismatch.Maximum = 10m;
		panelSpectralMismatch.Visible = ProgramManagement.AppInfo.IsPremium;
		int row = tableLayoutPanelLosses.GetRow(panelSpectralMismatch);
		// For non-premium editions the row height is set to 0, which collapses the hidden panel's
		// row as well.
		tableLayoutPanelLosses.RowStyles[row].Height = ProgramManagement.AppInfo.IsPremium ? 30 : 0;

		// This project-wide control becomes Controls[0] of panelModuleLosses, which
		// UpdateLossesView later looks up by that index.
		var veluTabModuleArea = new ucSimulationsparameter(ProjectController.ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel);
		panelModuleLosses.Controls.Add(veluTabModuleArea);
		veluTabModuleArea.Dock = DockStyle.Top;
		CreateModuleAreaTabs();
	}

	/// <summary>
	/// Generiert Registerkarten für jede Modulfläche
	/// </summary>
	private void CreateModuleAreaTabs()
	{
		// Each tab gets its own control bound to that module area's losses model, so edits on a
		// tab affect only that area.
		foreach (ModuleAreaModel item in ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
		{
			var tabPage = tabControlModuleAreas.Tabs.Add();
			var veluTabModuleArea = new ucSimulationsparameter(item.Data.PvModuleLossesModel);

			tabPage.TabPage.Controls.Add(veluTabModuleArea);
			veluTabModuleArea.Dock = DockStyle.Fill;
		}
	}

	private void InitComboBoxDataSources()
	{
		comboBoxUnitSystem.DataSource = UnitSystems.Systems;
		comboBoxProjectType.DataSource = new ProjectTypeList().ProjectTypes;
	}

	private void InitAcGridView()
	{
		AcGridModel acGridModel = ProjectController.ProjectModel.AcGridModel;
		InitAcGridUnitLabels();
		comboBoxPhases.Items.Clear();
		// The items are added for 1, 2 and 3 phases in that order, so a phase count maps to index
		// count − 1 in UpdateAcGridView.
		comboBoxPhases.Items.Add(acGridModel.TextPhasen(1));
		comboBoxPhases.Items.Add(acGridModel.TextPhasen(2));
		comboBoxPhases.Items.Add(acGridModel.TextPhasen(3));
		// The ranges are set before any values are loaded, because NumericUpDown rejects a Value
		// outside Minimum..Maximum.
		numericGridVoltage.Maximum = (decimal)acGridModel.Data.NetzSpannung.MaxGui;
		numericGridVoltage.Minimum = (decimal)acGridModel.Data.NetzSpannung.MinGui;
		numericTotalLoss.Maximum = (decimal)acGridModel.Data.Gesamtverlust.MaxGui;
		numericDisplacementFactor.Minimum = (decimal)acGridModel.Data.Verschiebefaktor.Min.ToDouble();
		numericDisplacementFactor.Maximum = (decimal)acGridModel.Data.Verschiebefaktor.Max.ToDouble();
		numericCo2.Minimum = (decimal)acGridModel.Data.CO2kWh.Min.ToDouble();
		numericCo2.Maximum = (decimal)acGridModel.Data.CO2kWh.Max.ToDouble();
		labelCo2.Text = acGridModel.Data.CO2kWh.Caption;
		// UpdateAcGridView replaces this curtailment range depending on the clipping mode.
		numericCurtailment.Minimum = (decimal)acGridModel.Data.ProzentualeAbregelung.MinGui.ToDouble();
		numericCurtailment.Maximum = (decimal)acGridModel.Data.ProzentualeAbregelung.MaxGui.ToDouble();
	}
	#endregion Init View

	#region Update View

	private void UpdateView(bool useDefaults)
	{
		// isUpdatingView is set while values are pushed into the controls and is cleared after
		// UpdateDatabaseView.
		isUpdatingView = true;
		UpdateUserDataView();
		UpdateAcGridView(useDefaults);
		UpdateLossesView(useDefaults);
		// The limits view reads the phase count from the project's AcGridModel. UpdateAcGridView
		// runs first and may have replaced that model after an error.
		UpdateConfigurationLimitsView(useDefaults);
		UpdateConfigurationCriteriaView(useDefaults);
		UpdateSimulationView(useDefaults);
		UpdateExportView();
		ResetUnitSystemShortId();
		UpdateProjectTypeView();
		UpdateDatabaseView();
		isUpdatingView = false;
	}

	private void UpdateDatabaseView()
	{
		FillUserIdTable(ProgramManagement.Ini.Db.Users);
		// The mode is copied into databaseMode before SetDatabaseMode applies it.
		databaseMode = Main.Controller.Database.Mode;
		SetDatabaseMode();
	}

	private void UpdateUserDataView()
	{
		IUserData userData = ProgramManagement.Ini.UserData;
		textBoxContactPerson.Text = userData.Ansprechpartner;
		textBoxCompany.Text = userData.Unternehmen;
		textBoxAddress1.Text = userData.Adresse1;
		textBoxAddress2.Text = userData.Adresse2;
		textBoxCountry.Text = userData.Land;
		textBoxPhone.Text = userData.Telefon;
		textBoxFax.Text = userData.Telefax;
		textBoxEmail.Text = userData.EMail;
		// The logo path is resolved and loaded the same way as a user-picked file.
		LoadLogo(userData.Bildpfad);
	}

	private void UpdateAcGridView(bool useDefaults, bool isRetry = false)
	{
		// With defaults, a fresh model gets the ini values, so the project's own grid model is not
		// changed.
		AcGridModel acGridModel = (useDefaults ? new AcGridModel() : ProjectController.ProjectModel.AcGridModel);
		if (useDefaults)
		{
			ProgramManagement.Ini.AcNetz.CopyTo(acGridModel);
		}
		// Because && binds tighter than ||, an existing inverter flag stays true. Otherwise the
		// flag becomes true only when curtailment is on and the system has no consumption.
		// Example: false || (true && !false) gives true.
		acGridModel.Data.AbregelungAmWR = acGridModel.Data.AbregelungAmWR || acGridModel.Data.HasAbregelung && !ProjectController.ProjectModel.SystemHasConsumption;
		try
		{
			numericGridVoltage.Value = Math.Round(acGridModel.Data.NetzSpannung.Value).ToInt();
			// A phase count outside 1..3 gives an invalid index, which throws and leads to the
			// catch below.
			comboBoxPhases.SelectedIndex = acGridModel.Data.AnzahlPhasen.Value - 1;
			numericTotalLoss.Value = (decimal)acGridModel.Data.Gesamtverlust.ValueGui;
			numericCo2.Value = (decimal)acGridModel.Data.CO2kWh.Value;
			numericDisplacementFactor.Value = (decimal)acGridModel.Data.Verschiebefaktor.Value;
			checkBoxCurtailment.Checked = acGridModel.Data.HasAbregelung;
			bool isClippingRelativeToInstalledDCPower = acGridModel.Data.IsClippingRelativeToInstalledDCPower;
			radioClippingRelativeToDcPower.Checked = isClippingRelativeToInstalledDCPower;
			radioClippingAbsolute.Checked = !isClippingRelativeToInstalledDCPower;
			int num = 0;
			// In relative mode, curtailment ranges from 0 to 100 with no decimals. In absolute
			// mode it ranges from 0 to 1000000000.0 with one decimal.
			double num2 = (isClippingRelativeToInstalledDCPower ? 100.0 : 1000000000.0);
			int decimalPlaces = (isClippingRelativeToInstalledDCPower ? 0 : 1);
			numericCurtailment.Minimum = num;
			numericCurtailment.Maximum = (decimal)num2;
			numericCurtailment.DecimalPlaces = decimalPlaces;
			// The value is assigned after Minimum, Maximum and DecimalPlaces, so that it is
			// checked against the range for the current mode.
			numericCurtailment.Value = (decimal)acGridModel.Data.ProzentualeAbregelung.ValueGui;
			radioCurtailmentAtInverter.Checked = acGridModel.Data.AbregelungAmWR;
			radioCurtailmentAtFeedInPoint.Checked = !acGridModel.Data.AbregelungAmWR;
			UpdateCurtailmentControls();
		}
		catch (Exception lastException)
		{
			// The model values are logged so that the value the controls rejected can be found in
			// the log.
			logger.Error("ACGrid:");
			logger.Error($"\t-> NetzSpannung={acGridModel.Data.NetzSpannung.Value}");
			logger.Error($"\t-> CO2={acGridModel.Data.CO2kWh.Value}");
			logger.Error($"\t-> AnschlussVerlust={acGridModel.Data.Gesamtverlust.ValueGui}");
			logger.Error($"\t-> Verschiebefaktor={acGridModel.Data.Verschiebefaktor.Value}");
			logger.Error($"\t-> AbregelungWR=" + acGridModel.Data.ProzentualeAbregelung.ValueGui);
			logger.Error("", lastException);
			// The first failure replaces the project's grid model with a new AcGridModel and
			// retries once without defaults. A second failure only shows an error message, so
			// there is no endless recursion.
			if (!isRetry)
			{
				ProjectController.ProjectModel.AcGridModel = new AcGridModel();
				UpdateAcGridView(useDefaults: false, isRetry: true);
			}
			else
			{
				AlsavexMessageBox.Show(Resources.RS_DieAcNetzDatenKonntenNichtGeladenWerden, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	private void UpdateLossesView(bool useDefaults)
	{
		MeteoModel meteoModel = (useDefaults ? new MeteoModel() : ProjectController.ProjectModel.MeteoModel);
		PvModuleLossesModel pvModuleLossesModel = (useDefaults ? new PvModuleLossesModel() : ProjectController.ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel);
		if (useDefaults)
		{
			ProgramManagement.Ini.Meteo.CopyVerlusteTo(meteoModel);
			ProgramManagement.Ini.VerlustePV.CopyTo(pvModuleLossesModel);
			// An empty ini entry leaves the checkbox as it is. Otherwise the stored text is
			// converted with ToBool.
			if (ProgramManagement.Ini.VerlustePV.AreasAreDefinedSingle != string.Empty)
			{
				checkBoxLossesPerModuleArea.Checked = ProgramManagement.Ini.VerlustePV.AreasAreDefinedSingle.ToBool();
			}
		}
		else
		{
			checkBoxLossesPerModuleArea.Checked = ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea;
		}
		(panelModuleLosses.Controls[0] as ucSimulationsparameter).LoadValues(pvModuleLossesModel);
		numericSpectralMismatch.Value = (decimal)meteoModel.Data.LossesDueToSpectralMismatch.ValueGui;
		radioHourlyIrradiance.Checked = !meteoModel.Data.IsIrradianceInOneMinuteResolution;
		radioMinuteIrradiance.Checked = meteoModel.Data.IsIrradianceInOneMinuteResolution;
		// The items are cleared before they are added so that repeated updates do not duplicate
		// them.
		comboBoxDiffuseAndDirect.Items.Clear();
		comboBoxDiffuseAndDirect.Items.Add(Resources.RS_Nein);
		comboBoxDiffuseAndDirect.Items.Add(Resources.RS_Ja);
		comboBoxDiffuseAndDirect.Items.Add(Resources.RS_Modulflaeche);
		// The index is taken directly from the stored value. The third item, index 2, selects the
		// per-module-area mode, which is the only mode that shows the area number input.
		comboBoxDiffuseAndDirect.SelectedIndex = meteoModel.Data.WithDiffuseAndDirectIrradiance;
		bool isPerModuleArea = meteoModel.Data.WithDiffuseAndDirectIrradiance == 2;
		numericDiffuseAndDirectModuleArea.Value = (decimal)meteoModel.Data.DiffuseAndDirectIrradianceModuleAreaNr;
		numericDiffuseAndDirectModuleArea.Visible = isPerModuleArea;
		comboBoxDiffuseModel.Items.Clear();
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_ReindlRed);
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_OrgillHollands);
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_ErbsKleinDuffie);
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_BRL);
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_BRL2010);
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_PerezIneichen);
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_Hofmann);
		comboBoxDiffuseModel.Items.Add(Resources.RS_DiffuseModel_Skartveit);
		// The index is the enum's integer value, so the items must stay in the same order as the
		// DiffuseModel enum.
		comboBoxDiffuseModel.SelectedIndex = (int)meteoModel.Data.DiffuseModel;
		comboBoxTranspositionModel.Items.Clear();
		comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_LiuJordan);
		comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_HayDavies);
		comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_Klucher);
		comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_Perez);
		comboBoxTranspositionModel.Items.Add(Resources.RS_TranspositionModel_Reindl);
		// The index is the enum's integer value, so the items must stay in the same order as the
		// TranspositionModel enum.
		comboBoxTranspositionModel.SelectedIndex = (int)meteoModel.Data.TranspositionModel;
		if (!checkBoxLossesPerModuleArea.Checked)
		{
			groupBoxGeneratorLosses.Visible = !checkBoxLossesPerModuleArea.Checked;
			tabControlModuleAreas.Visible = checkBoxLossesPerModuleArea.Checked;

		}
		tabModuleArea_Visible(checkBoxLossesPerModuleArea.Checked);
	}

	private void UpdateConfigurationLimitsView(bool useDefaults)
	{
		// isUpdatingLimits is set while the limit controls are filled and is cleared at the end of
		// this method.
		isUpdatingLimits = true;
		VerschaltungsGrenzen verschaltungsGrenzen = (useDefaults ? new VerschaltungsGrenzen() : ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen);
		if (useDefaults)
		{
			ProgramManagement.Ini.Verschaltung.Grenzen.CopyTo(verschaltungsGrenzen);
		}
		// The unbalanced-load controls are visible only for a three-phase grid.
		panelUnbalancedLoad.Visible = ProjectController.ProjectModel.AcGridModel.IsDreiPhasig;
		checkBoxUnbalancedLoad.Visible = ProjectController.ProjectModel.AcGridModel.IsDreiPhasig;
		checkBoxCalculateSizingFactor.Checked = verschaltungsGrenzen.IstDimFaktorBerechnen;
		checkBoxMaxSystemVoltage.Checked = verschaltungsGrenzen.IstMaxSystemSpannung;
		numericMaxSystemVoltage.Value = (decimal)verschaltungsGrenzen.MaxSystemSpannung.Value;
		checkBoxNecTemperatures.Checked = verschaltungsGrenzen.NecTemperatures;
		checkBoxAllowInvalidConfiguration.Checked = verschaltungsGrenzen.AllowInvalidConfiguration;
		// The sizing bar is drawn after checkBoxCalculateSizingFactor has been set, because the
		// bar reads that checkbox.
		UpdateSizingFactorBar(verschaltungsGrenzen);
		barMaxMppVoltage.RelVal = verschaltungsGrenzen.RelMaxMppUFaktor.ValueGui;
		barMaxMppVoltage.AbsVal = verschaltungsGrenzen.AbsMaxMppUFaktor.ValueGui;
		barMinMppVoltage.RelVal = verschaltungsGrenzen.RelMinMppUFaktor.ValueGui;
		barMinMppVoltage.AbsVal = verschaltungsGrenzen.AbsMinMppUFaktor.ValueGui;
		barMaxInverterCurrent.RelVal = verschaltungsGrenzen.RelMaxIwr.ValueGui;
		barMaxInverterCurrent.AbsVal = verschaltungsGrenzen.AbsMaxIwr.ValueGui;
		barMaxInverterCurrent.PaintBalken();
		barMaxMppVoltage.PaintBalken();
		barMinMppVoltage.PaintBalken();
		checkBoxUnbalancedLoad.Checked = verschaltungsGrenzen.IstSchieflast;
		numericUnbalancedLoad.Value = (decimal)verschaltungsGrenzen.Schieflast.Value;
		panelMinMppTemperature.Value1 = verschaltungsGrenzen.GMinMppU.Value;
		panelMaxMppTemperature.Value1 = verschaltungsGrenzen.GMaxMppU.Value;
		panelOpenCircuitTemperature.Value1 = verschaltungsGrenzen.GLeerU.Value;
		checkBoxIec60364K1.Checked = verschaltungsGrenzen.IstIEC60364_K1;
		numericIec60364K1.Value = (decimal)verschaltungsGrenzen.IEC60364_K1.Value;
		// The second temperature values come from NecTemperatures, which is built from the project
		// and these limits.
		NecTemperatures necTemperatures = new(ProjectController.ProjectModel, verschaltungsGrenzen);
		panelMinMppTemperature.Value2 = necTemperatures.TMin;
		panelMaxMppTemperature.Value2 = necTemperatures.TMax;
		panelOpenCircuitTemperature.Value2 = necTemperatures.TLeerlauf;
		PanelZweiWerte obj = panelMinMppTemperature;
		bool visible;
		// The second temperature inputs of all three panels can be edited only while the NEC
		// temperature box is unchecked.
		panelMaxMppTemperature.SecondEditIsEnabled = (visible = !checkBoxNecTemperatures.Checked);
		panelOpenCircuitTemperature.SecondEditIsEnabled = (visible = !checkBoxNecTemperatures.Checked);
		obj.SecondEditIsEnabled = visible;
		isUpdatingLimits = false;
	}

	private void UpdateSizingFactorBar(VerschaltungsGrenzen limits)
	{
		// When the factor is not calculated, the absolute bounds are clamped into their GUI range
		// on the limits object itself.
		if (!checkBoxCalculateSizingFactor.Checked)
		{
			if (limits.AbsMinDimFaktor.ValueGui < limits.AbsMinDimFaktor.MinGui)
			{
				limits.AbsMinDimFaktor.ValueGui = limits.AbsMinDimFaktor.MinGui;
			}
			if (limits.AbsMaxDimFaktor.ValueGui > limits.AbsMaxDimFaktor.MaxGui)
			{
				limits.AbsMaxDimFaktor.ValueGui = limits.AbsMaxDimFaktor.MaxGui;
			}
		}
		// The stored factors are shown as percentages, so 0.8 appears as 80.
		barSizingFactor.AbsMin = limits.AbsMinDimFaktor.Value * 100.0;
		barSizingFactor.RelMin = limits.RelMinDimFaktor.Value * 100.0;
		barSizingFactor.RelMax = limits.RelMaxDimFaktor.Value * 100.0;
		barSizingFactor.AbsMax = limits.AbsMaxDimFaktor.Value * 100.0;
		// The bar can be edited only while the factor is not calculated.
		barSizingFactor.IsEnabled = !checkBoxCalculateSizingFactor.Checked;
		barSizingFactor.PaintBalken();
	}

	private void UpdateConfigurationCriteriaView(bool useDefaults)
	{
		// Strings per side and tolerance always come from the ini, whatever useDefaults is.
		comboBoxStringsPerSide.SelectedItem = ProgramManagement.Ini.Verschaltung.Wechselrichter.AnzahlVsProSeite.ToString();
		checkBoxTolerance.Checked = ProgramManagement.Ini.Verschaltung.Wechselrichter.IsToleranz;
		VerschaltungsKriterien verschaltungsKriterien = (useDefaults ? new VerschaltungsKriterien() : ProjectController.ProjectModel.AllInverterModel.Verschaltungskriterien);
		if (useDefaults)
		{
			ProgramManagement.Ini.Verschaltung.Kriterien.CopyTo(verschaltungsKriterien);
		}
		checkBoxFreeMpp.Checked = verschaltungsKriterien.IsFreeMPP;
		radioMaxOccupancy.Checked = verschaltungsKriterien.IsMaxBelegen;
		radioNotMaxOccupancy.Checked = !verschaltungsKriterien.IsMaxBelegen;
		foreach (object item in comboBoxInverterTypeCount.Items)
		{
			// A stored count of 3 is changed to 2 on the model before matching, so the combo box
			// selects the entry for 2.
			if (verschaltungsKriterien.AnzahlWRTypen.Value == 3)
			{
				verschaltungsKriterien.AnzahlWRTypen.Value = 2;
			}
			// The first item whose integer value equals the count is selected. If no item matches,
			// the selection is left unchanged.
			if (item.ToInt() == verschaltungsKriterien.AnzahlWRTypen.Value)
			{
				comboBoxInverterTypeCount.SelectedItem = item;
				break;
			}
		}
	}

	private void UpdateExportView()
	{
		// All export settings come from the ini. The project model is not used here.
		comboBoxExportEnergyUnit.SelectedItem = ProgramManagement.Ini.Export.EnergyUnit;
		comboBoxExportTemperatureUnit.SelectedItem = ProgramManagement.Ini.Export.TemperatureUnit;
		textBoxListSeparator.Text = ProgramManagement.Ini.Export.ListSeparator;
	}

	private void LoadLogo(string path)
	{
		logoPath = path;
		// A relative path that does not exist as given is tried again relative to the executable's
		// folder. For example, "logo.png" becomes that folder joined with "logo.png". The combined
		// path is rooted, so the recursion stops after one step, and logoPath ends up holding the
		// full path.
		if (!File.Exists(path) && !string.IsNullOrEmpty(path) && !Path.IsPathRooted(path))
		{
			string fullPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), path);
			LoadLogo(fullPath);
			return;
		}
		Image image = null;
		if (!string.IsNullOrEmpty(path) && File.Exists(path))
		{
			try
			{
				// The image is loaded at a reduced size limited to 1000 × 1000.
				image = ImageHelper.GetResizedImage(path, 1000, 1000);
			}
			catch (Exception)
			{
				// An unreadable file is reported with its path and leaves the picture empty.
				MessageBox.Show(string.Format(Resources.RS_DateiKorrupt, path));
				image = null;
			}
		}
		ImageHelper.SetPictureBoxImage(pictureBoxLogo, image);
		// The delete button is enabled only while a logo is shown.
		buttonDeleteLogo.Enabled = image != null;
	}

	#endregion Update View
}
