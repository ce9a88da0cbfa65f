/*
 * Shows a one-row grid where the user switches power optimizers on or off for an inverter model
 * and, when they are on, picks the optimizer company from a combo box. LoadGrid stores the model
 * and container, builds the columns and the single row, and wires the editing and value-change
 * handlers; CleanUp unwires them again. Column 1 is the checkbox and column 4 the company combo,
 * which exists only when the model has optimizer products; the handlers rebuild that same layout
 * tag, so they must stay in step with LoadGrid. Both user paths write to the model and end by
 * asking the container to rebuild the grid and report the changed wiring.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;
using ProjectController = QuareTix.PV.Main.ProjectController;
using DdItem = QuareTix.PV.Main.DB.DdItem;
using Controller = BravoMex.PV.Main.Controller;

#endregion

namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
	public class PowerOptimizerGrid : StandardGrid
	{
		private IVerschaltungsContainer container;
		// disable change events if the user is not scolling/switching between cells
		private bool fireChange;

		private WrModel verschalWrModel;
		private readonly BravoMex.PV.Main.DatabaseController _dbController;

		#region Konstructors

		/// <summary>
		/// The base receives the wiring and module areas; the database controller is taken once
		/// from the shared Controller.
		/// </summary>
		public PowerOptimizerGrid(WRVerschaltungen verschalt, ModuleAreaList area) : base(verschalt, area)
		{
			_dbController = Controller.Database.Controller;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Detaches the handlers LoadGrid attached, including the selection handlers that
		/// EditingControlShowingEvent put on combo editing controls still among the grid's child
		/// controls, before the base cleanup runs.
		/// </summary>
		public override void CleanUp()
		{
			EditingControlShowing -= EditingControlShowingEvent;
			CellValueChanged -= CellValueChangedHandler;

			// unsubscribe all SelectedIndexChanged event handlers in the Controls
			CleanupControls_Imp1(Controls);

			base.CleanUp();
		}

		/// <summary>
		/// Walks the control tree depth first; a ComboBox is unhooked and its own children are not
		/// visited, while any other control is searched recursively.
		/// </summary>
		private void CleanupControls_Imp1(IEnumerable controls)
		{
			foreach (Control control in controls)
			{
				if (!(control is ComboBox comboBox))
				{
					CleanupControls_Imp1(control.Controls);
					continue;
				}

				comboBox.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
			}
		}

		/// <summary>
		/// Must run before any editing event fires, since the handlers read the model and container
		/// stored here; fireChange stays true until the end so changes raised while cells are
		/// filled are ignored.
		/// </summary>
		public void LoadGrid(WrModel wrModel, InverterWrapper inverterWrapper, IVerschaltungsContainer container)
		{
			verschalWrModel = wrModel;
			this.container = container;
			fireChange = true;

			// Column 4 exists only when the company column is added below, otherwise -1 marks it
			// absent. Example: with optimizer products the columns are 0 load, 1 checkbox, 2
			// label, 3 type, 4 company.
			var tag = new PowerOptimizerTableKonfig
			{
				PowerOptimizerCheckedCol = 1,
				PowerOptimizerHerstellerCol = verschalWrModel.WithPowerOptimizerProduct ? 4 : -1
			};

			// Removing StartePruefung and EditPaint keeps clicks and painting in this strip from
			// running those routines.
			CellMouseClick -= StartePruefung;
			CellPainting -= EditPaint;

			// Removing before adding leaves a single subscription even when LoadGrid is called
			// again.
			EditingControlShowing -= EditingControlShowingEvent;
			EditingControlShowing += EditingControlShowingEvent;

			CellValueChanged -= CellValueChangedHandler;
			CellValueChanged += CellValueChangedHandler;

			Tag = tag;

			var loadDefault = NewColumn(true, 70, false);
			loadDefault.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			Columns.Add(loadDefault);

			// Checkbox
			var checkCol = new DataGridViewCheckBoxColumn { Width = 20 };
			Columns.Add(checkCol);

			checkCol.FalseValue = ResourcesMessenger.Instance.Check_summary_NotUsed;
			checkCol.TrueValue = ResourcesMessenger.Instance.CheckboxChecked;

			// "Hersteller"
			var herstellerCol = NewColumn(true, 70, false);
			herstellerCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			Columns.Add(herstellerCol);

			// Typ
			var typeCol = NewColumn(true, 70, false);
			typeCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			Columns.Add(typeCol);

			if (verschalWrModel.WithPowerOptimizerProduct)
			{
				// When the stored company is not in the combo's list, it is resolved and added so
				// the cell can show it: first from optimizers the model already uses, then from
				// the database, and last from the default optimizer, which also overwrites the
				// model's company.
				if (container.POCompanyList.All(p => p.Id != verschalWrModel.Data.PowerOptimizerCompany))
				{
					var usedPs = wrModel.GetUsedPowerOptimizerWithCount().FirstOrDefault(p => p.Key.CompanyId == verschalWrModel.Data.PowerOptimizerCompany);

					Company company;
					if (usedPs.Key != null)
					{
						company = usedPs.Key.Company;
					}
					else
					{
						var dbCompany = new GetDbEntriesService().GetDbEntry<Company>(verschalWrModel.Data.PowerOptimizerCompany, -1);
						if (dbCompany != null)
						{
							company = dbCompany;
						}
						else
						{
							// Set default POCompany and Optimizer
							var defaultPo = ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>();
							verschalWrModel.Data.PowerOptimizerCompany = defaultPo.CompanyId;
							company = defaultPo.Company;
						}
					}

					var ddCompany = DdItem.ConvertFromDbEntryMinimal(company);
					container.POCompanyList.Add(ddCompany);
				}

				// "Company"
				var companyColumn = NewColumn(150, 200, container.POCompanyList);
				// Items bind by Id, so the value given to the company cell later must be a company
				// Id.
				var ct = companyColumn.CellTemplate as DataGridViewComboBoxCell;
				ct.DisplayMember = "Name";
				ct.ValueMember = "Id";
				companyColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				Columns.Add(companyColumn);
			}

			var colwidth = 0;
			for (var i = 1; i < Columns.Count; i++)
			{
				colwidth += Columns[i].Width;
			}

			// The grid always ends up with exactly one row.
			Rows.Clear();
			RowCount = 1;

			var row = Rows[0];
			// das Format der Optimizer Row ist fest
			row.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
			row.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
			row.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
			row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
			row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;


			ConfigureCell(row.Cells[tag.PowerOptimizerCheckedCol], verschalWrModel.WithPowerOptimizerProduct, verschalWrModel);
			// The label goes in column 2, right after the checkbox.
			ConfigureCell(row.Cells[tag.PowerOptimizerCheckedCol + 1], Resources.RS_Poweroptimizer);

			if (verschalWrModel.WithPowerOptimizerProduct)
			{
				ConfigureCell(row.Cells[tag.PowerOptimizerHerstellerCol], verschalWrModel.Data.PowerOptimizerCompany);
			}

			Height = 22;

			fireChange = false;
		}

		#endregion

		#region Event Handlers

		private void EditingControlShowingEvent(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Gilt für alle ComboBox-Spalten des PO-Panels: Hersteller etc.
			if (!(e.Control is ComboBox))
			{
				return;
			}

			var grid = sender as DataGridView;
			var tag = new PowerOptimizerTableKonfig
			{
				PowerOptimizerCheckedCol = 1,
				PowerOptimizerHerstellerCol = verschalWrModel.WithPowerOptimizerProduct ? 4 : -1
			};

			// Only the company combo gets the selection handler; removing it first avoids stacking
			// handlers when the grid hands out the same editing control again.
			if (grid.CurrentCell.ColumnIndex == tag.PowerOptimizerHerstellerCol)
			{
				// Unt subscribe the SelectedIndexChanged event handler
				((ComboBox) e.Control).SelectedIndexChanged -= comboBox_SelectedIndexChanged;
				((ComboBox) e.Control).SelectedIndexChanged += comboBox_SelectedIndexChanged;
			}
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignored while LoadGrid is filling cells.
			if (fireChange)
			{
				return;
			}

			var dataGridViewComboBoxEditingControl = (DataGridViewComboBoxEditingControl) sender;

			var tag = new PowerOptimizerTableKonfig
			{
				PowerOptimizerCheckedCol = 1,
				PowerOptimizerHerstellerCol = verschalWrModel.WithPowerOptimizerProduct ? 4 : -1
			};

			if (dataGridViewComboBoxEditingControl.EditingControlDataGridView.CurrentCell.ColumnIndex != tag.PowerOptimizerHerstellerCol)
			{
				return;
			}

			//events of the combo box:
			//  sent every time the selection index changes
			if (dataGridViewComboBoxEditingControl.SelectedIndex >= 0)
			{
				// The selected index is applied directly to POCompanyList, so the combo items must
				// keep the order of that list, which is the column's data source.
				var selectedCompanyId = container.POCompanyList[dataGridViewComboBoxEditingControl.SelectedIndex].Id;
				container.AddPOCompany(selectedCompanyId);

				if (container.NameListForPOCompany.ContainsKey(selectedCompanyId))
				{
					// Only the first name entry is used; a missing key, an empty entry list, or an
					// optimizer found neither in the database nor in the project all fall back to
					// AssignDefaultPo.
					var selectedCompany = container.NameListForPOCompany[selectedCompanyId].FirstOrDefault();
					if (selectedCompany == null)
					{
						AssignDefaultPo();
					}
					else
					{
						// Looks up the exact Id and version in the database first, then any
						// optimizer with that Id already used by the project's inverter models.
						var powerOptimizer =
							new GetDbEntriesService().GetDbEntry<ProductsPowerOptimizer>(selectedCompany.Id, selectedCompany.Version) ??
							ProjectController.ProjectModel.AllInverterModel.GetDistinctProductsPowerOptimizers().FirstOrDefault(x => x.Id == selectedCompany.Id);

						if (powerOptimizer == null)
						{
							AssignDefaultPo();
						}
						else
						{
							verschalWrModel.Data.PowerOptimizerCompany = selectedCompanyId;
							verschalWrModel.SetOptimizer(powerOptimizer, false);
						}
					}
				}
				else
				{
					AssignDefaultPo();
				}

				// The handler detaches itself before the rebuild so later selection changes on
				// this editing control do not re-enter it.
				dataGridViewComboBoxEditingControl.SelectedIndexChanged -= comboBox_SelectedIndexChanged;
				container.RebuildGridViewAndFireChangedVerschaltung();
			}
		}

        /// <summary>
        /// Switches the model to the default optimizer and its company, registering that company
        /// with the container first.
        /// </summary>
        private void AssignDefaultPo()
        {
			var selectedCompanyDefaultPo = ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>();

			// fallback fro broken/missing data models
			container.AddPOCompany(selectedCompanyDefaultPo.CompanyId);
            verschalWrModel.Data.PowerOptimizerCompany = selectedCompanyDefaultPo.CompanyId;
            verschalWrModel.SetOptimizer(selectedCompanyDefaultPo, false);
		}

		private void CellValueChangedHandler(object sender, DataGridViewCellEventArgs e)
		{
			var konfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
			// The layout comes from the grid's Tag set in LoadGrid, while the other handlers build
			// their own copy.
			var tag = konfig.GridTag<PowerOptimizerTableKonfig>();

			if (fireChange)
			{
				return;
			}

			if (tag.PowerOptimizerCheckedCol == -1)
			{
				return;
			}

			// Ticking sets a fixed default company and calls AddPowerOptimizerForAllSubs on each
			// MPP tracker with the latest database version of the default optimizer; unticking
			// sets the company to Guid.Empty and deletes the optimizer on each tracker.
			if (tag.PowerOptimizerCheckedCol == e.ColumnIndex)
			{
				var value = Convert.ToBoolean(Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
				konfig.CellTag<WrModel>().Data.PowerOptimizerCompany = value ? DefaultGuids.CompanyZalbeRa : Guid.Empty;

				foreach (var sub in konfig.CellTag<WrModel>().Data.ListOfMppTrackers)
				{
					if (value)
					{
						var power = Controller.Database.Controller.GetDbEntryInLatestVersion<ProductsPowerOptimizer>(DefaultGuids.DefaultPoGuid);
						sub.AddPowerOptimizerForAllSubs(power);
					}
					else
					{
						sub.DeletePowerOptimizer();
					}
				}
			}

			// Changes in other columns also reach this call, so every accepted edit triggers a
			// rebuild.
			container.RebuildGridViewAndFireChangedVerschaltung();
		}

		#endregion
	}
}
