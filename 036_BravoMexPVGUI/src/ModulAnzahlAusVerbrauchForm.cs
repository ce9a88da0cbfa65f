/*
 * Dialog that collects a desired PV-to-consumption ratio, an annual own consumption and a
 * reference period, then asks the presenter for a module count. The constructor builds the
 * controls, reads the project's consumption model and decides which option panel to show, then
 * fills the editors and the texts. Pressing OK writes the inputs back into the module area and the
 * consumption model before the presenter calculates. If the presenter returns a message, the
 * dialog stays open and shows it; otherwise the count is stored and the field view is reloaded.
 */
using QuareTix.PV.Main.PvField;
using BravoMex.PV.Models;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BravoMex.PV.GUI
{
    public class ModulAnzahlAusVerbrauchForm : Form
    {
        private readonly ConsumptionModel consumptionModel;

        private readonly ModuleAreaModel moduleArea;

        private readonly IPvFieldPresenter pvFieldPresenter;

        private readonly IPvFieldView pvFieldView;

        /// <summary>
        /// Result of the last calculation in OkButton_Click, read only by ApplyModuleCount.
        /// </summary>
        private int moduleCount;

        private IContainer components;

        private TableLayoutPanel mainTableLayoutPanel;

        private Panel buttonPanel;

        private Button cancelButton;

        private Button okButton;

        private TableLayoutPanel contentTableLayoutPanel;

        private Panel optionsPanel;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ratioEditor;

        private Label ratioLabel;

        private ComboBox periodComboBox;

        private Label periodLabel;

        private Panel periodPanel;

        private Panel consumptionPanel;

        private Label consumptionLabel;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor consumptionEditor;

        private Label consumptionUnitLabel;

        private Label messageLabel;

        private TableLayoutPanel consumptionTableLayoutPanel;

        private TableLayoutPanel periodTableLayoutPanel;

        private Button helpButton;

        private Label ratioUnitLabel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModulAnzahlAusVerbrauchForm(IPvFieldView view, IPvFieldPresenter presenter, ModuleAreaModel moduleAreaModel)
        {
            InitializeComponent();
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
            mainTableLayoutPanel.BackColor = ((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BackGround;
            consumptionModel = QuareTix.PV.Main.ProjectController.ProjectModel.ConsumptionModel;
            pvFieldPresenter = presenter;
            pvFieldView = view;
            moduleArea = moduleAreaModel;
            // The period panel appears only for system types with consumption. The consumption
            // entry appears when there is none or its annual value is zero or less, so both panels
            // can be visible together.
            periodPanel.Visible = QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasConsumption;
            consumptionPanel.Visible = !QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasConsumption || QuareTix.PV.Main.ProjectController.ProjectModel.ConsumptionModel.Verbrauch.JahreswertkWh <= 0.0;
            LoadValues();
            SetTexts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetTexts()
        {
            // Resource strings replace the placeholder texts set in InitializeComponent, so this
            // must run after it.
            okButton.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
            cancelButton.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
            periodLabel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Bezugszeitraum;
            ratioLabel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_GewuenschtesVerhaeltnis;
            ratioUnitLabel.Text = RuntimeSupport.MainHiddenStrings.Get(7056);
            consumptionUnitLabel.Text = RuntimeSupport.MainHiddenStrings.Get(8048);
            consumptionLabel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_JaehrlicherVerbrauch;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHelp()
        {
            // Both F1 (OnHelpRequested) and the help button open this same fixed help topic.
            new BravoMex.PV.Main.HelpController.HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.PvModulesOptimumNumberModules);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpRequested(object c, HelpEventArgs e)
        {
            ShowHelp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadValues()
        {
            ratioEditor.MinValue = 0;
            // This narrows the designer's ratio maximum of 1000 down to 200.
            ratioEditor.MaxValue = 200;
            consumptionEditor.MinValue = 0;
            consumptionEditor.MaxValue = 100000;
            ratioEditor.Value = moduleArea.Data.RatioPVToConsumption.Value;
            consumptionEditor.Value = moduleArea.Data.OwnConsumption.Value;
            // DataSource must be set before SelectedIndex. The stored period index must be a valid
            // position in this list, or -1; otherwise the ComboBox throws.
            periodComboBox.DataSource = pvFieldPresenter.GetZeitRaeume();
            periodComboBox.SelectedIndex = consumptionModel.Data.SolarAuslegungszeitraum;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyModuleCount()
        {
            // A count of 0 is stored as 1, so 0 becomes 1 and 12 stays 12.
            moduleArea.Data.ModulanzahlDirekteEingabe.Value = ((moduleCount == 0) ? 1 : moduleCount);
            // The view reloads from the updated area first, then refreshes its information text,
            // and only then does the dialog close.
            pvFieldView.LoadArea(moduleArea);
            pvFieldView.SetInformationText();
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HelpButton_Click(object c, EventArgs e)
        {
            // Raises the dialog before help opens so it is not left hidden behind other windows.
            BringToFront();
            ShowHelp();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object c, EventArgs e)
        {
            // Leaves the module area and the consumption model untouched.
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object c, EventArgs e)
        {
            // The inputs are written back before the calculation, so they persist even when the
            // presenter rejects them with a message.
            moduleArea.Data.RatioPVToConsumption.Value = (double)ratioEditor.Value;
            moduleArea.Data.OwnConsumption.Value = (double)consumptionEditor.Value;
            consumptionModel.Data.SolarAuslegungszeitraum = periodComboBox.SelectedIndex;
            string message;
            moduleCount = pvFieldPresenter.ModulAnzahlAusVerbrauchBerechnen(periodComboBox.SelectedIndex, out message, moduleArea);
            // A non-null message means no count is applied. The ratio editor is refreshed from the
            // area, which the presenter may have changed, and the message is shown while the
            // dialog stays open.
            if (message != null)
            {
                ratioEditor.Value = moduleArea.Data.RatioPVToConsumption.Value;
                messageLabel.Text = message;
            }
            else
            {
                ApplyModuleCount();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button has no DialogResult, so the dialog closes on OK only through
        /// ApplyModuleCount. Cancel carries DialogResult.Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            mainTableLayoutPanel = new TableLayoutPanel();
            buttonPanel = new Panel();
            helpButton = new Button();
            cancelButton = new Button();
            okButton = new Button();
            contentTableLayoutPanel = new TableLayoutPanel();
            optionsPanel = new Panel();
            consumptionPanel = new Panel();
            consumptionTableLayoutPanel = new TableLayoutPanel();
            consumptionUnitLabel = new Label();
            consumptionEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            consumptionLabel = new Label();
            periodPanel = new Panel();
            periodTableLayoutPanel = new TableLayoutPanel();
            periodLabel = new Label();
            periodComboBox = new ComboBox();
            messageLabel = new Label();
            ratioEditor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ratioLabel = new Label();
            ratioUnitLabel = new Label();
            mainTableLayoutPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            contentTableLayoutPanel.SuspendLayout();
            optionsPanel.SuspendLayout();
            consumptionPanel.SuspendLayout();
            consumptionTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)consumptionEditor).BeginInit();
            periodPanel.SuspendLayout();
            periodTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)ratioEditor).BeginInit();
            SuspendLayout();
            mainTableLayoutPanel.BackColor = Color.Transparent;
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            mainTableLayoutPanel.Controls.Add(buttonPanel, 0, 1);
            mainTableLayoutPanel.Controls.Add(contentTableLayoutPanel, 0, 0);
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.Location = new Point(0, 0);
            mainTableLayoutPanel.Margin = new Padding(2);
            mainTableLayoutPanel.Name = RuntimeSupport.MainHiddenStrings.Get(4462);
            mainTableLayoutPanel.RowCount = 2;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            mainTableLayoutPanel.Size = new Size(431, 196);
            mainTableLayoutPanel.TabIndex = 1;
            buttonPanel.Controls.Add(helpButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.Location = new Point(3, 163);
            buttonPanel.Name = RuntimeSupport.MainHiddenStrings.Get(4210);
            buttonPanel.Size = new Size(425, 30);
            buttonPanel.TabIndex = 1;
            helpButton.Anchor = AnchorStyles.Right;
            helpButton.FlatStyle = FlatStyle.System;
            helpButton.Image = Images.help;
            helpButton.ImeMode = ImeMode.NoControl;
            helpButton.Location = new Point(220, 4);
            helpButton.Margin = new Padding(4);
            helpButton.Name = RuntimeSupport.MainHiddenStrings.Get(4236);
            helpButton.Size = new Size(30, 25);
            helpButton.TabIndex = 0;
            helpButton.TextImageRelation = TextImageRelation.ImageAboveText;
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += HelpButton_Click;
            cancelButton.Anchor = AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.FlatStyle = FlatStyle.System;
            cancelButton.ImeMode = ImeMode.NoControl;
            cancelButton.Location = new Point(342, 4);
            cancelButton.Name = RuntimeSupport.MainHiddenStrings.Get(4500);
            cancelButton.Size = new Size(80, 25);
            cancelButton.TabIndex = 2;
            cancelButton.Text = RuntimeSupport.MainHiddenStrings.Get(4374);
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += CancelButton_Click;
            okButton.Anchor = AnchorStyles.Right;
            okButton.FlatStyle = FlatStyle.System;
            okButton.ImeMode = ImeMode.NoControl;
            okButton.Location = new Point(257, 4);
            okButton.Name = RuntimeSupport.MainHiddenStrings.Get(9284);
            okButton.Size = new Size(80, 25);
            okButton.TabIndex = 1;
            okButton.Text = RuntimeSupport.MainHiddenStrings.Get(4410);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OkButton_Click;
            contentTableLayoutPanel.ColumnCount = 5;
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 196f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            contentTableLayoutPanel.Controls.Add(optionsPanel, 1, 2);
            contentTableLayoutPanel.Controls.Add(ratioEditor, 2, 1);
            contentTableLayoutPanel.Controls.Add(ratioLabel, 1, 1);
            contentTableLayoutPanel.Controls.Add(ratioUnitLabel, 3, 1);
            contentTableLayoutPanel.Controls.Add(messageLabel, 1, 3);
            contentTableLayoutPanel.Dock = DockStyle.Fill;
            contentTableLayoutPanel.Location = new Point(3, 3);
            contentTableLayoutPanel.Name = RuntimeSupport.MainHiddenStrings.Get(4172);
            contentTableLayoutPanel.RowCount = 5;
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 47f));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            contentTableLayoutPanel.Size = new Size(425, 154);
            contentTableLayoutPanel.TabIndex = 0;
            optionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            contentTableLayoutPanel.SetColumnSpan(optionsPanel, 3);
            optionsPanel.Controls.Add(consumptionPanel);
            optionsPanel.Controls.Add(periodPanel);
            optionsPanel.Location = new Point(13, 60);
            optionsPanel.Name = RuntimeSupport.MainHiddenStrings.Get(53684);
            optionsPanel.Size = new Size(399, 34);
            optionsPanel.TabIndex = 1;
            consumptionPanel.Controls.Add(consumptionTableLayoutPanel);
            consumptionPanel.Dock = DockStyle.Fill;
            consumptionPanel.Location = new Point(0, 0);
            consumptionPanel.Name = RuntimeSupport.MainHiddenStrings.Get(53698);
            consumptionPanel.Size = new Size(399, 34);
            consumptionPanel.TabIndex = 0;
            consumptionTableLayoutPanel.ColumnCount = 3;
            consumptionTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.25f));
            consumptionTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.25f));
            consumptionTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 31.25f));
            consumptionTableLayoutPanel.Controls.Add(consumptionUnitLabel, 2, 0);
            consumptionTableLayoutPanel.Controls.Add(consumptionEditor, 1, 0);
            consumptionTableLayoutPanel.Controls.Add(consumptionLabel, 0, 0);
            consumptionTableLayoutPanel.Location = new Point(-4, 4);
            consumptionTableLayoutPanel.Margin = new Padding(0);
            consumptionTableLayoutPanel.Name = RuntimeSupport.MainHiddenStrings.Get(5810);
            consumptionTableLayoutPanel.RowCount = 1;
            consumptionTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            consumptionTableLayoutPanel.Size = new Size(400, 27);
            consumptionTableLayoutPanel.TabIndex = 1;
            consumptionUnitLabel.Anchor = AnchorStyles.Left;
            consumptionUnitLabel.AutoSize = true;
            consumptionUnitLabel.ImeMode = ImeMode.NoControl;
            consumptionUnitLabel.Location = new Point(277, 7);
            consumptionUnitLabel.Name = RuntimeSupport.MainHiddenStrings.Get(53730);
            consumptionUnitLabel.Size = new Size(30, 13);
            consumptionUnitLabel.TabIndex = 1;
            consumptionUnitLabel.Text = RuntimeSupport.MainHiddenStrings.Get(8048);
            ((Control)consumptionEditor).Anchor = AnchorStyles.Right;
            ((Control)consumptionEditor).Location = new Point(205, 3);
            consumptionEditor.MaxValue = 100000;
            consumptionEditor.MinValue = 0;
            ((Control)consumptionEditor).Name = RuntimeSupport.MainHiddenStrings.Get(53742);
            consumptionEditor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ((Control)consumptionEditor).Size = new Size(66, 21);
            ((Control)consumptionEditor).TabIndex = 1;
            consumptionLabel.Anchor = AnchorStyles.Left;
            consumptionLabel.AutoSize = true;
            consumptionLabel.ImeMode = ImeMode.NoControl;
            consumptionLabel.Location = new Point(3, 7);
            consumptionLabel.Name = RuntimeSupport.MainHiddenStrings.Get(53770);
            consumptionLabel.Size = new Size(104, 13);
            consumptionLabel.TabIndex = 0;
            consumptionLabel.Text = RuntimeSupport.MainHiddenStrings.Get(53794);
            periodPanel.Controls.Add(periodTableLayoutPanel);
            periodPanel.Dock = DockStyle.Fill;
            periodPanel.Location = new Point(0, 0);
            periodPanel.Name = RuntimeSupport.MainHiddenStrings.Get(53838);
            periodPanel.Size = new Size(399, 34);
            periodPanel.TabIndex = 1;
            periodTableLayoutPanel.ColumnCount = 3;
            periodTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.38575f));
            periodTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 36.36364f));
            periodTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.00491f));
            periodTableLayoutPanel.Controls.Add(periodLabel, 0, 0);
            periodTableLayoutPanel.Controls.Add(periodComboBox, 1, 0);
            periodTableLayoutPanel.Location = new Point(-4, 5);
            periodTableLayoutPanel.Name = RuntimeSupport.MainHiddenStrings.Get(12292);
            periodTableLayoutPanel.RowCount = 1;
            periodTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            periodTableLayoutPanel.Size = new Size(407, 26);
            periodTableLayoutPanel.TabIndex = 1;
            periodLabel.Anchor = AnchorStyles.Left;
            periodLabel.AutoSize = true;
            periodLabel.ImeMode = ImeMode.NoControl;
            periodLabel.Location = new Point(3, 6);
            periodLabel.Name = RuntimeSupport.MainHiddenStrings.Get(53868);
            periodLabel.Size = new Size(109, 13);
            periodLabel.TabIndex = 3;
            periodLabel.Text = RuntimeSupport.MainHiddenStrings.Get(53898);
            periodComboBox.Anchor = AnchorStyles.Left;
            periodComboBox.FormattingEnabled = true;
            periodComboBox.Location = new Point(204, 3);
            periodComboBox.Name = RuntimeSupport.MainHiddenStrings.Get(53942);
            periodComboBox.Size = new Size(134, 21);
            periodComboBox.TabIndex = 1;
            messageLabel.Anchor = AnchorStyles.Left;
            messageLabel.AutoSize = true;
            messageLabel.Location = new Point(13, 114);
            messageLabel.Name = RuntimeSupport.MainHiddenStrings.Get(53984);
            messageLabel.Size = new Size(0, 13);
            messageLabel.TabIndex = 0;
            ((Control)ratioEditor).Anchor = AnchorStyles.Right;
            ((Control)ratioEditor).Location = new Point(214, 23);
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)ratioEditor).MaskInput = RuntimeSupport.MainHiddenStrings.Get(54012);
            ratioEditor.MaxValue = 1000.0;
            ratioEditor.MinValue = 0;
            ((Control)ratioEditor).Name = RuntimeSupport.MainHiddenStrings.Get(54040);
            ratioEditor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            ((Infragistics.Win.UltraWinEditors.UltraNumericEditorBase)ratioEditor).PromptChar = ' ';
            ((Control)ratioEditor).Size = new Size(66, 21);
            ((Control)ratioEditor).TabIndex = 0;
            ratioLabel.Anchor = AnchorStyles.Left;
            ratioLabel.AutoSize = true;
            ratioLabel.ImeMode = ImeMode.NoControl;
            ratioLabel.Location = new Point(13, 27);
            ratioLabel.Name = RuntimeSupport.MainHiddenStrings.Get(54074);
            ratioLabel.Size = new Size(121, 13);
            ratioLabel.TabIndex = 6;
            ratioLabel.Text = RuntimeSupport.MainHiddenStrings.Get(54104);
            ratioUnitLabel.Anchor = AnchorStyles.Left;
            ratioUnitLabel.AutoSize = true;
            ratioUnitLabel.ImeMode = ImeMode.NoControl;
            ratioUnitLabel.Location = new Point(286, 27);
            ratioUnitLabel.Name = RuntimeSupport.MainHiddenStrings.Get(54152);
            ratioUnitLabel.Size = new Size(15, 13);
            ratioUnitLabel.TabIndex = 7;
            ratioUnitLabel.Text = RuntimeSupport.MainHiddenStrings.Get(7056);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(431, 196);
            Controls.Add(mainTableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = RuntimeSupport.MainHiddenStrings.Get(54172);
            StartPosition = FormStartPosition.CenterScreen;
            HelpRequested += OnHelpRequested;
            mainTableLayoutPanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            contentTableLayoutPanel.ResumeLayout(false);
            contentTableLayoutPanel.PerformLayout();
            optionsPanel.ResumeLayout(false);
            consumptionPanel.ResumeLayout(false);
            consumptionTableLayoutPanel.ResumeLayout(false);
            consumptionTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)consumptionEditor).EndInit();
            periodPanel.ResumeLayout(false);
            periodTableLayoutPanel.ResumeLayout(false);
            periodTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)ratioEditor).EndInit();
            ResumeLayout(false);
        }
    }
}
