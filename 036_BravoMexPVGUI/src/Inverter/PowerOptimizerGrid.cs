/*
 * Builds and drives a one-row grid through which an inverter model turns power optimizers on or
 * off and picks the optimizer manufacturer. LoadGrid must run first: it stores the model and
 * container, stores the column layout in the grid's Tag, adds the columns and fills the single row
 * while isLoading stops the change handlers from reacting. Afterwards, ticking the checkbox cell
 * or choosing a company in the combo cell writes the company and optimizer product into the model.
 * Either change then makes the container reload its table and report the changed wiring.
 */
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using BravoMex.PV.Main.ProjectManagement.Services;
using System;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using BravoMex.PV.Models;
using System.Windows.Forms.DataVisualization.Charting;
using BravoMex.Infrastructure.Shared;
using QuareTix.Common.Forms;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.PV.GUI.Inverter
{
    public class PowerOptimizerGrid : StandardGrid
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PowerOptimizerGrid(WRVerschaltungen verschalt, ModuleAreaList area)
            : base(verschalt, area)
        {
            this.databaseController = Controller.Database.Controller;
        }

        /// <summary>
        /// Adds columns without clearing existing ones and attaches its two handlers without
        /// detaching them first, so it is written to run once per grid instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadGrid(WrModel wrModel, InverterWrapper inverterWrapper, IVerschaltungsContainer container)
        {
            this.currentWrModel = wrModel;
            this.verschaltungsContainer = container;
            this.isLoading = true;

            // The column indexes follow the add order below: 0 and 1 hold the first text column
            // and the checkbox, 2 the label, 3 the product column, and 4 the company combo. The
            // combo column exists only when the model has optimizers, so
            // PowerOptimizerHerstellerCol is -1 otherwise. Both handlers rebuild this same layout,
            // so a change to the column order must be made there too.
            PowerOptimizerTableKonfig powerOptimizerTableKonfig = new PowerOptimizerTableKonfig
            {
                PowerOptimizerCheckedCol = 1,
                PowerOptimizerHerstellerCol = (
                    this.currentWrModel.WithPowerOptimizerProduct ? 4 : -1
                )
            };

            // Detaches the base grid's StartePruefung and EditPaint handlers, if attached, so
            // clicks and painting in this grid do not go through them.
            this.CellMouseClick -= new DataGridViewCellMouseEventHandler(this.StartePruefung);
            this.CellPainting -= new DataGridViewCellPaintingEventHandler(this.EditPaint);
            // OnCellValueChanged reads this layout back from Tag through GridKonfig.GridTag, so it
            // must be set before any cell value can change.
            Tag = powerOptimizerTableKonfig;
            EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.OnEditingControlShowing);
            CellValueChanged += new DataGridViewCellEventHandler(this.OnCellValueChanged);

            var depletedSideColumn = NewColumn(true, 70, false);
            depletedSideColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(depletedSideColumn);
            DataGridViewColumn dataGridViewColumn3 = new DataGridViewCheckBoxColumn
            {
                Width = 20
            };
            Columns.Add(dataGridViewColumn3);
            (dataGridViewColumn3 as DataGridViewCheckBoxColumn).FalseValue = RuntimeSupport.MainHiddenStrings.Get(4082);
            (dataGridViewColumn3 as DataGridViewCheckBoxColumn).TrueValue = RuntimeSupport.MainHiddenStrings.Get(4114);
            DataGridViewColumn c = NewColumn(true, 70, false);
            c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.Columns.Add(c);
            var productColumn = NewColumn(true, 70, false);
            productColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(productColumn);
            //Companies Column
            if (this.currentWrModel.WithPowerOptimizerProduct)
            {
                // A combo cell whose value is not among its items makes the DataGridView raise
                // DataError, so the model's current company is added to the list when it is
                // missing. The company is resolved in turn from the model's used optimizers, then
                // the database, and finally the default optimizer product. The last case also
                // overwrites the model's company id.
                if (container.POCompanyList.All(dbItem => dbItem.Id != currentWrModel.Data.PowerOptimizerCompany))
                {
                    Company company = null;
                    var existingOptimizer = currentWrModel.GetUsedPowerOptimizerWithCount().FirstOrDefault(pair => pair.Key.CompanyId == currentWrModel.Data.PowerOptimizerCompany).Key;

                    if (existingOptimizer != null)
                    {
                        company = existingOptimizer.Company;
                    }
                    else
                    {
                        var getCompany = new GetDbEntriesService().GetDbEntry<Company>(currentWrModel.Data.PowerOptimizerCompany);
                        if (getCompany != null)
                            company = getCompany;
                        else
                        {
                            var defaultOptimizer = ProjectController.GetDefaultProduct<ProductsPowerOptimizer>();
                            currentWrModel.Data.PowerOptimizerCompany = defaultOptimizer.CompanyId;
                            company = defaultOptimizer.Company;
                        }
                    }
                    var dbitem = DdItem.ConvertFromDbEntryMinimal(company);
                    container.POCompanyList.Add(dbitem);
                }

                // The combo items are the container's POCompanyList, so a SelectedIndex in the
                // editor indexes this same list in OnCompanySelectedIndexChanged.
                var optimizerColumn = NewColumn(150, 200, container.POCompanyList);
                DataGridViewComboBoxCell cellTemplate = optimizerColumn.CellTemplate as DataGridViewComboBoxCell;
                cellTemplate.DisplayMember = RuntimeSupport.MainHiddenStrings.Get(6128);
                cellTemplate.ValueMember = RuntimeSupport.MainHiddenStrings.Get(11250);
                optimizerColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.Columns.Add(optimizerColumn);
            }
            this.Rows.Clear();
            // The grid always shows exactly one row; every cell reference below uses row 0.
            this.RowCount = 1;
            DataGridViewRow dataGridViewRow = this.Rows[0];
            dataGridViewRow.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
            dataGridViewRow.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
            dataGridViewRow.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
            // Selection colours equal the normal colours, so selecting a cell does not change how
            // the row looks.
            dataGridViewRow.DefaultCellStyle.SelectionForeColor = dataGridViewRow.DefaultCellStyle.ForeColor;
            dataGridViewRow.DefaultCellStyle.SelectionBackColor = dataGridViewRow.DefaultCellStyle.BackColor;
            // Only the checkbox cell gets the model as its third argument. OnCellValueChanged
            // later reads a WrModel back from the changed cell through CellTag, and the checkbox
            // is the only column it acts on.
            this.ConfigureCell(dataGridViewRow.Cells[powerOptimizerTableKonfig.PowerOptimizerCheckedCol], this.currentWrModel.WithPowerOptimizerProduct, this.currentWrModel);
            // The label goes in the column right after the checkbox (index 1 + 1 = 2).
            this.ConfigureCell(dataGridViewRow.Cells[powerOptimizerTableKonfig.PowerOptimizerCheckedCol + 1], Resources.RS_Poweroptimizer, null);
            if (this.currentWrModel.WithPowerOptimizerProduct)
            {
                this.ConfigureCell(dataGridViewRow.Cells[powerOptimizerTableKonfig.PowerOptimizerHerstellerCol], this.currentWrModel.Data.PowerOptimizerCompany, null);
            }
            // 22 pixels fits the single row.
            this.Height = 22;
            this.isLoading = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnEditingControlShowing(object c, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only combo box editors are relevant; text and checkbox editing return here.
            if (!(e.Control is ComboBox))
            {
                return;
            }
            ComboBox comboBox = e.Control as ComboBox;
            DataGridView dataGridView = c as DataGridView;
            PowerOptimizerTableKonfig powerOptimizerTableKonfig = new PowerOptimizerTableKonfig
            {
                PowerOptimizerCheckedCol = 1,
                PowerOptimizerHerstellerCol = (
                    this.currentWrModel.WithPowerOptimizerProduct ? 4 : -1
                )
            };
            // Only the company column gets the handler. With no company column the index is -1,
            // which no current cell matches.
            if (comboBox != null && dataGridView.CurrentCell.ColumnIndex == powerOptimizerTableKonfig.PowerOptimizerHerstellerCol)
            {
                // The grid reuses its combo box editor, so the handler is detached before it is
                // attached again; it stays attached afterwards, and the column check inside the
                // handler is what keeps other cells unaffected.
                comboBox.SelectedIndexChanged -= new EventHandler(this.OnCompanySelectedIndexChanged);
                comboBox.SelectedIndexChanged += new EventHandler(this.OnCompanySelectedIndexChanged);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCompanySelectedIndexChanged(object c, EventArgs e)
        {
            // The handler can fire while LoadGrid fills the combo cell; those programmatic changes
            // are ignored.
            if (this.isLoading)
            {
                return;
            }
            DataGridViewComboBoxEditingControl dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl)c;
            PowerOptimizerTableKonfig powerOptimizerTableKonfig = new PowerOptimizerTableKonfig
            {
                PowerOptimizerCheckedCol = 1,
                PowerOptimizerHerstellerCol = (
                    this.currentWrModel.WithPowerOptimizerProduct ? 4 : -1
                )
            };
            // The combo editor is shared across combo cells, so the handler checks again that the
            // company column is the one being edited.
            if (dataGridViewComboBoxEditingControl.EditingControlDataGridView.CurrentCell.ColumnIndex != powerOptimizerTableKonfig.PowerOptimizerHerstellerCol)
            {
                return;
            }
            // The company's first listed optimizer is looked up by id and version in the database.
            // If that fails, the same id is looked up among the project's inverter products. If
            // the company has no list entry, its list is empty or neither lookup finds the
            // product, the default optimizer is used instead. For example, picking index 2 takes
            // POCompanyList[2].Id.
            if (dataGridViewComboBoxEditingControl.SelectedIndex >= 0)
            {
                Guid companyId = this.verschaltungsContainer.POCompanyList[dataGridViewComboBoxEditingControl.SelectedIndex].Id;
                this.verschaltungsContainer.AddPOCompany(companyId);
                if (this.verschaltungsContainer.NameListForPOCompany.ContainsKey(companyId))
                {
                    var optimizerDbItem = this.verschaltungsContainer.NameListForPOCompany[companyId].FirstOrDefault();
                    if (optimizerDbItem == null)
                    {
                        FillWithDefaultOptimizer();
                        return;
                    }

                    ProductsPowerOptimizer poOptimizer = new GetDbEntriesService().GetDbEntry<ProductsPowerOptimizer>(optimizerDbItem.Id, optimizerDbItem.Version);
                    if (poOptimizer == null)
                    {
                        poOptimizer = ProjectController.ProjectModel.AllInverterModel.GetDistinctProductsPowerOptimizers().FirstOrDefault(optimizer => optimizer.Id == optimizerDbItem.Id); //if deleted in Project get from Inverter Model
                    }
                    if (poOptimizer == null)
                    {
                        FillWithDefaultOptimizer();
                        return;
                    }

                    // The company is written only once a product is found, so the model never
                    // holds a company without a matching optimizer.
                    this.currentWrModel.Data.PowerOptimizerCompany = companyId;
                    this.currentWrModel.SetOptimizer(poOptimizer);
                }
                else
                    FillWithDefaultOptimizer();
            }
            // Runs even when SelectedIndex is below 0, so clearing the selection still reloads the
            // table.
            verschaltungsContainer.LoadTable();
            this.verschaltungsContainer.ChangedVerschaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillWithDefaultOptimizer()
        {
            var defaultProduct = ProjectController.GetDefaultProduct<ProductsPowerOptimizer>();
            verschaltungsContainer.AddPOCompany(defaultProduct.CompanyId);
            this.currentWrModel.Data.PowerOptimizerCompany = defaultProduct.CompanyId;
            this.currentWrModel.SetOptimizer(defaultProduct);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCellValueChanged(object c, DataGridViewCellEventArgs e)
        {
            // GridKonfig is built from the sender and the changed cell, so CellTag below reads the
            // tag of that exact cell.
            GridKonfig gridKonfig = new GridKonfig(c as DataGridView, e.ColumnIndex, e.RowIndex);
            PowerOptimizerTableKonfig powerOptimizerTableKonfig = gridKonfig.GridTag<PowerOptimizerTableKonfig>();
            // Values set by ConfigureCell during LoadGrid raise this event too; isLoading makes
            // them change nothing.
            if (this.isLoading)
            {
                return;
            }
            if (powerOptimizerTableKonfig.PowerOptimizerCheckedCol == -1)
            {
                return;
            }
            // Only the checkbox column changes the model. Changes in any other column skip
            // straight to the reload below.
            if (powerOptimizerTableKonfig.PowerOptimizerCheckedCol == e.ColumnIndex)
            {
                bool value = Convert.ToBoolean(Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // Turning optimizers on always selects DefaultGuids.CompanyZalbeRa and the
                // DefaultPoGuid product in its latest version, whatever company was chosen before.
                // Turning them off clears the company to Guid.Empty and removes the optimizers
                // from every tracker.
                gridKonfig.CellTag<WrModel>().Data.PowerOptimizerCompany = (
                    value ? DefaultGuids.CompanyZalbeRa : Guid.Empty
                );
                // Every MPP tracker of the model is changed the same way. On, each one gets the
                // latest version of the default optimizer product for all its subs. Off, each
                // one's optimizers are deleted.
                foreach (MPPTrackerConfiguration mPPTrackerConfiguration in gridKonfig.CellTag<WrModel>().Data.ListOfMppTrackers)
                {
                    if (value)
                    {
                        ProductsPowerOptimizer dbEntryInLatestVersion = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsPowerOptimizer>(DefaultGuids.DefaultPoGuid);
                        mPPTrackerConfiguration.AddPowerOptimizerForAllSubs(dbEntryInLatestVersion);
                    }
                    else
                    {
                        mPPTrackerConfiguration.DeletePowerOptimizer();
                    }
                }
            }
            verschaltungsContainer.LoadTable();
            this.verschaltungsContainer.ChangedVerschaltung();
        }

        /// <summary>
        /// Set by LoadGrid. The handlers reload and notify through it after each change.
        /// </summary>
        private IVerschaltungsContainer verschaltungsContainer;
        /// <summary>
        /// True only while LoadGrid builds the row. The handlers return early while it is set.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// The model edited by this grid. It is set in LoadGrid and read by all handlers.
        /// </summary>
        private WrModel currentWrModel;
        private readonly DatabaseController databaseController;
    }

    /// <summary>
    /// Column indexes in the power optimizer grid, where -1 means the column is absent. LoadGrid
    /// stores an instance in the grid's Tag.
    /// </summary>
    public class PowerOptimizerTableKonfig
    {
        public int PowerOptimizerCheckedCol;
        public int PowerOptimizerHerstellerCol;
    }
}
