/*
 * Builds a one-row header grid for an inverter that can show an operating-mode dropdown for
 * parallel tracker combinations and a link cell for a special design rule. LoadGrid decides which
 * columns exist and records their indices in a ParallelTableKonfig held in Tag. The handlers read
 * that object back through GridKonfig to decide whether a clicked or changed cell belongs to them.
 * Choosing a new operating mode turns the selected entry's index back into tracker wiring on the
 * WrModel kept in the cell tag, under the autosave lock, and then asks the container to rebuild
 * the whole view.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using System.IO;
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
    /// Grid mit Parallelbetrieb als erste Zeile
    /// </summary>
    public class ParallelGrid : StandardGrid
    {
        private IVerschaltungsContainer Verschaltungs;

        public ParallelGrid(WRVerschaltungen verschalt, ModuleAreaList area) : base(verschalt, area)
        {
        }

        public override void CleanUp()
        {
            CellMouseClick -= StarteHilfe;
            CellValueChanged -= ParallelValueChanged;
            base.CleanUp();
        }
        #region variables

        /// <summary>
        /// Set during LoadGrid, so changes raised while the dropdown is populated are not taken as
        /// user selections.
        /// </summary>
        private bool _initialzing;

        #endregion variables

        public void LoadGrid(WrModel wrModel, bool HasParallel, bool HasSpezielleRegel, IVerschaltungsContainer container)
        {
            Verschaltungs = container;
            _initialzing = true;
            ParallelTableKonfig feld = new ParallelTableKonfig();
            // Column indices depend on which features are present. With both features, 1 is the
            // label, 2 the dropdown and 3 the rule link. With only the rule, the link moves to 1.
            // A value of -1 marks an absent column.
            feld.ParallelCol = HasParallel ? 2 : -1;
            feld.SpezielleRegelCol = HasSpezielleRegel ? (HasParallel ? 3 : 1) : -1;

            CellPainting -= EditPaint;

            CellMouseClick -= StarteHilfe;
            CellMouseClick += StarteHilfe;

            CellValueChanged -= ParallelValueChanged;
            CellValueChanged += ParallelValueChanged;
            Tag = feld;
            Columns.Add(NewColumn(true, BreiteBildSpalte, false));
            string aktuellerEintrag = "";
            if (HasParallel)
            {
                DataGridViewColumn Col = NewColumn(true, 200, false);
                Col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                Columns.Add(Col);
                InverterWrapper inverter = wrModel.Data.Inverter;
                // Lists the operating-mode combinations for the inverter's tracker count and
                // parallel mode, keeping at least one tracker per connected area.
                var parallelKombinationen = new ParallelbetriebKombinationen(inverter.Data.DbInverter.GetNrOfMPPTrackers(), wrModel.ConnectedModulAreaIDs.Count,
                    inverter.ParallelMode);

                List<string> texte = parallelKombinationen.ConvertToTextListCombinations();
                // ReconvertParallelEintrag maps the model's current wiring to an index into texte,
                // which preselects the matching entry.
                aktuellerEintrag = texte[parallelKombinationen.ReconvertParallelEintrag(wrModel)];

                var AnzahlMppTrackerVar = inverter.Data.DbInverter.GetNrOfMPPTrackers();
                // Both size arguments scale with the tracker count, so 4 trackers give 200 and
                // 160.
                DataGridViewColumn Col2 = NewColumn((AnzahlMppTrackerVar * 50), (AnzahlMppTrackerVar * 40), texte);
                // The column tag keeps the combinations so ParallelValueChanged can translate a
                // selection back into wiring.
                Col2.Tag = parallelKombinationen;
                Columns.Add(Col2);
            }
            if (HasSpezielleRegel)
            {
                DataGridViewColumn Col = NewColumn(true, 200);
                var link = new DataGridViewLinkCell
                {
                    ActiveLinkColor = Color.FromArgb(41, 105, 163),
                    LinkColor = Color.FromArgb(41, 105, 163),
                    VisitedLinkColor = Color.FromArgb(41, 105, 163),
                    LinkBehavior = LinkBehavior.AlwaysUnderline
                };
                Col.CellTemplate = link;
                Columns.Add(Col);
            }

            // Sums the widths of all columns after the image column. The last column then gets
            // what remains of BearbeitenSpalte plus WerteSpalte; for example, with a total of 600
            // and value columns taking 450, it is 150 wide.
            int WerteSpaltenBreite = 0;
            for (int i = 1; i < Columns.Count; i++)
            {
                WerteSpaltenBreite = WerteSpaltenBreite + Columns[i].Width;
            }
            Columns.Add(NewColumn(true, BearbeitenSpalte + WerteSpalte - WerteSpaltenBreite, false));


            Rows.Clear();
            RowCount = 1;

            var row = Rows[0];
            row.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
            row.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
            row.DefaultCellStyle.Font = GuiConfig.Instance.AlsavexFont;
            row.DefaultCellStyle.SelectionForeColor = row.DefaultCellStyle.ForeColor;
            row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;

            if (HasParallel)
            {
                ConfigureCell(Rows[0].Cells[1], Resources.RS_Betriebsart + ":");
                // The model passed here is what ParallelValueChanged later reads back as the cell
                // tag.
                ConfigureCell(Rows[0].Cells[feld.ParallelCol], aktuellerEintrag, wrModel);
            }
            if (HasSpezielleRegel)
            {
                ConfigureCell(Rows[0].Cells[feld.SpezielleRegelCol], Resources.RS_Spezielle_Auslegungsregel, wrModel, 0);
            }
            Height = 22;
            _initialzing = false;
        }

        #region interaktive events
        private void StarteHilfe(object o, DataGridViewCellMouseEventArgs e)
        {
            GridKonfig edit = new GridKonfig(o, e.ColumnIndex, e.RowIndex);
            var tag = edit.GridTag<ParallelTableKonfig>();

            // Clicks outside the rule link column are ignored, and so is every click when the grid
            // has no rule column.
            if (tag.SpezielleRegelCol == -1) return;
            if (e.ColumnIndex != tag.SpezielleRegelCol) return;
            string path =  "";
            if (!path.Equals(string.Empty))
            {
                System.Diagnostics.Process.Start(Path.Combine(((IPathProperties)ProgramManagement.Paths).DownloadLink, path));
            }
        }

        /// <summary>
        /// For any UI language other than German, replaces Wid1 with Wid2 in the text; German text
        /// is returned unchanged.
        /// </summary>
        string translatetoGB(string Text)
        {
            string aktuellesKulturkuerzel = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
            if (!aktuellesKulturkuerzel.Equals("de"))
            {
                Text = Text.Replace("Wid1","Wid2");
            }
            return Text;
        }
        private void ParallelValueChanged(object o, DataGridViewCellEventArgs e)
        {
            GridKonfig edit = new GridKonfig(o, e.ColumnIndex, e.RowIndex);
            // The grid tag is read before the initialization check, so Tag must already hold a
            // ParallelTableKonfig whenever a value changes; LoadGrid sets it before adding any
            // column.
            var tag = edit.GridTag<ParallelTableKonfig>();

            if (_initialzing) return;
            if (tag.ParallelCol == -1) return;
            if (e.ColumnIndex != tag.ParallelCol) return;

            var P = edit.ColumnTag<ParallelbetriebKombinationen>();

            // The selection is found by its text in the dropdown's list, so the index follows the
            // order of ConvertToTextListCombinations; IndexOf gives -1 if the text is not in the
            // list.
            List<string> EintragListe = (edit.Cell as DataGridViewComboBoxCell).DataSource as List<string>;
            int Eintrag = EintragListe.IndexOf(edit.Value);

            // The lock keeps autosave from serializing the model while its tracker wiring is
            // rewritten; if the conversion reports failure, the view is not rebuilt.
            lock (SerializationManager.AutosaveLockObject)
            {
                if (!P.ConvertParallelEintrag(edit.CellTag<WrModel>(), Eintrag)) return;
            }

            Verschaltungs.RebuildGridViewAndFireChangedVerschaltung(false);
        }

        #endregion interaktive events
    }
    /// <summary>
    /// Kapselt verschiedene Informationen je ParallelGrid
    /// </summary>
    public class ParallelTableKonfig
    {
        /// <summary>
        /// Index of the operating-mode dropdown column, or -1 when the grid has none.
        /// </summary>
        public int ParallelCol;
        /// <summary>
        /// Index of the special-rule link column, or -1 when the grid has none.
        /// </summary>
        public int SpezielleRegelCol;
    }
}
