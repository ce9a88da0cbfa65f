/*
 * A workflow page for sizing a backup generator: it shows the chosen generator model, takes the
 * generator current in amperes and draws two bar charts, one for that current and one for the
 * generator's continuous power in kW. LoadPage takes the generator model from the current project,
 * builds a BackupGeneratorController from it and the consumption model, binds the current editor
 * to the model data and embeds a ucPrioritaet panel for the charge-state-dependent start. The
 * chart ranges come from the controller, so the controller is rebuilt whenever a different
 * generator product is picked in the product list dialog. Both bar painters return early until
 * LoadPage has created the controller.
 */
namespace BravoMex.PV.GUI;

public class ucZusatzgenerator : global::QuareTix.PV.Main.WorkflowManager.Page
{
    /// <summary>
    /// The project's own generator model object, assigned by reference in LoadGeneratorData; its
    /// Data carries the selected product and the entered generator current.
    /// </summary>
    private global::BravoMex.PV.Models.BackupGeneratorModel _backupGeneratorModel;

    /// <summary>
    /// Supplies the current and power limits used by both bars. It stays null until LoadPage runs,
    /// and it is rebuilt after a product change so its limits match the new generator.
    /// </summary>
    private global::BravoMex.PV.Models.BackupGeneratorController _backupGeneratorController;

    private global::System.ComponentModel.IContainer components;

    private global::System.Windows.Forms.TableLayoutPanel TblMain;

    private global::QuareTix.Common.Forms.AlsavexGroupBox GrpAuslegung;

    private global::System.Windows.Forms.Label lblAuslegung;

    private global::System.Windows.Forms.Panel PnlZusatzgenerator;

    private global::System.Windows.Forms.Panel Pnl_Balken2;

    private global::System.Windows.Forms.Panel Pnl_Balken1;

    private global::Infragistics.Win.UltraWinEditors.UltraNumericEditor Txt_Auslegung;

    private global::System.Windows.Forms.Button Btn_autoAuslegung;

    private global::System.Windows.Forms.PictureBox Pic_ModellKlick;

    private global::System.Windows.Forms.Label Lbl_ModellName;

    private global::System.Windows.Forms.Label lblZusatzgenerator;

    private global::System.Windows.Forms.Label lblEinheit;

    private global::System.Windows.Forms.Label Lbl_Modell;

    private global::System.Windows.Forms.TableLayoutPanel TblAuslegung;

    private global::System.Windows.Forms.Panel Pnl_GenAuslegungsinfo;

    private global::System.Windows.Forms.Panel Pnl_Eingabe;

    private global::System.Windows.Forms.PictureBox Pic_Balken1;

