/*
 * Shows a WRVerschaltung as a vertical stack of grid controls: a VerschaltungsGrid summary at the
 * top, then for each WrModel a header with a polystring checkbox, a WrGrid, a PowerOptimizerGrid,
 * an optional ParallelGrid, and one MppGrid per MPP tracker configuration. LoadTable stores the
 * model objects it is given in fields, so RebuildGridView can later rebuild from the same data.
 * The grids are handed this control as their IVerschaltungsContainer. Dropdown lists for WR and PO
 * companies and names are loaded lazily through DatabaseWrapper and cached per company id. User
 * actions change the model, then post a rebuild and a ChangedVerschaltung notification to
 * InverterView on the synchronization context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using QuareTix.Common.Helper;

using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;

using BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle;
using Infragistics.Win.Misc;
using BravoMex.PV.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Main._oldStructure.Model.Inverter;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
  public class ucVerschaltungsTabelle : UserControl, IVerschaltungsContainer
  {
    /// <summary>
    /// Cache of WR company dropdown items. It is filled on the first read of WRCompanyList and
    /// reset by assigning null.
    /// </summary>
    private List<DdItem> _wrCompanyList;
    private List<DdItem> _poCompanyList;
    private bool _skipCheckState; // beim setzen des valuefromlist für wr oder po darf auf keinen fall checkstate ausgeführt werden(wird bei neuerstellung im ereignis der kombobox aufgerufen, da sonst nochmal abarbeitung). true wird beim erstellen vom grid nach false gestellt
    /// <summary>
    /// Module areas from the last LoadTable call. RebuildGridView reuses them, and the new-inverter
    /// click reads its id list or its first entry.
    /// </summary>
    private ModuleAreaList _modulAreas;
    private ModuleAreaList AllAreas;
    /// <summary>
    /// Per-company cache of WR name items, filled by AddWRCompany. It is emptied when the
    /// polystring checkbox is toggled and dropped when WRCompanyList is set to null.
    /// </summary>
    private Dictionary<Guid, List<DdItem>> _nameListForWRCompany;
    private Dictionary<Guid, List<DdItem>> _nameListForPOCompany;

    private WRVerschaltung _wrVerschaltung;
    private WRVerschaltungen _verschaltungsListe;
    /// <summary>
    /// Wird benötigt um nach der Erstellung eines neuen "Strings" durch den User
    /// die View wieder zu aktualisieren.
    /// </summary>
    readonly IntPtr _childViewOwner;
    /// <summary>
    /// A single wrapper instance, created in the constructor, serves every lazy company and name
    /// lookup.
    /// </summary>
    readonly DatabaseWrapper _databaseWrapper;
    private IInverterView _inverterView;

    public ucVerschaltungsTabelle(IntPtr childViewOwner)
    {
      InitializeComponent();
      _childViewOwner = childViewOwner;
      this.uPWechselrichter.BackColor = Color.FromArgb(240, 240, 240);
      // Lines the plus picture up with the image column of StandardGrid, and places the label
      // directly to its right.
      pictureBox1.Left = StandardGrid.BreiteBildSpalte;
      label2.Left = pictureBox1.Left + pictureBox1.Width;
      _databaseWrapper = new DatabaseWrapper();

      UpdateLabelsAndToolTips();
    }

    public Infragistics.Win.Misc.UltraPanel GetuPVerschaltung
    {
      get { return this.uPVerschaltung; }
    }

    public IInverterView InverterView
    {
      get
      {
        return this._inverterView;
      }
      set
      {
        this._inverterView = value;
      }
    }

    /// <summary>
    /// Read again on every call. Lists that are already cached keep the filter setting that was in
    /// force when they were loaded.
    /// </summary>
    private bool IfFilterByFavorites
    {
      get
      {
        return BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[ProductType.Inverter].FastSelectionOnlyFromFavorites;
      }
    }

    private bool HasWrVerschaltung => _wrVerschaltung != null;

    private List<string> TypedNamesOwnDatabase
    {
      get
      {
        return BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.Users.Ids;
      }
    }

    public List<DdItem> WRCompanyList
    {
      get
      {
        // Loads once and then returns the same list until a setter replaces it.
        return _wrCompanyList ??
          (_wrCompanyList = _databaseWrapper.GetInverterCompanyList(IfFilterByFavorites));
      }
      set
      {
        // Assigning null also drops the per-company name cache, so the next reads reload both
        // levels. A non-null assignment keeps the existing name cache.
        if (value == null)
          _nameListForWRCompany = null;
        _wrCompanyList = value;
      }
    }

    public List<DdItem> POCompanyList
    {
      get
      {
        if (_poCompanyList == null)
          _poCompanyList = _databaseWrapper.GetPowerOptimizerCompanyList(IfFilterByFavorites);

        return _poCompanyList;
      }
      set
      {
        if (value == null)
          _nameListForPOCompany = null;
        this._poCompanyList = value;
      }
    }

    public Dictionary<Guid, List<DdItem>> NameListForWRCompany
    {
      get
      {
        // Never returns null; the first read creates an empty dictionary.
        return _nameListForWRCompany ?? (_nameListForWRCompany = new Dictionary<Guid, List<DdItem>>());
      }
      set
      {
        this._nameListForWRCompany = value;
      }
    }

    public Dictionary<Guid, List<DdItem>> NameListForPOCompany
    {
      get
      {
        return _nameListForPOCompany ?? (_nameListForPOCompany = new Dictionary<Guid, List<DdItem>>());
      }
      set
      {
        this._nameListForPOCompany = value;
      }
    }

    private void UpdateLabelsAndToolTips()
    {
      label2.Text = Resources.RS_NeuerWechselrichter;
      this.toolTip1.SetToolTip(this.pictureBox1, Resources.RS_NeuerWechselrichter);
    }

    public void ChangedWRPower(WrModel wr)
    {
      this.InverterView.ChangedWRPower(wr);
    }

    private void FireChangedVerschaltung()
    {
      this.InverterView.ChangedVerschaltung(_wrVerschaltung);
    }

    /// <summary>
    /// The work is queued as a task on the current synchronization context, so it runs after the
    /// calling handler returns instead of in parallel with it. If the rebuild throws, the
    /// ChangedVerschaltung notification is skipped, the error is shown, and the page is updated
    /// with false.
    /// </summary>
    public void RebuildGridViewAndFireChangedVerschaltung(bool skipGridRebuild = false)
    {
      Task.Factory.StartNew(() =>
      {
        try
        {
          if (!skipGridRebuild)
            RebuildGridView();

          FireChangedVerschaltung();
        }
        catch (Exception ex)
        {
          BravoMex.PV.Main.ProgramManagement.ProgramManagement.ShowErrorWithMantisReporting(
            Resources.RS_BeiDerWechselrichterverschaltungIstEinProblemAufgetreten + Environment.NewLine +
            Resources.RS_DafuerBittenWirUmEntschuldigung
            , ex
            );

          InverterView.UpdatePage(false);
        }
      }, CancellationToken.None, TaskCreationOptions.HideScheduler, TaskScheduler.FromCurrentSynchronizationContext());
    }

    public void SetUpFavorites()
    {
      this.InverterView.SetUpFavorites();
    }

    /// <summary>
    /// Prüft die Controls die Prüfungsabhängig sind
    /// </summary>
    public void LoadPruefung()
    {
      // Only the direct children of the client area are visited. Of these, only VerschaltungsGrid,
      // WrGrid and MppGrid receive LoadPruefung.
      foreach (Control control in this.uPVerschaltung.ClientArea.Controls)
      {
        VerschaltungsGrid verschalltungsGrid = control as VerschaltungsGrid;
        if (verschalltungsGrid != null)
        {
          verschalltungsGrid.LoadPruefung();
        }

        WrGrid wrGrid = control as WrGrid;
        if (wrGrid != null)
        {
          wrGrid.LoadPruefung();
        }

        MppGrid mppGrid = control as MppGrid;
        if (mppGrid != null)
        {
          mppGrid.LoadPruefung();
        }
      }
    }

    private void RebuildGridView()
    {
      // Rebuilds from the fields stored by the most recent LoadTable call.
      LoadTable(this._modulAreas, this._wrVerschaltung, this._verschaltungsListe, this.AllAreas);
    }

    public void AddWRCompany(Guid comp, ModuleAreaList areaList)
    {
      if (!NameListForWRCompany.ContainsKey(comp))
      {
        // The database query runs only for a company that is not cached yet. The second
        // ContainsKey check keeps Dictionary.Add from throwing on a key that already exists.
        List<DdItem> wrList = _databaseWrapper.GetInvertersByCompanyIdAndFilter(comp, IfFilterByFavorites, areaList);

        if (!NameListForWRCompany.ContainsKey(comp)) // wieder jetzt überprüfen, da zwischem der ersten Überprüfung angepasst werden kann
          NameListForWRCompany.Add(comp, wrList);
      }
    }

    public void AddPOCompany(Guid powerOptimizerCompanyId)
    {
      if (NameListForPOCompany.ContainsKey(powerOptimizerCompanyId))
        return;

      // Combines three sources: the database list, the power optimizers already used in the
      // project for this company, and the stored entries for this company. Each merge skips any
      // pair of Id and Version that is already present.
      var poList = _databaseWrapper.GetPowerOptimizersByCompanyId(powerOptimizerCompanyId, IfFilterByFavorites);

      var usedPos = ProjectController.ProjectModel.AllInverterModel.GetDistinctProductsPowerOptimizers()
        .Where(x => x.CompanyId == powerOptimizerCompanyId).ToList();

      MergeUnknownPODBEntriesWithDBItems(poList, usedPos);

      var dbEntriesWithCompany = new GetDbEntriesService().GetProductsForCompany<ProductsPowerOptimizer>(powerOptimizerCompanyId);

      MergeUnknownPODBEntriesWithDBItems(poList, dbEntriesWithCompany);

      // A company whose combined list is empty is not cached, so it is queried again on the next
      // call.
      if (poList.Any())
        NameListForPOCompany.Add(powerOptimizerCompanyId, poList);
    }

    /// <summary>
    /// Changes dbItems in place. For example, an entry with the same Id but a different Version
    /// from an existing item is appended as a separate item.
    /// </summary>
    private void MergeUnknownPODBEntriesWithDBItems(List<DdItem> dbItems, List<ProductsPowerOptimizer> dbEntriesToAdd)
    {
      foreach (var itemToAdd in dbEntriesToAdd)
      {
        // An entry is added only if no existing item has both its Id and its Version.
        if (!dbItems.Any(x => x.Id == itemToAdd.Id && x.Version == itemToAdd.Version))
        {
          dbItems.Add(DdItem.ConvertFromDbEntryMinimal(itemToAdd));
        }
      }
    }

    public void LoadTable(ModuleAreaList modulareas, WRVerschaltung wrVerschaltung, WRVerschaltungen verschaltungsListe, ModuleAreaList allAreas)
    {
      int verticalScrollbarPosition = 0;
      // Applies only when the grandparent is named "WRPage". Its scroll position is saved and its
      // drawing suspended, then both are restored at the end, so the rebuild does not visibly
      // jump.
      var primaryPanel = this.Parent.Parent.Name.Equals("WRPage") ? this.Parent.Parent as Panel : null;
      if (primaryPanel != null)
      {
        verticalScrollbarPosition = primaryPanel.VerticalScroll.Value;
        primaryPanel.SuspendDrawing();
      }

      // Keeps checkbox state-change events that fire while the new grids are built from starting
      // another rebuild.
      this._skipCheckState = true;

      this.SuspendDrawing();

      _modulAreas = modulareas;
      _wrVerschaltung = wrVerschaltung;
      _verschaltungsListe = verschaltungsListe;
      AllAreas = allAreas;

      // Final order is the summary grid, a 10 px spacer, then the controls for each inverter from
      // BuildControls.
      List<Control> controls = new List<Control>(0);

      VerschaltungsGrid verschaltungsGrid = new VerschaltungsGrid(_verschaltungsListe, AllAreas);
      verschaltungsGrid.LoadGrid(modulareas, wrVerschaltung);
      controls.Add(verschaltungsGrid);
      controls.Add(new Panel() { Height = 10 });

      controls.AddRange(BuildControls(wrVerschaltung));

      this.uPVerschaltung.SuspendLayout();
      // Every old control is cleaned recursively through ClearControl and disposed before the new
      // stack is added.
      while (uPVerschaltung.ClientArea.Controls.Count > 0)
      {
        Control controlToCleanup = uPVerschaltung.ClientArea.Controls[0];
        ClearControl(controlToCleanup);
        uPVerschaltung.ClientArea.Controls.RemoveAt(0);
        controlToCleanup.Dispose();
      }
      this.uPVerschaltung.ResumeLayout(true);


      // Die Controls werden von Unten aus der Liste konstruiert, da sie von Oben nach Unten hinzugefügt werden.
      // Wurde die Liste von unten aus hinzugefügt, dann ist das erste WR-Control oben zu sehen und darunter sind die MPPTrackers des ersten WRs, undsoweiter..

      int currentHeight = 0;
      // currentHeight adds up every control's height to size the panel. For example, a 10 px
      // spacer, a 20 px header and a 25 px white separator add 55.
      for (int i = controls.Count - 1; i >= 0; i--)
      {
        var control = controls[i];
        this.uPVerschaltung.ClientArea.Controls.Add(control);
        control.Dock = DockStyle.Top;
        currentHeight += control.Height;
      }

      // Width is the sum of the three StandardGrid column widths, and both panels get it. The
      // add-button row is set to 23, replacing the designer's 35.
      int grosse = StandardGrid.BreiteBildSpalte + StandardGrid.WerteSpalte + StandardGrid.BearbeitenSpalte;
      this.uPVerschaltung.Size = new Size(grosse, currentHeight);
      this.uPWechselrichter.Width = grosse;
      tableLayoutPanel1.RowStyles[1].Height = 23;

      // After the reversed adds, index 0 of the collection holds the last control of the list. For
      // the list [A, B, C], the collection is [C, B, A], so C gets 3, B gets 2 and A gets 1, and
      // tabbing follows the visual order from top to bottom.
      int tabIndexCounter = this.uPVerschaltung.ClientArea.Controls.Count;
      foreach (Control control in this.uPVerschaltung.ClientArea.Controls)
      {
        control.TabIndex = tabIndexCounter--;
      }

      this.ResumeDrawing();

      if (primaryPanel != null)
      {
        // The saved scroll position is set back after the new content has been laid out.
        primaryPanel.VerticalScroll.Value = verticalScrollbarPosition;
        primaryPanel.ResumeDrawing();
      }

      _skipCheckState = false;
    }

    /// <summary>
    /// Returns an empty list when no WRVerschaltung is stored. The check reads the field, while the
    /// loop walks the parameter; LoadTable assigns the field from that same argument first.
    /// </summary>
    private IEnumerable<Control> BuildControls(WRVerschaltung wrVerschaltung)
    {
      List<Control> controls = new List<Control>(0);

      if (!HasWrVerschaltung)
        return controls;

      foreach (WrModel model in wrVerschaltung)
      {
        // The header number is the model's 1-based position, and it is also the index that the
        // checkbox handler uses.
        controls.Add(BuildLabel(_wrVerschaltung.IndexOf(model) + 1, model.ConnectedModulAreaIDs.Count));

        WrGrid wrGrid = new WrGrid(_verschaltungsListe, AllAreas, _childViewOwner);
        wrGrid.LoadGrid(model, _wrVerschaltung, this);
        controls.Add(wrGrid);

        var inverter = model.Data.Inverter;

        PowerOptimizerGrid poGrid = new PowerOptimizerGrid(_verschaltungsListe, AllAreas);
        poGrid.LoadGrid(model, inverter, this);
        controls.Add(poGrid);

        var mppTrackers = model.Data.Inverter.Data.DbInverter.GetListOfMppTrackers().Count;

        // A parallel grid is built only when the inverter reports parallel operation and its
        // database entry lists more than one MPP tracker. An inverter with a single tracker gets
        // none.
        if (inverter.HasAnyParallelbetrieb && mppTrackers > 1)
        {
          var parallelGrid = new ParallelGrid(_verschaltungsListe, AllAreas);
          parallelGrid.LoadGrid(model, (inverter.HasAnyParallelbetrieb && mppTrackers > 1), false, this);
          controls.Add(parallelGrid);
        }

        foreach (MPPTrackerConfiguration mppConfig in model.Data.ListOfMppTrackers)
        {
          MppGrid mppGrid = new MppGrid(_verschaltungsListe, AllAreas, _childViewOwner);
          mppGrid.LoadGrid(mppConfig, model, _wrVerschaltung, this);
          controls.Add(mppGrid);

          // With a polystring connection, each tracker's MppGrid is followed by its own
          // NewString_Grid.
          if (model.WithPolyStringConnection)
          {
            NewString_Grid newStringGrid = new NewString_Grid(_verschaltungsListe, AllAreas);
            newStringGrid.LoadGrid(model, mppConfig, this);
            controls.Add(newStringGrid);
          }

        }

        // A white 25 px panel separates one inverter block from the next.
        controls.Add(new Panel() { BackColor = Color.White, Height = 25 });
      }
      return controls;
    }

    /// <summary>
    /// wrIndex is 1-based and is stored in the checkbox Tag, so the handler can find the model at
    /// wrIndex - 1.
    /// </summary>
    private Control BuildLabel(int wrIndex, int anzMod)
    {
      Panel panel = new Panel() { ForeColor = Color.FromArgb(41, 105, 163), Height = 20 };


      Point labelWrLocation = new Point(StandardGrid.BreiteBildSpalte, 4);
      string labelWRText = string.Format(Resources.RS_Wechselrichter.ToUpper() + " {0}", wrIndex);
      string labelMppText = string.Empty;

      Label labelWR = new Label() { Text = labelWRText, Location = labelWrLocation, AutoSize = true };
      panel.Controls.Add(labelWR);

      Point polyLocation = new Point(labelWR.Right, 4);
      labelMppText = Resources.RS_Polystring_Verschaltung;

      CheckBox checkBoxPolyString = new CheckBox() { Text = labelMppText, ForeColor = SystemColors.ControlDarkDark, AutoSize = true, Location = polyLocation };
      checkBoxPolyString.Tag = wrIndex;
      // The initial state is set before the handler is attached, so this assignment does not raise
      // the handler.
      checkBoxPolyString.Checked = _wrVerschaltung[wrIndex - 1].WithPolyStringConnection;
      // Removing the handler before adding it keeps a single subscription.
      checkBoxPolyString.CheckStateChanged -= this.checkBoxPolyString_CheckStateChanged;
      checkBoxPolyString.CheckStateChanged += this.checkBoxPolyString_CheckStateChanged;
      panel.Controls.Add(checkBoxPolyString);

      return panel;
    }

    /// <summary>
    /// Toggles the model's own flag instead of reading the checkbox state. When it is unchecked,
    /// both model strings of the simulation results are cleared. Every tracker's IsPolyString
    /// follows the new flag, and turning the flag off also resets StringsInSeries. The WR name
    /// cache is emptied before the rebuild is posted.
    /// </summary>
    private void checkBoxPolyString_CheckStateChanged(object sender, EventArgs e)
    {
      if (_skipCheckState)
        return;

      CheckBox checkBox = (CheckBox)sender;
      if (checkBox.Tag != null)
      {
        if (!checkBox.Checked)
        {
          ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = "";
          ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
        }

        int wrIndex = (int)checkBox.Tag;

        var poList = _wrVerschaltung[wrIndex - 1].GetUsedPowerOptimizerWithCount(null);

        if (poList.Count > 0)
        {
          var selectedPO = poList.First().Key;
        }

        _wrVerschaltung[wrIndex - 1].WithPolyStringConnection = !_wrVerschaltung[wrIndex - 1].WithPolyStringConnection;

        NameListForWRCompany.Clear();
        foreach (MPPTrackerConfiguration mppConfig in _wrVerschaltung[wrIndex - 1].Data.ListOfMppTrackers)
        {
          mppConfig.Data.IsPolyString = _wrVerschaltung[wrIndex - 1].WithPolyStringConnection;

          if (!mppConfig.Data.IsPolyString)
            mppConfig.Data.Strings.StringsInSeries = false;
        }

        RebuildGridViewAndFireChangedVerschaltung();
      }
    }

    /// <summary>
    /// Raised by a click on either the plus picture or its label, and uses the default inverter
    /// database entry. With an existing WRVerschaltung, an inverter is added over all module area
    /// ids. Otherwise a new WRVerschaltung is created for the first module area, which requires at
    /// least one area.
    /// </summary>
    private void uBAddNewModuleArea_Click(object sender, EventArgs e)
    {
      ProductsPVInverter pvInverter = ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>();

      if (HasWrVerschaltung)
      {
        AllInverterController.NewWr(_verschaltungsListe, _wrVerschaltung, this._modulAreas.ModulfeldIdListe, pvInverter);
      }
      else
      {
        _wrVerschaltung = AllInverterController.New(_verschaltungsListe, this.AllAreas, this._modulAreas[0].Data.Id, pvInverter);
      }

      RebuildGridViewAndFireChangedVerschaltung();
    }

    /// <summary>
    /// Walks the whole control tree depth-first and calls CleanUp on every StandardGrid, however
    /// deeply it is nested.
    /// </summary>
    internal static void ClearControl(Control controlToCleanup)
    {
      StandardGrid standardGrid = controlToCleanup as StandardGrid;

      if (standardGrid != null)
      {
        standardGrid.CleanUp();
      }

      foreach (var containedControl in controlToCleanup.Controls)
      {
        ClearControl((Control)containedControl);
      }
    }

    #region Designer
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a two-row table. Row 0 holds the grid panel and row 1, at a fixed height, holds the
    /// add-inverter panel. The text and tooltip set here are replaced in the constructor by
    /// UpdateLabelsAndToolTips.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.uPWechselrichter = new System.Windows.Forms.Panel();
      this.label2 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.uPVerschaltung = new Infragistics.Win.Misc.UltraPanel();
      this.uPWechselrichter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.uPVerschaltung.SuspendLayout();
      this.SuspendLayout();
      // 
      // uPWechselrichter
      // 
      this.uPWechselrichter.BackColor = System.Drawing.SystemColors.ButtonHighlight;
      this.uPWechselrichter.Controls.Add(this.label2);
      this.uPWechselrichter.Controls.Add(this.pictureBox1);
      this.uPWechselrichter.Dock = System.Windows.Forms.DockStyle.Left;
      this.uPWechselrichter.Location = new System.Drawing.Point(0, 246);
      this.uPWechselrichter.Margin = new System.Windows.Forms.Padding(0);
      this.uPWechselrichter.MaximumSize = new System.Drawing.Size(0, 35);
      this.uPWechselrichter.Name = "uPWechselrichter";
      this.uPWechselrichter.Size = new System.Drawing.Size(0, 35);
      this.uPWechselrichter.TabIndex = 0;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
      this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
      this.label2.Location = new System.Drawing.Point(248, 8);
      this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(161, 20);
      this.label2.TabIndex = 1;
      this.label2.Text = "Neuer Wechselrichter";
      this.label2.Click += new System.EventHandler(this.uBAddNewModuleArea_Click);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.pictureBox1.Image = Images.Plus;
      this.pictureBox1.Location = new System.Drawing.Point(218, 5);
      this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(30, 31);
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = true;
      this.toolTip1.SetToolTip(this.pictureBox1, "Neuer Wechselrichter");
      this.pictureBox1.Click += new System.EventHandler(this.uBAddNewModuleArea_Click);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.uPWechselrichter, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.uPVerschaltung, 0, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(870, 282);
      this.tableLayoutPanel1.TabIndex = 1;
      // 
      // uPVerschaltung
      // 
      this.uPVerschaltung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uPVerschaltung.Location = new System.Drawing.Point(0, 0);
      this.uPVerschaltung.Margin = new System.Windows.Forms.Padding(0);
      this.uPVerschaltung.Name = "uPVerschaltung";
      this.uPVerschaltung.Size = new System.Drawing.Size(870, 246);
      this.uPVerschaltung.TabIndex = 1;
      // 
      // ucVerschaltungsTabelle
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "ucVerschaltungsTabelle";
      this.Size = new System.Drawing.Size(870, 282);
      this.uPWechselrichter.ResumeLayout(false);
      this.uPWechselrichter.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.uPVerschaltung.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion




    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The panel holding the plus picture and label that add a new inverter. Its width is set to
    /// the grid width in LoadTable.
    /// </summary>
    private Panel uPWechselrichter;
    private PictureBox pictureBox1;
    private ToolTip toolTip1;
    private Label label2;
    private TableLayoutPanel tableLayoutPanel1;
    private Infragistics.Win.Misc.UltraPanel uPVerschaltung;

  }
}
