/*
 * Shows and edits a project's backup generator on one page: the chosen generator product, the
 * generator current, and a state-of-charge start control. LoadPage fetches the
 * BackupGeneratorModel from ProjectController, builds a BackupGeneratorController from it and the
 * consumption model, and wraps the selected product in a view model that feeds the labels and the
 * power bar. The current editor is bound to backup.Data.GeneratorCurrent, and each change repaints
 * a bar chart. Choosing another product in the selection dialog rebuilds the controller, resets
 * the current to the model's Dauerstrom, and refreshes labels, bars, errors and status. Both bars
 * are repainted when their panels resize, because BalkenPainter draws at the picture box's size at
 * that moment.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using QuareTix.Common.Forms;
using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Common.Forms;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Main.ProjectManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;

#region VSCodeHelper
#pragma warning disable CS8618 // Non-nullable field is not assigned; consider declaring as nullable.
#pragma warning disable CS8019
#pragma warning disable CS0105
#pragma warning disable CS0108 
#pragma warning disable CS0169 
#pragma warning disable CS0219
#pragma warning restore CS8019
#pragma warning restore CS8618
#endregion


namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Page whose controls are built in code by InitializeComponent2. They stay empty until
    /// LoadPage supplies the project data; every field below that LoadPage fills is null until
    /// then.
    /// </summary>
    public class ucZusatzgenerator : Page
    { //ControlPage

        #region Felder

        /// <summary>
        /// Backup generator settings of the loaded project, taken from
        /// ProjectController.ProjectModel in DefaultPageLoad and edited in place through
        /// backup.Data.
        /// </summary>
        private BackupGeneratorModel backup = null!;
        /// <summary>
        /// Supplies the Min/Max current and power limits used by both bars. It is rebuilt whenever
        /// the product changes, so its limits match the current backup.Data.ProductsGenerator.
        /// </summary>
        private BackupGeneratorController backupController = null!;
        /// <summary>
        /// View model of the selected generator product; UpdateLabels and the rated-power bar read
        /// Name and AC_RatedPower from it, so UpdateUI must run before either.
        /// </summary>
        private ProductGeneratorViewModel<ProductsGenerator> treeNodeGenerator = null!;

        /// <summary>
        /// Owned component container; Dispose releases it together with the page.
        /// </summary>
        private IContainer components = null!;
        private TableLayoutPanel tableLayoutPanel1 = null!;
        private AlsavexGroupBox grpbxAuslegung = null!;
        private Label lblStrom = null!;
        private Panel pnlPrioritaet = null!;
        private Panel pnlGenerator1 = null!;
        private Panel pnlGenerator2 = null!;
        private UltraNumericEditor nudGeneratorStrom = null!;
        private Button btnAuswählen = null!;
        private PictureBox pbInfo = null!;
        private Label lblLeistung = null!;
        private Label lblZusatzgenerator = null!;
        private Label lblEinheitStrom = null!;
        private Label lblModell = null!;
        private TableLayoutPanel tableLayoutPanel2 = null!;
        private Panel pnlModell = null!;
        private Panel pnlGeneratorStrom = null!;
        private PictureBox pbGenerator1 = null!;
        private PictureBox pbGenerator2 = null!;

        #endregion

        #region Constructor

        /// <summary>
        /// Controls are created first so that Init can set texts on them; project data is not read
        /// until LoadPage.
        /// </summary>
        public ucZusatzgenerator(string caption) : base(caption)
        {
            InitializeComponent2();
            Init();
        }

        /// <summary>
        /// Replaces the placeholder texts set in InitializeComponent2 with localized resource
        /// strings.
        /// </summary>
        private void Init()
        {
            grpbxAuslegung.Text = Resources.RS_Auslegung;
            lblZusatzgenerator.Text = Resources.RS_Zusatzgenerator;
            lblStrom.Text = Resources.RS_Generatorstrom;
            btnAuswählen.Text = Resources.RS_Auswählen;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// The base page load runs first, then this page reads its own data from the project.
        /// </summary>
        public override void LoadPage()
        {
            base.LoadPage();
            DefaultPageLoad();
        }

        /// <summary>
        /// Order matters: the controller and the product view model are created before anything is
        /// drawn or labelled, because UpdateLabels and the draw methods read them.
        /// </summary>
        private void DefaultPageLoad()
        {
            backup = ProjectController.ProjectModel.BackupGeneratorModel;
            backupController = new BackupGeneratorController(backup, ProjectController.ProjectModel.ConsumptionModel);
            UpdateUI();

            // MaxValue is set before Value, so the stored current is checked against the bound for
            // this model rather than against an earlier one; with a Dauerstrom of 16 the editor
            // accepts up to 80.
            nudGeneratorStrom.MaxValue = backup.Dauerstrom * 5;
            nudGeneratorStrom.Value = backup.Data.GeneratorCurrent;
            // Binds the editor's Value to GeneratorCurrent. UpdateGeneratorstrom later looks this
            // binding up by property name to push model changes back into the editor.
            SetOrResetDataBinding(nudGeneratorStrom, new Binding("Value", backup.Data, nameof(backup.Data.GeneratorCurrent)));

            // The priority panel is cleared first so repeated page loads do not stack several
            // ucPrioritaet controls; the new one edits backup.Data.SocSwitchModel.
            pnlPrioritaet.Controls.Clear();
            var ucPrioritaet = new ucPrioritaet(backup.Data.SocSwitchModel, Resources.RS_LadezustandsabhaengigerStart, true)
            {
                Dock = DockStyle.Fill
            };
            pnlPrioritaet.Controls.Add(ucPrioritaet);

            UpdateLabels();

            // Errors are collected only after the model and controller are set up, so the reported
            // state reflects the loaded project.
            ErrorController.Instance.CollectErrorsAndSend();

            UpdateStatusPanel();
            DrawDauerleistung();
            DrawGeneratorstrom();
        }

        /// <summary>
        /// Both texts come from the product view model; the power is rounded to two decimals, so
        /// 5.4567 shows as 5.46 kW.
        /// </summary>
        private void UpdateLabels()
        {
            lblModell.Text = Resources.RS_Modell + " " + treeNodeGenerator.Name;
            lblLeistung.Text = string.Format("{0} {1} kW", Resources.RS_Leistung, treeNodeGenerator.AC_RatedPower.Round(2));
        }

        /// <summary>
        /// Called after a product change: it recomputes the editor bound, overwrites the stored
        /// current with the model's Dauerstrom, and then refreshes the editor from the model.
        /// </summary>
        private void UpdateGeneratorstrom()
        {
            nudGeneratorStrom.MaxValue = backup.Dauerstrom * 5;
            //Werte in das BackupGeneratorModel übergeben
            backup.Data.GeneratorCurrent = backup.Dauerstrom;

            // ReadValue copies GeneratorCurrent into the editor. That fires
            // nudGeneratorStrom_ValueChanged, which writes the value back and draws once; the
            // explicit call below draws again. The binding must already exist, which
            // DefaultPageLoad ensures.
            var binding = nudGeneratorStrom.DataBindings[nameof(nudGeneratorStrom.Value)];
            binding.ReadValue();

            DrawGeneratorstrom();
        }

        /// <summary>
        /// Paints the current bar into pbGenerator1 at its present size.
        /// </summary>
        private void DrawGeneratorstrom()
        {
            // Resize events can arrive from the layout code before LoadPage has created the
            // controller, so drawing is skipped until then.
            if (backupController == null) { return; }

            // The scale runs from 0 to 1.2 times MaxStrom. The design band starts at MinStrom and
            // spans MaxStrom − MinStrom, and the tolerance band covers the whole scale. With
            // MinStrom 10 and MaxStrom 50 the scale is 0–60 and the design band is 10–50.
            var balkenPainter = new BalkenPainter(pbGenerator1.Width, pbGenerator1.Height)
            {
                WithHeader = true,
                TitelGrafik = Resources.RS_Generatorstrom + " [A]",
                MinimaleZeichengroesse = 0d,
                MaximaleZeichengroesse = (backupController.MaxStrom * 1.2d),
                MinimalerWert = 0d,
                StartwertAuslegung = backupController.MinStrom,
                SpanneDesAuslegungsbereiches = (backupController.MaxStrom - backupController.MinStrom),
                SpanneDerWerte = (backupController.MaxStrom * 1.2d),
                StartwertToleranz = 0d,
                SpanneDesToleranzbereiches = (backupController.MaxStrom * 1.2d)
            };
            // Marks the editor's current value on the scale, labelled with one decimal, so 23.46
            // reads 23.5.
            var wertMitLinie = new WertMitLinie()
            {
                AbstandAufSkala = nudGeneratorStrom.Value.ToFloat(),
                Text = Math.Round((double)nudGeneratorStrom.Value.ToFloat(), 1).ToString()
            };
            balkenPainter.WerteListe.Add(wertMitLinie);
            Image img = balkenPainter.PaintBar();

            ImageHelper.SetPictureBoxImage(pbGenerator1, img);
        }

        /// <summary>
        /// Paints the continuous-power bar into pbGenerator2. Which set of limits it uses depends
        /// on whether the controller reports a non-zero MinLeistung.
        /// </summary>
        private void DrawDauerleistung()
        {
            if (backupController == null) { return; }

            BalkenPainter balkenPainter;

            // Controller powers are divided by 1000 to match the kW title. With MaxLeistung 10000
            // the scale runs to 12. Design values of 4000–8000 give a band of 4–8, and tolerance
            // values of 3000–10000 give a band of 3–10.
            if (backupController.MinLeistung != 0)
            {
                balkenPainter = new BalkenPainter(pbGenerator2.Width, pbGenerator2.Height)
                {
                    WithHeader = true,
                    TitelGrafik = Resources.RS_Dauerleistung + " [kW]",
                    MinimaleZeichengroesse = 0d,
                    MaximaleZeichengroesse = (backupController.MaxLeistung * 1.2d / 1000),
                    MinimalerWert = 0d,
                    StartwertAuslegung = backupController.MinEmpLeistung / 1000,
                    SpanneDesAuslegungsbereiches = ((backupController.MaxEmpLeistung - backupController.MinEmpLeistung) / 1000),
                    SpanneDerWerte = (backupController.MaxLeistung * 1.2d / 1000),
                    StartwertToleranz = backupController.MinLeistung / 1000,
                    SpanneDesToleranzbereiches = ((backupController.MaxLeistung - backupController.MinLeistung) / 1000)
                };
            }
            else
            {
                // Without a minimum power, the scale is 1.2 times the product's rated power, taken
                // without division and with no design band set. A rated power of 5 gives a scale
                // of 0–6.
                balkenPainter = new BalkenPainter(pbGenerator2.Width, pbGenerator2.Height)
                {
                    WithHeader = true,
                    TitelGrafik = Resources.RS_Dauerleistung + " [kW]",
                    MinimaleZeichengroesse = 0d,
                    MaximaleZeichengroesse = (treeNodeGenerator.AC_RatedPower * 1.2d),
                    MinimalerWert = 0d,
                    SpanneDerWerte = (treeNodeGenerator.AC_RatedPower * 1.2d),
                    StartwertToleranz = 0d,
                    SpanneDesToleranzbereiches = (treeNodeGenerator.AC_RatedPower * 1.2d)
                };
            }
            // In both cases the marker is the product's rated power rounded to one decimal, used
            // both as position and as label.
            var wertMitLinie = new WertMitLinie()
            {
                AbstandAufSkala = Math.Round(treeNodeGenerator.AC_RatedPower, 1),
                Text = Math.Round(treeNodeGenerator.AC_RatedPower, 1).ToString()
            };
            balkenPainter.WerteListe.Add(wertMitLinie);
            Image img = balkenPainter.PaintBar();

            ImageHelper.SetPictureBoxImage(pbGenerator2, img);

        }

        #endregion Methods

        #region Events

        private void lblBatteriemodell_Click(object sender, EventArgs e)
        {
            // Opens the selected generator product's database entry read-only, owned by this
            // page's window handle; it is wired to the info icon next to the model label.
            new OpenDbEntryViewService().OpenDbEntryViewReadOnly<ProductsGenerator>(backup.Data.ProductsGenerator, Handle);
        }

        private void btnAuswahl_Click(object sender, EventArgs e)
        {
            // Id and version are saved before the dialog, because the dialog model may change the
            // selection it was handed.
            var currentProductId = backup.Data.ProductsGenerator.Id;
            var currentProductVersion = backup.Data.ProductsGenerator.Version;

            var model = new DbProductListWindowModel(ProductType.Generators, backup.Data.ProductsGenerator);
            var win = MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DbProductListWindowModel>(PublicViewId.DbProductListWindow, model, Handle));
            // ShowDialog blocks until the product list closes; SelectedProduct is read only
            // afterwards.
            win.ShowDialog();

            // Acts only when a product was chosen and differs in Id or, for the same Id, in
            // Version. Picking the identical entry or cancelling leaves the product and the
            // current untouched.
            if (model.SelectedProduct != null && (model.SelectedProduct.Id != currentProductId || (model.SelectedProduct.Id == currentProductId && model.SelectedProduct.Version != currentProductVersion)))
            {
                // Only a ProductsGenerator is accepted; any other product type in SelectedProduct
                // is ignored.
                if (model.SelectedProduct is ProductsGenerator batt)
                {
                    backup.Data.ProductsGenerator = batt;
                    // The controller is rebuilt from the changed model so both bars use the new
                    // product's limits, and UpdateUI refreshes the view model before labels and
                    // the power bar read it.
                    backupController = new BackupGeneratorController(backup, ProjectController.ProjectModel.ConsumptionModel);
                    UpdateUI();

                    // Resets the current to the new Dauerstrom and redraws the current bar; the
                    // power bar is drawn separately just after.
                    UpdateGeneratorstrom();

                    DrawDauerleistung();

                    ErrorController.Instance.CollectErrorsAndSend();

                    UpdateLabels();
                    UpdateStatusPanel();
                }
            }
        }

        /// <summary>
        /// Creates a fresh view model for each call instead of updating the old one, so no values
        /// from a previous product remain.
        /// </summary>
        private void UpdateUI()
        {
            treeNodeGenerator = new ProductGeneratorViewModel<ProductsGenerator>();
            treeNodeGenerator.SetViewModel(backup.Data.ProductsGenerator);
        }

        /// <summary>
        /// pnlGenerator1 holds pbGenerator2, so its resize repaints the power bar at the new size.
        /// </summary>
        private void pnlGenerator1_Resize(object sender, EventArgs e)
        {
            DrawDauerleistung();
        }

        /// <summary>
        /// pnlGenerator2 holds pbGenerator1, so its resize repaints the current bar at the new
        /// size.
        /// </summary>
        private void pnlGenerator2_Resize(object sender, EventArgs e)
        {
            DrawGeneratorstrom();
        }

        /// <summary>
        /// Stores the edited current as a double in the model and redraws the current bar so the
        /// marker follows the input.
        /// </summary>
        private void nudGeneratorStrom_ValueChanged(object sender, EventArgs e)
        {
            backup.Data.GeneratorCurrent = nudGeneratorStrom.Value.ToDouble();
            DrawGeneratorstrom();
        }

        private void lblPrioritäten_Click(object sender, EventArgs e)
        {

        }
        #endregion Events

        #region Designer

        /// <summary>
        /// Disposes the owned component container when disposing explicitly, then lets the base
        /// class release the controls.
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
        /// Builds the control tree in code. Layout and initialization are suspended on every
        /// container first and resumed at the end, so sizes are computed once after all properties
        /// are set.
        /// </summary>
        private void InitializeComponent2()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            grpbxAuslegung = new AlsavexGroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            pnlModell = new Panel();
            pbInfo = new PictureBox();
            lblLeistung = new Label();
            lblModell = new Label();
            pnlGenerator2 = new Panel();
            pbGenerator1 = new PictureBox();
            pnlGenerator1 = new Panel();
            pbGenerator2 = new PictureBox();
            lblZusatzgenerator = new Label();
            pnlGeneratorStrom = new Panel();
            nudGeneratorStrom = new UltraNumericEditor();
            lblEinheitStrom = new Label();
            lblStrom = new Label();
            btnAuswählen = new Button();
            pnlPrioritaet = new Panel();
            tableLayoutPanel1.SuspendLayout();
            grpbxAuslegung.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            pnlModell.SuspendLayout();
            ((ISupportInitialize)pbInfo).BeginInit();
            pnlGenerator2.SuspendLayout();
            ((ISupportInitialize)pbGenerator1).BeginInit();
            pnlGenerator1.SuspendLayout();
            ((ISupportInitialize)pbGenerator2).BeginInit();
            pnlGeneratorStrom.SuspendLayout();
            ((ISupportInitialize)nudGeneratorStrom).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            // Four columns: 10-pixel margins on both sides and two equal halves between them,
            // which the group box and the priority panel each span.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.Controls.Add(grpbxAuslegung, 1, 2);
            tableLayoutPanel1.Controls.Add(pnlPrioritaet, 1, 3);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            // Rows: a 34-pixel top strip, a 10-pixel gap, 280 pixels for the design group box, the
            // rest for the priority panel, and a 10-pixel bottom margin.
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 280F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel1.Size = new Size(757, 443);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // grpbxAuslegung
            // 
            tableLayoutPanel1.SetColumnSpan(grpbxAuslegung, 2);
            grpbxAuslegung.Controls.Add(tableLayoutPanel2);
            grpbxAuslegung.Dock = DockStyle.Fill;
            grpbxAuslegung.Location = new Point(13, 47);
            grpbxAuslegung.Name = "grpbxAuslegung";
            grpbxAuslegung.Size = new Size(730, 274);
            grpbxAuslegung.TabIndex = 1;
            grpbxAuslegung.TabStop = false;
            grpbxAuslegung.Text = "grpbxAuslegung";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 7;
            // Seven columns: label column of 180, editor column of 220, 80, a stretching column,
            // 220, and edge margins of 10 and 12; the bars span columns 2 to 4.
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
            tableLayoutPanel2.Controls.Add(pnlModell, 2, 1);
            tableLayoutPanel2.Controls.Add(pnlGenerator2, 2, 5);
            tableLayoutPanel2.Controls.Add(pnlGenerator1, 2, 7);
            tableLayoutPanel2.Controls.Add(lblZusatzgenerator, 1, 1);
            tableLayoutPanel2.Controls.Add(pnlGeneratorStrom, 2, 3);
            tableLayoutPanel2.Controls.Add(lblStrom, 1, 3);
            tableLayoutPanel2.Controls.Add(btnAuswählen, 4, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 9;
            // Nine rows: fixed rows 1, 3, 5 and 7 hold the product line, the current editor, the
            // current bar and the power bar; the four percentage rows split the leftover height
            // evenly as gaps.
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel2.Size = new Size(724, 255);
            tableLayoutPanel2.TabIndex = 28;
            // 
            // pnlModell
            // 
            tableLayoutPanel2.SetColumnSpan(pnlModell, 2);
            // The info icon sits left of the model and power labels, which start at x 25 to leave
            // room for it.
            pnlModell.Controls.Add(pbInfo);
            pnlModell.Controls.Add(lblLeistung);
            pnlModell.Controls.Add(lblModell);
            pnlModell.Dock = DockStyle.Fill;
            pnlModell.Location = new Point(190, 13);
            pnlModell.Margin = new Padding(0, 3, 3, 3);
            pnlModell.Name = "pnlModell";
            pnlModell.Size = new Size(297, 39);
            pnlModell.TabIndex = 29;
            // 
            // pbInfo
            // 
            pbInfo.Cursor = Cursors.Hand;
            pbInfo.Image = Images.meldungen_info;
            pbInfo.ImeMode = ImeMode.NoControl;
            pbInfo.Location = new Point(-3, 0);
            pbInfo.Name = "pbInfo";
            pbInfo.Size = new Size(26, 26);
            pbInfo.SizeMode = PictureBoxSizeMode.CenterImage;
            pbInfo.TabIndex = 5;
            pbInfo.TabStop = false;
            pbInfo.Click += new EventHandler(lblBatteriemodell_Click);
            // 
            // lblLeistung
            // 
            lblLeistung.AutoSize = true;
            lblLeistung.ForeColor = SystemColors.ControlDarkDark;
            lblLeistung.ImeMode = ImeMode.NoControl;
            lblLeistung.Location = new Point(25, 20);
            lblLeistung.Margin = new Padding(3);
            lblLeistung.Name = "lblLeistung";
            lblLeistung.Size = new Size(85, 13);
            lblLeistung.TabIndex = 6;
            lblLeistung.Text = "lblLeistung";
            // 
            // lblModell
            // 
            lblModell.ForeColor = SystemColors.ControlDarkDark;
            lblModell.ImeMode = ImeMode.NoControl;
            lblModell.Location = new Point(25, 3);
            lblModell.Margin = new Padding(3);
            lblModell.Name = "lblModell";
            lblModell.Size = new Size(259, 18);
            lblModell.TabIndex = 27;
            lblModell.Text = "lblModell";
            // 
            // pnlGenerator2
            // 
            tableLayoutPanel2.SetColumnSpan(pnlGenerator2, 3);
            pnlGenerator2.Controls.Add(pbGenerator1);
            pnlGenerator2.Dock = DockStyle.Fill;
            pnlGenerator2.Location = new Point(193, 125);
            pnlGenerator2.Margin = new Padding(3, 0, 0, 0);
            pnlGenerator2.Name = "pnlGenerator2";
            pnlGenerator2.Size = new Size(299, 50);
            pnlGenerator2.TabIndex = 1;
            pnlGenerator2.Resize += new EventHandler(pnlGenerator2_Resize);
            // 
            // pbGenerator1
            // 
            pbGenerator1.Dock = DockStyle.Fill;
            pbGenerator1.ImeMode = ImeMode.NoControl;
            pbGenerator1.Location = new Point(0, 0);
            pbGenerator1.Name = "pbGenerator1";
            pbGenerator1.Size = new Size(299, 50);
            pbGenerator1.TabIndex = 0;
            pbGenerator1.TabStop = false;
            // 
            // pnlGenerator1
            // 
            tableLayoutPanel2.SetColumnSpan(pnlGenerator1, 3);
            pnlGenerator1.Controls.Add(pbGenerator2);
            pnlGenerator1.Dock = DockStyle.Fill;
            pnlGenerator1.Location = new Point(193, 190);
            pnlGenerator1.Margin = new Padding(3, 0, 0, 0);
            pnlGenerator1.Name = "pnlGenerator1";
            pnlGenerator1.Size = new Size(299, 50);
            pnlGenerator1.TabIndex = 0;
            pnlGenerator1.Resize += new EventHandler(pnlGenerator1_Resize);
            // 
            // pbGenerator2
            // 
            pbGenerator2.Dock = DockStyle.Fill;
            pbGenerator2.ImeMode = ImeMode.NoControl;
            pbGenerator2.Location = new Point(0, 0);
            pbGenerator2.Name = "pbGenerator2";
            pbGenerator2.Size = new Size(299, 50);
            pbGenerator2.TabIndex = 0;
            pbGenerator2.TabStop = false;
            // 
            // lblZusatzgenerator
            // 
            lblZusatzgenerator.AutoSize = true;
            lblZusatzgenerator.ImeMode = ImeMode.NoControl;
            lblZusatzgenerator.Location = new Point(13, 16);
            lblZusatzgenerator.Margin = new Padding(3, 6, 3, 0);
            lblZusatzgenerator.Name = "lblZusatzgenerator";
            lblZusatzgenerator.Size = new Size(84, 13);
            lblZusatzgenerator.TabIndex = 25;
            lblZusatzgenerator.Text = "lblZusatzgenerator";
            // 
            // pnlGeneratorStrom
            // 
            pnlGeneratorStrom.Controls.Add(nudGeneratorStrom);
            pnlGeneratorStrom.Controls.Add(lblEinheitStrom);
            pnlGeneratorStrom.Location = new Point(193, 73);
            pnlGeneratorStrom.Name = "pnlGeneratorStrom";
            pnlGeneratorStrom.Size = new Size(214, 34);
            pnlGeneratorStrom.TabIndex = 29;
            // 
            // nudGeneratorStrom
            // 
            nudGeneratorStrom.Anchor = AnchorStyles.Left;
            nudGeneratorStrom.Location = new Point(0, 6);
            nudGeneratorStrom.Name = "nudGeneratorStrom";
            nudGeneratorStrom.NumericType = NumericType.Double;
            nudGeneratorStrom.PromptChar = ' ';
            nudGeneratorStrom.Size = new Size(75, 21);
            nudGeneratorStrom.TabIndex = 2;
            // Wired here, so this handler already runs when DefaultPageLoad sets Value, and again
            // when UpdateGeneratorstrom re-reads the binding.
            nudGeneratorStrom.ValueChanged += new EventHandler(nudGeneratorStrom_ValueChanged);
            // 
            // lblEinheitStrom
            // 
            lblEinheitStrom.AutoSize = true;
            lblEinheitStrom.ImeMode = ImeMode.NoControl;
            lblEinheitStrom.Location = new Point(81, 10);
            lblEinheitStrom.Name = "lblEinheitStrom";
            lblEinheitStrom.Size = new Size(14, 13);
            lblEinheitStrom.TabIndex = 26;
            lblEinheitStrom.Text = "A";
            // 
            // lblStrom
            // 
            lblStrom.Anchor = AnchorStyles.Left;
            lblStrom.AutoSize = true;
            lblStrom.ImeMode = ImeMode.NoControl;
            lblStrom.Location = new Point(13, 83);
            lblStrom.Margin = new Padding(3);
            lblStrom.Name = "lblStrom";
            lblStrom.Size = new Size(79, 13);
            lblStrom.TabIndex = 11;
            lblStrom.Text = "lblStrom";
            lblStrom.TextAlign = ContentAlignment.MiddleLeft;
            lblStrom.Click += new EventHandler(lblPrioritäten_Click);
            // 
            // btnAuswählen
            // 
            tableLayoutPanel2.SetColumnSpan(btnAuswählen, 2);
            btnAuswählen.Image = Images.ZusatzGenerator16;
            btnAuswählen.ImageAlign = ContentAlignment.MiddleLeft;
            btnAuswählen.ImeMode = ImeMode.NoControl;
            btnAuswählen.Location = new Point(493, 13);
            btnAuswählen.Name = "btnAuswählen";
            btnAuswählen.Size = new Size(86, 25);
            btnAuswählen.TabIndex = 1;
            btnAuswählen.Text = "btnAuswählen";
            btnAuswählen.TextAlign = ContentAlignment.MiddleRight;
            btnAuswählen.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnAuswählen.UseVisualStyleBackColor = true;
            // Opens the product selection dialog; see btnAuswahl_Click.
            btnAuswählen.Click += new EventHandler(btnAuswahl_Click);
            // 
            // pnlPrioritaet
            // 
            tableLayoutPanel1.SetColumnSpan(pnlPrioritaet, 2);
            pnlPrioritaet.Dock = DockStyle.Fill;
            pnlPrioritaet.Location = new Point(13, 327);
            pnlPrioritaet.Name = "pnlPrioritaet";
            pnlPrioritaet.Size = new Size(730, 103);
            pnlPrioritaet.TabIndex = 4;
            // 
            // ucZusatzgenerator
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            // Scroll bars appear once the page is smaller than 700 by 430, instead of the table
            // squeezing its fixed rows.
            AutoScrollMinSize = new Size(700, 430);
            BackColor = SystemColors.HighlightText;
            Controls.Add(tableLayoutPanel1);
            Name = "ucZusatzgenerator";
            Size = new Size(757, 443);
            tableLayoutPanel1.ResumeLayout(false);
            grpbxAuslegung.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            // PerformLayout after resuming lets the auto-sized labels inside compute their final
            // sizes.
            tableLayoutPanel2.PerformLayout();
            pnlModell.ResumeLayout(false);
            pnlModell.PerformLayout();
            ((ISupportInitialize)pbInfo).EndInit();
            pnlGenerator2.ResumeLayout(false);
            ((ISupportInitialize)pbGenerator1).EndInit();
            pnlGenerator1.ResumeLayout(false);
            ((ISupportInitialize)pbGenerator2).EndInit();
            pnlGeneratorStrom.ResumeLayout(false);
            pnlGeneratorStrom.PerformLayout();
            ((ISupportInitialize)nudGeneratorStrom).EndInit();
            ResumeLayout(false);
        }

        #endregion Designer
    }
}
