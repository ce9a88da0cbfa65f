/*
 * A one-row footer grid beneath a tracker's string list: clicking its plus icon or caption adds a
 * new string to the tracker, and when the tracker has more than one string its checkbox switches
 * the strings between series and parallel. LoadGrid must run first, because it stores the tracker
 * configuration in Tag and the inverter model in a field that both handlers read. The
 * _Initialisierung flag keeps events raised while the row is being built from changing the model.
 * After each change the container reloads its table and is told that the wiring changed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using QuareTix.PV.Main;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Inverter
{
    /// <summary>
    /// Footer row for one MPP tracker; the tracker configuration travels in the control's Tag.
    /// </summary>
    public class NewString_Grid : StandardGrid
    {
        private IVerschaltungsContainer _owner;
        private WrModel _wrModel;
        /// <summary>
        /// True only while LoadGrid builds the row, so value and click events from that setup are
        /// ignored.
        /// </summary>
        private bool _Initialisierung;

        #region Methoden

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewString_Grid(WRVerschaltungen verschalt, ModuleAreaList area)
            : base(verschalt, area)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadGrid(WrModel wrModel, MPPTrackerConfiguration mpp, IVerschaltungsContainer container)
        {
            _owner = container;
            _Initialisierung = true;

            Tag = mpp;
            _wrModel = wrModel;

            // The click check inherited from the base grid is swapped for AddItem, and the base
            // edit painting is unhooked, since this row only holds an add action and a checkbox.
            CellMouseClick -= StartePruefung;
            CellMouseClick += AddItem;
            CellValueChanged += AfterEdit;

            CellPainting -= EditPaint;

            DataGridViewColumn KlickspalteNR = NewColumn(true, 108, false);
            KlickspalteNR.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(KlickspalteNR);

            Columns.Add(NewColumn(true, 20, true));

            DataGridViewColumn StringSpalte = NewColumn(true, 100, false);
            StringSpalte.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(StringSpalte);

            // The series/parallel checkbox is only offered with at least two strings; with one
            // string the device column moves up from index 4 to index 3.
            if (mpp.Data.Strings.Count > 1)
            {
                DataGridViewCheckBoxColumn c = new DataGridViewCheckBoxColumn();
                c.Width = 20;
                Columns.Add(c);
                c.FalseValue = KnownStrings.Parallel;
                c.TrueValue = KnownStrings.Seriell;
            }

            DataGridViewColumn GeraeteSpalte = NewColumn(true, 300, false);
            GeraeteSpalte.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Columns.Add(GeraeteSpalte);

            int gesamtbreite = 0;
            for (int i = 1; i < Columns.Count; i++)
            {
                gesamtbreite += Columns[i].Width;
            }

            Rows.Clear();
            RowCount = 1;

            DataGridViewRow r = Rows[0];
            // Selection colours match the normal colours so a click leaves the row looking the
            // same.
            r.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
            r.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
            r.DefaultCellStyle.Font = QuareTix.Common.Forms.GuiConfig.Instance.AlsavexFont;
            r.DefaultCellStyle.SelectionForeColor = r.DefaultCellStyle.ForeColor;
            r.DefaultCellStyle.SelectionBackColor = r.DefaultCellStyle.BackColor;

            ConfigureCell(r.Cells[1], Images.Plus, mpp);
            ConfigureCellAlign(r.Cells[2], Resources.RS_Zeile_hinzufuegen, 0);

            Columns[2].Name = "KlickspalteNR";

            if (mpp.Data.Strings.Count > 1)
            {
                // The checkbox starts from the current StringsInSeries flag, and the caption
                // beside it is chosen to match the same flag.
                ConfigureCell(r.Cells[3], mpp.Data.Strings.StringsInSeries, mpp);

                if (mpp.Data.Strings.StringsInSeries)
                {
                    ConfigureCellAlign(r.Cells[4], Resources.RS__Stränge_mit_gleicher_Nummer_in_Reihe_schalten, 0);
                }
                else
                {
                    ConfigureCellAlign(r.Cells[4], Resources.rs_Stränge_in_Reihe_schalten, 0);
                }
            }

            Height = 22;
            _Initialisierung = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddItem(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Skips clicks raised while LoadGrid is still building the row.
            if (_Initialisierung)
                return;

            // Prüfe, ob auf die gewünschte Zelle ein Klick-Event ausgelöst wurde.
            if ((e.ColumnIndex < 1) || (e.ColumnIndex > 2))
                return;

            // Strings[0] is read below, so the tracker must already hold at least one string.
            MPPTrackerConfiguration mpp = (MPPTrackerConfiguration)Tag;

            // The current count is passed in, so with three strings the call receives 3; the new
            // string takes its module area from the first string.
            mpp.Data.Strings.AddStrangAndNr(mpp.MppTrackerId, _wrModel.Data.InverterConfigurationGuid, mpp.Data.Strings[0].Data.ModuleAreaID, mpp.Data.Strings.Count, _wrModel.WithPowerOptimizerProduct);

            if (_wrModel.WithPowerOptimizerProduct)
            {
                var optis = _wrModel.GetUsedPowerOptimizerWithCount(null);

                ProductsPowerOptimizer powerOptimizer = null;

                // With no optimizers in the plant, or one without an Id, the new string gets the
                // default product.
                if (optis.Count > 0) // Hat diese Anlage schon Optis, dann nimm den ersten
                {
                    powerOptimizer = optis.First().Key;
                }
                if (powerOptimizer == null || powerOptimizer.Id.Equals(Guid.Empty))
                {
                    powerOptimizer = ProjectController.GetDefaultProduct<ProductsPowerOptimizer>();
                }

                // The optimizer goes to the last string in the list.
                mpp.Data.Strings[mpp.Data.Strings.Count - 1].AddPowerOptimizer(powerOptimizer);
            }

            // The table is reloaded before the change notice, so listeners see the rebuilt rows.
            _owner.LoadTable();
            _owner.ChangedVerschaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AfterEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Das AfterEdit wird sogar wärend des restlichen Initialisierens aufgerufen,
            // deshalb wird während der Initialisierung nichts berechnet.
            if (_Initialisierung)
                return;

            // Only index 3 reacts, which is the checkbox column when more than one string exists.
            if (e.ColumnIndex != 3)
                return;

            // Lerne auf welche Zelle wir klicken
            if (3 == e.ColumnIndex)
            {
                MPPTrackerConfiguration mpp = (MPPTrackerConfiguration)Tag;

                // wenn der controll bisher Parallel eingestellt war, stelle hier auf Seriell um und umgekehrt.
                mpp.Data.Strings.StringsInSeries = !mpp.Data.Strings.StringsInSeries;
            }

            _owner.LoadTable();
            _owner.ChangedVerschaltung();
        }

        #endregion
    }
}