    private global::System.Windows.Forms.PictureBox Pic_Balken2;

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public ucZusatzgenerator(string caption) : base(caption)
    {
        InitializeComponent();
        // Runs after InitializeComponent because it writes into controls that method creates; the
        // resource texts replace the designer placeholders such as "button1".
        InitializeTexts();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeTexts()
    {
        GrpAuslegung.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Auslegung;
        lblZusatzgenerator.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Zusatzgenerator;
        lblAuslegung.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Generatorstrom;
        Btn_autoAuslegung.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ausw\u00E4hlen;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializePage()
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void LoadPage()
    {
        base.LoadPage();
        InitializePage();
        // Runs on every page load, so the model, controller, binding and child panel are all taken
        // fresh from the project each time.
        LoadGeneratorData();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void LoadGeneratorData()
    {
        _backupGeneratorModel = global::QuareTix.PV.Main.ProjectController.ProjectModel.BackupGeneratorModel;
        _backupGeneratorController = new global::BravoMex.PV.Models.BackupGeneratorController(_backupGeneratorModel, global::QuareTix.PV.Main.ProjectController.ProjectModel.ConsumptionModel);
        // The cap is set before the value so the stored current is accepted against this
        // generator's limit; for example, a Dauerstrom of 16 lets the editor go up to 80 A.
        Txt_Auslegung.MaxValue = _backupGeneratorModel.Dauerstrom * 5.0;
        Txt_Auslegung.Value = _backupGeneratorModel.Data.GeneratorCurrent;
        // Ties the editor's Value to Data.GeneratorCurrent, which ResetGeneratorCurrent relies on
        // when it calls ReadValue on this binding.
        SetOrResetDataBinding(Txt_Auslegung, new global::System.Windows.Forms.Binding("Value", _backupGeneratorModel.Data, "GeneratorCurrent"));
        // Clearing first keeps repeated loads from stacking one priority panel on top of another.
        PnlZusatzgenerator.Controls.Clear();
        global::BravoMex.PV.GUI.ucPrioritaet child = new global::BravoMex.PV.GUI.ucPrioritaet(_backupGeneratorModel.Data.SocSwitchModel, global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_LadezustandsabhaengigerStart, true)
        {
            Dock = global::System.Windows.Forms.DockStyle.Fill
        };
        PnlZusatzgenerator.Controls.Add(child);
        // Labels, error collection and status panel come after the child panel is added, and both
        // bars are drawn last, once the controller and editor value exist.
        UpdateModelInfo();
        global::QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
        UpdateStatusPanel();
        PaintPowerBar();
        PaintCurrentBar();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void UpdateModelInfo()
    {
        // Holding the autosave lock keeps other holders of the same lock out while the product's
        // values are in their converted form; UnitConversion(true) switches them back before the
        // lock is released.
        lock (global::QuareTix.PV.Main.SerializationManager.AutosaveLockObject)
        {
            _backupGeneratorModel.Data.ProductsGenerator.UnitConversion(false);
            Lbl_Modell.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Modell + ": " + _backupGeneratorModel.Data.ProductsGenerator.Name;
            // The power is rounded to two places and "0.##" drops trailing zeros, so 12.345 shows
            // as "12.35 kW / kVA" and 12.5 as "12.5 kW / kVA".
            Lbl_ModellName.Text = string.Format("{0}: {1:0.##} kW / kVA", global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Leistung, global::QuareTix.Common.AlsavexExtensionMethods.Round(_backupGeneratorModel.Data.ProductsGenerator.AC_RatedPower, 2));
            _backupGeneratorModel.Data.ProductsGenerator.UnitConversion(true);
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void ResetGeneratorCurrent()
    {
        // After a product change the editor cap and the stored current both follow the new
        // Dauerstrom, so a Dauerstrom of 20 gives a 100 A cap and a current of 20 A.
        Txt_Auslegung.MaxValue = _backupGeneratorModel.Dauerstrom * 5.0;
        _backupGeneratorModel.Data.GeneratorCurrent = _backupGeneratorModel.Dauerstrom;
        // ReadValue pushes the new model value into the editor; this needs the binding made in
        // LoadGeneratorData.
        Txt_Auslegung.DataBindings["Value"].ReadValue();
        PaintCurrentBar();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void PaintCurrentBar()
    {
        // Resize events can arrive before LoadPage has built the controller, so drawing is skipped
        // until then.
        if (_backupGeneratorController == null)
        {
            return;
        }
        // The scale runs from 0 to 1.2 times MaxStrom, with the design band from MinStrom to
        // MaxStrom. For example, MinStrom 10 and MaxStrom 50 give a 0–60 A scale with a 10–50 A
        // band, and the tolerance band covers the whole 0–60 A range.
        global::QuareTix.PV.Main.Inverter.BalkenPainter balkenPainter = new global::QuareTix.PV.Main.Inverter.BalkenPainter(Pic_Balken1.Width, Pic_Balken1.Height)
        {
            WithHeader = true,
            TitelGrafik = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Generatorstrom + "  [A]",
            MinimaleZeichengroesse = 0.0,
            MaximaleZeichengroesse = _backupGeneratorController.MaxStrom * 1.2,
            MinimalerWert = 0.0,
            StartwertAuslegung = _backupGeneratorController.MinStrom,
            SpanneDesAuslegungsbereiches = _backupGeneratorController.MaxStrom - _backupGeneratorController.MinStrom,
            SpanneDerWerte = _backupGeneratorController.MaxStrom * 1.2,
            StartwertToleranz = 0.0,
            SpanneDesToleranzbereiches = _backupGeneratorController.MaxStrom * 1.2
        };
        // The marker sits at the editor's current value, and its label is rounded to one decimal,
        // so 23.47 shows as "23.5".
        global::WertMitLinie item = new global::WertMitLinie
        {
            AbstandAufSkala = global::QuareTix.Common.AlsavexExtensionMethods.ToFloat(Txt_Auslegung.Value),
            Text = global::System.Math.Round((double)global::QuareTix.Common.AlsavexExtensionMethods.ToFloat(Txt_Auslegung.Value), 1).ToString()
        };
        balkenPainter.WerteListe.Add(item);
        Pic_Balken1.Image = balkenPainter.PaintBar();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void PaintPowerBar()
    {
        if (_backupGeneratorController == null)
        {
            return;
        }
        // The product's values are converted for the whole drawing and restored afterwards, inside
        // the autosave lock as in UpdateModelInfo.
        lock (global::QuareTix.PV.Main.SerializationManager.AutosaveLockObject)
        {
            _backupGeneratorModel.Data.ProductsGenerator.UnitConversion(false);
            // With a non-zero MinLeistung, the controller values are divided by 1000 for a kW
            // scale. For example, MinLeistung 2000 and MaxLeistung 10000 give a 0–12 kW scale and
            // a 2–10 kW tolerance band. When MinLeistung is zero, the scale is instead 0 to 1.2
            // times the product's AC_RatedPower, with no design band.
            global::QuareTix.PV.Main.Inverter.BalkenPainter balkenPainter = ((_backupGeneratorController.MinLeistung != 0.0) ? new global::QuareTix.PV.Main.Inverter.BalkenPainter(Pic_Balken2.Width, Pic_Balken2.Height)
            {
                WithHeader = true,
                TitelGrafik = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dauerleistung + "  [kW]",
                MinimaleZeichengroesse = 0.0,
                MaximaleZeichengroesse = _backupGeneratorController.MaxLeistung * 1.2 / 1000.0,
                MinimalerWert = 0.0,
                StartwertAuslegung = _backupGeneratorController.MinEmpLeistung / 1000.0,
                SpanneDesAuslegungsbereiches = (_backupGeneratorController.MaxEmpLeistung - _backupGeneratorController.MinEmpLeistung) / 1000.0,
                SpanneDerWerte = _backupGeneratorController.MaxLeistung * 1.2 / 1000.0,
                StartwertToleranz = _backupGeneratorController.MinLeistung / 1000.0,
                SpanneDesToleranzbereiches = (_backupGeneratorController.MaxLeistung - _backupGeneratorController.MinLeistung) / 1000.0
            } : new global::QuareTix.PV.Main.Inverter.BalkenPainter(Pic_Balken2.Width, Pic_Balken2.Height)
            {
                WithHeader = true,
                TitelGrafik = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dauerleistung + "  [kW]",
                MinimaleZeichengroesse = 0.0,
                MaximaleZeichengroesse = _backupGeneratorModel.Data.ProductsGenerator.AC_RatedPower * 1.2,
                MinimalerWert = 0.0,
                SpanneDerWerte = _backupGeneratorModel.Data.ProductsGenerator.AC_RatedPower * 1.2,
                StartwertToleranz = 0.0,
                SpanneDesToleranzbereiches = _backupGeneratorModel.Data.ProductsGenerator.AC_RatedPower * 1.2
            });
            // The marker shows the selected product's rated power, rounded to one decimal for both
            // its position and its label.
            global::WertMitLinie item = new global::WertMitLinie
            {
                AbstandAufSkala = global::System.Math.Round(_backupGeneratorModel.Data.ProductsGenerator.AC_RatedPower, 1),
                Text = global::System.Math.Round(_backupGeneratorModel.Data.ProductsGenerator.AC_RatedPower, 1).ToString()
            };
            balkenPainter.WerteListe.Add(item);
            Pic_Balken2.Image = balkenPainter.PaintBar();
            _backupGeneratorModel.Data.ProductsGenerator.UnitConversion(true);
        }
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Pic_ModellKlick_Click(object sender, global::System.EventArgs e)
    {
        // Opens the selected generator product's database entry in locked status.
        new global::BravoMex.PV.Main.ProjectManagement.Services.OpenDbEntryViewService().OpenDbEntryView(_backupGeneratorModel.Data.ProductsGenerator, BravoMex.PV.Main.MVVM.Models.PageStatus.Locked, false, global::System.IntPtr.Zero);
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Btn_autoAuslegung_Click(object sender, global::System.EventArgs e)
    {
        // Id and version are saved before the dialog opens, so the code can tell afterwards
        // whether a different product or version was chosen.
        global::System.Guid id = _backupGeneratorModel.Data.ProductsGenerator.Id;
        int version = _backupGeneratorModel.Data.ProductsGenerator.Version;
        BravoMex.PV.Main.MVVM.Models.DbProductListWindowModel dbProductListWindowModel = new BravoMex.PV.Main.MVVM.Models.DbProductListWindowModel(BravoMex.PV.Models.Enums.ProductType.Generator, _backupGeneratorModel.Data.ProductsGenerator);
        BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenDbProductListMessage<BravoMex.PV.Main.MVVM.Models.DbProductListWindowModel> message = new BravoMex.Infrastructure.Messenger.Messages.DialogMessages.DialogOpenDbProductListMessage<BravoMex.PV.Main.MVVM.Models.DbProductListWindowModel>(dbProductListWindowModel, true, global::System.IntPtr.Zero);
        // SelectedProduct is read right after Send returns, so the dialog's choice must already be
        // stored on dbProductListWindowModel by then.
        global::BravoMex.Infrastructure.Messenger.MessengerService.ApplicationMessenger.Send(message);
        // The page stays unchanged when nothing was chosen, when the same Id and the same Version
        // come back, or when the choice is not a ProductsGenerator. The same Id with a new Version
        // is taken as a change.
        if (dbProductListWindowModel.SelectedProduct == null || (dbProductListWindowModel.SelectedProduct.Id == id && (!(dbProductListWindowModel.SelectedProduct.Id == id) || dbProductListWindowModel.SelectedProduct.Version == version)) || !(dbProductListWindowModel.SelectedProduct is BravoMex.PV.Models.ProductsGenerator))
        {
            return;
        }
        _backupGeneratorModel.Data.ProductsGenerator = (BravoMex.PV.Models.ProductsGenerator)dbProductListWindowModel.SelectedProduct;
        // The controller keeps limits derived from the product, so it is rebuilt before the
        // current is reset and the bars are redrawn.
        _backupGeneratorController = new global::BravoMex.PV.Models.BackupGeneratorController(_backupGeneratorModel, global::QuareTix.PV.Main.ProjectController.ProjectModel.ConsumptionModel);
        // Also redraws the current bar, so only the power bar needs its own call here.
        ResetGeneratorCurrent();
        PaintPowerBar();
        global::QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
        UpdateModelInfo();
        UpdateStatusPanel();
    }

    /// <summary>
    /// Each bar panel redraws its own chart on resize, because the painter renders a bitmap at the
    /// picture box's current width and height.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Pnl_Balken2_Resize(object sender, global::System.EventArgs e)
    {
        PaintPowerBar();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Pnl_Balken1_Resize(object sender, global::System.EventArgs e)
    {
        PaintCurrentBar();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void Txt_Auslegung_ValueChanged(object sender, global::System.EventArgs e)
    {
        // Writes the editor value straight into the model and redraws the current bar. It also
        // fires when ReadValue pushes a new value into the editor.
        _backupGeneratorModel.Data.GeneratorCurrent = global::QuareTix.Common.AlsavexExtensionMethods.ToDouble(Txt_Auslegung.Value);
        PaintCurrentBar();
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void lblAuslegung_Click(object sender, global::System.EventArgs e)
    {
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose, not from a finalizer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the designer layout. TblMain places the sizing group in a fixed 280 px row and the
    /// priority panel in the row that takes the remaining height. Inside the group, the model info,
    /// current entry and the two bar panels sit in rows 1, 3, 5 and 7 of TblAuslegung. The Resize
    /// and Click handlers are wired here.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
        components = new global::System.ComponentModel.Container();
        TblMain = new global::System.Windows.Forms.TableLayoutPanel();
        GrpAuslegung = new global::QuareTix.Common.Forms.AlsavexGroupBox();
        TblAuslegung = new global::System.Windows.Forms.TableLayoutPanel();
        Pnl_GenAuslegungsinfo = new global::System.Windows.Forms.Panel();
        Pic_ModellKlick = new global::System.Windows.Forms.PictureBox();
        Lbl_ModellName = new global::System.Windows.Forms.Label();
        Lbl_Modell = new global::System.Windows.Forms.Label();
        Pnl_Balken1 = new global::System.Windows.Forms.Panel();
        Pic_Balken1 = new global::System.Windows.Forms.PictureBox();
        Pnl_Balken2 = new global::System.Windows.Forms.Panel();
        Pic_Balken2 = new global::System.Windows.Forms.PictureBox();
        lblZusatzgenerator = new global::System.Windows.Forms.Label();
        Pnl_Eingabe = new global::System.Windows.Forms.Panel();
        Txt_Auslegung = new global::Infragistics.Win.UltraWinEditors.UltraNumericEditor();
        lblEinheit = new global::System.Windows.Forms.Label();
        lblAuslegung = new global::System.Windows.Forms.Label();
        Btn_autoAuslegung = new global::System.Windows.Forms.Button();
        PnlZusatzgenerator = new global::System.Windows.Forms.Panel();
        TblMain.SuspendLayout();
        GrpAuslegung.SuspendLayout();
        TblAuslegung.SuspendLayout();
        Pnl_GenAuslegungsinfo.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)Pic_ModellKlick).BeginInit();
        Pnl_Balken1.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)Pic_Balken1).BeginInit();
        Pnl_Balken2.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)Pic_Balken2).BeginInit();
        Pnl_Eingabe.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)Txt_Auslegung).BeginInit();
        SuspendLayout();
        TblMain.ColumnCount = 4;
        TblMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 10f));
        TblMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
        TblMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
        TblMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 10f));
        TblMain.Controls.Add(GrpAuslegung, 1, 2);
        TblMain.Controls.Add(PnlZusatzgenerator, 1, 3);
        TblMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
        TblMain.Location = new global::System.Drawing.Point(0, 0);
        TblMain.Name = "TblMain";
        TblMain.RowCount = 5;
        TblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 34f));
        TblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10f));
        TblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 280f));
        TblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
        TblMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10f));
        TblMain.Size = new global::System.Drawing.Size(757, 443);
        TblMain.TabIndex = 1;
        TblMain.SetColumnSpan(GrpAuslegung, 2);
        GrpAuslegung.Controls.Add(TblAuslegung);
        GrpAuslegung.Dock = global::System.Windows.Forms.DockStyle.Fill;
        GrpAuslegung.Location = new global::System.Drawing.Point(13, 47);
        GrpAuslegung.Name = "GrpAuslegung";
        GrpAuslegung.Size = new global::System.Drawing.Size(730, 274);
        GrpAuslegung.TabIndex = 1;
        GrpAuslegung.TabStop = false;
        GrpAuslegung.Text = "Auslegung";
        TblAuslegung.ColumnCount = 7;
        TblAuslegung.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 10f));
        TblAuslegung.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 180f));
        TblAuslegung.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 220f));
        TblAuslegung.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 80f));
        TblAuslegung.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
        TblAuslegung.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 220f));
        TblAuslegung.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 12f));
        TblAuslegung.Controls.Add(Pnl_GenAuslegungsinfo, 2, 1);
        TblAuslegung.Controls.Add(Pnl_Balken1, 2, 5);
        TblAuslegung.Controls.Add(Pnl_Balken2, 2, 7);
        TblAuslegung.Controls.Add(lblZusatzgenerator, 1, 1);
        TblAuslegung.Controls.Add(Pnl_Eingabe, 2, 3);
        TblAuslegung.Controls.Add(lblAuslegung, 1, 3);
        TblAuslegung.Controls.Add(Btn_autoAuslegung, 4, 1);
        TblAuslegung.Dock = global::System.Windows.Forms.DockStyle.Fill;
        TblAuslegung.Location = new global::System.Drawing.Point(3, 16);
        TblAuslegung.Name = "TblAuslegung";
        TblAuslegung.RowCount = 9;
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 45f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 25f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 25f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 25f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50f));
        TblAuslegung.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 25f));
        TblAuslegung.Size = new global::System.Drawing.Size(724, 255);
        TblAuslegung.TabIndex = 28;
        TblAuslegung.SetColumnSpan(Pnl_GenAuslegungsinfo, 2);
        Pnl_GenAuslegungsinfo.Controls.Add(Pic_ModellKlick);
        Pnl_GenAuslegungsinfo.Controls.Add(Lbl_ModellName);
        Pnl_GenAuslegungsinfo.Controls.Add(Lbl_Modell);
        Pnl_GenAuslegungsinfo.Dock = global::System.Windows.Forms.DockStyle.Fill;
        Pnl_GenAuslegungsinfo.Location = new global::System.Drawing.Point(190, 13);
        Pnl_GenAuslegungsinfo.Margin = new global::System.Windows.Forms.Padding(0, 3, 3, 3);
        Pnl_GenAuslegungsinfo.Name = "Pnl_GenAuslegungsinfo";
        Pnl_GenAuslegungsinfo.Size = new global::System.Drawing.Size(297, 39);
        Pnl_GenAuslegungsinfo.TabIndex = 29;
        Pic_ModellKlick.Cursor = global::System.Windows.Forms.Cursors.Hand;
        Pic_ModellKlick.Image = global::BravoMex.PV.GUI.Images.meldungen_info;
        Pic_ModellKlick.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        Pic_ModellKlick.Location = new global::System.Drawing.Point(-3, 0);
        Pic_ModellKlick.Name = "Pic_ModellKlick";
        Pic_ModellKlick.Size = new global::System.Drawing.Size(26, 26);
        Pic_ModellKlick.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        Pic_ModellKlick.TabIndex = 5;
        Pic_ModellKlick.TabStop = false;
        Pic_ModellKlick.Click += Pic_ModellKlick_Click;
        Lbl_ModellName.AutoSize = true;
        Lbl_ModellName.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
        Lbl_ModellName.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        Lbl_ModellName.Location = new global::System.Drawing.Point(25, 20);
        Lbl_ModellName.Margin = new global::System.Windows.Forms.Padding(3);
        Lbl_ModellName.Name = "Lbl_ModellName";
        Lbl_ModellName.Size = new global::System.Drawing.Size(85, 13);
        Lbl_ModellName.TabIndex = 6;
        Lbl_ModellName.Text = "Leistung: 0,00 kW";
        Lbl_Modell.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
        Lbl_Modell.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        Lbl_Modell.Location = new global::System.Drawing.Point(25, 3);
        Lbl_Modell.Margin = new global::System.Windows.Forms.Padding(3);
        Lbl_Modell.Name = "Lbl_Modell";
        Lbl_Modell.Size = new global::System.Drawing.Size(259, 18);
        Lbl_Modell.TabIndex = 27;
        Lbl_Modell.Text = "Modell: ...";
        TblAuslegung.SetColumnSpan(Pnl_Balken1, 3);
        Pnl_Balken1.Controls.Add(Pic_Balken1);
        Pnl_Balken1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        Pnl_Balken1.Location = new global::System.Drawing.Point(193, 125);
        Pnl_Balken1.Margin = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
        Pnl_Balken1.Name = "Pnl_Balken1";
        Pnl_Balken1.Size = new global::System.Drawing.Size(299, 50);
        Pnl_Balken1.TabIndex = 1;
        Pnl_Balken1.Resize += Pnl_Balken1_Resize;
        Pic_Balken1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        Pic_Balken1.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        Pic_Balken1.Location = new global::System.Drawing.Point(0, 0);
        Pic_Balken1.Name = "Pic_Balken1";
        Pic_Balken1.Size = new global::System.Drawing.Size(299, 50);
        Pic_Balken1.TabIndex = 0;
        Pic_Balken1.TabStop = false;
        TblAuslegung.SetColumnSpan(Pnl_Balken2, 3);
        Pnl_Balken2.Controls.Add(Pic_Balken2);
        Pnl_Balken2.Dock = global::System.Windows.Forms.DockStyle.Fill;
        Pnl_Balken2.Location = new global::System.Drawing.Point(193, 190);
        Pnl_Balken2.Margin = new global::System.Windows.Forms.Padding(3, 0, 0, 0);
        Pnl_Balken2.Name = "Pnl_Balken2";
        Pnl_Balken2.Size = new global::System.Drawing.Size(299, 50);
        Pnl_Balken2.TabIndex = 0;
        Pnl_Balken2.Resize += Pnl_Balken2_Resize;
        Pic_Balken2.Dock = global::System.Windows.Forms.DockStyle.Fill;
        Pic_Balken2.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        Pic_Balken2.Location = new global::System.Drawing.Point(0, 0);
        Pic_Balken2.Name = "Pic_Balken2";
        Pic_Balken2.Size = new global::System.Drawing.Size(299, 50);
        Pic_Balken2.TabIndex = 0;
        Pic_Balken2.TabStop = false;
        lblZusatzgenerator.AutoSize = true;
        lblZusatzgenerator.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        lblZusatzgenerator.Location = new global::System.Drawing.Point(13, 16);
        lblZusatzgenerator.Margin = new global::System.Windows.Forms.Padding(3, 6, 3, 0);
        lblZusatzgenerator.Name = "lblZusatzgenerator";
        lblZusatzgenerator.Size = new global::System.Drawing.Size(84, 13);
        lblZusatzgenerator.TabIndex = 25;
        lblZusatzgenerator.Text = "Zusatzgenerator";
        Pnl_Eingabe.Controls.Add(Txt_Auslegung);
        Pnl_Eingabe.Controls.Add(lblEinheit);
        Pnl_Eingabe.Location = new global::System.Drawing.Point(193, 73);
        Pnl_Eingabe.Name = "Pnl_Eingabe";
        Pnl_Eingabe.Size = new global::System.Drawing.Size(214, 34);
        Pnl_Eingabe.TabIndex = 29;
        Txt_Auslegung.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
        Txt_Auslegung.Location = new global::System.Drawing.Point(0, 6);
        Txt_Auslegung.MaskInput = "{double:4.2}";
        Txt_Auslegung.Name = "Txt_Auslegung";
        Txt_Auslegung.NumericType = global::Infragistics.Win.UltraWinEditors.NumericType.Double;
        Txt_Auslegung.PromptChar = ' ';
        Txt_Auslegung.Size = new global::System.Drawing.Size(75, 21);
        Txt_Auslegung.TabIndex = 2;
        Txt_Auslegung.ValueChanged += Txt_Auslegung_ValueChanged;
        lblEinheit.AutoSize = true;
        lblEinheit.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        lblEinheit.Location = new global::System.Drawing.Point(81, 10);
        lblEinheit.Name = "lblEinheit";
        lblEinheit.Size = new global::System.Drawing.Size(14, 13);
        lblEinheit.TabIndex = 26;
        lblEinheit.Text = "A";
        lblAuslegung.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
        lblAuslegung.AutoSize = true;
        lblAuslegung.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        lblAuslegung.Location = new global::System.Drawing.Point(13, 83);
        lblAuslegung.Margin = new global::System.Windows.Forms.Padding(3);
        lblAuslegung.Name = "lblAuslegung";
        lblAuslegung.Size = new global::System.Drawing.Size(79, 13);
        lblAuslegung.TabIndex = 11;
        lblAuslegung.Text = "Generatorstrom:";
        lblAuslegung.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        lblAuslegung.Click += lblAuslegung_Click;
        TblAuslegung.SetColumnSpan(Btn_autoAuslegung, 2);
        Btn_autoAuslegung.Image = global::BravoMex.PV.GUI.Images.ZusatzGenerator16;
        Btn_autoAuslegung.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        Btn_autoAuslegung.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
        Btn_autoAuslegung.Location = new global::System.Drawing.Point(493, 13);
        Btn_autoAuslegung.Name = "Btn_autoAuslegung";
        Btn_autoAuslegung.Size = new global::System.Drawing.Size(86, 25);
        Btn_autoAuslegung.TabIndex = 1;
        Btn_autoAuslegung.Text = "button1";
        Btn_autoAuslegung.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        Btn_autoAuslegung.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
        Btn_autoAuslegung.UseVisualStyleBackColor = true;
        Btn_autoAuslegung.Click += Btn_autoAuslegung_Click;
        TblMain.SetColumnSpan(PnlZusatzgenerator, 2);
        PnlZusatzgenerator.Dock = global::System.Windows.Forms.DockStyle.Fill;
        PnlZusatzgenerator.Location = new global::System.Drawing.Point(13, 327);
        PnlZusatzgenerator.Name = "PnlZusatzgenerator";
        PnlZusatzgenerator.Size = new global::System.Drawing.Size(730, 103);
        PnlZusatzgenerator.TabIndex = 4;
        base.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);
        base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
        base.AutoScroll = true;
        base.AutoScrollMinSize = new global::System.Drawing.Size(700, 430);
        BackColor = global::System.Drawing.SystemColors.HighlightText;
        base.Controls.Add(TblMain);
        base.Name = "ucZusatzgenerator";
        base.Size = new global::System.Drawing.Size(757, 443);
        base.Tag = "DotBlue.4";
        TblMain.ResumeLayout(false);
        GrpAuslegung.ResumeLayout(false);
        TblAuslegung.ResumeLayout(false);
        TblAuslegung.PerformLayout();
        Pnl_GenAuslegungsinfo.ResumeLayout(false);
        Pnl_GenAuslegungsinfo.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)Pic_ModellKlick).EndInit();
        Pnl_Balken1.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)Pic_Balken1).EndInit();
        Pnl_Balken2.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)Pic_Balken2).EndInit();
        Pnl_Eingabe.ResumeLayout(false);
        Pnl_Eingabe.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)Txt_Auslegung).EndInit();
        ResumeLayout(false);
    }
}
