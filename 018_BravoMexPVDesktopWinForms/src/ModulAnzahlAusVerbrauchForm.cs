/*
 * A dialog that works out a module count from consumption data. It loads the
 * PV-yield-to-consumption ratio and the annual consumption from a module area model, and takes the
 * design period from the project's consumption model. On OK, the inputs are written back into
 * those models and the presenter computes the module count from them. On success, the count goes
 * into the module area, the view reloads that area and the dialog closes; on failure, the error
 * text is shown and the dialog stays open. Cancel closes without writing anything.
 */
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.Common.Forms;
using QuareTix.PV.Main.PvField;
namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    ///     Realisiert den Dialog, in dem die optimale Anzahl an Modulen aus dem Verbrauch bestimmt wird
    /// </summary>
    public class ModulAnzahlAusVerbrauchForm
        : Form
    {
        /// <summary>
        ///     Gibt an, wie viele Module für den geforderten Verbrauch optimal sind
        /// </summary>
        private int iBestimmteAnzahlModule;

        /// <summary>
        ///     Wird benutzt, um die Anzahl der Module zu testen.
        /// </summary>
        private readonly ModuleAreaModel m_clsTestModuleArea;

        /// <summary>
        ///     Enthält die Verbrauchsdaten, die für diese Berechnung nötig sind.
        /// </summary>
        private readonly ConsumptionModel m_clsVerbrauchModel;

        /// <summary>
        ///     Der zugehörige Präsenter.
        /// </summary>
        private readonly IPvFieldPresenter m_clsPresenter;

        /// <summary>
        ///     Die zugehörige View.
        /// </summary>
        private readonly IPvFieldView m_clsView;

        /// <summary>
        /// Designer-held container released in Dispose; the control fields below are created and
        /// laid out in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_tblLayout;
        private Panel m_panButtons;
        private Button m_btnCancel;
        private Button m_btnOk;
        private TableLayoutPanel m_tblEingabe;
        private Panel m_panVerbrauch;
        private UltraNumericEditor m_numPvErtragZuVerbrauch;
        private Label m_lblGewVerhaeltnis;
        private ComboBox m_cmbSolarAuslegungszeitraum;
        private Label m_lblBezugszeitraum;
        private Panel m_panDeckgradUndVerbrauch;
        private Panel m_panZielverbrauch;
        private Label m_lblJaehrlicherVerbrauch;
        private UltraNumericEditor m_numJaehrlicherVerbrauch;
        private Label m_lblEinheitVerbrauch;
        private Label m_lblErrorMessage;
        private TableLayoutPanel m_tblZielverbrauch;
        private TableLayoutPanel m_tblBezugszeitraum;
        private Button m_btnHelp;
        private Label m_lblProzentVerbrauch;

        /// <summary>
        ///     Initialisiert eine neue Instanz von <see cref="ModulAnzahlAusVerbrauchForm" />.
        /// </summary>
        /// <param name="view">
        ///     interface zur Layout Ansicht
        /// </param>
        /// <param name="presenter">
        ///     interface zum Presenter
        /// </param>
        /// <param name="moduleAreaModel">
        ///     Das ArchivModel des aktuellen Layouts.
        /// </param>
        public ModulAnzahlAusVerbrauchForm(IPvFieldView view, IPvFieldPresenter presenter, ModuleAreaModel moduleAreaModel)
        {
            // Must run first, because every following line of the constructor reads or changes
            // controls created here.
            InitializeComponent();

            // Farb-/Form-Design konfigurieren
            GuiConfig.Instance.ConfigureControls(this);
            // Assigned after ConfigureControls, so this background colour is the one that remains
            // for the layout table.
            m_tblLayout.BackColor = ProgramManagement.Gui.Colors.BackGround;

            // Taken from the static project model rather than passed in, so the period chosen on
            // OK changes the project's consumption data directly.
            m_clsVerbrauchModel = QuareTix.PV.Main.ProjectController.ProjectModel.ConsumptionModel;
            m_clsPresenter = presenter;
            m_clsView = view;
            m_clsTestModuleArea = moduleAreaModel;

            // Bezugszeitraum nur anzeigen, wenn der Projekttyp einen Verbrauch hat; "Zielverbrauch pro Jahr" sonst
            // oder wenn kein Jahresverbrauch vorhanden ist.
            m_panDeckgradUndVerbrauch.Visible = QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasConsumption;
            // For example, a project type with consumption and 3500 kWh per year shows only the
            // design period row; a type without consumption shows only the annual consumption row.
            m_panZielverbrauch.Visible = !QuareTix.PV.Main.ProjectController.ProjectModel.SystemTypeInfo.HasConsumption || QuareTix.PV.Main.ProjectController.ProjectModel.ConsumptionModel.Verbrauch.JahreswertkWh <= 0;

            // Runs after the four model fields are assigned, because InitGui reads the module
            // area, the presenter and the consumption model.
            InitGui();

            // Replaces the placeholder control names set by the designer with the localised
            // resource texts.
            SetStaticTexts();
        }

        /// <summary>
        ///     Übersetzung der statischen Texte.
        /// </summary>
        private void SetStaticTexts()
        {
            // OK-Button
            this.m_btnOk.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;

            // Cancel-Button
            this.m_btnCancel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;

            // "Auslegungszeitraum:"-Bezeichner links neben der ComboBox 
            this.m_lblBezugszeitraum.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Bezugszeitraum;

            // "Gewünsches Verhältnis"-Bezeichner links neben der prozentualen Verbrauchseingabe 
            this.m_lblGewVerhaeltnis.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_GewuenschtesVerhaeltnis;

            // "Prozent PV-Ertrag zu Verbrauch"-Bezeichner rechts neben der prozentualen Verbrauchseingabe 
            this.m_lblProzentVerbrauch.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ProzentPVErtragZuVerbrauch;

            // Einheit rechts neben der Eingabe des jährlichen Verbrauchs.
            this.m_lblEinheitVerbrauch.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_kWh;

            // Bezeichner links neben der Eingabe des jährlichen Verbrauchs.
            this.m_lblJaehrlicherVerbrauch.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_JaehrlicherVerbrauch;
        }

        /// <summary>
        ///     Zeigt die Online-Hilfe zu diesem Dialog an.
        /// </summary>
        private void ShowHelp()
        {
            // The F1 handler and the help button both reach this, so both open the same help
            // topic.
            new HelpController().ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.PvModulesOptimumNumberModules);
        }

        /// <summary>
        ///     Event: Anzeige der Online-Hilfe.
        /// </summary>
        /// <param name="sender">
        ///     Das auslösende Objekt.
        /// </param>
        /// <param name="e">
        ///     Der HelpEventArgs.
        /// </param>
        private void ModulAnzahlAusVerbrauchForm_HelpRequested(object sender, HelpEventArgs e)
        {
            // Raised by the form's HelpRequested event, which is wired in InitializeComponent.
            ShowHelp();
        }

        /// <summary>
        ///     Initialisiert die Controls.
        /// </summary>
        private void InitGui()
        {
            // Eingabebereich für gew. Verbraucheingabe einstellen
            m_numPvErtragZuVerbrauch.MinValue = 0;
            // This overrides the designer's limit of 1000, so the ratio is limited to 0–200
            // percent; the "nnn" input mask allows at most three digits.
            m_numPvErtragZuVerbrauch.MaxValue = 200;

            // Eingabebereich für jährliche Verbraucheingabe einstellen
            m_numJaehrlicherVerbrauch.MinValue = 0;
            // Same range as in the designer: annual consumption from 0 to 100000 kWh.
            m_numJaehrlicherVerbrauch.MaxValue = 100000;

            // Werte für 'gew. Verdrauch' und 'jährlicher Verbrauch' zuweisen
            m_numPvErtragZuVerbrauch.Value = m_clsTestModuleArea.Data.RatioPVToConsumption.Value;
            // Both editors start from the module area's stored values. The combo box's index is
            // set only after its DataSource, because SelectedIndex refers to the list returned by
            // GetZeitRaeume.
            m_numJaehrlicherVerbrauch.Value = m_clsTestModuleArea.Data.OwnConsumption.Value;

            //  ComboBox für die Auslegungszeiträume:
            // Auslegungszeitraum in ComboBox zuweisen
            m_cmbSolarAuslegungszeitraum.DataSource = m_clsPresenter.GetZeitRaeume();

            // Index des gewählten Auslegungszeitraums in der ComboBox auswählen.
            m_cmbSolarAuslegungszeitraum.SelectedIndex = m_clsVerbrauchModel.Data.SolarAuslegungszeitraum;
        }

        /// <summary>
        ///     Übernimmt die bestimmte Anzahl Module in den Modulbereich und schließt den Dialog.
        /// </summary>
        private void InterfaceFuerDeckungsgradAusgeben()
        {
            // Bestimmte Anzahl Module in Testbereich schreiben
            m_clsTestModuleArea.Data.ModulanzahlDirekteEingabe.Value = iBestimmteAnzahlModule == 0 ? 1 : iBestimmteAnzahlModule;
                
            // Anzahl Module in Layout, Berechnung auslösen
            m_clsView.LoadArea(m_clsTestModuleArea);
                
            // Informationstext aktualisieren
            m_clsView.SetInformationText();

            // Reached only from the success path of OK, after the view has already loaded the
            // changed area.
            Close();
        }

        /// <summary>
        ///     Der Hilfe-Button.
        /// </summary>
        /// <param name="sender">
        ///     Der Sender
        /// </param>
        /// <param name="e">
        ///     <see cref="EventArgs" />.
        /// </param>
        private void m_btnHelp_Click(object sender, System.EventArgs e)
        {
            // Raises the dialog before the help opens; the F1 path calls ShowHelp without this
            // step.
            this.BringToFront();
            // Opens the same help topic as the F1 path.
            ShowHelp();
        }

        /// <summary>
        ///     Der Schließen-Button
        /// </summary>
        /// <param name="sender">
        ///     Sender
        /// </param>
        /// <param name="e">
        ///     <see cref="EventArgs" />.
        /// </param>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            // Leaves the models untouched; the button also carries DialogResult.Cancel from the
            // designer.
            Close();
        }

        /// <summary>
        ///     Der OK-Button.
        /// </summary>
        /// <param name="sender">
        ///     Sender
        /// </param>
        /// <param name="e">
        ///     <see cref="EventArgs" />.
        /// </param>
        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            // Eingabewerte in die Modelle übernehmen
            m_clsTestModuleArea.Data.RatioPVToConsumption.Value = (double)m_numPvErtragZuVerbrauch.Value;
            // The inputs are written into the models before the calculation, because the presenter
            // receives the module area and reads them from there.
            m_clsTestModuleArea.Data.OwnConsumption.Value = (double)m_numJaehrlicherVerbrauch.Value;
            // The index is stored in the project's consumption model and also passed to the
            // calculation below. Neither write is undone if the calculation fails.
            m_clsVerbrauchModel.Data.SolarAuslegungszeitraum = m_cmbSolarAuslegungszeitraum.SelectedIndex;

            // Anzahl Module bestimmen
            int iAnzahlModule = m_clsPresenter.ModulAnzahlAusVerbrauchBerechnen(m_cmbSolarAuslegungszeitraum.SelectedIndex, out string strErrorMessage, m_clsTestModuleArea);
            // A non-null message means failure. The ratio editor is then reloaded from the model,
            // the message is shown in the label, and the form stays open so the user can correct
            // the input.
            if (strErrorMessage != null)
            {
                // Einstellungswerte wieder auf Datenwerte setzen denn mit dem zu großen Wert den der Nutzer eingegeben hat,
                // wurde das Model verändert
                m_numPvErtragZuVerbrauch.Value = m_clsTestModuleArea.Data.RatioPVToConsumption.Value;

                // Fehlermeldung ausgeben
                m_lblErrorMessage.Text = strErrorMessage;
            }
            else
            {
                // Bestimmte Anzahl Module ausgeben
                iBestimmteAnzahlModule = iAnzahlModule;

                // On success, for example a result of 12 writes 12 modules, while a result of 0
                // writes 1, so the area gets at least one module.
                InterfaceFuerDeckungsgradAusgeben();
            }
        }

        /// <summary>
        ///     Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">
        ///     true, wenn verwaltete Ressourcen freigegeben werden sollen.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose; base.Dispose then
            // releases the controls in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs in every case, including when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Erstellt die Controls des Dialogs.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tblLayout = new TableLayoutPanel();
            this.m_panButtons = new Panel();
            this.m_btnHelp = new Button();
            this.m_btnCancel = new Button();
            this.m_btnOk = new Button();
            this.m_tblEingabe = new TableLayoutPanel();
            this.m_panVerbrauch = new Panel();
            this.m_panZielverbrauch = new Panel();
            this.m_tblZielverbrauch = new TableLayoutPanel();
            this.m_lblEinheitVerbrauch = new Label();
            this.m_numJaehrlicherVerbrauch = new UltraNumericEditor();
            this.m_lblJaehrlicherVerbrauch = new Label();
            this.m_panDeckgradUndVerbrauch = new Panel();
            this.m_tblBezugszeitraum = new TableLayoutPanel();
            this.m_lblBezugszeitraum = new Label();
            this.m_cmbSolarAuslegungszeitraum = new ComboBox();
            this.m_lblErrorMessage = new Label();
            this.m_numPvErtragZuVerbrauch = new UltraNumericEditor();
            this.m_lblGewVerhaeltnis = new Label();
            this.m_lblProzentVerbrauch = new Label();
            this.m_tblLayout.SuspendLayout();
            this.m_panButtons.SuspendLayout();
            this.m_tblEingabe.SuspendLayout();
            this.m_panVerbrauch.SuspendLayout();
            this.m_panZielverbrauch.SuspendLayout();
            this.m_tblZielverbrauch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.m_numJaehrlicherVerbrauch).BeginInit();
            this.m_panDeckgradUndVerbrauch.SuspendLayout();
            this.m_tblBezugszeitraum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.m_numPvErtragZuVerbrauch).BeginInit();
            this.SuspendLayout();
            // 
            // m_tblLayout
            // 
            this.m_tblLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_tblLayout.ColumnCount = 1;
            this.m_tblLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_tblLayout.Controls.Add(this.m_panButtons, 0, 1);
            this.m_tblLayout.Controls.Add(this.m_tblEingabe, 0, 0);
            this.m_tblLayout.Dock = DockStyle.Fill;
            this.m_tblLayout.Location = new System.Drawing.Point(0, 0);
            this.m_tblLayout.Margin = new Padding(2);
            this.m_tblLayout.Name = "m_tblLayout";
            this.m_tblLayout.RowCount = 2;
            this.m_tblLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_tblLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.m_tblLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.m_tblLayout.Size = new System.Drawing.Size(431, 196);
            this.m_tblLayout.TabIndex = 1;
            // 
            // m_panButtons
            // 
            this.m_panButtons.Controls.Add(this.m_btnHelp);
            this.m_panButtons.Controls.Add(this.m_btnCancel);
            this.m_panButtons.Controls.Add(this.m_btnOk);
            this.m_panButtons.Dock = DockStyle.Fill;
            this.m_panButtons.Location = new System.Drawing.Point(3, 163);
            this.m_panButtons.Name = "m_panButtons";
            this.m_panButtons.Size = new System.Drawing.Size(425, 30);
            this.m_panButtons.TabIndex = 1;
            // 
            // m_btnHelp
            // 
            this.m_btnHelp.Anchor = AnchorStyles.Right;
            this.m_btnHelp.FlatStyle = FlatStyle.System;
            this.m_btnHelp.Image = Images.help;
            this.m_btnHelp.ImeMode = ImeMode.NoControl;
            this.m_btnHelp.Location = new System.Drawing.Point(220, 4);
            this.m_btnHelp.Margin = new Padding(4);
            this.m_btnHelp.Name = "m_btnHelp";
            this.m_btnHelp.Size = new System.Drawing.Size(30, 25);
            this.m_btnHelp.TabIndex = 0;
            this.m_btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
            this.m_btnHelp.UseVisualStyleBackColor = true;
            this.m_btnHelp.Click += new System.EventHandler(this.m_btnHelp_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = AnchorStyles.Right;
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.FlatStyle = FlatStyle.System;
            this.m_btnCancel.ImeMode = ImeMode.NoControl;
            this.m_btnCancel.Location = new System.Drawing.Point(342, 4);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(80, 25);
            this.m_btnCancel.TabIndex = 2;
            this.m_btnCancel.Text = "m_btnCancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = AnchorStyles.Right;
            this.m_btnOk.FlatStyle = FlatStyle.System;
            this.m_btnOk.ImeMode = ImeMode.NoControl;
            this.m_btnOk.Location = new System.Drawing.Point(257, 4);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(80, 25);
            this.m_btnOk.TabIndex = 1;
            this.m_btnOk.Text = "m_btnOk";
            this.m_btnOk.UseVisualStyleBackColor = true;
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_tblEingabe
            // 
            this.m_tblEingabe.ColumnCount = 5;
            this.m_tblEingabe.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.m_tblEingabe.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 196F));
            this.m_tblEingabe.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
            this.m_tblEingabe.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_tblEingabe.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.m_tblEingabe.Controls.Add(this.m_panVerbrauch, 1, 2);
            this.m_tblEingabe.Controls.Add(this.m_numPvErtragZuVerbrauch, 2, 1);
            this.m_tblEingabe.Controls.Add(this.m_lblGewVerhaeltnis, 1, 1);
            this.m_tblEingabe.Controls.Add(this.m_lblProzentVerbrauch, 3, 1);
            this.m_tblEingabe.Controls.Add(this.m_lblErrorMessage, 1, 3);
            this.m_tblEingabe.Dock = DockStyle.Fill;
            this.m_tblEingabe.Location = new System.Drawing.Point(3, 3);
            this.m_tblEingabe.Name = "m_tblEingabe";
            this.m_tblEingabe.RowCount = 5;
            this.m_tblEingabe.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.m_tblEingabe.RowStyles.Add(new RowStyle(SizeType.Absolute, 47F));
            this.m_tblEingabe.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.m_tblEingabe.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_tblEingabe.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.m_tblEingabe.Size = new System.Drawing.Size(425, 154);
            this.m_tblEingabe.TabIndex = 0;
            // 
            // m_panVerbrauch
            // 
            this.m_panVerbrauch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tblEingabe.SetColumnSpan(this.m_panVerbrauch, 3);
            this.m_panVerbrauch.Controls.Add(this.m_panZielverbrauch);
            this.m_panVerbrauch.Controls.Add(this.m_panDeckgradUndVerbrauch);
            this.m_panVerbrauch.Location = new System.Drawing.Point(13, 60);
            this.m_panVerbrauch.Name = "m_panVerbrauch";
            this.m_panVerbrauch.Size = new System.Drawing.Size(399, 34);
            this.m_panVerbrauch.TabIndex = 1;
            // 
            // m_panZielverbrauch
            // 
            this.m_panZielverbrauch.Controls.Add(this.m_tblZielverbrauch);
            this.m_panZielverbrauch.Dock = DockStyle.Fill;
            this.m_panZielverbrauch.Location = new System.Drawing.Point(0, 0);
            this.m_panZielverbrauch.Name = "m_panZielverbrauch";
            this.m_panZielverbrauch.Size = new System.Drawing.Size(399, 34);
            this.m_panZielverbrauch.TabIndex = 0;
            // 
            // m_tblZielverbrauch
            // 
            this.m_tblZielverbrauch.ColumnCount = 3;
            this.m_tblZielverbrauch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.25F));
            this.m_tblZielverbrauch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.25F));
            this.m_tblZielverbrauch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 31.25F));
            this.m_tblZielverbrauch.Controls.Add(this.m_lblEinheitVerbrauch, 2, 0);
            this.m_tblZielverbrauch.Controls.Add(this.m_numJaehrlicherVerbrauch, 1, 0);
            this.m_tblZielverbrauch.Controls.Add(this.m_lblJaehrlicherVerbrauch, 0, 0);
            this.m_tblZielverbrauch.Location = new System.Drawing.Point(-4, 4);
            this.m_tblZielverbrauch.Margin = new Padding(0);
            this.m_tblZielverbrauch.Name = "m_tblZielverbrauch";
            this.m_tblZielverbrauch.RowCount = 1;
            this.m_tblZielverbrauch.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_tblZielverbrauch.Size = new System.Drawing.Size(400, 27);
            this.m_tblZielverbrauch.TabIndex = 1;
            // 
            // m_lblEinheitVerbrauch
            // 
            this.m_lblEinheitVerbrauch.Anchor = AnchorStyles.Left;
            this.m_lblEinheitVerbrauch.AutoSize = true;
            this.m_lblEinheitVerbrauch.ImeMode = ImeMode.NoControl;
            this.m_lblEinheitVerbrauch.Location = new System.Drawing.Point(277, 7);
            this.m_lblEinheitVerbrauch.Name = "m_lblEinheitVerbrauch";
            this.m_lblEinheitVerbrauch.Size = new System.Drawing.Size(30, 13);
            this.m_lblEinheitVerbrauch.TabIndex = 1;
            this.m_lblEinheitVerbrauch.Text = "m_lblEinheitVerbrauch";
            // 
            // m_numJaehrlicherVerbrauch
            // 
            this.m_numJaehrlicherVerbrauch.Anchor = AnchorStyles.Right;
            this.m_numJaehrlicherVerbrauch.Location = new System.Drawing.Point(205, 3);
            this.m_numJaehrlicherVerbrauch.MaxValue = 100000;
            this.m_numJaehrlicherVerbrauch.MinValue = 0;
            this.m_numJaehrlicherVerbrauch.Name = "m_numJaehrlicherVerbrauch";
            this.m_numJaehrlicherVerbrauch.NumericType = NumericType.Double;
            this.m_numJaehrlicherVerbrauch.Size = new System.Drawing.Size(66, 21);
            this.m_numJaehrlicherVerbrauch.TabIndex = 1;
            // 
            // m_lblJaehrlicherVerbrauch
            // 
            this.m_lblJaehrlicherVerbrauch.Anchor = AnchorStyles.Left;
            this.m_lblJaehrlicherVerbrauch.AutoSize = true;
            this.m_lblJaehrlicherVerbrauch.ImeMode = ImeMode.NoControl;
            this.m_lblJaehrlicherVerbrauch.Location = new System.Drawing.Point(3, 7);
            this.m_lblJaehrlicherVerbrauch.Name = "m_lblJaehrlicherVerbrauch";
            this.m_lblJaehrlicherVerbrauch.Size = new System.Drawing.Size(104, 13);
            this.m_lblJaehrlicherVerbrauch.TabIndex = 0;
            this.m_lblJaehrlicherVerbrauch.Text = "m_lblJaehrlicherVerbrauch";
            // 
            // m_panDeckgradUndVerbrauch
            // 
            this.m_panDeckgradUndVerbrauch.Controls.Add(this.m_tblBezugszeitraum);
            this.m_panDeckgradUndVerbrauch.Dock = DockStyle.Fill;
            this.m_panDeckgradUndVerbrauch.Location = new System.Drawing.Point(0, 0);
            this.m_panDeckgradUndVerbrauch.Name = "m_panDeckgradUndVerbrauch";
            this.m_panDeckgradUndVerbrauch.Size = new System.Drawing.Size(399, 34);
            this.m_panDeckgradUndVerbrauch.TabIndex = 1;
            // 
            // m_tblBezugszeitraum
            // 
            this.m_tblBezugszeitraum.ColumnCount = 3;
            this.m_tblBezugszeitraum.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.38575F));
            this.m_tblBezugszeitraum.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 36.36364F));
            this.m_tblBezugszeitraum.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.00491F));
            this.m_tblBezugszeitraum.Controls.Add(this.m_lblBezugszeitraum, 0, 0);
            this.m_tblBezugszeitraum.Controls.Add(this.m_cmbSolarAuslegungszeitraum, 1, 0);
            this.m_tblBezugszeitraum.Location = new System.Drawing.Point(-4, 5);
            this.m_tblBezugszeitraum.Name = "m_tblBezugszeitraum";
            this.m_tblBezugszeitraum.RowCount = 1;
            this.m_tblBezugszeitraum.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_tblBezugszeitraum.Size = new System.Drawing.Size(407, 26);
            this.m_tblBezugszeitraum.TabIndex = 1;
            // 
            // m_lblBezugszeitraum
            // 
            this.m_lblBezugszeitraum.Anchor = AnchorStyles.Left;
            this.m_lblBezugszeitraum.AutoSize = true;
            this.m_lblBezugszeitraum.ImeMode = ImeMode.NoControl;
            this.m_lblBezugszeitraum.Location = new System.Drawing.Point(3, 6);
            this.m_lblBezugszeitraum.Name = "m_lblBezugszeitraum";
            this.m_lblBezugszeitraum.Size = new System.Drawing.Size(109, 13);
            this.m_lblBezugszeitraum.TabIndex = 3;
            this.m_lblBezugszeitraum.Text = "m_lblBezugszeitraum";
            // 
            // m_cmbSolarAuslegungszeitraum
            // 
            this.m_cmbSolarAuslegungszeitraum.Anchor = AnchorStyles.Left;
            this.m_cmbSolarAuslegungszeitraum.FormattingEnabled = true;
            this.m_cmbSolarAuslegungszeitraum.Location = new System.Drawing.Point(204, 3);
            this.m_cmbSolarAuslegungszeitraum.Name = "m_cmbSolarAuslegungszeitraum";
            this.m_cmbSolarAuslegungszeitraum.Size = new System.Drawing.Size(134, 21);
            this.m_cmbSolarAuslegungszeitraum.TabIndex = 1;
            // 
            // m_lblErrorMessage
            // 
            this.m_lblErrorMessage.Anchor = AnchorStyles.Left;
            this.m_lblErrorMessage.AutoSize = true;
            this.m_lblErrorMessage.Location = new System.Drawing.Point(13, 114);
            this.m_lblErrorMessage.Name = "m_lblErrorMessage";
            this.m_lblErrorMessage.Size = new System.Drawing.Size(0, 13);
            this.m_lblErrorMessage.TabIndex = 0;
            // 
            // m_numPvErtragZuVerbrauch
            // 
            this.m_numPvErtragZuVerbrauch.Anchor = AnchorStyles.Right;
            this.m_numPvErtragZuVerbrauch.Location = new System.Drawing.Point(214, 23);
            this.m_numPvErtragZuVerbrauch.MaskInput = "nnn";
            this.m_numPvErtragZuVerbrauch.MaxValue = 1000D;
            this.m_numPvErtragZuVerbrauch.MinValue = 0;
            this.m_numPvErtragZuVerbrauch.Name = "m_numPvErtragZuVerbrauch";
            this.m_numPvErtragZuVerbrauch.NumericType = NumericType.Double;
            this.m_numPvErtragZuVerbrauch.PromptChar = ' ';
            this.m_numPvErtragZuVerbrauch.Size = new System.Drawing.Size(66, 21);
            this.m_numPvErtragZuVerbrauch.TabIndex = 0;
            // 
            // m_lblGewVerhaeltnis
            // 
            this.m_lblGewVerhaeltnis.Anchor = AnchorStyles.Left;
            this.m_lblGewVerhaeltnis.AutoSize = true;
            this.m_lblGewVerhaeltnis.ImeMode = ImeMode.NoControl;
            this.m_lblGewVerhaeltnis.Location = new System.Drawing.Point(13, 27);
            this.m_lblGewVerhaeltnis.Name = "m_lblGewVerhaeltnis";
            this.m_lblGewVerhaeltnis.Size = new System.Drawing.Size(121, 13);
            this.m_lblGewVerhaeltnis.TabIndex = 6;
            this.m_lblGewVerhaeltnis.Text = "m_lblGewVerhaeltnis";
            // 
            // m_lblProzentVerbrauch
            // 
            this.m_lblProzentVerbrauch.Anchor = AnchorStyles.Left;
            this.m_lblProzentVerbrauch.AutoSize = true;
            this.m_lblProzentVerbrauch.ImeMode = ImeMode.NoControl;
            this.m_lblProzentVerbrauch.Location = new System.Drawing.Point(286, 27);
            this.m_lblProzentVerbrauch.Name = "m_lblProzentVerbrauch";
            this.m_lblProzentVerbrauch.Size = new System.Drawing.Size(15, 13);
            this.m_lblProzentVerbrauch.TabIndex = 7;
            this.m_lblProzentVerbrauch.Text = "m_lblProzentVerbrauch";
            // 
            // ModulAnzahlAusVerbrauchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 196);
            this.Controls.Add(this.m_tblLayout);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModulAnzahlAusVerbrauchForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.HelpRequested += new HelpEventHandler(this.ModulAnzahlAusVerbrauchForm_HelpRequested);
            this.m_tblLayout.ResumeLayout(false);
            this.m_panButtons.ResumeLayout(false);
            this.m_tblEingabe.ResumeLayout(false);
            this.m_tblEingabe.PerformLayout();
            this.m_panVerbrauch.ResumeLayout(false);
            this.m_panZielverbrauch.ResumeLayout(false);
            this.m_tblZielverbrauch.ResumeLayout(false);
            this.m_tblZielverbrauch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.m_numJaehrlicherVerbrauch).EndInit();
            this.m_panDeckgradUndVerbrauch.ResumeLayout(false);
            this.m_tblBezugszeitraum.ResumeLayout(false);
            this.m_tblBezugszeitraum.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.m_numPvErtragZuVerbrauch).EndInit();
            this.ResumeLayout(false);
        }
    }
}
