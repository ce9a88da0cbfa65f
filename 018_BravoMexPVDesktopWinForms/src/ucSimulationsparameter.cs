/*
 * Edits PV module loss parameters. Diode and mismatch losses are single values, while albedo and
 * soiling are each either one yearly value or twelve monthly values. The constructor builds the
 * controls, applies their limits and localized texts, then copies the given model into them
 * through LoadValues. WriteSimulationsparameter copies the edited values back into a model. Each
 * yearly/monthly option set switches between its numeric editor and its one-row month grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BravoMex.PV.Models;

using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;

using Infragistics.Win;
using Infragistics.Win.UltraDataGridView;
using Infragistics.Win.UltraWinEditors;

using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucSimulationsparameter : UserControl
    {
        /// <summary>
        /// Model handed to the constructor; the parameterless WriteSimulationsparameter writes into
        /// it.
        /// </summary>
        private PvModuleLossesModel losses;

        private IContainer components;

        private DataGridView dataGridViewSoiling;

        private UltraNumericEditorColumn columnSoiling;

        private DataGridView dataGridViewAlbedo;

        private UltraNumericEditorColumn columnAlbedo;

        private Label labelAlbedoUnit;

        private UltraOptionSet optionSetAlbedo;

        private UltraNumericEditor numericDiodeLosses;

        private Label labelMismatchUnit;

        private UltraNumericEditor numericAlbedo;

        private UltraNumericEditor numericMismatch;

        private Label labelAlbedo;

        private Label labelMismatch;

        private Label labelDiodeLossesUnit;

        private Label labelMismatchHint;

        private Label labelDiodeLosses;

        private Label labelSoiling;

        private UltraOptionSet optionSetSoiling;

        private UltraNumericEditor numericSoiling;

        private Label labelSoilingUnit;

        public Label labelWarnungNeusimulationVerluste;

        public TableLayoutPanel tableLayoutPanel5;

        public ucSimulationsparameter(PvModuleLossesModel verluste)
        {
            RuntimeSupport.ConstructorInitializer.Run();
            // Order matters: InitializeControls overrides designer limits, so it must run after
            // InitializeComponent. LoadValues needs the twelve grid columns and the single row
            // that InitializeControls creates, or Rows[0].Cells[i] would fail.
            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            losses = verluste;
            InitializeControls();
            LoadValues(verluste);
        }

        private void LocalizeTexts()
        {
            labelMismatchHint.Text = Resources.RS_BeiModulwechselrichternUndLeistungsoptimierernWerdenKeineMismatchingverlusteBeruecksichtigt;
            labelWarnungNeusimulationVerluste.Text = Resources.RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation;
            // The designer already added two items to each option set; clearing first keeps
            // exactly two. Index 0 is the yearly entry and index 1 the monthly entry, which is the
            // mapping every CheckedIndex check in this class relies on.
            optionSetSoiling.Items.Clear();
            optionSetAlbedo.Items.Clear();
            ValueListItem soilingYearlyItem = new ValueListItem(RuntimeSupport.DesktopHiddenStrings.Get(1775798225 ^ 1775773097), Resources.RS_EingabeDerVerschmutzungFuersJahr);
            ValueListItem soilingMonthlyItem = new ValueListItem(RuntimeSupport.DesktopHiddenStrings.Get(-2133579381 ^ -2133554187), Resources.RS_EingabeDerVerschmutzungInMonatswerten);
            ValueListItem albedoYearlyItem = new ValueListItem(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(1346152316 + -537953296) ^ 808269574), Resources.RS_EingabeDesAlbedoFuersJahr);
            ValueListItem albedoMonthlyItem = new ValueListItem(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-2061623281 - 1185556232) ^ 1047693823), Resources.RS_EingabeDesAlbedoInMonatswerten);
            optionSetSoiling.Items.AddRange(new ValueListItem[2] { soilingYearlyItem, soilingMonthlyItem });
            optionSetAlbedo.Items.AddRange(new ValueListItem[2] { albedoYearlyItem, albedoMonthlyItem });
        }

        private void InitializeControls()
        {
            labelDiodeLosses.Text = Resources.RS_Leistungsverluste_in_Dioden;
            // These limits replace the designer's 100 for diode and mismatch losses, capping them
            // at 10.
            numericDiodeLosses.MinValue = 0;
            numericDiodeLosses.MaxValue = 10;
            labelMismatch.Text = Resources.RS_Leistungsverluste_durch_Mismatch;
            numericMismatch.MinValue = 0;
            numericMismatch.MaxValue = 10;
            labelAlbedo.Text = Resources.RS_Albedo;
            labelAlbedo.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
            numericAlbedo.MinValue = 0;
            numericAlbedo.MaxValue = 100;
            labelSoiling.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
            labelSoiling.Text = Resources.RS_Verluste_Verschmutzung_der_PV_Module;
            numericSoiling.MinValue = 0;
            numericSoiling.MaxValue = 100;
            // Each grid starts with the single designer column; after this call it has one column
            // per month.
            AddMonthColumns(dataGridViewAlbedo);
            AddMonthColumns(dataGridViewSoiling);
            // One row holds the twelve monthly values that LoadValues and
            // WriteSimulationsparameter read from Rows[0].
            dataGridViewAlbedo.RowCount = 1;
            dataGridViewSoiling.RowCount = 1;
            LocalizeTexts();
        }

        /// <summary>
        /// Clones column 0 eleven times, so every month column shares the first column's editor
        /// settings and width. Headers come from Date.Months, indexed 0 to 11.
        /// </summary>
        private void AddMonthColumns(DataGridView grid)
        {
            for (int i = 0; i < 12; i++)
            {
                if (i != 0)
                {
                    grid.Columns.Add((DataGridViewColumn)grid.Columns[0].Clone());
                }
                grid.Columns[i].HeaderText = Date.Months[i];
            }
        }

        public void LoadValues(PvModuleLossesModel pvModuleLossesModel)
        {
            // Layout is suspended while all controls are filled, so the control lays out once at
            // ResumeLayout.
            SuspendLayout();
            numericDiodeLosses.Value = pvModuleLossesModel.Data.DiodeLosses.ValueGui;
            numericMismatch.Value = pvModuleLossesModel.Data.MismatchDueToManufacturerSorting.ValueGui;
            // Monthly mode selects the second option (index 1); otherwise the yearly option (index
            // 0) is checked.
            optionSetAlbedo.CheckedIndex = (pvModuleLossesModel.Data.HasAlbedoMonthlyValues ? 1 : 0);
            numericAlbedo.Value = pvModuleLossesModel.Data.AlbedoYearlyValue.ValueGui;
            optionSetSoiling.CheckedIndex = (pvModuleLossesModel.Data.HasSoilingMonthlyValues ? 1 : 0);
            numericSoiling.Value = pvModuleLossesModel.Data.SoilingYearlyValue.ValueGui;
            for (int i = 0; i < 12; i++)
            {
                // Monthly arrays hold fractions and the grid shows percent: 0.2 is displayed as
                // 20. The yearly values are shown through ValueGui without scaling here.
                dataGridViewAlbedo.Rows[0].Cells[i].Value = pvModuleLossesModel.Data.AlbedoMonthlyValues[i] * 100.0;
                dataGridViewSoiling.Rows[0].Cells[i].Value = pvModuleLossesModel.Data.SoilingMonthlyValues[i] * 100.0;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Only the input matching the chosen mode is editable. This handler is attached to
        /// ValueChanged in InitializeComponent.
        /// </summary>
        private void optionSetAlbedo_ValueChanged(object sender, EventArgs e)
        {
            numericAlbedo.Enabled = optionSetAlbedo.CheckedIndex == 0;
            dataGridViewAlbedo.Enabled = optionSetAlbedo.CheckedIndex == 1;
        }

        private void optionSetSoiling_ValueChanged(object sender, EventArgs e)
        {
            numericSoiling.Enabled = optionSetSoiling.CheckedIndex == 0;
            dataGridViewSoiling.Enabled = optionSetSoiling.CheckedIndex == 1;
        }

        /// <summary>
        /// Writes every control back into the model, including the inactive yearly or monthly
        /// values, so both sets are kept whichever mode is chosen.
        /// </summary>
        public void WriteSimulationsparameter(PvModuleLossesModel pvModuleLossesModel)
        {
            pvModuleLossesModel.Data.DiodeLosses.ValueGui = numericDiodeLosses.Value.ToDouble();
            pvModuleLossesModel.Data.MismatchDueToManufacturerSorting.ValueGui = numericMismatch.Value.ToDouble();
            pvModuleLossesModel.Data.HasAlbedoMonthlyValues = (optionSetAlbedo.CheckedIndex == 1);
            pvModuleLossesModel.Data.AlbedoYearlyValue.ValueGui = numericAlbedo.Value.ToDouble();
            pvModuleLossesModel.Data.HasSoilingMonthlyValues = (optionSetSoiling.CheckedIndex == 1);
            pvModuleLossesModel.Data.SoilingYearlyValue.ValueGui = numericSoiling.Value.ToDouble();
            for (int i = 0; i < 12; i++)
            {
                double result = 0.0;
                // Cells are read as text and parsed with the current culture. If parsing fails,
                // result stays 0.0, so 0 is stored for that month.
                double.TryParse(dataGridViewAlbedo.Rows[0].Cells[i].Value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out result);
                // Reverses the percent scaling: a cell text of "20" parses to 20.0, passes through
                // Round(2), and is stored as 0.2.
                pvModuleLossesModel.Data.AlbedoMonthlyValues[i] = result.Round(2) / 100.0;
                double result2 = 0.0;
                double.TryParse(dataGridViewSoiling.Rows[0].Cells[i].Value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out result2);
                pvModuleLossesModel.Data.SoilingMonthlyValues[i] = result2.Round(2) / 100.0;
            }
        }

        /// <summary>
        /// Writes into the model that was given to the constructor.
        /// </summary>
        public void WriteSimulationsparameter()
        {
            WriteSimulationsparameter(losses);
        }

        /// <summary>
        /// Disposes the designer container, which owns the two editor columns created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and places them in a 5-column, 12-row table. Its max values and
        /// texts are later replaced by InitializeControls and LocalizeTexts.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ucSimulationsparameter));
            ValueListItem valueListItem = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.labelWarnungNeusimulationVerluste = new Label();
            this.dataGridViewSoiling = new DataGridView();
            this.columnSoiling = new UltraNumericEditorColumn(this.components);
            this.dataGridViewAlbedo = new DataGridView();
            this.columnAlbedo = new UltraNumericEditorColumn(this.components);
            this.labelAlbedoUnit = new Label();
            this.optionSetAlbedo = new UltraOptionSet();
            this.numericDiodeLosses = new UltraNumericEditor();
            this.labelMismatchUnit = new Label();
            this.numericAlbedo = new UltraNumericEditor();
            this.numericMismatch = new UltraNumericEditor();
            this.labelAlbedo = new Label();
            this.labelMismatch = new Label();
            this.labelDiodeLossesUnit = new Label();
            this.labelMismatchHint = new Label();
            this.labelDiodeLosses = new Label();
            this.labelSoiling = new Label();
            this.optionSetSoiling = new UltraOptionSet();
            this.numericSoiling = new UltraNumericEditor();
            this.labelSoilingUnit = new Label();
            this.tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewSoiling).BeginInit();
            ((ISupportInitialize)this.dataGridViewAlbedo).BeginInit();
            ((ISupportInitialize)this.optionSetAlbedo).BeginInit();
            ((ISupportInitialize)this.numericDiodeLosses).BeginInit();
            ((ISupportInitialize)this.numericAlbedo).BeginInit();
            ((ISupportInitialize)this.numericMismatch).BeginInit();
            ((ISupportInitialize)this.optionSetSoiling).BeginInit();
            ((ISupportInitialize)this.numericSoiling).BeginInit();
            base.SuspendLayout();
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 380f));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 97f));
            this.tableLayoutPanel5.Controls.Add(this.labelWarnungNeusimulationVerluste, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.dataGridViewSoiling, 1, 10);
            this.tableLayoutPanel5.Controls.Add(this.dataGridViewAlbedo, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.labelAlbedoUnit, 3, 6);
            this.tableLayoutPanel5.Controls.Add(this.optionSetAlbedo, 1, 6);
            this.tableLayoutPanel5.Controls.Add(this.numericDiodeLosses, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelMismatchUnit, 3, 3);
            this.tableLayoutPanel5.Controls.Add(this.numericAlbedo, 2, 6);
            this.tableLayoutPanel5.Controls.Add(this.numericMismatch, 2, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelAlbedo, 1, 5);
            this.tableLayoutPanel5.Controls.Add(this.labelMismatch, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelDiodeLossesUnit, 3, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelMismatchHint, 1, 4);
            this.tableLayoutPanel5.Controls.Add(this.labelDiodeLosses, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelSoiling, 1, 8);
            this.tableLayoutPanel5.Controls.Add(this.optionSetSoiling, 1, 9);
            this.tableLayoutPanel5.Controls.Add(this.numericSoiling, 2, 9);
            this.tableLayoutPanel5.Controls.Add(this.labelSoilingUnit, 3, 9);
            this.tableLayoutPanel5.Dock = DockStyle.Top;
            this.tableLayoutPanel5.Location = new Point(0, 0);
            this.tableLayoutPanel5.Name = RuntimeSupport.DesktopHiddenStrings.Get(2111146647 << 5 ^ -1162783644);
            this.tableLayoutPanel5.RowCount = 12;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel5.Size = new Size(617, 400);
            this.tableLayoutPanel5.TabIndex = 2;
            this.labelWarnungNeusimulationVerluste.Anchor = AnchorStyles.Left;
            this.labelWarnungNeusimulationVerluste.AutoSize = true;
            this.tableLayoutPanel5.SetColumnSpan(this.labelWarnungNeusimulationVerluste, 3);
            this.labelWarnungNeusimulationVerluste.Font = new Font(RuntimeSupport.DesktopHiddenStrings.Get(-940368680 ^ 782655402 ^ -380287250), 8.25f, FontStyle.Bold);
            this.labelWarnungNeusimulationVerluste.ForeColor = Color.OrangeRed;
            this.labelWarnungNeusimulationVerluste.ImeMode = ImeMode.NoControl;
            this.labelWarnungNeusimulationVerluste.Location = new Point(13, 18);
            this.labelWarnungNeusimulationVerluste.Name = RuntimeSupport.DesktopHiddenStrings.Get(1536152748 ^ 1536000582);
            this.labelWarnungNeusimulationVerluste.Size = new Size(398, 13);
            this.labelWarnungNeusimulationVerluste.TabIndex = 25;
            this.labelWarnungNeusimulationVerluste.Text = RuntimeSupport.DesktopHiddenStrings.Get(1480337011 ^ 1480372101);
            this.dataGridViewSoiling.AllowUserToAddRows = false;
            this.dataGridViewSoiling.AllowUserToDeleteRows = false;
            this.dataGridViewSoiling.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewSoiling.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSoiling.Columns.AddRange(this.columnSoiling);
            this.tableLayoutPanel5.SetColumnSpan(this.dataGridViewSoiling, 2);
            this.dataGridViewSoiling.Location = new Point(16, 343);
            this.dataGridViewSoiling.Margin = new Padding(6, 3, 3, 3);
            this.dataGridViewSoiling.Name = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(1187606825 - -14042283) ^ 1201529572);
            this.dataGridViewSoiling.RowHeadersVisible = false;
            this.dataGridViewSoiling.RowHeadersWidth = 30;
            this.dataGridViewSoiling.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSoiling.Size = new Size(471, 47);
            this.dataGridViewSoiling.TabIndex = 18;
            this.columnSoiling.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.columnSoiling.DefaultNewRowValue = componentResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(~1380072094 ^ -1379954125));
            this.columnSoiling.DisplayStyle = EmbeddableElementDisplayStyle.Default;
            this.columnSoiling.HeaderText = RuntimeSupport.DesktopHiddenStrings.Get(~-1038574621 ^ 1038431154);
            this.columnSoiling.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1252692319 - 607551609) ^ -1860388460);
            this.columnSoiling.Name = RuntimeSupport.DesktopHiddenStrings.Get(8429603 >> 4 ^ 679374);
            this.columnSoiling.PadChar = '\0';
            this.columnSoiling.PromptChar = ' ';
            this.columnSoiling.SortMode = DataGridViewColumnSortMode.Automatic;
            this.columnSoiling.SpinButtonAlignment = SpinButtonDisplayStyle.None;
            this.columnSoiling.Width = 39;
            this.dataGridViewAlbedo.AllowUserToAddRows = false;
            this.dataGridViewAlbedo.AllowUserToDeleteRows = false;
            this.dataGridViewAlbedo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.dataGridViewAlbedo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAlbedo.Columns.AddRange(this.columnAlbedo);
            this.tableLayoutPanel5.SetColumnSpan(this.dataGridViewAlbedo, 2);
            this.dataGridViewAlbedo.Location = new Point(16, 213);
            this.dataGridViewAlbedo.Margin = new Padding(6, 3, 3, 3);
            this.dataGridViewAlbedo.Name = RuntimeSupport.DesktopHiddenStrings.Get(-954395552 ^ -954250142);
            this.dataGridViewAlbedo.RowHeadersVisible = false;
            this.dataGridViewAlbedo.RowHeadersWidth = 30;
            this.dataGridViewAlbedo.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewAlbedo.Size = new Size(471, 47);
            this.dataGridViewAlbedo.TabIndex = 17;
            this.columnAlbedo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.columnAlbedo.DefaultNewRowValue = componentResourceManager.GetObject(RuntimeSupport.DesktopHiddenStrings.Get(1224017713 ^ 1224171303));
            this.columnAlbedo.DisplayStyle = EmbeddableElementDisplayStyle.Default;
            this.columnAlbedo.HeaderText = RuntimeSupport.DesktopHiddenStrings.Get(-1418999846 ^ -1419145100);
            this.columnAlbedo.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(164805219 ^ 164684305);
            this.columnAlbedo.Name = RuntimeSupport.DesktopHiddenStrings.Get(~36582152 ^ -36465527);
            this.columnAlbedo.PadChar = '\0';
            this.columnAlbedo.PromptChar = ' ';
            this.columnAlbedo.SortMode = DataGridViewColumnSortMode.Automatic;
            this.columnAlbedo.SpinButtonAlignment = SpinButtonDisplayStyle.None;
            this.columnAlbedo.Width = 39;
            this.labelAlbedoUnit.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.labelAlbedoUnit.ImeMode = ImeMode.NoControl;
            this.labelAlbedoUnit.Location = new Point(493, 183);
            this.labelAlbedoUnit.Name = RuntimeSupport.DesktopHiddenStrings.Get(816213278 ^ 816068010);
            this.labelAlbedoUnit.Size = new Size(24, 13);
            this.labelAlbedoUnit.TabIndex = 9;
            this.labelAlbedoUnit.Text = RuntimeSupport.DesktopHiddenStrings.Get(1224017713 ^ 1224018499);
            this.labelAlbedoUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.optionSetAlbedo.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.optionSetAlbedo.BorderStyle = UIElementBorderStyle.None;
            valueListItem.DataValue = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(5394227)) ^ -5480247);
            valueListItem.DisplayText = RuntimeSupport.DesktopHiddenStrings.Get(-1596465834 ^ -1596619376);
            valueListItem2.DataValue = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1104946437 - -1740344023) ^ 635352468);
            valueListItem2.DisplayText = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(-2089197587)) ^ 2089089297);
            this.optionSetAlbedo.Items.AddRange(new ValueListItem[2] { valueListItem, valueListItem2 });
            this.optionSetAlbedo.Location = new Point(16, 175);
            this.optionSetAlbedo.Margin = new Padding(6, 3, 3, 3);
            this.optionSetAlbedo.Name = RuntimeSupport.DesktopHiddenStrings.Get(787176343 ^ 787022557);
            this.optionSetAlbedo.Size = new Size(371, 30);
            this.optionSetAlbedo.TabIndex = 7;
            this.optionSetAlbedo.ValueChanged += optionSetAlbedo_ValueChanged;
            this.numericDiodeLosses.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.numericDiodeLosses.Location = new Point(393, 44);
            this.numericDiodeLosses.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(785117332 ^ 784968178);
            this.numericDiodeLosses.MaxValue = 100.0;
            this.numericDiodeLosses.MinValue = 0;
            this.numericDiodeLosses.Name = RuntimeSupport.DesktopHiddenStrings.Get(-1023278512 ^ -1023386670);
            this.numericDiodeLosses.NumericType = NumericType.Double;
            this.numericDiodeLosses.PromptChar = ' ';
            this.numericDiodeLosses.Size = new Size(94, 21);
            this.numericDiodeLosses.TabIndex = 1;
            this.numericDiodeLosses.Value = 5.0;
            this.labelMismatchUnit.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.labelMismatchUnit.ImeMode = ImeMode.NoControl;
            this.labelMismatchUnit.Location = new Point(493, 78);
            this.labelMismatchUnit.Name = RuntimeSupport.DesktopHiddenStrings.Get(-537227184 ^ -537343544);
            this.labelMismatchUnit.Size = new Size(24, 13);
            this.labelMismatchUnit.TabIndex = 5;
            this.labelMismatchUnit.Text = RuntimeSupport.DesktopHiddenStrings.Get(-1975994733 ^ -1975993375);
            this.labelMismatchUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.numericAlbedo.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.numericAlbedo.Location = new Point(393, 179);
            this.numericAlbedo.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1082035678 - -1762821881) ^ 680632497);
            this.numericAlbedo.MaxValue = 100.0;
            this.numericAlbedo.MinValue = 0;
            this.numericAlbedo.Name = RuntimeSupport.DesktopHiddenStrings.Get(1339560774 ^ 1339706104);
            this.numericAlbedo.NumericType = NumericType.Double;
            this.numericAlbedo.PromptChar = ' ';
            this.numericAlbedo.Size = new Size(94, 21);
            this.numericAlbedo.TabIndex = 8;
            this.numericAlbedo.Value = 5.0;
            this.numericMismatch.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.numericMismatch.Location = new Point(393, 74);
            this.numericMismatch.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-2032933463 - 1756486756) ^ 505434147);
            this.numericMismatch.MaxValue = 100.0;
            this.numericMismatch.MinValue = 0;
            this.numericMismatch.Name = RuntimeSupport.DesktopHiddenStrings.Get(959667804 ^ 959514504);
            this.numericMismatch.NumericType = NumericType.Double;
            this.numericMismatch.PromptChar = ' ';
            this.numericMismatch.Size = new Size(94, 21);
            this.numericMismatch.TabIndex = 4;
            this.numericMismatch.Value = 5.0;
            this.labelAlbedo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.labelAlbedo.ImeMode = ImeMode.NoControl;
            this.labelAlbedo.Location = new Point(13, 157);
            this.labelAlbedo.Name = RuntimeSupport.DesktopHiddenStrings.Get(-2018814157 ^ -2018963747);
            this.labelAlbedo.Size = new Size(374, 13);
            this.labelAlbedo.TabIndex = 6;
            this.labelAlbedo.Text = RuntimeSupport.DesktopHiddenStrings.Get(-1831806690 ^ -1831697636);
            this.labelAlbedo.TextAlign = ContentAlignment.MiddleLeft;
            this.labelMismatch.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.labelMismatch.ImeMode = ImeMode.NoControl;
            this.labelMismatch.Location = new Point(13, 78);
            this.labelMismatch.Name = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(1271581487)) ^ -1271435619);
            this.labelMismatch.Size = new Size(374, 13);
            this.labelMismatch.TabIndex = 3;
            this.labelMismatch.Text = RuntimeSupport.DesktopHiddenStrings.Get(64179681 ^ 64034691);
            this.labelMismatch.TextAlign = ContentAlignment.MiddleLeft;
            this.labelDiodeLossesUnit.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.labelDiodeLossesUnit.ImeMode = ImeMode.NoControl;
            this.labelDiodeLossesUnit.Location = new Point(493, 48);
            this.labelDiodeLossesUnit.Name = RuntimeSupport.DesktopHiddenStrings.Get(-2018814157 ^ -2018963997);
            this.labelDiodeLossesUnit.Size = new Size(24, 13);
            this.labelDiodeLossesUnit.TabIndex = 2;
            this.labelDiodeLossesUnit.Text = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(737040490)) ^ -737039644);
            this.labelDiodeLossesUnit.TextAlign = ContentAlignment.MiddleLeft;
            this.labelMismatchHint.AutoSize = true;
            this.labelMismatchHint.Font = new Font(RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-956189199 - 1830297708) ^ 1508479001), 7f);
            this.labelMismatchHint.ForeColor = SystemColors.GrayText;
            this.labelMismatchHint.ImeMode = ImeMode.NoControl;
            this.labelMismatchHint.Location = new Point(13, 100);
            this.labelMismatchHint.Name = RuntimeSupport.DesktopHiddenStrings.Get(-132991846 ^ -133108104);
            this.labelMismatchHint.Size = new Size(374, 26);
            this.labelMismatchHint.TabIndex = 16;
            this.labelMismatchHint.Text = RuntimeSupport.DesktopHiddenStrings.Get(~5962238 ^ -5808907);
            this.labelMismatchHint.UseCompatibleTextRendering = true;
            this.labelDiodeLosses.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.labelDiodeLosses.ImeMode = ImeMode.NoControl;
            this.labelDiodeLosses.Location = new Point(13, 48);
            this.labelDiodeLosses.Name = RuntimeSupport.DesktopHiddenStrings.Get(~-608649503 ^ 608508578);
            this.labelDiodeLosses.Size = new Size(374, 13);
            this.labelDiodeLosses.TabIndex = 0;
            this.labelDiodeLosses.Text = RuntimeSupport.DesktopHiddenStrings.Get(-1023278512 ^ -1023387234);
            this.labelDiodeLosses.TextAlign = ContentAlignment.MiddleLeft;
            this.labelSoiling.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.labelSoiling.ImeMode = ImeMode.NoControl;
            this.labelSoiling.Location = new Point(13, 287);
            this.labelSoiling.Name = RuntimeSupport.DesktopHiddenStrings.Get(1257637047 ^ 1257527527);
            this.labelSoiling.Size = new Size(374, 13);
            this.labelSoiling.TabIndex = 11;
            this.labelSoiling.Text = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(5394227)) ^ -5247809);
            this.labelSoiling.TextAlign = ContentAlignment.MiddleLeft;
            this.optionSetSoiling.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.optionSetSoiling.BorderStyle = UIElementBorderStyle.None;
            valueListItem3.DataValue = RuntimeSupport.DesktopHiddenStrings.Get(1129022596 >> 5 ^ 35359776);
            valueListItem3.DisplayText = RuntimeSupport.DesktopHiddenStrings.Get(-1796540691 ^ -1796691361);
            valueListItem4.DataValue = RuntimeSupport.DesktopHiddenStrings.Get(-62473106 ^ -62428120);
            valueListItem4.DisplayText = RuntimeSupport.DesktopHiddenStrings.Get(-212295186 << 3 ^ -1698212980);
            this.optionSetSoiling.Items.AddRange(new ValueListItem[2] { valueListItem3, valueListItem4 });
            this.optionSetSoiling.Location = new Point(16, 305);
            this.optionSetSoiling.Margin = new Padding(6, 3, 3, 3);
            this.optionSetSoiling.Name = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-1719550806 + 1967858912) ^ 248429784);
            this.optionSetSoiling.Size = new Size(371, 30);
            this.optionSetSoiling.TabIndex = 12;
            this.optionSetSoiling.ValueChanged += optionSetSoiling_ValueChanged;
            this.numericSoiling.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.numericSoiling.Location = new Point(393, 309);
            this.numericSoiling.MaskInput = RuntimeSupport.DesktopHiddenStrings.Get(unchecked(-(-2089197587)) ^ 2089089397);
            this.numericSoiling.MaxValue = 100.0;
            this.numericSoiling.MinValue = 0;
            this.numericSoiling.Name = RuntimeSupport.DesktopHiddenStrings.Get(-1418999846 ^ -1419142490);
            this.numericSoiling.NumericType = NumericType.Double;
            this.numericSoiling.PromptChar = ' ';
            this.numericSoiling.Size = new Size(94, 21);
            this.numericSoiling.TabIndex = 13;
            this.numericSoiling.Value = 5.0;
            this.labelSoilingUnit.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.labelSoilingUnit.ImeMode = ImeMode.NoControl;
            this.labelSoilingUnit.Location = new Point(493, 313);
            this.labelSoilingUnit.Name = RuntimeSupport.DesktopHiddenStrings.Get(~588514470 ^ -588667143);
            this.labelSoilingUnit.Size = new Size(24, 13);
            this.labelSoilingUnit.TabIndex = 14;
            this.labelSoilingUnit.Text = RuntimeSupport.DesktopHiddenStrings.Get(64179681 ^ 64176275);
            this.labelSoilingUnit.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel5);
            base.Name = RuntimeSupport.DesktopHiddenStrings.Get(~5962238 ^ -5809229);
            base.Size = new Size(617, 449);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)this.dataGridViewSoiling).EndInit();
            ((ISupportInitialize)this.dataGridViewAlbedo).EndInit();
            ((ISupportInitialize)this.optionSetAlbedo).EndInit();
            ((ISupportInitialize)this.numericDiodeLosses).EndInit();
            ((ISupportInitialize)this.numericAlbedo).EndInit();
            ((ISupportInitialize)this.numericMismatch).EndInit();
            ((ISupportInitialize)this.optionSetSoiling).EndInit();
            ((ISupportInitialize)this.numericSoiling).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
