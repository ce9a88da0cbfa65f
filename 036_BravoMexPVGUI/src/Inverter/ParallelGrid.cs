/*
 * A one-row header grid above an inverter's wiring that can hold an operating-mode combo box and a
 * link to the inverter's special design rule. LoadGrid decides which columns exist and records
 * their indices in a ParallelTableKonfig stored in the grid's Tag; both event handlers read those
 * indices back to find out which cell was hit. Picking a combo entry converts it into a parallel
 * setting on the inverter model under the autosave lock, then asks the container to reload and
 * marks the wiring as changed. Clicking the link opens a release-note file under the download
 * location, with the file name adjusted to the UI language.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using QuareTix.PV.Main;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Messenger;
using Infragistics.Win.UltraWinGrid;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI.Inverter
{
	/// <summary>
	/// Header row for parallel operation and special rules; which of the two columns exist is set
	/// per LoadGrid call.
	/// </summary>
	public class ParallelGrid : StandardGrid
    {
        private IVerschaltungsContainer _owner;
        private bool _Initialisierung;

		#region Methoden

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ParallelGrid(WRVerschaltungen verschalt, ModuleAreaList area)
            : base(verschalt, area)
		{

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadGrid(WrModel wrModel, bool HasParallel, bool HasSpezielleRegel, IVerschaltungsContainer container)
        {
            _owner = container;
            _Initialisierung = true;

            ParallelTableKonfig konfig = new ParallelTableKonfig();
            konfig.ParallelCol = HasParallel ? 2 : -1;
            // Column 0 always holds an image, so with both options the label sits at 1, the combo
            // at 2 and the link at 3. With only the special rule, the link moves to index 1, and
            // an absent column gets -1.
            konfig.SpezielleRegelCol = HasSpezielleRegel ? HasParallel ? 3 : 1 : -1;

            CellPainting -= EditPaint;
            CellMouseClick += Grid_CellMouseClick;
            Tag = konfig;
            CellValueChanged += Grid_CellValueChanged;

            Columns.Add(NewColumn(true, BreiteBildSpalte, false));

            string momentanEingestellt = "";

            if (HasParallel)
            {
                DataGridViewColumn ParallelSpalte = NewColumn(true, 200, false);
                ParallelSpalte.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                Columns.Add(ParallelSpalte);

                InverterWrapper inverter = wrModel.Data.Inverter;

                // The combinations depend on the inverter's tracker count, the number of connected
                // module areas and the inverter's parallel mode.
                var konfiguration = new ParallelbetriebKombinationen(inverter.Data.DbInverter.GetNrOfMPPTrackers(), wrModel.ConnectedModulAreaIDs.Count, inverter.ParallelMode);

                List<string> EintraegeStringListe = konfiguration.ConvertToTextListCombinations(); // Erstelle die Liste, welche im Raster angegeben wird
                // ReconvertParallelEintrag maps the model's current setting to an index into the
                // text list, so the combo opens on the entry now in effect.
                momentanEingestellt = EintraegeStringListe[konfiguration.ReconvertParallelEintrag(wrModel)]; // Lerne den Eintrag auf gleichnamigen Stichwort


                var MPPCount = inverter.Data.DbInverter.GetNrOfMPPTrackers();
                // The combo column is sized by tracker count; two trackers give the values 100 and
                // 80.
                DataGridViewColumn ParallelEintragung = NewColumn(MPPCount * 50, MPPCount * 40, EintraegeStringListe);
                // The combinations object is kept on the column, where Grid_CellValueChanged reads
                // it back to convert the chosen entry.
                ParallelEintragung.Tag = konfiguration;
                Columns.Add(ParallelEintragung);

            }

            if (HasSpezielleRegel)
            {
                DataGridViewColumn SpezielleRegeln = NewColumn(true, 200);
                DataGridViewLinkCell LinkTemplate = new DataGridViewLinkCell();
                // All three link colours are the same, so the link never changes colour after a
                // click.
                LinkTemplate.ActiveLinkColor = Color.FromArgb(41, 105, 163);
                LinkTemplate.LinkColor = Color.FromArgb(41, 105, 163);
                LinkTemplate.VisitedLinkColor = Color.FromArgb(41, 105, 163);
                LinkTemplate.LinkBehavior = LinkBehavior.AlwaysUnderline;
                SpezielleRegeln.CellTemplate = LinkTemplate;
                Columns.Add(SpezielleRegeln);
            }

            int gesamtbreite = 0;
            for (int i = 1; i < Columns.Count; i++)
            {
                gesamtbreite += Columns[i].Width;
            }
            // A final filler column takes the rest of BearbeitenSpalte plus WerteSpalte, less the
            // widths of every column after the image column.
            Columns.Add(NewColumn(true, BearbeitenSpalte + WerteSpalte - gesamtbreite, false));

            Rows.Clear();
            RowCount = 1;

            DataGridViewRow r = Rows[0];
            r.DefaultCellStyle.BackColor = Color.FromArgb(243, 248, 252);
            r.DefaultCellStyle.ForeColor = Color.FromArgb(41, 105, 163);
            r.DefaultCellStyle.Font = QuareTix.Common.Forms.GuiConfig.Instance.AlsavexFont;
            r.DefaultCellStyle.SelectionForeColor = r.DefaultCellStyle.ForeColor;
            r.DefaultCellStyle.SelectionBackColor = r.DefaultCellStyle.BackColor;

            if (HasParallel)
            {
                ConfigureCell(Rows[0].Cells[1], Resources.RS_Betriebsart + ':');
                // The click and value handlers read a WrModel from this cell's tag and from the
                // link cell's tag.
                ConfigureCell(Rows[0].Cells[konfig.ParallelCol], momentanEingestellt, wrModel);
            }

            if (HasSpezielleRegel)
            {
                ConfigureCell(Rows[0].Cells[konfig.SpezielleRegelCol], Resources.RS_Spezielle_Auslegungsregel, wrModel, 0);
            }

            Height = 22;
            _Initialisierung = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridKonfig konfig = new GridKonfig(sender, e.ColumnIndex, e.RowIndex);
            ParallelTableKonfig optionen = konfig.GridTag<ParallelTableKonfig>();

            // Returns when the grid has no special-rule column.
            if (optionen.SpezielleRegelCol == -1)
                return;

            // Prüfe, ob auf die gewünschte Zelle ein Klick-Event ausgelöst wurde.
            if (e.ColumnIndex != optionen.SpezielleRegelCol)
                return;

            // ReleasedBy of the database inverter supplies the release-note file name.
            string datei = Bereinige_ReleaseNotes(konfig.CellTag<WrModel>().Data.Inverter.Data.DbInverter.ReleasedBy);

            // An empty name opens nothing; otherwise the file under the download location is
            // started with its default handler.
            if (!datei.Equals(string.Empty))
            {
                Process.Start(Path.Combine(((IPathProperties)ProgramManagement.Paths).DownloadLink, datei));
            }
        }

        // Gibt die ReleaseNote also z.B. Modul.xml bzw. ReleaseNote_Module_en.html zurück
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Bereinige_ReleaseNotes(string rn)
        {
            // German UI keeps the name unchanged; any other language turns "Modul.xml" into
            // "ReleaseNote_Module_en.html", and names without that text pass through as they are.
            if (!Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("de"))
            {
                rn = rn.Replace("Modul.xml", "ReleaseNote_Module_en.html");
            }

            return rn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GridKonfig konfig = new GridKonfig(sender, e);
            ParallelTableKonfig optionen = konfig.GridTag<ParallelTableKonfig>();

            // wenn diese Zelle manuell aktualisiert wird, lade die Tabelle neu, hier nicht
            if (_Initialisierung)
                return;

            if (optionen.ParallelCol == -1)
                return;

            // Prüfe, ob auf die gewünschte Zelle ein Klick-Event ausgelöst wurde.
            if (e.ColumnIndex != optionen.ParallelCol)
                return;

            ParallelbetriebKombinationen konfiguration = konfig.ColumnTag<ParallelbetriebKombinationen>();

            string currentCellText = konfig.Value;

            // The chosen text is looked up in the combo's own list, so its index lines up with the
            // combinations built in LoadGrid; text that is not in the list gives -1.
            int selectedIndex = ((konfig.Cell as DataGridViewComboBoxCell).DataSource as List<string>).IndexOf(currentCellText);

            // The model is changed only while holding the autosave lock, so it cannot overlap
            // other code that takes the same lock.
            lock (SerializationManager.AutosaveLockObject)
            {
                // If the entry cannot be converted, the table is neither reloaded nor marked as
                // changed.
                if (!konfiguration.ConvertParallelEintrag(konfig.CellTag<WrModel>(), selectedIndex))  // tritt nur ein, wenn eine Konvertierung des ausgewählten Eintrages in ein Paralleltechnik nicht möglich ist
                    return;
            }

            _owner.LoadTable();
            _owner.ChangedVerschaltung();
        }
        #endregion
    }

    /// <summary>
    /// Column indices of the optional cells in ParallelGrid, with -1 meaning the column is absent;
    /// the event handlers read it from the grid's Tag.
    /// </summary>
    public class ParallelTableKonfig
    {
        public int ParallelCol;
        public int SpezielleRegelCol;
    }
}
