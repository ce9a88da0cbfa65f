/*
 * A WinForms user control that edits the module degradation settings of the project's first module
 * area and redraws a degradation chart after each edit. The constructor builds the controls, sets
 * the translated texts, then InitializeData copies the model's Min/Max limits into the numeric
 * editors and calls Load to fill them with the model's values. While isLoading is true, the
 * ValueChanged handlers skip writing back to the model, so filling the editors in code does not
 * count as a user edit. Each user edit writes the editor's value into moduleArea.Data and calls
 * UpdateChart. UpdateChart rebuilds the chart and, outside loading, asks ErrorController to
 * collect and send errors.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public class ucDegradation : UserControl
    {
        /// <summary>
        /// True while the editors are being filled from the model. Handlers check it so that these
        /// value changes are not written back, and UpdateChart then skips sending errors.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// The area whose Data every handler reads and writes. InitializeData sets it first, and
        /// each call to Load replaces it.
        /// </summary>
        private ModuleAreaModel moduleArea;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private Panel panelSettings;
        private TableLayoutPanel tableLayoutPanelSettings;
        private Label labelModuleDegradation;
        private Panel panelFirstYears;
        private Label labelFirstYearUnit;
        private AlsavexNumericEditor numFirstYear;
        private Label labelFirstYearsHint;
        private UltraOptionSet optionSetDegradationType;
        private Panel panelLastYear;
        private Label labelLastYearUnit;
        private AlsavexNumericEditor numLastYear;
        private Label labelLongTermHint;
        private Panel panelLastValue;
        private Label labelLastValueUnit;
        private AlsavexNumericEditor numLastValue;
        private Panel panelFirstValue;
        private Label labelFirstValueUnit;
        private AlsavexNumericEditor numFirstValue;
        private Label labelFirstYearCaption;
        private Label labelLastYearCaption;
        private Panel panelChart;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ucDegradation()
        {
            // Must run first, because ApplyTranslations and InitializeData both use the controls
            // created here.
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            ApplyTranslations();
            isLoading = false;
            InitializeData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyTranslations()
        {
            labelLongTermHint.Text = Properties.Resources.RS_LangfristigeDegradation;
            labelFirstYearsHint.Text = Properties.Resources.RS_DegradationInDenErstenJahren;
            labelLastYearUnit.Text = Properties.Resources.RS_Jahren;
            labelFirstYearUnit.Text = Properties.Resources.RS_Jahren;
            labelLastYearCaption.Text = Properties.Resources.RS_LeistungsverlustNach;
            labelFirstYearCaption.Text = Properties.Resources.RS_LeistungsverlustNach;
            labelModuleDegradation.Text = Properties.Resources.rs_Moduldegradation;
            // Clearing removes the items InitializeComponent added, so the list is not doubled.
            // Load and the option handler cast CheckedIndex to and from ModuleDegradation, so the
            // Linear-then-Exponential order must match the enum's numeric values.
            optionSetDegradationType.Items.Clear();
            ValueListItem itemLinear = new ValueListItem(ModuleDegradation.Linear.ToString(), Properties.Resources.RS_Linear);
            ValueListItem itemExponential = new ValueListItem(ModuleDegradation.Exponential.ToString(), Properties.Resources.RS_Exponentiell);
            optionSetDegradationType.Items.AddRange(new ValueListItem[] { itemLinear, itemExponential });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeData()
        {
            isLoading = true;
            moduleArea = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[0];
            // Keeps only the caption text before its first '{'. For example, "Loss after {0}"
            // becomes "Loss after ". A caption with no brace is kept whole.
            labelLastYearCaption.Text = moduleArea.Data.ModuleDegradationLastYear.Caption.Split(new char[] { '{' })[0];
            labelFirstYearCaption.Text = moduleArea.Data.ModuleDegradationFirstYear.Caption.Split(new char[] { '{' })[0];
            labelLastValueUnit.Text = moduleArea.Data.ModuleDegradationLastValue.UnitText;
            labelFirstValueUnit.Text = moduleArea.Data.ModuleDegradationFirstValue.UnitText;
            // The limits are set before Load assigns values, so each value is set against the
            // model's own range.
            numLastYear.Minimum = (decimal)moduleArea.Data.ModuleDegradationLastYear.Min.ToFloat();
            numLastYear.Maximum = (decimal)moduleArea.Data.ModuleDegradationLastYear.Max.ToFloat();
            numFirstYear.Minimum = (decimal)moduleArea.Data.ModuleDegradationFirstYear.Min.ToFloat();
            numFirstYear.Maximum = (decimal)moduleArea.Data.ModuleDegradationFirstYear.Max.ToFloat();
            numLastValue.Minimum = (decimal)moduleArea.Data.ModuleDegradationLastValue.Min.ToFloat();
            numLastValue.Maximum = (decimal)moduleArea.Data.ModuleDegradationLastValue.Max.ToFloat();
            numFirstValue.Minimum = (decimal)moduleArea.Data.ModuleDegradationFirstValue.Min.ToFloat();
            numFirstValue.Maximum = (decimal)moduleArea.Data.ModuleDegradationFirstValue.Max.ToFloat();
            Load(moduleArea);
            UpdateChart();
            isLoading = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Load(ModuleAreaModel areaModel)
        {
            // Raised here because the value assignments below fire the ValueChanged handlers. It
            // is cleared at the end, which also leaves it false after InitializeData.
            isLoading = true;
            moduleArea = areaModel;
            // Setting CheckedIndex fires optionSetDegradationType_ValueChanged. That handler
            // updates row visibility even while loading but does not touch the model.
            optionSetDegradationType.CheckedIndex = (int)areaModel.Data.ModuleDegradation;
            numLastYear.Value = (decimal)areaModel.Data.ModuleDegradationLastYear.Value;
            numFirstYear.Value = (decimal)areaModel.Data.ModuleDegradationFirstYear.Value;
            numLastValue.Value = (decimal)areaModel.Data.ModuleDegradationLastValue.Value;
            numFirstValue.Value = (decimal)areaModel.Data.ModuleDegradationFirstValue.Value;
            UpdateChart();
            isLoading = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateChart()
        {
            // The chart series is computed from moduleArea in yearly steps.
            Moduldegradation chart = new Moduldegradation(moduleArea, Moduldegradation.Schrittweite.Jahr);
            ChartPV chartPV = new ChartPV();
            // Disposing a WinForms control removes it from its parent's Controls, so the count
            // drops on each pass and the loop ends. Clear then runs on an already empty
            // collection.
            while (panelChart.Controls.Count > 0)
            {
                panelChart.Controls[0].Dispose();
            }
            panelChart.Controls.Clear();
            panelChart.Controls.Add(chartPV);
            chartPV.Dock = DockStyle.Fill;
            chartPV.ConfigureChart(PvField.ModuldegradationForChart.DataForChart(chart));
            // Errors are sent only after user edits, not during Load or InitializeData.
            if (!isLoading)
            {
                ErrorController.Instance.CollectErrorsAndSend();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numLastYear_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            // The editor's decimal value is stored as an integer. A value of exactly 1 selects the
            // singular unit text, and any other value selects the plural.
            moduleArea.Data.ModuleDegradationLastYear.Value = numLastYear.Value.ToInt();
            labelLastYearUnit.Text = ((numLastYear.Value.ToInt() == 1) ? Properties.Resources.RS_Jahr : Properties.Resources.RS_Jahren);
            UpdateChart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numFirstYear_ValueChanged(object sender, EventArgs e)
        {
            // Guards against value changes that arrive after the control has been disposed.
            if (base.IsDisposed)
            {
                return;
            }
            if (isLoading)
            {
                return;
            }
            moduleArea.Data.ModuleDegradationFirstYear.Value = numFirstYear.Value.ToInt();
            labelFirstYearUnit.Text = ((numFirstYear.Value.ToInt() == 1) ? Properties.Resources.RS_Jahr : Properties.Resources.RS_Jahren);
            UpdateChart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numLastValue_ValueChanged(object sender, EventArgs e)
        {
            if (base.IsDisposed)
            {
                return;
            }
            if (isLoading)
            {
                return;
            }
            moduleArea.Data.ModuleDegradationLastValue.Value = numLastValue.Value.ToDouble();
            // Resets the first-value editor's range to 0 through 100, replacing the model Min/Max
            // that InitializeData set.
            numFirstValue.Maximum = 100m;
            numFirstValue.Minimum = 0m;
            // In linear mode the first value follows the last value. For example, an entry of 20.0
            // sets the first value to 20.0 as well. Assigning numFirstValue.Value fires
            // numFirstValue_ValueChanged, which writes the same value back and redraws the chart
            // before the redraw below.
            if (moduleArea.Data.ModuleDegradation == ModuleDegradation.Linear)
            {
                moduleArea.Data.ModuleDegradationFirstValue.Value = moduleArea.Data.ModuleDegradationLastValue.Value;
                numFirstValue.Value = (decimal)moduleArea.Data.ModuleDegradationFirstValue.Value;
            }
            UpdateChart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numFirstValue_ValueChanged(object sender, EventArgs e)
        {
            if (base.IsDisposed)
            {
                return;
            }
            if (isLoading)
            {
                return;
            }
            moduleArea.Data.ModuleDegradationFirstValue.Value = numFirstValue.Value.ToDouble();
            UpdateChart();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void optionSetDegradationType_ValueChanged(object sender, EventArgs e)
        {
            // True when the second item (Exponential) is checked, which shows the first-years row.
            // Index 0 hides it.
            bool flag = optionSetDegradationType.CheckedIndex == 1;
            // Row 1 of the settings table holds the first-year caption, editor and value. A height
            // of 0 collapses that row, and 60 restores it.
            tableLayoutPanelSettings.RowStyles[1].Height = ((!flag) ? 0f : 60f);
            panelFirstYears.Visible = flag;
            panelFirstValue.Visible = flag;
            labelLongTermHint.Visible = flag;
            // During loading only the visibility changes. The model's type and the chart are
            // updated only for user choices.
            if (!isLoading)
            {
                moduleArea.Data.ModuleDegradation = (ModuleDegradation)optionSetDegradationType.CheckedIndex;
                UpdateChart();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose. Only the components container is
            // released here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. The main table is 5 columns by 7 rows, with the settings panel at
        /// (1,1) spanning 3 columns and 3 rows and the chart panel at (1,5) spanning 3 columns. The
        /// option items get empty display texts here, and ApplyTranslations later replaces them
        /// with translated ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            ValueListItem itemLinear = new ValueListItem();
            ValueListItem itemExponential = new ValueListItem();
            tableLayoutPanelMain = new TableLayoutPanel();
            panelSettings = new Panel();
            tableLayoutPanelSettings = new TableLayoutPanel();
            labelModuleDegradation = new Label();
            panelFirstYears = new Panel();
            labelFirstYearUnit = new Label();
            numFirstYear = new AlsavexNumericEditor();
            labelFirstYearsHint = new Label();
            panelLastYear = new Panel();
            labelLastYearUnit = new Label();
            numLastYear = new AlsavexNumericEditor();
            labelLongTermHint = new Label();
            panelLastValue = new Panel();
            labelLastValueUnit = new Label();
            numLastValue = new AlsavexNumericEditor();
            panelFirstValue = new Panel();
            labelFirstValueUnit = new Label();
            numFirstValue = new AlsavexNumericEditor();
            labelLastYearCaption = new Label();
            labelFirstYearCaption = new Label();
            optionSetDegradationType = new UltraOptionSet();
            panelChart = new Panel();
            tableLayoutPanelMain.SuspendLayout();
            panelSettings.SuspendLayout();
            tableLayoutPanelSettings.SuspendLayout();
            panelFirstYears.SuspendLayout();
            ((ISupportInitialize)numFirstYear).BeginInit();
            panelLastYear.SuspendLayout();
            ((ISupportInitialize)numLastYear).BeginInit();
            panelLastValue.SuspendLayout();
            ((ISupportInitialize)numLastValue).BeginInit();
            panelFirstValue.SuspendLayout();
            ((ISupportInitialize)numFirstValue).BeginInit();
            ((ISupportInitialize)optionSetDegradationType).BeginInit();
            SuspendLayout();
            tableLayoutPanelMain.ColumnCount = 5;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200f));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            tableLayoutPanelMain.Controls.Add(panelSettings, 1, 1);
            tableLayoutPanelMain.Controls.Add(panelChart, 1, 5);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 7;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 4.545455f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 90.90909f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 4.545455f));
            tableLayoutPanelMain.Size = new Size(663, 351);
            tableLayoutPanelMain.TabIndex = 0;
            tableLayoutPanelMain.SetColumnSpan(panelSettings, 3);
            panelSettings.Controls.Add(tableLayoutPanelSettings);
            panelSettings.Dock = DockStyle.Fill;
            panelSettings.Location = new Point(10, 10);
            panelSettings.Margin = new Padding(0);
            panelSettings.Name = "panelSettings";
            tableLayoutPanelMain.SetRowSpan(panelSettings, 3);
            panelSettings.Size = new Size(643, 170);
            panelSettings.TabIndex = 41;
            tableLayoutPanelSettings.ColumnCount = 3;
            tableLayoutPanelSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
            tableLayoutPanelSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334f));
            tableLayoutPanelSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334f));
            tableLayoutPanelSettings.Controls.Add(labelModuleDegradation, 0, 0);
            tableLayoutPanelSettings.Controls.Add(panelFirstYears, 1, 1);
            tableLayoutPanelSettings.Controls.Add(panelLastYear, 1, 2);
            tableLayoutPanelSettings.Controls.Add(panelLastValue, 2, 2);
            tableLayoutPanelSettings.Controls.Add(panelFirstValue, 2, 1);
            tableLayoutPanelSettings.Controls.Add(labelLastYearCaption, 0, 2);
            tableLayoutPanelSettings.Controls.Add(labelFirstYearCaption, 0, 1);
            tableLayoutPanelSettings.Controls.Add(optionSetDegradationType, 1, 0);
            tableLayoutPanelSettings.Dock = DockStyle.Fill;
            tableLayoutPanelSettings.Location = new Point(0, 0);
            tableLayoutPanelSettings.Margin = new Padding(0);
            tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
            tableLayoutPanelSettings.RowCount = 4;
            tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            tableLayoutPanelSettings.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelSettings.Size = new Size(643, 170);
            tableLayoutPanelSettings.TabIndex = 39;
            labelModuleDegradation.AutoSize = true;
            labelModuleDegradation.ImeMode = ImeMode.NoControl;
            labelModuleDegradation.Location = new Point(3, 6);
            labelModuleDegradation.Margin = new Padding(3, 6, 3, 0);
            labelModuleDegradation.Name = "labelModuleDegradation";
            labelModuleDegradation.Size = new Size(92, 13);
            labelModuleDegradation.TabIndex = 0;
            labelModuleDegradation.Text = "";
            panelFirstYears.Controls.Add(labelFirstYearUnit);
            panelFirstYears.Controls.Add(numFirstYear);
            panelFirstYears.Controls.Add(labelFirstYearsHint);
            panelFirstYears.Dock = DockStyle.Fill;
            panelFirstYears.Location = new Point(217, 53);
            panelFirstYears.Name = "panelFirstYears";
            panelFirstYears.Size = new Size(208, 54);
            panelFirstYears.TabIndex = 2;
            labelFirstYearUnit.Anchor = AnchorStyles.Left;
            labelFirstYearUnit.AutoSize = true;
            labelFirstYearUnit.ImeMode = ImeMode.NoControl;
            labelFirstYearUnit.Location = new Point(66, 8);
            labelFirstYearUnit.Name = "labelFirstYearUnit";
            labelFirstYearUnit.Size = new Size(39, 13);
            labelFirstYearUnit.TabIndex = 32;
            labelFirstYearUnit.Text = "";
            numFirstYear.Anchor = AnchorStyles.Left;
            numFirstYear.BorderStyle = BorderStyle.FixedSingle;
            numFirstYear.Location = new Point(3, 8);
            numFirstYear.Name = "numFirstYear";
            numFirstYear.Size = new Size(60, 20);
            numFirstYear.TabIndex = 3;
            numFirstYear.ValueChanged += new EventHandler(numFirstYear_ValueChanged);
            labelFirstYearsHint.Anchor = AnchorStyles.Left;
            labelFirstYearsHint.AutoSize = true;
            labelFirstYearsHint.ForeColor = SystemColors.ControlDarkDark;
            labelFirstYearsHint.ImeMode = ImeMode.NoControl;
            labelFirstYearsHint.Location = new Point(0, 32);
            labelFirstYearsHint.Name = "labelFirstYearsHint";
            labelFirstYearsHint.Size = new Size(164, 13);
            labelFirstYearsHint.TabIndex = 41;
            labelFirstYearsHint.Text = "";
            panelLastYear.Controls.Add(labelLastYearUnit);
            panelLastYear.Controls.Add(numLastYear);
            panelLastYear.Controls.Add(labelLongTermHint);
            panelLastYear.Dock = DockStyle.Fill;
            panelLastYear.Location = new Point(217, 113);
            panelLastYear.Name = "panelLastYear";
            panelLastYear.Size = new Size(208, 54);
            panelLastYear.TabIndex = 6;
            labelLastYearUnit.Anchor = AnchorStyles.Left;
            labelLastYearUnit.AutoSize = true;
            labelLastYearUnit.ImeMode = ImeMode.NoControl;
            labelLastYearUnit.Location = new Point(66, 8);
            labelLastYearUnit.Name = "labelLastYearUnit";
            labelLastYearUnit.Size = new Size(39, 13);
            labelLastYearUnit.TabIndex = 32;
            labelLastYearUnit.Text = "";
            numLastYear.Anchor = AnchorStyles.Left;
            numLastYear.BorderStyle = BorderStyle.FixedSingle;
            numLastYear.Location = new Point(3, 8);
            numLastYear.Name = "numLastYear";
            numLastYear.Size = new Size(60, 20);
            numLastYear.TabIndex = 1;
            numLastYear.ValueChanged += new EventHandler(numLastYear_ValueChanged);
            labelLongTermHint.Anchor = AnchorStyles.Left;
            labelLongTermHint.AutoSize = true;
            labelLongTermHint.ForeColor = SystemColors.ControlDarkDark;
            labelLongTermHint.ImeMode = ImeMode.NoControl;
            labelLongTermHint.Location = new Point(0, 32);
            labelLongTermHint.Name = "labelLongTermHint";
            labelLongTermHint.Size = new Size(122, 13);
            labelLongTermHint.TabIndex = 33;
            labelLongTermHint.Text = "";
            panelLastValue.Controls.Add(labelLastValueUnit);
            panelLastValue.Controls.Add(numLastValue);
            panelLastValue.Dock = DockStyle.Fill;
            panelLastValue.Location = new Point(431, 113);
            panelLastValue.Name = "panelLastValue";
            panelLastValue.Size = new Size(209, 54);
            panelLastValue.TabIndex = 7;
            labelLastValueUnit.Anchor = AnchorStyles.Left;
            labelLastValueUnit.AutoSize = true;
            labelLastValueUnit.ImeMode = ImeMode.NoControl;
            labelLastValueUnit.Location = new Point(66, 8);
            labelLastValueUnit.Name = "labelLastValueUnit";
            labelLastValueUnit.Size = new Size(15, 13);
            labelLastValueUnit.TabIndex = 32;
            labelLastValueUnit.Text = "";
            numLastValue.Anchor = AnchorStyles.Left;
            numLastValue.BorderStyle = BorderStyle.None;
            numLastValue.DecimalPlaces = 1;
            numLastValue.Location = new Point(3, 8);
            numLastValue.Name = "numLastValue";
            numLastValue.Size = new Size(60, 16);
            numLastValue.TabIndex = 2;
            numLastValue.ValueChanged += new EventHandler(numLastValue_ValueChanged);
            panelFirstValue.Controls.Add(labelFirstValueUnit);
            panelFirstValue.Controls.Add(numFirstValue);
            panelFirstValue.Location = new Point(431, 53);
            panelFirstValue.Name = "panelFirstValue";
            panelFirstValue.Size = new Size(209, 54);
            panelFirstValue.TabIndex = 4;
            labelFirstValueUnit.Anchor = AnchorStyles.Left;
            labelFirstValueUnit.AutoSize = true;
            labelFirstValueUnit.ImeMode = ImeMode.NoControl;
            labelFirstValueUnit.Location = new Point(66, 8);
            labelFirstValueUnit.Name = "labelFirstValueUnit";
            labelFirstValueUnit.Size = new Size(15, 13);
            labelFirstValueUnit.TabIndex = 32;
            labelFirstValueUnit.Text = "";
            numFirstValue.Anchor = AnchorStyles.Left;
            numFirstValue.BorderStyle = BorderStyle.None;
            numFirstValue.DecimalPlaces = 1;
            numFirstValue.Location = new Point(3, 8);
            numFirstValue.Name = "numFirstValue";
            numFirstValue.Size = new Size(60, 16);
            numFirstValue.TabIndex = 4;
            numFirstValue.ValueChanged += new EventHandler(numFirstValue_ValueChanged);
            labelLastYearCaption.AutoSize = true;
            labelLastYearCaption.ImeMode = ImeMode.NoControl;
            labelLastYearCaption.Location = new Point(3, 121);
            labelLastYearCaption.Margin = new Padding(3, 11, 3, 0);
            labelLastYearCaption.Name = "labelLastYearCaption";
            labelLastYearCaption.Size = new Size(110, 13);
            labelLastYearCaption.TabIndex = 5;
            labelLastYearCaption.Text = "";
            labelFirstYearCaption.AutoSize = true;
            labelFirstYearCaption.ImeMode = ImeMode.NoControl;
            labelFirstYearCaption.Location = new Point(3, 61);
            labelFirstYearCaption.Margin = new Padding(3, 11, 3, 0);
            labelFirstYearCaption.Name = "labelFirstYearCaption";
            labelFirstYearCaption.Size = new Size(110, 13);
            labelFirstYearCaption.TabIndex = 2;
            labelFirstYearCaption.Text = "";
            optionSetDegradationType.BorderStyle = UIElementBorderStyle.None;
            optionSetDegradationType.Dock = DockStyle.Fill;
            optionSetDegradationType.GlyphInfo = UIElementDrawParams.Office2007RadioButtonGlyphInfo;
            itemLinear.DataValue = ModuleDegradation.Linear.ToString();
            itemLinear.DisplayText = "";
            itemExponential.DataValue = ModuleDegradation.Exponential.ToString();
            itemExponential.DisplayText = "";
            optionSetDegradationType.Items.AddRange(new ValueListItem[] { itemLinear, itemExponential });
            optionSetDegradationType.ItemSpacingVertical = 5;
            optionSetDegradationType.Location = new Point(217, 3);
            optionSetDegradationType.Name = "optionSetDegradationType";
            optionSetDegradationType.Size = new Size(208, 44);
            optionSetDegradationType.TabIndex = 1;
            optionSetDegradationType.ValueChanged += new EventHandler(optionSetDegradationType_ValueChanged);
            tableLayoutPanelMain.SetColumnSpan(panelChart, 3);
            panelChart.Dock = DockStyle.Fill;
            panelChart.Location = new Point(13, 190);
            panelChart.Name = "panelChart";
            panelChart.Size = new Size(637, 149);
            panelChart.TabIndex = 8;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelMain);
            Name = "ucDegradation";
            Size = new Size(663, 351);
            tableLayoutPanelMain.ResumeLayout(false);
            panelSettings.ResumeLayout(false);
            tableLayoutPanelSettings.ResumeLayout(false);
            tableLayoutPanelSettings.PerformLayout();
            panelFirstYears.ResumeLayout(false);
            panelFirstYears.PerformLayout();
            ((ISupportInitialize)numFirstYear).EndInit();
            panelLastYear.ResumeLayout(false);
            panelLastYear.PerformLayout();
            ((ISupportInitialize)numLastYear).EndInit();
            panelLastValue.ResumeLayout(false);
            panelLastValue.PerformLayout();
            ((ISupportInitialize)numLastValue).EndInit();
            panelFirstValue.ResumeLayout(false);
            panelFirstValue.PerformLayout();
            ((ISupportInitialize)numFirstValue).EndInit();
            ((ISupportInitialize)optionSetDegradationType).EndInit();
            ResumeLayout(false);
        }
    }
}
