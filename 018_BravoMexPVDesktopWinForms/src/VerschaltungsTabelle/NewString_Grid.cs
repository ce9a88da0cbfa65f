/*
 * Builds a one-row grid beneath an MPP tracker's strings that offers an add-string control and,
 * when the tracker has two or more strings, a checkbox that toggles whether strings are wired in
 * series. LoadGrid stores the tracker configuration in Tag, along with the inverter model and the
 * container, and then attaches the click and value-changed handlers. The _initialzing flag keeps
 * those handlers inert while columns and the row are built. Each handler changes the tracker's
 * string data and then asks the container to rebuild the view, so this grid never edits its own
 * cells after a change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle
{
    /// <summary>
    /// Grid für einen einzelnen Strang bzw Reihe von Strängen je MPPTracker
    /// </summary>
    public class NewString_Grid : StandardGrid
    {
        /// <summary>
        /// Container that is asked to rebuild and announce the changed wiring after each user edit;
        /// it is set in LoadGrid, so the handlers need LoadGrid to have run first.
        /// </summary>
        private IVerschaltungsContainer Verschaltungs;

        #region variables

        private WrModel wrModel;

        #endregion variables

        /// <summary>
        /// True while LoadGrid builds columns and cells, so events raised by that setup neither add
        /// strings nor flip series wiring.
        /// </summary>
        private bool _initialzing;

        public NewString_Grid(WRVerschaltungen verschalt, ModuleAreaList area) : base(verschalt, area)
        {
        }

        /// <summary>
        /// Detaches each handler this grid may have attached before the base cleanup, so the grid
        /// stops reacting to clicks and paint requests.
        /// </summary>
        public override void CleanUp()
        {
            CellMouseClick -= StartePruefung;
            CellMouseClick -= CellKlick;
            CellValueChanged -= ValueChanged;
            CellPainting -= EditPaint;
            base.CleanUp();
        }

        public void LoadGrid(WrModel wrModel, MPPTrackerConfiguration mpp, IVerschaltungsContainer container)
        {
            Verschaltungs = container;
            _initialzing = true;
            Tag = mpp;
            this.wrModel = wrModel;

            // Handlers are removed before being added, so calling LoadGrid again on the same grid
            // does not subscribe them twice and run each action twice per click.
            CellMouseClick -= StartePruefung;
            CellPainting -= EditPaint;

            CellMouseClick -= CellKlick;
            CellMouseClick += CellKlick;

            CellValueChanged -= ValueChanged;
            CellValueChanged += ValueChanged;

            // Column layout is 0 a fixed 108 px spacer, 1 the plus icon, 2 the add label, then 3
            // the series checkbox if there are several strings, and finally a 300 px text column.
            DataGridViewColumn firstCol = NewColumn(true, 108, false);
            firstCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(firstCol);
            Columns.Add(NewColumn(true, 20, true));
            DataGridViewColumn addCol = NewColumn(true, 100, false);
            addCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(addCol);
            // The checkbox column is added only for two or more strings, and the later setup of
            // cells 3 and 4 uses the same condition.
            if (mpp.Data.Strings.Count > 1)
            {
                var deleteCol = new DataGridViewCheckBoxColumn {Width = 20};
                Columns.Add(deleteCol);
                deleteCol.FalseValue = "RS_Spalte direkt nebeneinander";
                deleteCol.TrueValue = "RS_Spalte in Reihe";
            }
            DataGridViewColumn textCol = NewColumn(true, 300, false);
            textCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(textCol);

            int WerteSpaltenBreite = 0;
            for (int i = 1; i < Columns.Count; i++)
            {
                WerteSpaltenBreite = WerteSpaltenBreite + Columns[i].Width;
            }

            Rows.Clear();
            RowCount = 1;

            var row = Rows[0];
            row.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
            row.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
            row.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
            row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
            row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;

            ConfigureCell(row.Cells[1], Images.Plus, mpp);
            ConfigureCellAlign(row.Cells[2], Resources.RS_Zeile_hinzufuegen, 0);
            Columns[2].Name = "AddString";

            // Cell 4's caption follows the current series state; with StringsInSeries true it
            // reads as strings with the same number being in series.
            if (mpp.Data.Strings.Count > 1)
            {
                ConfigureCell(row.Cells[3], mpp.Data.Strings.StringsInSeries, mpp);
                if (mpp.Data.Strings.StringsInSeries)
                {
                    ConfigureCellAlign(row.Cells[4], Resources.RS__Stränge_mit_gleicher_Nummer_in_Reihe_schalten, 0);
                }
                else
                {
                    ConfigureCellAlign(row.Cells[4], Resources.rs_Stränge_in_Reihe_schalten, 0);
                }
            }

            Height = 22;
            _initialzing = false;
        }

        #region events

        private void CellKlick(object o, DataGridViewCellMouseEventArgs e)
        {
            if (_initialzing) return;
            // Only the plus icon (column 1) and the add label (column 2) add a string; the
            // checkbox is handled by ValueChanged.
            if (!(e.ColumnIndex >= 1 && e.ColumnIndex <= 2)) return;

            var config = (MPPTrackerConfiguration) Tag;
            // The new string takes the module area of the first string and receives the current
            // string count, for example 3 when three strings exist; Strings[0] must exist.
            config.Data.Strings.AddStrangAndNr(config.MppTrackerId, wrModel.Data.InverterConfigurationGuid,
                config.Data.Strings[0].Data.ModuleAreaID, config.Data.Strings.Count, wrModel.WithPowerOptimizerProduct);

            if (wrModel.WithPowerOptimizerProduct)
            {
                // Reuses the first optimizer already in use. If none is used, or the entry has no
                // Id, the database default is taken.
                Dictionary<ProductsPowerOptimizer, int> usedOptimizerWithCount =
                    wrModel.GetUsedPowerOptimizerWithCount();
                ProductsPowerOptimizer productsPowerOptimizer = null;
                if (usedOptimizerWithCount.Count > 0)
                {
                    productsPowerOptimizer = usedOptimizerWithCount.First().Key;
                }
                if (productsPowerOptimizer is null || productsPowerOptimizer.Id.Equals(Guid.Empty))
                {
                    productsPowerOptimizer =
                        ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>();
                }

                // The optimizer is attached to the last entry, which relies on AddStrangAndNr
                // having appended the new string at the end.
                config.Data.Strings[config.Data.Strings.Count - 1].AddPowerOptimizer(productsPowerOptimizer);
            }

            Verschaltungs.RebuildGridViewAndFireChangedVerschaltung(false);
        }

        private void ValueChanged(object o, DataGridViewCellEventArgs e)
        {
            if (_initialzing) return;
            // Only column 3, the series checkbox, changes data here.
            if (e.ColumnIndex != 3) return;

            if (e.ColumnIndex == 3)
            {
                var config = (MPPTrackerConfiguration) Tag;
                // The stored flag is inverted rather than read from the cell, so each committed
                // checkbox change flips series wiring once, and the rebuild then redraws the
                // caption to match.
                config.Data.Strings.StringsInSeries = !config.Data.Strings.StringsInSeries;
            }

            Verschaltungs.RebuildGridViewAndFireChangedVerschaltung(false);
        }

        #endregion events
    }
}
