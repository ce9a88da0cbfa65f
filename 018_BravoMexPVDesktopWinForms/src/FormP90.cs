using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.ProgramConfiguration;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormP90 : Form
    {
        /// <summary>
        /// Maps probability in percent to yield, filled by the calculator and read by exact key for
        /// 50, 90 and the custom value.
        /// </summary>
        private Dictionary<double, double> repartitionFunctionDefinition;
        /// <summary>
        /// True only when built with a simulated yearly energy; it switches every label and axis
        /// between kWh and relative units.
        /// </summary>
        private bool completeSimulationResults = false;

        /// <summary>
        /// With the default of 100 the curve reads as percent of the simulated yield rather than
        /// absolute energy.
        /// </summary>
        private double yearlyEnergy = 100; 

        private double p50Percent;
        private double p90Percent;
        private double pxPercent;

        private P90Model p90Model;
        private P90Calculator p90Calculator;

        /// <summary>
        /// Creates a Formular for the P90-model
        /// </summary>
        public FormP90(P90Model p90ModelModel)
        {
            InitializeComponent();
            yearlyEnergy = 100;
            completeSimulationResults = false;
            this.p90Model = p90ModelModel;

            // Both constructors must set yearlyEnergy, the result flag and the model first,
            // because the initial calculation reads all three.
            CompleteInitialization();
        }

        /// <summary>
        /// Creates a Formular for the P90-model
        /// </summary>
        public FormP90(P90Model p90ModelModel, double yearlyEnergy)
        {
            InitializeComponent();
            this.yearlyEnergy = yearlyEnergy;
            // Absolute kWh mode: the yields shown, the chart axis and the relative percentages all
            // derive from this energy.
            completeSimulationResults = true;
            this.p90Model = p90ModelModel;

            CompleteInitialization();
        }

        /// <summary>
        /// completion of initialization
        /// </summary>
        private void CompleteInitialization()
        {
            SetText();
            SetToolTips();

            GuiConfig.Instance.ConfigureControls(this);

            Text = Resources.RS_P90_ÜberschreitungswahrscheinlichkeitDesPrognostiziertenErtrags;
            labelCalculatedParametersForDefaultVariability.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
            labelApplyForEconomicCalculation.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;


            // The calculator must exist before UpdateView, because setting control values there
            // raises the change handlers that recalculate.
            p90Calculator = new P90Calculator();
            UpdateView();
            RecalculateValuesAndRefreshDisplay();
        }

        /// <summary>
        /// set texts
        /// </summary>
        private void SetText()
        {
            //buttons
            buttonOk.Text = Resources.RS_OK;
            buttonCancel.Text = Resources.RS_Abbrechen;

            copyToolStripMenuItem.Text = Resources.RS_Kopieren;

            //labels
            labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.Text = Resources.RS_VariabilitätDerGlobalstrahlung;
            labelUncertaintyOfSimulation.Text = Resources.RS_UnsicherheitDerSimulation;

            labelP90P10MetNormened.Text = Resources.RS_P10P90WerteAusKlimadaten + " " + "(WISE)";
            labelApplyForEconomicCalculation.Text = Resources.RS_FuerWirtschaftlichkeitsberechnungUebernehmen + " " + "(Ps-Housing)";
            labelMainProperties.Text = Resources.RS_Gesamtvariabilitaet;
            labelCalculatedParametersForDefaultVariability.Text = Resources.RS_ParameterZurVariabilitaetsbestimmung + " " + "(Annu)";
        }

        /// <summary>
        /// set tool tips
        /// </summary>
        private void SetToolTips()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(buttonHelp, Resources.RS_Hilfe);
        }

        /// <summary>
        /// updates the view
        /// </summary>
        private void UpdateView()
        {
            // With climate-data values the editable variability inputs are hidden, but they keep
            // their values and still feed the total variability.
            bool hasMeteoNormValues = p90Model.HasMeteoNormValues;
            tableLayoutPanelMeteoNorm.Visible = hasMeteoNormValues;
            tableLayoutPanelCompute.Visible = !hasMeteoNormValues;

            if (hasMeteoNormValues)
            {
                this.labelMeteoNormP10Value.Text = p90Model.GetP10MeteoNormText();
                this.labelMeteoNormP90Value.Text = p90Model.GetP90MeteoNormText();
            }
            else
            {
                // The model holds fractions and the editors show percent, so 0.0459 appears as
                // 4.59.
                this.numericUpDownOptionVariabilityGlobalRadiation.Value =
                    (decimal)(p90Model.Data.VariabilityGlobalIrradiation * 100);
                this.numericUpDownOptionVariabilitySimulation.Value = (decimal)(p90Model.Data.VariabilitySimulation * 100);
            }

            // Checking a radio button raises its CheckedChanged handler, so each branch triggers a
            // recalculation.
            if (p90Model.Data.P50P90PCustom == 50)
            {
                this.radioButtonRadiationP50.Checked = true;
            }
            else if (p90Model.Data.P50P90PCustom == 90)
            {
                this.radioButtonRadiationP90.Checked = true;
            }
            else
            {
                this.radioButtonRadiationOwn.Checked = true;
                // Any stored value other than 50 or 90 counts as custom and must fit the editor
                // range, which starts at 50.
                this.numericUpDownOwnValueForPx.Value = (decimal)p90Model.Data.P50P90PCustom;
            }


        }

        /// <summary>
        /// Writes the entered values back to the P90 model
        /// </summary>
        private void ConfigureInteractionCalculationProject()
        {
            // Runs only from OK, so Cancel leaves the model unchanged; values go back as
            // fractions, 4.59 becoming 0.0459.
            this.p90Model.Data.VariabilityGlobalIrradiation =
                    (double)this.numericUpDownOptionVariabilityGlobalRadiation.Value / 100;
            this.p90Model.Data.VariabilitySimulation = (double)this.numericUpDownOptionVariabilitySimulation.Value / 100;

            // The custom probability is stored as a plain number, so reopening with 50 or 90
            // selects the fixed buttons.
            this.p90Model.Data.P50P90PCustom = (this.radioButtonRadiationP50.Checked ? 50 :
                    (this.radioButtonRadiationP90.Checked ? 90 : (double)this.numericUpDownOwnValueForPx.Value));
        }

        /// <summary>
        /// Recalculates the variability and the repartition function and refreshes the display
        /// </summary>
        private void RecalculateValuesAndRefreshDisplay()
        {
            UpdateVariability();
            CalculateRepartionFunction();
            UpdateRadioButtons();
        }

        /// <summary>
        /// update radiobuttons
        /// </summary>
        private void UpdateRadioButtons()
        {
            // A custom value of 100 is shown as 99.99 in the sentence, matching the alert label
            // next to the editor.
            string percentValue =
                this.radioButtonRadiationP50.Checked ? "50" :
                    (this.radioButtonRadiationP90.Checked ? "90" :
                        (this.numericUpDownOwnValueForPx.Value < 100 ? this.numericUpDownOwnValueForPx.Value.ToString(CultureInfo.CurrentCulture) : 99.99.ToString(CultureInfo.CurrentCulture)));

            double absoluteYieldChoice =
                this.radioButtonRadiationP50.Checked ? this.p50Percent :
                    (this.radioButtonRadiationP90.Checked ? this.p90Percent : this.pxPercent);

            // Without simulation results the yield is relative, so the unit text changes from kWh
            // to percent of the simulated yield.
            string absoluteKwhChoiceString = (completeSimulationResults == true ? " kWh" : Resources.RS_P90_ProzentDesSimuliertenErtrags);

            // The yield is rounded to one decimal with group separators, so 1234.56 becomes
            // "1,234.6" in the current culture.
            string typeofsim = string.Format(Resources.RS_P90_IhrSystemLiefert, percentValue,
                    Math.Round(absoluteYieldChoice, 1).ToString("#,##0.0", CultureInfo.CurrentCulture) + " " + absoluteKwhChoiceString);


            if (completeSimulationResults)
            {
                typeofsim = typeofsim + " " + Resources.RS_DieErtraegeBeziehenSichAufLetzteSimulation;
            }

            labelSystemProductionIsProbable.Text = typeofsim;
        }

        /// <summary>
        /// update variability
        /// </summary>
        private void UpdateVariability()
        {
            double variabilityGlobalRadiation = (double)numericUpDownOptionVariabilityGlobalRadiation.Value / 100.0;
            double variabilitySimulation = (double)numericUpDownOptionVariabilitySimulation.Value / 100.0;


            double totalVariability = p90Calculator.GetTotalVariability(variabilityGlobalRadiation, variabilitySimulation);


            // The total comes back as a fraction and is shown in percent to two decimals, so
            // 0.0512 becomes "5.12%".
            labelSummarizedVariabilityValue.Text = Math.Round(totalVariability * 100, 2).ToString(CultureInfo.CurrentCulture) + "%";
        }

        /// <summary>
        /// calculate repartition function
        /// </summary>
        private void CalculateRepartionFunction()
        {
            // Rebuilt on every change, so the dictionary, labels and chart always reflect the
            // current inputs; the entered variabilities reach the model only on OK.
            P90Model entered = new P90Model { Data = { VariabilityGlobalIrradiation = (double)numericUpDownOptionVariabilityGlobalRadiation.Value / 100.0,
                VariabilitySimulation = (double)numericUpDownOptionVariabilitySimulation.Value / 100.0, P10MeteoNorm = p90Model.Data.P10MeteoNorm, P90MeteoNorm = p90Model.Data.P90MeteoNorm } };
            this.repartitionFunctionDefinition = this.p90Calculator.GenerateRepartitionFunction(this.yearlyEnergy, entered);

            p50Percent = repartitionFunctionDefinition[50.0];
            p90Percent = repartitionFunctionDefinition[90.0];
            // Works only because the change handler rounds the custom value to a whole number; a
            // fractional key would not be found.
            pxPercent = repartitionFunctionDefinition[(double)numericUpDownOwnValueForPx.Value];


            // The P50 yield is the reference, so the P50 label always reads 100 % in kWh mode.
            labelRadiationP50Value.Text = GetPercentYieldText(p50Percent, p50Percent);
            labelRadiationP90Value.Text = GetPercentYieldText(p50Percent, p90Percent);
            labelRadiationOwnValue.Text = GetPercentYieldText(p50Percent, pxPercent);

            //Create chart
            chart1.Series.Clear();

            // The chart is cleared and rebuilt each time, which also removes the series created by
            // the designer.
            Series measurements = new Series("Messwerte")
            {
                ChartType = SeriesChartType.Line
            };
            // Points are added in dictionary order, so the line runs in the calculator's insertion
            // order.
            foreach (KeyValuePair<double, double> kvp in repartitionFunctionDefinition)
            {
                measurements.Points.AddXY(kvp.Key, kvp.Value);
            }
            measurements.Color = ProgramManagement.Gui.Colors.DiagramBarBlue;
            chart1.Series.Add(measurements);

            //Now highlighted points for user-defined probability
            Series points = new Series("SelectedPoints")
            {
                ChartType = SeriesChartType.Point
            };

            //Add the normal points, which just mark 50%, 90% and the custom value

            points.Points.AddXY(50, p50Percent);
            points.Points.AddXY(90, p90Percent);
            points.Points.AddXY((double)numericUpDownOwnValueForPx.Value, pxPercent);
            points.Color = measurements.Color;
            points.MarkerColor = ProgramManagement.Gui.Colors.DiagramBarBlue;


            //The radiobutton selection are a bit larger
            if (radioButtonRadiationP50.Checked == true)
            {
                // Indices 0, 1 and 2 follow the order the points were added above: P50, P90,
                // custom.
                points.Points[0].MarkerSize = 10;
            }
            if (radioButtonRadiationP90.Checked == true)
            {
                points.Points[1].MarkerSize = 10;
            }
            if (radioButtonRadiationOwn.Checked == true)
            {
                points.Points[2].MarkerSize = 10;
            }

            chart1.Series.Add(points);

            //adjust axes
            chart1.ChartAreas[0].AxisX.Minimum = 0;
            chart1.ChartAreas[0].AxisX.Maximum = 100;
            chart1.ChartAreas[0].AxisX.Interval = 10;
            chart1.ChartAreas[0].AxisX.Title = BravoMex.Infrastructure.Resources.Properties.Resources.RS_P90_WahrscheinlichkeitInProzent;
            if (completeSimulationResults == true)
            {
                // Bounds are half and one and a half of the yearly energy, rounded to hundreds;
                // 4321 kWh gives 2200 to 6500.
                chart1.ChartAreas[0].AxisY.Minimum = Math.Round(yearlyEnergy * 0.5 / 100) * 100;
                chart1.ChartAreas[0].AxisY.Maximum = Math.Round(yearlyEnergy * 1.5 / 100) * 100;
                chart1.ChartAreas[0].AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
                chart1.ChartAreas[0].AxisY.LabelStyle.Format = "#,##0 kWh";
            }
            chart1.ChartAreas[0].AxisY.Title = (completeSimulationResults == true ? BravoMex.Infrastructure.Resources.Properties.Resources.RS_P90_ErtragKWh : BravoMex.Infrastructure.Resources.Properties.Resources.RS_P90_ErtragProzent);
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.LightGray;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.LightGray;
            // Needed after changing the bounds and the series so the new scale is applied.
            chart1.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// Returns a text for the percent yield case.
        /// </summary>
        private string GetPercentYieldText(double p50Percent, double percentValue)
        {
            string percent = (completeSimulationResults == false ? "%" : " kWh");
            string percentSign = "%";

            string percentLine = Math.Round(percentValue, 1).ToString("#,##0.0", CultureInfo.CurrentCulture) + percent;
            if (completeSimulationResults == true)
            {
                // Shows the yield relative to P50; 900 kWh against a P50 of 1000 kWh gives
                // "(90%)".
                percentLine += " (" + Math.Round(percentValue / p50Percent * 100, 1).ToString(CultureInfo.CurrentCulture) +
                                               percentSign + ")";
            }
            return percentLine;
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericUpDownVariabilityGlobalRadiation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numericUpDownVariabilityGlobalRadiation_ValueChanged(object sender, EventArgs e)
        {
            this.RecalculateValuesAndRefreshDisplay();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericUpDownVariabilitySimulation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numericUpDownVariabilitySimulation_ValueChanged(object sender, EventArgs e)
        {
            this.RecalculateValuesAndRefreshDisplay();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonRadiationOwn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButtonRadiationOwn_CheckedChanged(object sender, EventArgs e)
        {
            this.RecalculateValuesAndRefreshDisplay();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonRadiationP90 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButtonRadiationP90_CheckedChanged(object sender, EventArgs e)
        {
            this.RecalculateValuesAndRefreshDisplay();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonRadiationP50 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void radioButtonRadiationP50_CheckedChanged(object sender, EventArgs e)
        {
            this.RecalculateValuesAndRefreshDisplay();
        }

        /// <summary>
        /// Handles the ValueChanged event of the numericUpDownOwnValueForPx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numericUpDownOwnValueForPx_ValueChanged(object sender, EventArgs e)
        {
            // Only whole percentages are allowed; setting the rounded value raises this handler
            // again before the outer call continues.
            if ((double)numericUpDownOwnValueForPx.Value != (int)numericUpDownOwnValueForPx.Value)
            {
                // Math.Round on a decimal rounds halves to even, so 92.5 becomes 92.
                numericUpDownOwnValueForPx.Value = (int)Math.Round(numericUpDownOwnValueForPx.Value);
            }

            RecalculateValuesAndRefreshDisplay();

            // Reset first so the alert shows only while the value is exactly 100.
            labelP90ValueAlert.Visible = false;
            if (numericUpDownOwnValueForPx.Value == 100)
            {
                labelP90ValueAlert.Visible = true;
                labelP90ValueAlert.Text = "(" + "<" + (99.99).ToString(CultureInfo.CurrentCulture) + "%)";
            }
        }

        /// <summary>
        /// Handles the Click event of the buttonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles the Click event of the buttonOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            ConfigureInteractionCalculationProject();
            Close();
        }

        /// <summary>
        /// Handles the Click event of the buttonHelp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            BravoMex.PV.Main.HelpController.HelpController helpController = new BravoMex.PV.Main.HelpController.HelpController();
            helpController.ShowHelp(HelpIDs.FinancialAnalysis_Bankability);
        }

        /// <summary>
        /// Handles the Click event of the _menuItemCopyChart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _menuItemCopyChart_Click(object sender, EventArgs e)
        {
            //put current chart in the clipboard
            using (MemoryStream ms = new MemoryStream())
            {
                // The chart is rendered into the stream before the try, so a failure while
                // rendering is not caught here.
                chart1.SaveImage(ms, ChartImageFormat.Bmp);
                ms.Position = 0;
                try
                {
                    // The bitmap reads from the stream, which must stay open until the clipboard
                    // has taken the image.
                    Clipboard.SetImage(new Bitmap(ms));
                }
                catch (Exception ex)
                {
                    // A clipboard failure is only logged; the user gets no message.
                    AlsavexLoggingConfiguration.GetLogger<FormP90>().Error("Copy picture to clipboard failed", ex);
                }
            }
        }

        /// <summary>
        /// Handles the HelpRequested event of the FormP90 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="hlpevent">The instance containing the event data.</param>
        private void FormP90_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            BravoMex.PV.Main.HelpController.HelpController helpController = new BravoMex.PV.Main.HelpController.HelpController();
            helpController.ShowHelp(HelpIDs.FinancialAnalysis_Bankability);
        }
    }
}
