/*
 * Copies the values of the thermal model (TmD, ThermalModel) into the page's editors and writes
 * the user's edits back into it. LoadPage calls LoadValues and then CalculateValues. LoadValues
 * sets inAdjust for its whole run, so change handlers that check the flag return early instead of
 * writing into TmD. Displayed values are converted to and from model units: joules to kWh (3.6e6),
 * watts to kW, kelvin to °C, metres to millimetres, and times to offsets from a base date. After
 * an edit, handlers refresh the dependent displays and often call
 * ErrorController.Instance.CollectErrorsAndSend.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using BravoMex.PV.Models;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.WorkflowManager;
using Resources = BravoMex.Infrastructure.Resources;
using ThermalSystemIcons = BravoMex.PV.Desktop.WinForms.ucThermalSystem.DeviceType;
using BravoMex.PV.DB;
using BravoMex.PV.DB.Core;
using BravoMex.PV.Main;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
  public partial class ucThermalSystem : Page
  {
    #region init

    /// <summary>
    /// Builds the image list on the first call and returns the cached instance after that. Each
    /// image is keyed by the ThermalSystemIcons member name, so callers can look an icon up with
    /// the enum value's ToString().
    /// </summary>
    private ImageList InitiImageList()
    {
      if (iThermalSystemIcons == null)
      {
        iThermalSystemIcons = new ImageList();
        iThermalSystemIcons.Images.Add(ThermalSystemIcons.Speicher.ToString(), Images.iconThermalStorage);
        iThermalSystemIcons.Images.Add(ThermalSystemIcons.Heizstab.ToString(), Images.iconThermalHeatingRod);
        iThermalSystemIcons.Images.Add(ThermalSystemIcons.Waermepumpe.ToString(), Images.iconThermalHeatpump);
        iThermalSystemIcons.Images.Add(ThermalSystemIcons.Warmwasser.ToString(), Images.iconThermalWarmwater);
        iThermalSystemIcons.Images.Add(ThermalSystemIcons.Heizung.ToString(), Images.iconThermalHeating);
        iThermalSystemIcons.Images.Add(ThermalSystemIcons.Kessel.ToString(), Images.iconThermalBoiler);
      }

      return iThermalSystemIcons;
    }

    /// <summary>
    /// Aktualisierung der Anzeige
    /// </summary>
    public override void LoadPage()
    {
      // The editors are filled from the model first; CalculateValues then sets the tree and the
      // enabled states from the same model.
      base.LoadPage();
      LoadValues();
      CalculateValues();
    }

    /// <summary>
    /// Werte in Gui laden
    /// </summary>
    private void LoadValues()
    {
      // While this is true, the value-changed handlers that test it ignore the programmatic
      // assignments below, so loading never writes values back into TmD.
      inAdjust = true;
      #region System Einstellungen

      // The selection handler returns at once here because inAdjust is set, so the tree is only
      // rebuilt later by CalculateValues.
      cmbBoilerClass.SelectedValue = TmD.SystemType;
      lblSteplessPowerOutput.Text = Resources.Properties.Resources.RS_Stufenlos;
      rbtnSteplessPowerOutput.Checked = TmD.StorageTankHasHeatingRodSteplessPowerOutput;
      rbtnStepControl.Checked = !TmD.StorageTankHasHeatingRodSteplessPowerOutput;
      #endregion

      #region Speicher
      // Each Minimum/Maximum pair is set before its value, because SetNumberEditorValue clips
      // against the current limits of the editor.
      numHeatingElementPower.Minimum = 0.01m;
      numHeatingElementPower.Maximum = 100;
      SetNumberEditorValue(numHeatingElementPower, ThermalModel.HeizstabMaxLeistung);

      numHeatingElementStages.Minimum = 1m;
      numHeatingElementStages.Maximum = 100;
      // The number of heating rod stages is the length of the power-step array, not a separate
      // field.
      SetNumberEditorValue(numHeatingElementStages, TmD.StorageTankHeatingRodPowerSteps.Length);

      numStorageVolume.Minimum = 1m;
      numStorageVolume.Maximum = 10000;
      // The volume in litres is height × diameter² × π/4 × 1000. For example, a height of 1.5 m
      // and a diameter of 0.6 m give 0.4241 m³, which is shown as 424.
      SetNumberEditorValue(numStorageVolume, Math.Round(TmD.StorageTankHeight * TmD.StorageTankDiameter* TmD.StorageTankDiameter* Math.PI / 4 *1000, 0));

      numStorageHeight.Minimum = 0.1m;
      numStorageHeight.Maximum = 100;
      SetNumberEditorValue(numStorageHeight, TmD.StorageTankHeight);

      numInsulationThickness.Minimum = 1m;
      numInsulationThickness.Maximum = 1000;
      // The model stores the thickness in metres and the editor shows millimetres, so 0.1 m
      // appears as 100.
      SetNumberEditorValue(numInsulationThickness, TmD.StorageTankIsolationThickness*1000);

      numAmbientTemperature.Minimum = 0m;
      numAmbientTemperature.Maximum = 50;
      SetNumberEditorValue(numAmbientTemperature, TmD.StorageTankMeanTemperatureInHeatedSideRooms);

      numMaxTemperatureForBoiler.Minimum = 20;
      numMaxTemperatureForBoiler.Maximum = 100;
      SetNumberEditorValue(numMaxTemperatureForBoiler, TmD.StorageTankMaxTemperatureForBoiler);

      numMaxTemperatureForHeatingElement.Minimum = 20;
      numMaxTemperatureForHeatingElement.Maximum = 100;
      SetNumberEditorValue(numMaxTemperatureForHeatingElement, TmD.StorageTankMaxTemperatureForHeatingRod);

      radLegionellaSwitchOn.Checked = TmD.StorageTankIsLegionellaControlActive;
      radLegionellaSwitchOff.Checked = !TmD.StorageTankIsLegionellaControlActive;

      numLegionellaTemperature.Minimum = 20;
      numLegionellaTemperature.Maximum = 100;
      SetNumberEditorValue(numLegionellaTemperature, TmD.StorageTankLegionellaTargetTemperature);

      // The start time is stored in seconds and shown as an offset from _luckyDate. For example,
      // 7200 s is shown as two hours after that base. dateTimeControlStart_ValueChanged subtracts
      // the same base to get the seconds back.
      hpLegionellaTime.Value = _luckyDate.AddSeconds(TmD.StorageTankLegionellaControlStartTime);
      // The interval is stored in seconds and the combo box values are days, so 604800 s selects
      // 7.
      cmbLegionellaIntervall.SelectedValue = TmD.StorageTankLegionellaControlInterval / 24 / 3600;
      #endregion

      #region Warmwasser
      numDHWAnnualConsumption.Minimum = 10;
      numDHWAnnualConsumption.Maximum = 100000;
      // The demand is stored in joules and shown in kWh, so 7.2e9 J is shown as 2000.
      SetNumberEditorValue(numDHWAnnualConsumption, TmD.WarmWaterProfileYearlyEnergyDemand / 3.6e6);
      cmbConsumptionProfile.SelectedValue = TmD.WarmwaterProfile.Id;
      #endregion

      #region Heizung
      numRoomTemperature.Minimum = 15;
      numRoomTemperature.Maximum = 40;
      // The model temperatures here are in kelvin and are shown in °C, so 293.15 K is shown as 20.
      SetNumberEditorValue(numRoomTemperature, TmD.HeatingProfileTRoomNominal - 273.15);

      numHeatingLimitTemperature.Minimum = (decimal)0;
      numHeatingLimitTemperature.Maximum = (decimal)40;
      SetNumberEditorValue(numHeatingLimitTemperature, TmD.HeatingProfileTHeatingThreshold - 273.15);

      numFloorArea.Minimum = (decimal)10;
      numFloorArea.Maximum = (decimal)10000;
      SetNumberEditorValue(numFloorArea, TmD.HeatingProfileAreaEffective);

      numStandardOutsideTemperature.Minimum = (decimal)-20;
      numStandardOutsideTemperature.Maximum = (decimal)20;
      SetNumberEditorValue(numStandardOutsideTemperature, TmD.HeatingProfileTAmbNominal - 273.15);

      radHeatingLoadInput.Checked = TmD.HeatingUserInputHeatload;
      radHeatingDemandInput.Checked = !TmD.HeatingUserInputHeatload;

      numHeatingRodPower.Minimum = 1m;
      numHeatingRodPower.Maximum = 100000m;
      // The heat load is stored in watts and shown in kW.
      SetNumberEditorValue(numHeatingRodPower, TmD.HeatingProfileHeatingLoadAtNominalTemperature / 1000.0);

      numHeatingEnergy.Minimum = 1m;
      numHeatingEnergy.Maximum = 100000000m;
      SetNumberEditorValue(numHeatingEnergy, TmD.HeatingProfileEHeatingTargetYear / 3.6e6);

      radBtnYesNocturnalLowering.Checked = TmD.HeatingProfileIsNightTemperatureLowered;
      radBtnNoNocturnalLowering.Checked = !TmD.HeatingProfileIsNightTemperatureLowered;

      numNocturnalLoweringTemperature.Minimum = (decimal)0;
      numNocturnalLoweringTemperature.Maximum = (decimal)20;
      SetNumberEditorValue(numNocturnalLoweringTemperature, TmD.HeatingProfileDeltaTRoomNight);

      // The night-lowering times are stored as seconds after midnight and are shown on the fixed
      // day 2021-01-01.
      hpNocturnalLoweringStart.Value = new DateTime(2021, 1, 1, 0, 0, 0).AddSeconds(TmD.HeatingProfileLoweredNightStart);
      hpNocturnalLoweringEnd.Value = new DateTime(2021, 1, 1, 0, 0, 0).AddSeconds(TmD.HeatingProfileLoweredNightEnd);
      // The inactive period is stored as day-of-year numbers starting at 1, hence the −1. Day 121
      // is 120 days after 1 January 2021, which is 1 May.
      hpNocturnalLoweringInactiveFrom.Value = new DateTime(2021, 1, 1, 0, 0, 0).AddDays(TmD.HeatingInactiveStart - 1);
      hpNocturnalLoweringInactiveTo.Value = new DateTime(2021, 1, 1, 0, 0, 0).AddDays(TmD.HeatingInactiveEnd - 1);
      #endregion

      #region Kessel
      radKindOfBoilerOilCondensingBoiler.Checked = ThermalModel.BoilerFuelTypeIsOil;
      radKindOfBoilerGasCondensingBoiler.Checked = ThermalModel.BoilerFuelTypeIsGas;
      radKindOfBoilerWood.Checked = ThermalModel.BoilerFuelTypeIsWood;
      #endregion

      #region Wärmepumpe
      #region Electric input power
      numNominalHeatPower.Minimum = (decimal)0.1;
      numNominalHeatPower.Maximum = (decimal)1000;
      // The nominal power is converted from watts to kW for display.
      SetNumberEditorValue(numNominalHeatPower, TmD.HeatPumpNominalPower / 1000);
      #endregion
      #region Heat pump type
      cmbEffizienz.SelectedValue = TmD.HeatPumpType;
      #endregion
      #region Betriebsweise der Wärmepumpe
      // Only the Monovalent and Bivalent modes are mapped. Any other mode leaves both buttons
      // unchecked.
      rbtnMonovalent.Checked = TmD.HeatPumpOperationMode == HeatPumpOperationMode.Monovalent;
      rbtnBivalent.Checked = TmD.HeatPumpOperationMode == HeatPumpOperationMode.Bivalent;
      #endregion

      #region Schaltkasten der Wärmepumpe
      rbWaermepumpeSperrzeitenYes.Checked = TmD.HeatPumpHasSwitchOff;
      rbWaermepumpeSperrzeitenNo.Checked = !TmD.HeatPumpHasSwitchOff;
      #endregion

      #region Anzahl der Abschaltphasen
      numAnzahlSperrzeiten.Minimum = 1;
      numAnzahlSperrzeiten.Maximum = 3;
      SetNumberEditorValue(numAnzahlSperrzeiten, TmD.HeatPumpNumberOfSwitchOffPhases);
      #endregion

      #region Sperrzeit 1
      hpSperrzeit1Beginn.Value = _luckyDate.AddSeconds(TmD.HeatPumpSwitchOff1Start);
      hpSperrzeit1Ende.Value = _luckyDate.AddSeconds(TmD.HeatPumpSwitchOff1End);
      #endregion

      #region Sperrzeit 2
      hpSperrzeit2Beginn.Value = _luckyDate.AddSeconds(TmD.HeatPumpSwitchOff2Start);
      hpSperrzeit2Ende.Value = _luckyDate.AddSeconds(TmD.HeatPumpSwitchOff2End);
      #endregion

      #region Sperrzeit 3
      hpSperrzeit3Beginn.Value = _luckyDate.AddSeconds(TmD.HeatPumpSwitchOff3Start);
      hpSperrzeit3Ende.Value = _luckyDate.AddSeconds(TmD.HeatPumpSwitchOff3End);
      #endregion

      #region Wärmebedarf
      // This runs while inAdjust is still true, so the derived heat load or heating energy is
      // filled in without changing the cursor and without handlers writing back.
      UpdateHeatDemandGui();
      #endregion
      #endregion

      // From here on, user edits are written into the model again.
      inAdjust = false;
    }

    #region Helper
    /// <summary>
    /// Setzen des Wertes MIT Clipping
    /// </summary>
    /// <param name="editor"></param>
    /// <param name="d"></param>
    private void SetNumberEditorValue(AlsavexNumericEditor editor, Double d)
    {
      // NaN or infinity leaves the editor value unchanged, because converting either of them to
      // decimal would throw.
      if (double.IsNaN(d) || double.IsInfinity(d))
      {
        return;
      }

      Decimal de = (Decimal)d;
      Decimal min = editor.Minimum;
      Decimal max = editor.Maximum;
      // The value is clipped into [Minimum, Maximum]. For example, 150 with a maximum of 100
      // becomes 100, and 0 with a minimum of 0.01 becomes 0.01.
      editor.Value = de > max ? max : de < min ? min : de;
    }
    #endregion

    #endregion

    #region allgemeine Methoden

    #region AoS und Speicher
    /// <summary>
    /// SetItemAnzeigeParameter 
    /// </summary>
    /// <remarks>
    /// setzt die Listboxen bzw Little Titles zurück <br/>
    /// zs: Anzeige des AoS
    /// </remarks>
    private void SetItemAnzeigeParameter()
    {
      // Hides all six detail groups, so that the AfterSelect handler can show exactly one.
      grpStorageTank.Visible = false;
      grpHeatingElement.Visible = false;
      grpWaermepumpe.Visible = false;
      grpHeating.Visible = false;
      grpDomesticHotWater.Visible = false;
      grpBoiler.Visible = false;
    }

    /// <summary>
    /// Anzeige der zum gewählten Knoten gehörenden Gruppe
    /// </summary>
    private void tvThermalSystem_AfterSelect(object sender, TreeViewEventArgs e)
    {
      SetItemAnzeigeParameter();
      // The selected node's Tag must hold a ThermalSystemIcons value. A value not listed below
      // throws ArgumentOutOfRangeException after all groups have been hidden.
      switch ((ThermalSystemIcons)treeController.SelectedNode.Tag)
      {
        case ThermalSystemIcons.Speicher:
          grpStorageTank.Visible = true;
          break;

        case ThermalSystemIcons.Heizstab:
          grpHeatingElement.Visible = true;
          break;

        case ThermalSystemIcons.Waermepumpe:
          grpWaermepumpe.Visible = true;
          break;
        case ThermalSystemIcons.Heizung:
          grpHeating.Visible = true;
          break;
        case ThermalSystemIcons.Warmwasser:
          grpDomesticHotWater.Visible = true;
          break;
        case ThermalSystemIcons.Kessel:
          grpBoiler.Visible = true;
          break;

        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Anzeige update
    /// </summary>
    /// <remarks>
    /// <para>Für Anzeige</para>
    /// <para>für BLG - AoS</para>
    /// </remarks>
    private void cmbSystemKonfigAnzeige_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Selections made while LoadValues is running are ignored.
      if (inAdjust) return;
      TmD.SystemType = (ThermalSystemType)cmbBoilerClass.SelectedValue;
      // A new system type rebuilds the tree and refreshes the total-demand labels and the status
      // panel.
      UpdateSystemConfigurationGui();
      GesamtWaermeBedarfGui();
      base.UpdateStatusPanel();
    }


    private void ucThermalSystem_Load(object sender, EventArgs e)
    {
      // Each group box in the storage panel is widened to the panel width less 30 pixels. Other
      // controls keep their size.
      foreach (Control ctrl in pnlSpeicher.Controls)
      {
        if (ctrl is AlsavexGroupBox)
        {
          ctrl.Width = pnlSpeicher.Width - 30;
        }
      }
    }

    /// <summary>
    /// Anzeigewerte zurückschreiben
    /// </summary>
    /// <remarks>
    /// zs: Werte in die Ergebnisanzeige schreiben
    /// </remarks>
    private async void numericEditorValueChanged(object sender, EventArgs e)
    {
      // This is an async void event handler. The await lets the UI return before CalculateValues
      // runs, and no cancellation is ever requested through it.
      await CalculateAsync(CancellationToken.None);
    }

    /// <summary>
    /// Berechnung anstossen
    /// </summary>
    /// <param name="aCancellationToken"></param>
    /// <returns></returns>
    private async Task<bool> CalculateAsync(CancellationToken aCancellationToken)
    {
      // Job durchführen
      await Task.Run(() => Thread.Sleep(1), aCancellationToken);

      // The short Task.Run wait runs off the UI thread. The continuation resumes on the WinForms
      // synchronization context, so CalculateValues can touch controls. The method returns false
      // if cancellation was requested and true after the recalculation.
      if (aCancellationToken.IsCancellationRequested)
        return await Task.FromResult(false);

      CalculateValues();

      return await Task.FromResult(true);
    }

    /// <summary>
    /// Aktualisierung der Anzeige aller Bereiche
    /// </summary>
    private void CalculateValues()
    {
      // Each call refreshes one area from TmD. The tree is rebuilt first so that the visible
      // sections match the system type before the group contents are updated.
      UpdateSystemConfigurationGui();
      UpdateStorageGui();
      UpdateDiameterGui();
      SetNightModeActiveGui();
      BeschalbarkeitLegionellenProgrammGui();
      UpdateHeatingGui();
      UpdateWaermepumpenGui();
    }

    /// <summary>
    /// Aktualisierung der Anzeige der Systemkonfiguration
    /// </summary>
    private void UpdateSystemConfigurationGui()
    {
      // The tree shows the sections of the chosen system type (InitializeTree).
      InitializeTree();
    }

    /// <summary>
    /// Aktualisierung der Anzeige der Heizung
    /// </summary>
    private void UpdateHeatingGui()
    {
      // Only the value entered by the user (heat load or yearly heating energy) can be edited; the
      // other one is derived from it.
      numHeatingRodPower.Enabled = TmD.HeatingUserInputHeatload;
      numHeatingEnergy.Enabled = !TmD.HeatingUserInputHeatload;
    }

    /// <summary>
    /// Aktualisierung der Anzeige des Speichers
    /// </summary>
    private void UpdateStorageGui()
    {
      #region Speicher
      // The stage count can only be edited in stepped mode. With stepless output the field is
      // disabled.
      numHeatingElementStages.Enabled = !TmD.StorageTankHasHeatingRodSteplessPowerOutput;
      // The info text is read from ThermalModel, so it reflects the current power steps and output
      // mode.
      lblSpeicherInfo.Text = ThermalModel.HeizstabInfoText;
      base.UpdateStatusPanel();
      #endregion
    }

    /// <summary>
    /// Abgleich von Heizlast und Jahres-Heizwärmebedarf
    /// </summary>
    private void UpdateHeatDemandGui()
    {
      // blockEvent makes the heating value-changed handlers ignore the derived value written
      // below. Whichever of heat load and yearly energy the user enters is used to compute the
      // other. The flag is cleared once the labels and the status panel are refreshed.
      blockEvent = true;
      if (TmD.HeatingUserInputHeatload)
        HeatLoadToHeatingEnergyGui();
      else
        HeatingEnergyToHeatLoadGui();
      GesamtWaermeBedarfGui();
      base.UpdateStatusPanel();
      blockEvent = false;
    }

    /// <summary>
    /// Aktualisierung der Anzeige Wärmeerzeugung
    /// </summary>
    /// <remarks>für AoS</remarks>
    private void GesamtWaermeBedarfGui()
    {
      // Shows the total heat demand and the specific final-energy demand. The efficiency class is
      // added only when the system has heating.
      lblFirstEnergy.Text = Resources.Properties.Resources.RS_Waermebedarf_Gesamt + ": " + ThermalModel.GesamtWaermebedarfInKWhString;
      if (ThermalModel.HasHeizung)
        lblSecondEnergy.Text = Resources.Properties.Resources.RS_Endenergiebedarf + ": " + Resources.Properties.Resources.RS_Energieeffizienzklasse + ": " + ThermalModel.SpezifischerWaermeBedarfInKwhm2String + " " + ThermalModel.EnergieEffizienzklasse + " ";
      else
        lblSecondEnergy.Text = Resources.Properties.Resources.RS_Endenergiebedarf + ": " + ThermalModel.SpezifischerWaermeBedarfInKwhm2String;
    }

    /// <summary>
    /// Berechnung der Heizwärmemenge aus dem Jahres-Heizwärmebedarf
    /// </summary>
    private void HeatingEnergyToHeatLoadGui()
    {
      // Applies only when the user enters the yearly heating energy. In that case the heat load is
      // derived from it.
      if (TmD.HeatingUserInputHeatload) return;

      blockEvent = true;
      // The wait cursor is skipped during LoadValues and is otherwise reset after the calculation.
      if (!inAdjust)
        iMainPresenter.SetCursorWaiting();
      // The service returns the nominal heat load in watts, which is divided by 1000 for the kW
      // editor.
      double dHeatingLoadNominal = new ThermalSystemService().SetHeatLoadFromHeatingEnergy(ThermalModel);

      Decimal min = numHeatingRodPower.Minimum;
      Decimal max = numHeatingRodPower.Maximum;
      // The lower bound is applied first and the full clip second. For example, 500 W gives 0.5
      // kW, which is below the minimum of 1 and is shown as 1.
      Decimal n = (Decimal)(dHeatingLoadNominal / 1000) < min ? min : (Decimal)(dHeatingLoadNominal / 1000);
      numHeatingRodPower.Value = n > max ? max : n < min ? min : n;

      if (!inAdjust)
        iMainPresenter.SetCursorDefault();
      blockEvent = false;
    }

    /// <summary>
    /// Berechnung des Jahres-Heizwärmebedarfs aus Heizlast
    /// </summary>
    private void HeatLoadToHeatingEnergyGui()
    {
      // Applies only when the user enters the heat load. The yearly energy is derived from it.
      if (!TmD.HeatingUserInputHeatload) return;
      if (!inAdjust)
        iMainPresenter.SetCursorWaiting();

      // This method sets no blockEvent of its own. When it is called from UpdateHeatDemandGui, the
      // caller's flag covers the assignment to numHeatingEnergy.
      Decimal eHeating = (Decimal)new ThermalSystemService().SetHeatingEnergyFromHeatLoad(ThermalModel);

      Decimal min = numHeatingEnergy.Minimum;
      Decimal max = numHeatingEnergy.Maximum;
      // The service result is clipped into the editor range of 1 to 100,000,000.
      numHeatingEnergy.Value = eHeating > max ? max : eHeating < min ? min : eHeating;
      if (!inAdjust)
        iMainPresenter.SetCursorDefault();
    }
    #endregion

    #region Änderungs-Events
    #region Speicher

    /// <summary>
    /// Anzeige der Regelung für Pufferspeicher oder Brauchwasserspeicher
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Stufenlose Leistungsregelung
    /// </remarks>
    private void rbtnSteplessPowerOutput_CheckedChanged(object sender, EventArgs e)
    {
      // This handler has no inAdjust guard. During LoadValues it writes back the same flag that
      // was just read, because both buttons are set from that value.
      TmD.StorageTankHasHeatingRodSteplessPowerOutput = rbtnSteplessPowerOutput.Checked;
      UpdateStorageGui();
    }

    /// <summary>
    /// Anzeige der Regelung für Pufferspeicher oder Brauchwasserspeicher
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Abgestufte Leistungsregelung
    /// </remarks>
    private void rbtnStepControl_CheckedChanged(object sender, EventArgs e)
    {
      // This is the mirror of the stepless handler: checking stepped control clears the stepless
      // flag, and the stage field is re-enabled through UpdateStorageGui.
      TmD.StorageTankHasHeatingRodSteplessPowerOutput = !rbtnStepControl.Checked;
      UpdateStorageGui();
    }

    private void numHeatingRodPowerGui_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust || blockEvent)
        return;
      // The power is converted from kW to W and spread evenly over the existing steps. Step i gets
      // (i+1)/n of the maximum, so 6 kW with 3 steps gives 2000, 4000 and 6000 W. The number of
      // steps is not changed here.
      double power = (double)numHeatingElementPower.Value * 1000;
      for (int i = 0, n = TmD.StorageTankHeatingRodPowerSteps.Length; i < n; i++)
        TmD.StorageTankHeatingRodPowerSteps[i] = (((i + 1) * 1.0) / n) * power;
      UpdateStorageGui();
      ErrorController.Instance.CollectErrorsAndSend();
    }

    private void numNumberOfSteps_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust || blockEvent)
        return;
      // A new array is sized from the stage editor and filled with the same even split. For
      // example, 4 stages at 8 kW give 2000, 4000, 6000 and 8000 W.
      TmD.StorageTankHeatingRodPowerSteps = new double[(int)numHeatingElementStages.Value];
      double power = (double)numHeatingElementPower.Value * 1000;
      for (int i = 0, n = TmD.StorageTankHeatingRodPowerSteps.Length; i < n; i++)
        TmD.StorageTankHeatingRodPowerSteps[i] = (((i + 1) * 1.0) / n) * power;
      UpdateStorageGui();
    }

    private void UpdateDiameterGui()
    {
      // Shows TmD.StorageTankDiameter rounded to two decimals, after the RS_Radius text.
      lblDiameterGui.Text = string.Format("{0} {1:0.#0}", Resources.Properties.Resources.RS_Radius, Math.Round(TmD.StorageTankDiameter, 2));
    }

    /// <summary>
    /// Änderungen vom @numVolumeGui
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Ermittlung des Volumens für runden Speicher
    /// </remarks>
    private void numVolumeGui_ValueChanged_1(object sender, EventArgs e)
    {
      if (inAdjust)
        return;

      double volume = (double)numStorageVolume.Value;
      // Inverts the volume formula from LoadValues: d = √(4/π · V / h), with litres converted to
      // m³. For example, 424 L at a height of 1.5 m gives about 0.6 m. The height is kept and only
      // the diameter changes.
      TmD.StorageTankDiameter = Math.Sqrt(1.2732395447351628 * volume / 1000.0 / TmD.StorageTankHeight);
      UpdateDiameterGui();
      ErrorController.Instance.CollectErrorsAndSend();
    }

    /// <summary>
    /// Methode gibt geänderten Wert zurück bzw stellt das entsprechene Label ein.
    /// </summary>
    private void numHeightGui_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      // A new height keeps the entered volume, so the diameter is recomputed from the same formula
      // as in the volume handler.
      TmD.StorageTankHeight = (double)numStorageHeight.Value;

      double volume = (double)numStorageVolume.Value;
      TmD.StorageTankDiameter = Math.Sqrt(1.2732395447351628 * volume / 1000.0 / TmD.StorageTankHeight);

      UpdateDiameterGui();
      ErrorController.Instance.CollectErrorsAndSend();
    }
    /// <summary>
    /// Geändert der Wert vom @numIsolationGui
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Speicherdämmung
    /// </remarks>
    private void numIsolationGui_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      // Millimetres from the editor are stored as metres, so 100 becomes 0.1.
      TmD.StorageTankIsolationThickness = (double)numInsulationThickness.Value/1000;
    }

    /// <summary>
    /// Geändert:: numRoomTemp
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Temperatur im beheizten Seitenraum
    /// </remarks>
    private void numRoomTemp_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      TmD.StorageTankMeanTemperatureInHeatedSideRooms = (double)numAmbientTemperature.Value;
      ErrorController.Instance.CollectErrorsAndSend();
    }

    /// <summary>
    /// Änderungen vom @numTemperatureForBoiler
    /// </summary>
    private void numTemperatureForBoiler_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      TmD.StorageTankMaxTemperatureForBoiler = (double)numMaxTemperatureForBoiler.Value;
    }

    /// <summary>
    /// Änderungen vom @numTemperature
    /// </summary>
    private void numTemperature_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      TmD.StorageTankMaxTemperatureForHeatingRod = (double)numMaxTemperatureForHeatingElement.Value;
    }

    /// <summary>
    /// Änderungen vom @checkLegionella
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Legionellenabtötung aktiviert
    /// </remarks>
    private void checkLegionella_CheckedChanged(object sender, EventArgs e)
    {
      // The on and off buttons both drive the same flag. Whichever button raises the event, the
      // flag ends up equal to the on button's state, and the dependent editors are then re-enabled
      // or disabled.
      if (inAdjust)
        return;
      TmD.StorageTankIsLegionellaControlActive = radLegionellaSwitchOn.Checked;
      BeschalbarkeitLegionellenProgrammGui();
    }

    /// <summary>
    /// Änderungen vom @checkBoxLegionella
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Legionellenabtötung deaktiviert
    /// </remarks>
    private void checkBoxLegionella_CheckedChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      TmD.StorageTankIsLegionellaControlActive = !radLegionellaSwitchOff.Checked;
      BeschalbarkeitLegionellenProgrammGui();
    }

    /// <summary>
    /// Änderungen vom @numRoomTempLegionella
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Solltemperatur bei Legionellenabtötung
    /// </remarks>
    private void numRoomTempLegionella_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      TmD.StorageTankLegionellaTargetTemperature = (double)numLegionellaTemperature.Value;
    }

    /// <summary>
    /// Änderungen vom @dateTimeControlStart
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Beginn des Tages zur Legionellenabtötung
    /// </remarks>
    private void dateTimeControlStart_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      // Reverses the load conversion: the picker value minus _luckyDate gives the start time in
      // seconds.
      TmD.StorageTankLegionellaControlStartTime = (int)(hpLegionellaTime.Value - _luckyDate).TotalSeconds;
    }

    private void comboBoxCounter_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      // Days are converted to seconds, so 7 becomes 604800.
      TmD.StorageTankLegionellaControlInterval = (int)cmbLegionellaIntervall.SelectedValue * 24 * 3600;
    }


    /// <summary>
    /// Aktivierung der Optionen @numRoomTempLegionella, @dateTimeControlStart
    /// </summary>
    /// <remarks>
    /// <para>für PSpeicher</para>
    /// zs: Bestimmung der Aktivierung
    /// </remarks>
    private void BeschalbarkeitLegionellenProgrammGui()
    {
      // The legionella temperature, start time and interval can only be edited while the
      // legionella program is active.
      numLegionellaTemperature.Enabled = TmD.StorageTankIsLegionellaControlActive;
      hpLegionellaTime.Enabled = TmD.StorageTankIsLegionellaControlActive;
      cmbLegionellaIntervall.Enabled = TmD.StorageTankIsLegionellaControlActive;
    }
    #endregion

    #region Warmwasserbedarf 
    /// <summary>
    /// Methode speichert Änderungen im Item für
    /// Warmwasserbedarf bzw nach Profil im Ergebnisbereich.
    /// </summary>
    private void numYearlyWarmWaterDemand_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
     
      // kWh from the editor are stored as joules. The total-demand labels and the status panel are
      // then refreshed.
      TmD.WarmWaterProfileYearlyEnergyDemand = (double)numDHWAnnualConsumption.Value * 3.6e6;

      GesamtWaermeBedarfGui();
      base.UpdateStatusPanel();
      ErrorController.Instance.CollectErrorsAndSend();
    }

    private void cbWarmwaterProfil_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (inAdjust)
        return;
      // The selected value is used as a profile id, and _reader returns the profile object stored
      // in the model.
      TmD.WarmwaterProfile = _reader.GetProfile( (string)cmbConsumptionProfile.SelectedValue);
      base.UpdateStatusPanel();
    }

    #endregion

    #region Heizung


    /// <summary>
    /// Änderung des Wertes vom Obj @numeditNightTempDecrease anpassen.
    /// </summary>
    private void SetNightModeActiveGui()
    {
      // Only the temperature decrease and the start and end pickers follow the night-lowering
      // flag. The inactive-period pickers are not changed here.
      bool active = TmD.HeatingProfileIsNightTemperatureLowered;
      numNocturnalLoweringTemperature.Enabled = active;
      hpNocturnalLoweringStart.Enabled = active;
      hpNocturnalLoweringEnd.Enabled = active;
    }

    /// <summary>
    /// Änderungen vom @numRoomTempGui, @numHeatingThresholdGui
    /// </summary>
    /// <remarks>
    /// <para>für PHeizung</para>
    /// zs: Raumtemperatur, Grenzwert für Beginn der Heizperiode
    /// </remarks>
    private void numRoomTempGui_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust || blockEvent)
        return;
      // Temperatures are compared in kelvin. The standard outside temperature and the heating
      // limit must each stay below the room temperature. If either is not, it is set to 1 K below
      // it, so a room temperature of 18 °C with a limit of 20 °C moves the limit to 17 °C.
      double tRoom = (double)numRoomTemperature.Value + 273.15;
      double tHTG = (double)numHeatingLimitTemperature.Value + 273.15;
      if ((double)numStandardOutsideTemperature.Value + 273.15 >= tRoom)
      {
        TmD.HeatingProfileTAmbNominal = (double)numRoomTemperature.Value + 273.15 - 1;
        numStandardOutsideTemperature.Value = (decimal)(TmD.HeatingProfileTAmbNominal - 273.15);
      }
      if (tHTG >= tRoom)
      {
        TmD.HeatingProfileTHeatingThreshold = (double)numRoomTemperature.Value + 273.15 - 1;
        numHeatingLimitTemperature.Value = (decimal)(TmD.HeatingProfileTHeatingThreshold - 273.15);
      }
      // The room temperature is stored only after both dependent values have been adjusted.
      TmD.HeatingProfileTRoomNominal = (double)numRoomTemperature.Value + 273.15;

      // Starts the asynchronous recalculation without waiting for it. Error collection then runs
      // straight away.
      numericEditorValueChanged(sender, e);
      ErrorController.Instance.CollectErrorsAndSend();
    }

    /// <summary>
    /// Änderungen vom @numDecreaseGui
    /// </summary>
    /// <remarks>
    /// <para>für PHeizung</para>
    /// zs: Erniedrigung der Raumtemperatur für Nachtbetrieb
    /// </remarks>
    private void numDecreaseGui_ValueChanged(object sender, EventArgs e)
    {
      if (inAdjust || blockEvent)
        return;
      // The night decrease is a temperature difference, so it is stored without a kelvin offset.
      TmD.HeatingProfileDeltaTRoomNight = (double)numNocturnalLoweringTemperature.Value;

      numericEditorValueChanged(sender, e);
      ErrorController.Instance.CollectErrorsAndSend();
    }
    #endregion
    #endregion
    #endregion
  }
}
