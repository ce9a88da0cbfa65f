// Written for the build: the ucThermalSystem.Designer.cs shipped with this part sets up
// the members of another control, and no designer for the controls declared in ucThermalSystem.cs
// exists in any part. This creates those declared controls in a plain layout: the section tree on the
// left, the section group boxes (label | value rows) on the right.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using BravoMex.Infrastructure.Common.Forms;
using BravoMex.Infrastructure.Common.GUI.CustomControls;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucThermalSystem
    {
        /// <summary>
        /// InitializeComponent only builds and places controls; no handlers are wired here, so
        /// InitializeControllers has to run separately.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            openFileDialog = new OpenFileDialog();
            toolTip = new ToolTip(components);
            splitContainer = new SplitContainer();
            treeController = new AlsavexTreeView();
            tlpMain = new TableLayoutPanel();
            flpSections = new FlowLayoutPanel();

            // Thermal configuration
            grpThermalConfiguration = new AlsavexGroupBox();
            pnlThermalConfiguration = new Panel();
            lblThermalConfiguration = new Label();
            cmbBoilerClass = new ComboBox();

            // Storage tank
            grpStorageTank = new AlsavexGroupBox();
            tlpStorageTank = new TableLayoutPanel();
            lblStorageVolume = new Label();
            pnlStorageVolume = new Panel();
            numStorageVolume = new AlsavexNumericEditor();
            lblStorageLiter = new Label();
            lblStorageHeight = new Label();
            pnlStorageHeight = new Panel();
            numStorageHeight = new AlsavexNumericEditor();
            lblStorageHeightUnit = new Label();
            lblInsulationThickness = new Label();
            pnlInsulationThickness = new Panel();
            numInsulationThickness = new AlsavexNumericEditor();
            lblInsulationThicknessUnit = new Label();
            lblAmbientTemperature = new Label();
            pnlAmbientTemperature = new Panel();
            numAmbientTemperature = new AlsavexNumericEditor();
            lblAmbientTemperatureUnit = new Label();
            lblMaxTemperatureForBoiler = new Label();
            pnlMaxTemperatureForBoiler = new Panel();
            numMaxTemperatureForBoiler = new AlsavexNumericEditor();
            lblMaxTemperatureForBoilerUnit = new Label();
            lblMaxTemperatureForHeatingElement = new Label();
            pnlMaxTemperatureForHeatingElement = new Panel();
            numMaxTemperatureForHeatingElement = new AlsavexNumericEditor();
            lblMaxTemperatureForHeatingElementUnit = new Label();
            lblLegionellaSwitchOn = new Label();
            pnlLegionellaSwitch = new Panel();
            radLegionellaSwitchOn = new RadioButton();
            radLegionellaSwitchOff = new RadioButton();
            lblLegionellaTemperature = new Label();
            pnlLegionellaTemperature = new Panel();
            numLegionellaTemperature = new AlsavexNumericEditor();
            lblLegionellaTemperatureUnit = new Label();
            lblLegionellaTime = new Label();
            pnlLegionellaTime = new Panel();
            hpLegionellaTime = new AlsavexHourPicker();
            lblLegionellaIntervall = new Label();
            cmbLegionellaIntervall = new ComboBox();
            lblStorageTankNote = new Label();

            // Heating element
            grpHeatingElement = new AlsavexGroupBox();
            tlpHeatingElement = new TableLayoutPanel();
            lblHeatingElementAvailable = new Label();
            pnlHeatingElementAvailable = new Panel();
            radHeatingElementAvailable = new RadioButton();
            radHeatingElementNotAvailable = new RadioButton();
            lblHeatingElementPower = new Label();
            pnlHeatingElementPower = new Panel();
            numHeatingElementPower = new AlsavexNumericEditor();
            lblHeatingElementPowerUnit = new Label();
            lblHeatingElementStages = new Label();
            numHeatingElementStages = new AlsavexNumericEditor();
            lblHeatingElementNote = new Label();

            // Domestic hot water
            grpDomesticHotWater = new AlsavexGroupBox();
            tlpDomesticHotWater = new TableLayoutPanel();
            lblDHWAnnualConsumption = new Label();
            pnlDHWAnnualConsumption = new Panel();
            numDHWAnnualConsumption = new AlsavexNumericEditor();
            lblDHWAnnualConsumptionUnit = new Label();
            lblDHWProfile = new Label();
            cmbConsumptionProfile = new ComboBox();

            // Heating
            grpHeating = new AlsavexGroupBox();
            pnlHeating = new Panel();
            tlpHeating = new TableLayoutPanel();
            lblHeatingLoadAndHeatingDemandInput = new Label();
            pnlHeatingLoadAndHeatingDemandInput = new Panel();
            pnlHeatingInputSelection = new Panel();
            radHeatingLoadInput = new RadioButton();
            radHeatingDemandInput = new RadioButton();
            lblHeatingSetting = new Label();
            numHeatingSetting = new AlsavexNumericEditor();
            pnlHeatingLoadOrDemand = new Panel();
            numHeatingLoadOrDemand = new AlsavexNumericEditor();
            lblHeatingLoadOrDemandUnit = new Label();
            lblRoomTemperature = new Label();
            pnlRoomTemperature = new Panel();
            numRoomTemperature = new AlsavexNumericEditor();
            lblRoomTemperatureUnit = new Label();
            lblHeatingLimitTemperature = new Label();
            pnlHeatingLimitTemperature = new Panel();
            numHeatingLimitTemperature = new AlsavexNumericEditor();
            lblHeatingLimitTemperatureUnit = new Label();
            lblFloorArea = new Label();
            pnlFloorArea = new Panel();
            numFloorArea = new AlsavexNumericEditor();
            lblFloorAreaUnit = new Label();
            lblStandardOutsideTemperature = new Label();
            pnlStandardOutsideTemperature = new Panel();
            numStandardOutsideTemperature = new AlsavexNumericEditor();
            lblStandardOutsideTemperatureUnit = new Label();
            lblNocturnalLowering = new Label();
            pnlNocturnalLowering = new Panel();
            radBtnYesNocturnalLowering = new RadioButton();
            radBtnNoNocturnalLowering = new RadioButton();
            lblNocturnalLoweringTemperature = new Label();
            pnlNocturnalLoweringTemperature = new Panel();
            numNocturnalLoweringTemperature = new AlsavexNumericEditor();
            lblNocturnalLoweringTemperatureUnit = new Label();
            pnlNocturnalLoweringTimes = new Panel();
            lblNocturnalLoweringStartTime = new Label();
            hpNocturnalLoweringStart = new AlsavexHourPicker();
            lblNocturnalLoweringEndTime = new Label();
            hpNocturnalLoweringEnd = new AlsavexHourPicker();
            lblNocturnalLoweringInactive = new Label();
            pnlNocturnalLoweringInactive = new Panel();
            lblNocturnalLoweringFrom = new Label();
            hpNocturnalLoweringInactiveFrom = new AlsavexHourPicker();
            lblNocturnalLoweringTo = new Label();
            hpNocturnalLoweringInactiveTo = new AlsavexHourPicker();
            lblNocturnalLoweringNote = new Label();
            lblHeatingNote = new Label();

            // Boiler
            grpBoiler = new AlsavexGroupBox();
            tlpBoiler = new TableLayoutPanel();
            lblKindOfBoiler = new Label();
            pnlKindOfBoiler = new Panel();
            radKindOfBoilerOilCondensingBoiler = new RadioButton();
            radKindOfBoilerGasCondensingBoiler = new RadioButton();
            radKindOfBoilerWood = new RadioButton();
            lblBoilerIsAbleToDeliver = new Label();
            lblBoilerWarning = new Label();
            lblBoilerNote = new Label();

            // Heat pump
            grpWaermepumpe = new AlsavexGroupBox();
            tlpWaermepumpe = new TableLayoutPanel();
            lblNominalHeatPower = new Label();
            pnlNominalHeatPower = new Panel();
            numNominalHeatPower = new AlsavexNumericEditor();
            lblNominalHeatPowerUnit = new Label();
            lblWaermepumpenTyp = new Label();
            cmbEffizienz = new ComboBox();
            lblWaermepumpenBetriebsart = new Label();
            pnlWaermepumpenBetriebsart = new Panel();
            rbWaermepumpenbetriebsartStandard = new RadioButton();
            rbWaermepumpenbetriebsartPvOptimiert = new RadioButton();
            lblWaermepumpeSperrzeiten = new Label();
            pnlWaermepumpeSperrzeiten = new Panel();
            rbWaermepumpeSperrzeitenYes = new RadioButton();
            rbWaermepumpeSperrzeitenNo = new RadioButton();
            lblWaermepumpeAnzahlSperrzeiten = new Label();
            numAnzahlSperrzeiten = new AlsavexNumericEditor();
            lblSperrzeitenBeginn = new Label();
            lblSperrzeitenEnde = new Label();
            hpSperrzeit1Beginn = new AlsavexHourPicker();
            hpSperrzeit1Ende = new AlsavexHourPicker();
            pnlSperrzeit2 = new Panel();
            hpSperrzeit2Beginn = new AlsavexHourPicker();
            hpSperrzeit2Ende = new AlsavexHourPicker();
            pnlSperrzeit3 = new Panel();
            hpSperrzeit3Beginn = new AlsavexHourPicker();
            hpSperrzeit3Ende = new AlsavexHourPicker();
            lblSperrzeitenNote = new Label();
            lblWaermepumpeNote = new Label();

            SuspendLayout();

            // Value panels: their controls side by side from the left.
            FillPanel(pnlThermalConfiguration, lblThermalConfiguration, cmbBoilerClass);
            FillPanel(pnlStorageVolume, numStorageVolume, lblStorageLiter);
            FillPanel(pnlStorageHeight, numStorageHeight, lblStorageHeightUnit);
            numStorageHeight.DecimalPlaces = 1; // LoadValues gives the height a lowest value of 0.1 m
            FillPanel(pnlInsulationThickness, numInsulationThickness, lblInsulationThicknessUnit);
            FillPanel(pnlAmbientTemperature, numAmbientTemperature, lblAmbientTemperatureUnit);
            FillPanel(pnlMaxTemperatureForBoiler, numMaxTemperatureForBoiler, lblMaxTemperatureForBoilerUnit);
            FillPanel(pnlMaxTemperatureForHeatingElement, numMaxTemperatureForHeatingElement, lblMaxTemperatureForHeatingElementUnit);
            FillPanel(pnlLegionellaSwitch, radLegionellaSwitchOn, radLegionellaSwitchOff);
            FillPanel(pnlLegionellaTemperature, numLegionellaTemperature, lblLegionellaTemperatureUnit);
            FillPanel(pnlLegionellaTime, hpLegionellaTime);
            FillPanel(pnlHeatingElementAvailable, radHeatingElementAvailable, radHeatingElementNotAvailable);
            FillPanel(pnlHeatingElementPower, numHeatingElementPower, lblHeatingElementPowerUnit);
            numHeatingElementPower.DecimalPlaces = 2; // LoadValues gives the power a lowest value of 0.01 kW
            FillPanel(pnlDHWAnnualConsumption, numDHWAnnualConsumption, lblDHWAnnualConsumptionUnit);
            FillPanel(pnlHeatingInputSelection, radHeatingLoadInput, radHeatingDemandInput);
            FillPanel(pnlHeatingLoadAndHeatingDemandInput, pnlHeatingInputSelection);
            FillPanel(pnlHeatingLoadOrDemand, numHeatingLoadOrDemand, lblHeatingLoadOrDemandUnit);
            FillPanel(pnlRoomTemperature, numRoomTemperature, lblRoomTemperatureUnit);
            FillPanel(pnlHeatingLimitTemperature, numHeatingLimitTemperature, lblHeatingLimitTemperatureUnit);
            FillPanel(pnlFloorArea, numFloorArea, lblFloorAreaUnit);
            FillPanel(pnlStandardOutsideTemperature, numStandardOutsideTemperature, lblStandardOutsideTemperatureUnit);
            FillPanel(pnlNocturnalLowering, radBtnYesNocturnalLowering, radBtnNoNocturnalLowering);
            FillPanel(pnlNocturnalLoweringTemperature, numNocturnalLoweringTemperature, lblNocturnalLoweringTemperatureUnit);
            FillPanel(pnlNocturnalLoweringTimes, lblNocturnalLoweringStartTime, hpNocturnalLoweringStart, lblNocturnalLoweringEndTime, hpNocturnalLoweringEnd);
            FillPanel(pnlNocturnalLoweringInactive, lblNocturnalLoweringFrom, hpNocturnalLoweringInactiveFrom, lblNocturnalLoweringTo, hpNocturnalLoweringInactiveTo);
            FillPanel(pnlKindOfBoiler, radKindOfBoilerOilCondensingBoiler, radKindOfBoilerGasCondensingBoiler, radKindOfBoilerWood);
            FillPanel(pnlNominalHeatPower, numNominalHeatPower, lblNominalHeatPowerUnit);
            FillPanel(pnlWaermepumpenBetriebsart, rbWaermepumpenbetriebsartStandard, rbWaermepumpenbetriebsartPvOptimiert);
            FillPanel(pnlWaermepumpeSperrzeiten, rbWaermepumpeSperrzeitenYes, rbWaermepumpeSperrzeitenNo);
            FillPanel(pnlSperrzeit2, hpSperrzeit2Beginn, hpSperrzeit2Ende);
            FillPanel(pnlSperrzeit3, hpSperrzeit3Beginn, hpSperrzeit3Ende);

            // Sections: one label | value row after the other.
            FillTable(tlpStorageTank,
                lblStorageVolume, pnlStorageVolume,
                lblStorageHeight, pnlStorageHeight,
                lblInsulationThickness, pnlInsulationThickness,
                lblAmbientTemperature, pnlAmbientTemperature,
                lblMaxTemperatureForBoiler, pnlMaxTemperatureForBoiler,
                lblMaxTemperatureForHeatingElement, pnlMaxTemperatureForHeatingElement,
                lblLegionellaSwitchOn, pnlLegionellaSwitch,
                lblLegionellaTemperature, pnlLegionellaTemperature,
                lblLegionellaTime, pnlLegionellaTime,
                lblLegionellaIntervall, cmbLegionellaIntervall,
                lblStorageTankNote, null);
            FillTable(tlpHeatingElement,
                lblHeatingElementAvailable, pnlHeatingElementAvailable,
                lblHeatingElementPower, pnlHeatingElementPower,
                lblHeatingElementStages, numHeatingElementStages,
                lblHeatingElementNote, null);
            FillTable(tlpDomesticHotWater,
                lblDHWAnnualConsumption, pnlDHWAnnualConsumption,
                lblDHWProfile, cmbConsumptionProfile);
            FillTable(tlpHeating,
                lblHeatingLoadAndHeatingDemandInput, pnlHeatingLoadAndHeatingDemandInput,
                lblHeatingSetting, pnlHeatingLoadOrDemand,
                null, numHeatingSetting,
                lblRoomTemperature, pnlRoomTemperature,
                lblHeatingLimitTemperature, pnlHeatingLimitTemperature,
                lblFloorArea, pnlFloorArea,
                lblStandardOutsideTemperature, pnlStandardOutsideTemperature,
                lblNocturnalLowering, pnlNocturnalLowering,
                lblNocturnalLoweringTemperature, pnlNocturnalLoweringTemperature,
                null, pnlNocturnalLoweringTimes,
                lblNocturnalLoweringInactive, pnlNocturnalLoweringInactive,
                lblNocturnalLoweringNote, null,
                lblHeatingNote, null);
            FillTable(tlpBoiler,
                lblKindOfBoiler, pnlKindOfBoiler,
                lblBoilerIsAbleToDeliver, null,
                lblBoilerWarning, null,
                lblBoilerNote, null);
            FillTable(tlpWaermepumpe,
                lblNominalHeatPower, pnlNominalHeatPower,
                lblWaermepumpenTyp, cmbEffizienz,
                lblWaermepumpenBetriebsart, pnlWaermepumpenBetriebsart,
                lblWaermepumpeSperrzeiten, pnlWaermepumpeSperrzeiten,
                lblWaermepumpeAnzahlSperrzeiten, numAnzahlSperrzeiten,
                lblSperrzeitenBeginn, lblSperrzeitenEnde,
                hpSperrzeit1Beginn, hpSperrzeit1Ende,
                null, pnlSperrzeit2,
                null, pnlSperrzeit3,
                lblSperrzeitenNote, null,
                lblWaermepumpeNote, null);
            pnlHeating.AutoSize = true;
            pnlHeating.Dock = DockStyle.Fill;
            pnlHeating.Controls.Add(tlpHeating);

            FillGroup(grpThermalConfiguration, pnlThermalConfiguration);
            FillGroup(grpStorageTank, tlpStorageTank);
            FillGroup(grpHeatingElement, tlpHeatingElement);
            FillGroup(grpWaermepumpe, tlpWaermepumpe);
            FillGroup(grpDomesticHotWater, tlpDomesticHotWater);
            FillGroup(grpHeating, pnlHeating);
            FillGroup(grpBoiler, tlpBoiler);

            flpSections.AutoScroll = true;
            flpSections.Dock = DockStyle.Fill;
            flpSections.FlowDirection = FlowDirection.TopDown;
            flpSections.WrapContents = false;
            flpSections.Controls.AddRange(new Control[] { grpThermalConfiguration, grpStorageTank, grpHeatingElement, grpWaermepumpe, grpDomesticHotWater, grpHeating, grpBoiler });

            tlpMain.ColumnCount = 1;
            tlpMain.RowCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Controls.Add(flpSections, 0, 0);

            treeController.Dock = DockStyle.Fill;
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.FixedPanel = FixedPanel.Panel1;
            splitContainer.SplitterDistance = 200;
            splitContainer.Panel1.Controls.Add(treeController);
            splitContainer.Panel2.Controls.Add(tlpMain);

            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer);
            Name = "ucThermalSystem";
            Size = new Size(900, 600);
            ResumeLayout(false);
        }

        /// <summary>
        /// Wires the handlers after the tree has been built (so the first selection made in
        /// InitializeTree is not seen): selecting a section shows its group (ucThermalSystem.LoadAndChangeEvents.cs).
        /// </summary>
        private void InitializeControllers()
        {
            treeController.AfterSelect += tvThermalSystem_AfterSelect;
            // The edits of the sections (ucThermalSystem.LoadAndChangeEvents.cs): wired after InitializeData has filled
            // the lists, and quiet while LoadValues fills the controls (inAdjust).
            cmbBoilerClass.SelectedIndexChanged += cmbSystemKonfigAnzeige_SelectedIndexChanged;
            numStorageVolume.ValueChanged += numVolumeGui_ValueChanged_1;
            numStorageHeight.ValueChanged += numHeightGui_ValueChanged;
            numInsulationThickness.ValueChanged += numIsolationGui_ValueChanged;
            numAmbientTemperature.ValueChanged += numRoomTemp_ValueChanged;
            numMaxTemperatureForBoiler.ValueChanged += numTemperatureForBoiler_ValueChanged;
            numMaxTemperatureForHeatingElement.ValueChanged += numTemperature_ValueChanged;
            radLegionellaSwitchOn.CheckedChanged += checkLegionella_CheckedChanged;
            // Checking one of these two radio buttons unchecks the other, so one switch raises
            // CheckedChanged on both and both handlers run.
            radLegionellaSwitchOff.CheckedChanged += checkBoxLegionella_CheckedChanged;
            numLegionellaTemperature.ValueChanged += numRoomTempLegionella_ValueChanged;
            hpLegionellaTime.ValueChanged += dateTimeControlStart_ValueChanged;
            cmbLegionellaIntervall.SelectedValueChanged += comboBoxCounter_ValueChanged;
            numHeatingElementPower.ValueChanged += numHeatingRodPowerGui_ValueChanged;
            numHeatingElementStages.ValueChanged += numNumberOfSteps_ValueChanged;
            numDHWAnnualConsumption.ValueChanged += numYearlyWarmWaterDemand_ValueChanged;
            cmbConsumptionProfile.SelectedIndexChanged += cbWarmwaterProfil_SelectedIndexChanged;
            numRoomTemperature.ValueChanged += numRoomTempGui_ValueChanged;
            numNocturnalLoweringTemperature.ValueChanged += numDecreaseGui_ValueChanged;
        }

        /// <summary>
        /// Puts the controls into the panel side by side, the first on the left.
        /// </summary>
        private static void FillPanel(Panel panel, params Control[] controls)
        {
            // The panel is not auto-sized, so this height of 26 is the one its auto-sized table
            // row goes by; the Fill dock then stretches it across the value column.
            panel.Height = 26;
            panel.Dock = DockStyle.Fill;
            // With DockStyle.Left, the control added last is docked first and sits furthest left.
            // Adding in reverse therefore puts controls[0] on the left: for (numStorageVolume,
            // lblStorageLiter) the unit label is added first and the editor ends up left of it.
            for (int i = controls.Length - 1; i >= 0; i--)
            {
                controls[i].Dock = DockStyle.Left;
                if (controls[i] is Label label)
                {
                    // Auto-sizing keeps a left-docked label only as wide as its text, so the next
                    // control sits right after it.
                    label.AutoSize = true;
                    label.TextAlign = ContentAlignment.MiddleLeft;
                }
                panel.Controls.Add(controls[i]);
            }
        }

        /// <summary>
        /// Puts the controls into a two-column table, given as label, value pairs (either may be null).
        /// </summary>
        private static void FillTable(TableLayoutPanel table, params Control[] pairs)
        {
            // The label column has a fixed 260 width and the value column takes the rest, so
            // labels line up across every section box.
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // The pairs must come in an even count. An odd count would leave the last label out of
            // the row count and pairs[i + 1] would throw. For example, 4 controls in
            // tlpDomesticHotWater give 2 rows.
            table.RowCount = pairs.Length / 2;
            table.AutoSize = true;
            table.Dock = DockStyle.Fill;
            for (int i = 0; i < pairs.Length; i += 2)
            {
                // Every row auto-sizes to its tallest control, so notes and panels of any height
                // fit.
                table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                if (pairs[i] != null)
                {
                    pairs[i].Dock = DockStyle.Fill;
                    if (pairs[i] is Label label)
                    {
                        label.AutoSize = true;
                        label.TextAlign = ContentAlignment.MiddleLeft;
                    }
                    table.Controls.Add(pairs[i], 0, i / 2);
                    // A label with no value, as in the note rows, spans both columns so long text
                    // can use the full width.
                    if (pairs[i + 1] == null)
                    {
                        table.SetColumnSpan(pairs[i], 2);
                    }
                }
                // A null label leaves column 0 of that row empty, which places the value under the
                // row above, as numHeatingSetting sits under pnlHeatingLoadOrDemand.
                if (pairs[i + 1] != null)
                {
                    table.Controls.Add(pairs[i + 1], 1, i / 2);
                }
            }
        }

        /// <summary>
        /// Puts the section content into its group box.
        /// </summary>
        private static void FillGroup(GroupBox group, Control content)
        {
            // The box keeps its content's height but is never narrower than 640, so all sections
            // in the top-down flow share at least that width.
            group.AutoSize = true;
            group.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            group.MinimumSize = new Size(640, 0);
            // The content fills the box inside its border and caption.
            content.Dock = DockStyle.Fill;
            group.Controls.Add(content);
        }
    }
}
