/*
 * Shows an inverter wiring as a vertical stack of grids and lets the user add inverters or switch
 * poly-string wiring per inverter. The four-argument LoadTable stores the module areas, the
 * wiring, the wiring list and all areas in fields, builds the grids, replaces and disposes the
 * previous ones, and sizes the panel. The parameterless LoadTable and the event handlers replay
 * those stored fields, so the four-argument overload must run first. Company lists and per-company
 * product lists are loaded lazily through DatabaseWrapper and cached until set to null or cleared.
 * Changes are reported through InverterView, which is dereferenced without a check and must be
 * assigned first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common.Helper;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using BravoMex.PV.GUI.Inverter;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main._oldStructure.Model.Inverter;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.GUI.UserControls
{
    /// <summary>
    /// Das UserContol fuer die Verwaltung von verschaltungen im allgemeinen.
    /// </summary>
    public class ucVerschaltungsTabelle : UserControl, IVerschaltungsContainer
    {
        #region properties

        /// <summary>
        /// True while LoadTable rebuilds the grids, so cb_CheckStateChanged ignores state changes
        /// raised during the rebuild.
        /// </summary>
        bool suppressEvent;
        /// <summary>
        /// Full area list from the last LoadTable call; it is passed to every grid and to
        /// AllInverterController.New.
        /// </summary>
        ModuleAreaList allAreas = null;
        /// <summary>
        /// Cached inverter company list; it stays null until WRCompanyList is first read.
        /// </summary>
        List<DdItem> _invertercompanylist = null;
        List<DdItem> _pocompanylist;

        /// <summary>
        /// Reads the inverter fast-selection favorites flag; the power optimizer lists are filtered
        /// by the same flag.
        /// </summary>
        bool OnlyFavoritesWrCompany
        {
            get
            {
                return ProgramManagement.Ini.Db.FavoritesPerProductType.FastSelectionOnlyFromFavorites[ProductType.Inverter];
            }
        }

        bool VerschaltungIsSet
        {
            get
            {
                return Verschaltung != null;
            }
        }

        WRVerschaltung Verschaltung
        {
            get
            {
                return _verschaltung;
            }
        }

        /// <summary>
        /// Per-company product lists keyed by company Guid, filled by AddWRCompany and
        /// AddPOCompany.
        /// </summary>
        Dictionary<Guid, List<DdItem>> _nameListWRCompany;
        Dictionary<Guid, List<DdItem>> _nameListPOCompany;
        /// <summary>
        /// The last three LoadTable arguments, replayed by the parameterless LoadTable and by the
        /// event handlers.
        /// </summary>
        ModuleAreaList _modulareas;
        WRVerschaltung _verschaltung;
        WRVerschaltungen _verschaltungsliste;

        private readonly DatabaseWrapper _databaseWrapper;

        List<string> AusgewaehlteHersteller { get { return ProgramManagement.Ini.Db.Users.Ids; } }

        /// <summary>
        /// Gibt das zugehoerige Panel fuer die Verschaltung zurueck.
        /// </summary>
        public Infragistics.Win.Misc.UltraPanel GetuPVerschaltung
        {
            get
            {
                return upVerschaltung;
            }
        }

        IInverterView _inverterView;

        /// <summary>
        /// Gibt den zugehoerigen views
        /// </summary>
#pragma warning disable SA1300
        public IInverterView InverterView
#pragma warning restore SA1300
        {
            get { return _inverterView; }
            set { _inverterView = value; }
        }

        /// <summary>
        /// Gibt die Liste der WR-Hersteller
        /// </summary>
        public List<DdItem> WRCompanyList
        {
            get
            {
                // Loads from the database on the first read and then keeps the result until the
                // setter assigns null.
                if (_invertercompanylist == null)
                {
                    _invertercompanylist = _databaseWrapper.GetInverterCompanyList(OnlyFavoritesWrCompany);
                }

                return _invertercompanylist;
            }

            set
            {
                // Assigning null also drops the per-company name cache, so both levels are rebuilt
                // on the next access.
                if (value == null)
                {
                    _nameListWRCompany = null;
                }

                _invertercompanylist = value;
            }
        }

        /// <summary>
        /// Gibt die Liste der PO-Hersteller
        /// </summary>
#pragma warning disable SA1300
        public List<DdItem> POCompanyList
#pragma warning restore SA1300
        {
            get
            {
                if (_pocompanylist == null)
                {
                    _pocompanylist = _databaseWrapper.GetPowerOptimizerCompanyList(OnlyFavoritesWrCompany);
                }

                return _pocompanylist;
            }

            set
            {
                if (value == null)
                {
                    _nameListPOCompany = null;
                }

                _pocompanylist = value;
            }
        }

        /// <summary>
        /// Gibt die NamensListe der Wechselrichtern zurueck, abhaengig nach der Company
        /// </summary>
        public Dictionary<Guid, List<DdItem>> NameListForWRCompany
        {
            // Recreates an empty dictionary on the first read after the field was set to null, so
            // callers never receive null.
            get { return _nameListWRCompany ?? (_nameListWRCompany = new Dictionary<Guid, List<DdItem>>()); }
            set { _nameListWRCompany = value; }
        }

        /// <summary>
        /// Gibt die NamensListe der Leistungsoptimierer zurueck, abhaengig nach der Company
        /// </summary>
        public Dictionary<Guid, List<DdItem>> NameListForPOCompany
        {
            // Same lazy creation as NameListForWRCompany, for power optimizer companies.
            get { return _nameListPOCompany ?? (_nameListPOCompany = new Dictionary<Guid, List<DdItem>>()); }
            set { _nameListPOCompany = value; }
        }

        #endregion

        #region initialize

        /// <summary>
        /// Initializes a new instance of the <see cref="ucVerschaltungsTabelle"/> class.
        /// </summary>
        public ucVerschaltungsTabelle()
        {
            InitializeComponent();

            // Overrides the designer colour of the "new inverter" row with a fixed light grey.
            pnlNeu.BackColor = Color.FromArgb(240, 240, 240);

            // Aligns the plus icon with the image column of StandardGrid and places the label
            // directly to its right.
            pbNeu.Left = StandardGrid.BreiteBildSpalte;
            lblPlus.Left = pbNeu.Left + pbNeu.Width;

            _databaseWrapper = new DatabaseWrapper();

            InitializeForm();
        }

        #endregion

        #region lesende und schreibende Methoden

        private void InitializeForm()
        {
            lblPlus.Text = Resources.RS_NeuerWechselrichter;
            toolTip1.SetToolTip(pbNeu, Resources.RS_NeuerWechselrichter);
        }

        /// <summary>
        /// Startet der view-wechsel am Wechselrichter-Tab.
        /// </summary>
        /// <param name="wr">The wr.</param>
        public void ChangedWRPower(WrModel wr)
        {
            InverterView.ChangedWRPower(wr);
        }

        /// <summary>
        /// Startet der view-wechsel am Verschaltung-Tab.
        /// </summary>
        public void ChangedVerschaltung()
        {
            InverterView.ChangedVerschaltung(_verschaltung);
        }


        /// <summary>
        /// Ladet die Verschaltung-Tabelle.
        /// </summary>
        public void LoadPruefung()
        {
            // Only VerschaltungsGrid, WrGrid and MppGrid receive LoadPruefung; headers, spacers
            // and the other grid types are skipped.
            foreach (Control item in upVerschaltung.ClientArea.Controls)
            {
                if (item is VerschaltungsGrid)
                {
                    (item as VerschaltungsGrid).LoadPruefung();
                }
                if (item is WrGrid)
                {
                    (item as WrGrid).LoadPruefung();
                }
                if (item is MppGrid)
                {
                    (item as MppGrid).LoadPruefung();
                }
            }
        }

        /// <summary>
        /// Ladet die Verschaltung-Tabelle
        /// </summary>
        public void LoadTable()
        {
            // Before the first four-argument call these fields are null or hold their defaults.
            LoadTable(_modulareas, _verschaltung, _verschaltungsliste, allAreas);
        }

        /// <summary>
        /// Fuegt Wechselrichterhersteller zur Hersteller-Liste.
        /// </summary>
        /// <param name="comp">The comp.</param>
        /// <param name="areaList">The area list.</param>
        public void AddWRCompany(Guid comp, ModuleAreaList areaList)
        {
            // Queries the database once per company; a later call with a different area list
            // reuses the cached entry until the dictionary is cleared.
            if (!NameListForWRCompany.ContainsKey(comp))
            {
                List<DdItem> dbitemList = _databaseWrapper.GetInvertersByCompanyIdAndFilter(comp, OnlyFavoritesWrCompany, areaList);
                NameListForWRCompany.Add(comp, dbitemList);
            }
        }

        /// <summary>
        /// Fuegt Leistungsoptimiererhersteller zur Hersteller-Liste.
        /// </summary>
        /// <param name="powerOptimizerCompanyId">The comp.</param>
        public void AddPOCompany(Guid powerOptimizerCompanyId)
        {
            Guid comp = powerOptimizerCompanyId;

            if (NameListForPOCompany.ContainsKey(comp))
            {
                return;
            }

            // The result merges three sources: the database list, the optimizers used in the
            // current project model for this company, and the project database entries for this
            // company.
            List<DdItem> retval = _databaseWrapper.GetPowerOptimizersByCompanyId(comp, OnlyFavoritesWrCompany);

            List<ProductsPowerOptimizer> productsFromSolarWrapper =
                ProjectController.ProjectModel.AllInverterModel.GetDistinctProductsPowerOptimizers().Where(c => c.CompanyId == comp)
                    .ToList();
            AddFromWrapperToList(retval, productsFromSolarWrapper);

            var productFromProjectDb = new GetDbEntriesService().GetProductsForCompany<ProductsPowerOptimizer>(comp);
            AddFromWrapperToList(retval, productFromProjectDb);

            // Only non-empty results are cached, so a company without optimizers is queried again
            // on every call.
            if (retval.Any())
            {
                NameListForPOCompany.Add(comp, retval);
            }
        }

        private void AddFromWrapperToList(List<DdItem> c, List<ProductsPowerOptimizer> e)
        {
            foreach (var item in e)
            {
                // Items are compared by Id and Version together. For example, if c holds Id X
                // version 2, then X version 3 is added and X version 2 is skipped. Items added
                // earlier in the same loop also count as duplicates.
                if (c.All(x => !(x.Id == item.Id && x.Version == item.Version)))
                {
                    c.Add(DdItem.ConvertFromDbEntryMinimal(item));
                }
            }
        }

        /// <summary>
        /// Ladet die Verschaltung-Tabelle
        /// </summary>
        /// <param name="modulareas">The modulareas.</param>
        /// <param name="wrVerschaltung">The wr verschaltung.</param>
        /// <param name="verschaltungsListe">The verschaltungs liste.</param>
        /// <param name="allAreas">The all areas.</param>
        public void LoadTable(ModuleAreaList modulareas, WRVerschaltung wrVerschaltung, WRVerschaltungen verschaltungsListe, ModuleAreaList allAreas)
        {
            // The event is suppressed and drawing is suspended until the end of the method, so the
            // rebuild fires no change handlers and causes no flicker.
            suppressEvent = true;
            this.SuspendDrawing();
            _modulareas = modulareas;
            _verschaltung = wrVerschaltung;
            _verschaltungsliste = verschaltungsListe;
            this.allAreas = allAreas;

            List<Control> pnlAdd = new List<Control>();
            // Order of the stack: the overview grid, a 10-pixel spacer, then the block of each
            // inverter.
            VerschaltungsGrid vGd = new VerschaltungsGrid(_verschaltungsliste, this.allAreas);
            vGd.LoadGrid(modulareas, wrVerschaltung);
            pnlAdd.Add(vGd);
            pnlAdd.Add(new Panel() { Height = 10 });
            pnlAdd.AddRange(ErstelleWrPnl(wrVerschaltung));

            // The old controls are copied before Clear because Clear only detaches them; they are
            // disposed afterwards.
            List<Control> oldControls = upVerschaltung.ClientArea.Controls.Cast<Control>().ToList();
            upVerschaltung.ClientArea.Controls.Clear();
            oldControls.ForEach(oldControl => oldControl.Dispose());
            upVerschaltung.ResumeLayout(true);
            int high = 0;

            // With Top docking, the control added last ends up at the top, so adding in reverse
            // shows pnlAdd from top to bottom in list order.
            for (int i = pnlAdd.Count - 1; i >= 0; i--)
            {
                var e = pnlAdd[i];
                upVerschaltung.ClientArea.Controls.Add(e);
                e.Dock = DockStyle.Top;
                high += e.Height;
            }

            // The panel is as wide as the three StandardGrid columns combined and as tall as the
            // sum of the stacked control heights.
            int width = StandardGrid.BreiteBildSpalte + StandardGrid.WerteSpalte + StandardGrid.BearbeitenSpalte;

            upVerschaltung.Size = new Size(width, high);

            pnlNeu.Width = width;

            // Resets the "new inverter" row to its fixed height of 23 pixels.
            tlpVK.RowStyles[1].Height = 23f;
            this.ResumeDrawing();
            suppressEvent = false;
        }

        /// <summary>
        /// wrcount is the 1-based inverter number. It is used for the caption and as the checkbox
        /// Tag, and it maps to _verschaltung[wrcount - 1]. For example, the third inverter gets Tag
        /// 3 and index 2.
        /// </summary>
        Control ErstelleWrHeader(int wrcount, int countModuleareas)
        {
            var panel = new Panel() { ForeColor = Color.FromArgb(41, 105, 163), Height = 20 };
            var p = new Point(StandardGrid.BreiteBildSpalte, 4);
            string txt = string.Format(Resources.RS_Wechselrichter.ToUpper() + " {0}", wrcount);

            string add = string.Empty;

            Label lblText = new Label()
            {
                Text = txt,
                Location = p,
                AutoSize = true,
            };

            panel.Controls.Add(lblText);
            // The poly-string checkbox is placed right after the caption, on the same line.
            Point p2 = new Point(lblText.Right, 4);

            add = Resources.RS_Polystring_Verschaltung;

            var cb = new CheckBox()
            {
                Text = add,
                ForeColor = SystemColors.ControlDarkDark,
                AutoSize = true,
                Location = p2,
            };

            cb.Tag = wrcount;
            // Checked is set before the handler is attached, so the initial value does not trigger
            // it; removing the handler before adding it keeps a single subscription.
            cb.Checked = _verschaltung[wrcount - 1].WithPolyStringConnection;
            cb.CheckStateChanged -= cb_CheckStateChanged;
            cb.CheckStateChanged += cb_CheckStateChanged;

            panel.Controls.Add(cb);
            return panel;
        }

        /// <summary>
        /// Builds one block per inverter: a header, a WrGrid, a PowerOptimizerGrid, an optional
        /// ParallelGrid, then the MPP tracker grids and a spacer. It returns an empty list when no
        /// wiring is set.
        /// </summary>
        IEnumerable<Control> ErstelleWrPnl(WRVerschaltung wrVerschaltung)
        {
            List<Control> retlist = new List<Control>();

            if (!VerschaltungIsSet)
            {
                return retlist;
            }

            foreach (WrModel wr in wrVerschaltung)
            {
                // LoadTable assigns _verschaltung from the same argument beforehand, so IndexOf
                // finds each inverter and the header shows its 1-based position.
                retlist.Add(ErstelleWrHeader(_verschaltung.IndexOf(wr) + 1, wr.ConnectedModulAreaIDs.Count));

                WrGrid wrGrid = new WrGrid(_verschaltungsliste, allAreas);
                wrGrid.LoadGrid(wr, _verschaltung, this);
                retlist.Add(wrGrid);

                var inverter = wr.Data.Inverter;

                PowerOptimizerGrid poGrid = new PowerOptimizerGrid(_verschaltungsliste, allAreas);
                poGrid.LoadGrid(wr, inverter, this);
                retlist.Add(poGrid);

                int countmppund = wr.Data.Inverter.Data.DbInverter.GetListOfMppTrackers().Count;

                // A ParallelGrid appears when parallel operation is possible on more than one MPP
                // tracker, or when a special dimensioning rule exists. For example, a single
                // tracker with parallel operation and no rule gets no grid.
                if ((inverter.HasAnyParallelbetrieb && countmppund > 1) || inverter.HasSpecialDimensioningRule)
                {
                    ParallelGrid parallelGrid = new ParallelGrid(_verschaltungsliste, allAreas);
                    parallelGrid.LoadGrid(wr, inverter.HasAnyParallelbetrieb && countmppund > 1, inverter.HasSpecialDimensioningRule, this);
                    retlist.Add(parallelGrid);
                }

                // Each tracker gets one MppGrid; with poly-string wiring, each MppGrid is followed
                // by a NewString_Grid.
                foreach (MPPTrackerConfiguration mppTracker in wr.Data.ListOfMppTrackers)
                {
                    MppGrid mppGrid = new MppGrid(_verschaltungsliste, allAreas);
                    mppGrid.LoadGrid(mppTracker, wr, _verschaltung, this);
                    retlist.Add(mppGrid);

                    if (wr.WithPolyStringConnection)
                    {
                        var grid = new NewString_Grid(_verschaltungsliste, allAreas);
                        grid.LoadGrid(wr, mppTracker, this);
                        retlist.Add(grid);
                    }
                }

                // A white 25-pixel spacer closes each inverter block.
                retlist.Add(new Panel() { BackColor = System.Drawing.Color.White, Height = 25 });
            }

            return retlist;
        }
        #endregion

        #region Events

        /// <summary>
        /// Wired to both the plus icon and its label. It adds an inverter with the default product
        /// to the existing wiring, or creates a new wiring on the first module area, which needs
        /// _modulareas to be non-empty. It then notifies the view and rebuilds the table.
        /// </summary>
        private void pbNeu_Click(object sender, EventArgs e)
        {
            ProductsPVInverter defaultProduct = ProjectController.GetDefaultProduct<ProductsPVInverter>();

            if (VerschaltungIsSet)
            {
                AllInverterController.NewWr(_verschaltungsliste, _verschaltung, _modulareas.ModulfeldIdListe, defaultProduct);
            }
            else
            {
                _verschaltung = AllInverterController.New(_verschaltungsliste, this.allAreas, _modulareas[0].Data.Id, defaultProduct);
            }

            InverterView.ChangedVerschaltung(_verschaltung);
            LoadTable();
        }

        void cb_CheckStateChanged(object sender, EventArgs e)
        {
            if (suppressEvent)
            {
                return;
            }

            CheckBox c = (CheckBox)sender;

            if (c.Tag == null)
            {
                return;
            }

            // The Tag holds the 1-based inverter number set in ErstelleWrHeader.
            int tag = (int)c.Tag;
            _verschaltung[tag - 1].GetUsedPowerOptimizerWithCount(null);

            // The model value is inverted instead of read from c.Checked, so the flag follows the
            // model.
            _verschaltung[tag - 1].WithPolyStringConnection = !_verschaltung[tag - 1].WithPolyStringConnection;

            // Clearing the inverter name cache makes the next AddWRCompany call query the database
            // again.
            NameListForWRCompany.Clear();

            foreach (var item in _verschaltung[tag - 1].Data.ListOfMppTrackers)
            {
                // Copies the inverter flag to every MPP tracker; when poly-string wiring is turned
                // off, strings in series are reset as well.
                item.Data.IsPolyString = _verschaltung[tag - 1].WithPolyStringConnection;

                if (!item.Data.IsPolyString)
                {
                    item.Data.Strings.StringsInSeries = false;
                }
            }

            // The table is rebuilt before the view is notified of the changed wiring.
            LoadTable();
            ChangedVerschaltung();
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private Panel pnlNeu;
        private PictureBox pbNeu;
        private ToolTip toolTip1;
        private Label lblPlus;
        private TableLayoutPanel tlpVK;
        private Infragistics.Win.Misc.UltraPanel upVerschaltung;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen geloescht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it releases the tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table: row 0 holds upVerschaltung with the grids, and row 1 holds
        /// the 23-pixel "new inverter" panel with the plus icon and label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlNeu = new Panel();
            this.lblPlus = new Label();
            this.pbNeu = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.tlpVK = new TableLayoutPanel();
            this.upVerschaltung = new Infragistics.Win.Misc.UltraPanel();
            this.pnlNeu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbNeu).BeginInit();
            this.tlpVK.SuspendLayout();
            this.upVerschaltung.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlNeu
            //
            this.pnlNeu.BackColor = SystemColors.ButtonHighlight;
            this.pnlNeu.Controls.Add(this.lblPlus);
            this.pnlNeu.Controls.Add(this.pbNeu);
            this.pnlNeu.Dock = DockStyle.Left;
            this.pnlNeu.Location = new Point(0, 160);
            this.pnlNeu.Margin = new Padding(0);
            this.pnlNeu.MaximumSize = new Size(0, 23);
            this.pnlNeu.Name = "pnlNeu";
            this.pnlNeu.Size = new Size(0, 23);
            this.pnlNeu.TabIndex = 0;
            //
            // lblPlus
            //
            this.lblPlus.AutoSize = true;
            this.lblPlus.Cursor = Cursors.Hand;
            this.lblPlus.ForeColor = SystemColors.ControlDarkDark;
            this.lblPlus.Location = new Point(165, 5);
            this.lblPlus.Name = "lblPlus";
            this.lblPlus.Size = new Size(110, 13);
            this.lblPlus.TabIndex = 1;
            this.lblPlus.Text = Resources.RS_NeuerWechselrichter;
            this.lblPlus.Click += new EventHandler(this.pbNeu_Click);
            //
            // pbNeu
            //
            this.pbNeu.Cursor = Cursors.Hand;
            this.pbNeu.Image = Images.Plus;
            this.pbNeu.Location = new Point(145, 3);
            this.pbNeu.Name = "pbNeu";
            this.pbNeu.Size = new Size(20, 20);
            this.pbNeu.TabIndex = 0;
            this.pbNeu.TabStop = false;
            this.toolTip1.SetToolTip(this.pbNeu, Resources.RS_NeuerWechselrichter);
            this.pbNeu.Click += new EventHandler(this.pbNeu_Click);
            //
            // tlpVK
            //
            this.tlpVK.AutoSize = true;
            this.tlpVK.ColumnCount = 1;
            this.tlpVK.ColumnStyles.Add(new ColumnStyle());
            this.tlpVK.Controls.Add(this.pnlNeu, 0, 1);
            this.tlpVK.Controls.Add(this.upVerschaltung, 0, 0);
            this.tlpVK.Dock = DockStyle.Fill;
            this.tlpVK.Location = new Point(0, 0);
            this.tlpVK.Margin = new Padding(0);
            this.tlpVK.Name = "tlpVK";
            this.tlpVK.RowCount = 2;
            this.tlpVK.RowStyles.Add(new RowStyle());
            this.tlpVK.RowStyles.Add(new RowStyle(SizeType.Absolute, 23f));
            this.tlpVK.Size = new Size(580, 183);
            this.tlpVK.TabIndex = 1;
            //
            // upVerschaltung
            //
            this.upVerschaltung.Dock = DockStyle.Fill;
            this.upVerschaltung.Location = new Point(0, 0);
            this.upVerschaltung.Margin = new Padding(0);
            this.upVerschaltung.Name = "upVerschaltung";
            this.upVerschaltung.Size = new Size(580, 160);
            this.upVerschaltung.TabIndex = 1;
            //
            // ucVerschaltungsTabelle
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tlpVK);
            this.Margin = new Padding(0);
            this.Name = "ucVerschaltungsTabelle";
            this.Size = new Size(580, 183);
            this.pnlNeu.ResumeLayout(false);
            this.pnlNeu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbNeu).EndInit();
            this.tlpVK.ResumeLayout(false);
            this.upVerschaltung.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
