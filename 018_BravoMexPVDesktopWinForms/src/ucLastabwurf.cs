/*
 * Shows a consumption group as a table of consumers and three views of its load: stacked monthly
 * columns, a carpet plot and a time series of the summed load. The table, the colours and the
 * monthly chart all walk the group's six consumer lists in one fixed order, so row i, colour
 * _farben[i] and chart series i belong to the same consumer. Grid clicks and menu items open
 * dialogs through the presenter and change the lists in place. They then set the model's change
 * flags, call RefreshPage, which rebuilds the grid and redraws the selected tab, and raise
 * list_refreshed. The presenter must be set before ConfigureControls runs, because its first
 * refresh can already draw a chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AutoMapper;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.PV.IoC;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main._oldStructure.Model.Consumption;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
    using static QuareTix.PV.Main.ProjectController;
    using Properties = global::BravoMex.Infrastructure.Resources.Properties;

    public class ucLastabwurf : UserControl
    {
        #region Felder

        /// <summary>
        /// The consumption group shown and edited; dialog results are written straight into its
        /// lists.
        /// </summary>
        private readonly ConsumptionGroupModel _consumption;

        /// <summary>
        /// One colour per consumer, index-aligned with the grid rows and the monthly chart series.
        /// </summary>
        private Color[] _farben;
        /// <summary>
        /// The carpet plot last drawn, kept so DrawPlot does not recompute the image on every call.
        /// </summary>
        private CarpetPlot _Carpetplot;
        /// <summary>
        /// Both flags are set by RefreshPage and cleared once the carpet plot or the time series
        /// has been redrawn.
        /// </summary>
        private bool _isRedrawCarpetplot = false;
        private bool _isRedrawPlot = false;

        private IVerbrauchPresenter _presenter;

        #endregion

        #region Ereignisse

        /// <summary>
        /// Raised after a consumer is added, edited or deleted and after the load-shedding checkbox
        /// changes.
        /// </summary>
        private event EventHandler list_refreshed;

        #endregion

        #region Konstruktoren und statische Elementkonstruktoren

        public ucLastabwurf(IVerbrauchPresenter presenter, ConsumptionGroupModel consumptionGroupModel, EventHandler setInformation) :
            base()
        {
            // Starts out as the full palette; createColors replaces it with one shade per consumer
            // once the group holds any.
            _farben = ProgramManagement.Gui.Colors.StackedBarChartPalette;

            InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);

            // WORKAROUND die Datagridview soll den Hintergrund der Kopfzeile auf Weiß darstellen
            tDataGrid.ColumnHeadersVisible = true;
            tDataGrid.ColumnHeadersHeight = 22;
            tDataGrid.ColumnHeadersDefaultCellStyle.BackColor = ProgramManagement.Gui.Colors.BackGround;
            tDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            tDataGrid.RowHeadersVisible = false;

            (tDataGrid.Columns[0] as DataGridViewImageColumn).DefaultCellStyle.NullValue = Images.Leer;
            (tDataGrid.Columns[4] as DataGridViewImageColumn).DefaultCellStyle.NullValue = Images.Leer;
            (tDataGrid.Columns[5] as DataGridViewImageColumn).DefaultCellStyle.NullValue = Images.loeschen;
            tDataGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            tDataGrid.DefaultCellStyle.ForeColor = SystemColors.ControlDarkDark;
            // Selection colours equal the normal ones, so a clicked row looks unchanged and the
            // grid acts only as a list with edit and delete icons.
            tDataGrid.DefaultCellStyle.SelectionForeColor = tDataGrid.DefaultCellStyle.ForeColor;
            tDataGrid.DefaultCellStyle.SelectionBackColor = tDataGrid.DefaultCellStyle.BackColor;
            tDataGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = tDataGrid.DefaultCellStyle.ForeColor;
            tDataGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = tDataGrid.DefaultCellStyle.BackColor;

            picCarpetplot.BorderStyle = AlsavexPictureBox.BorderStyles.Standard;

            // The presenter is assigned before ConfigureControls, whose RefreshPage reaches
            // DetailPresenter.SetDataTable when the monthly tab is shown.
            DetailPresenter = (presenter);
            _consumption = (consumptionGroupModel);

            // Subscribed before ConfigureControls, because setting chkLastabwurf.Checked there can
            // raise CheckedChanged, whose handler raises list_refreshed.
            this.list_refreshed += setInformation;
            this.RefreshLanguageDependentTexts();
            this.ConfigureControls();
        }

        /// <summary>
        /// Disposes the time-series chart in pnlChart and the carpet plot before the base disposal
        /// runs.
        /// </summary>
        public void Dispose()
        {
            if (pnlChart.Controls.Count > 0 && pnlChart.Controls[0] is ChartPV)
            {
                ((ChartPV)(pnlChart.Controls[0])).Dispose();
            }
            _Carpetplot?.Dispose();
            base.Dispose();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Set once in the constructor; createProfile needs it to be a VerbrauchPresenter in its
        /// net-metering branch.
        /// </summary>
        private IVerbrauchPresenter DetailPresenter
        {
            get { return _presenter; }
            set { _presenter = value; }
        }

        #endregion

        #region Öffentliche Methoden

        /// <summary>
        /// The grid is rebuilt first because createColors inside UpdateListe sets the colours the
        /// monthly chart uses; the two flags force the carpet plot and the time series to be
        /// recomputed whenever their tab is next drawn.
        /// </summary>
        public void RefreshPage()
        {
            UpdateListe();
            _isRedrawCarpetplot = true;
            _isRedrawPlot = true;
            DrawPlot(_consumption);
        }

        #endregion

        #region Nicht-öffentliche Methoden

        private void RefreshLanguageDependentTexts()
        {
            // Both column headers are shown upper-case in the invariant culture.
            tSpalteEnergie.HeaderText = Properties.Resources.RS_EnegieInKWh.ToUpperInvariant();
            tSpalteName.HeaderText = Properties.Resources.RS_Name.ToUpperInvariant();
            btnVerbraucherHinzufuegen.HeaderText = Properties.Resources.RS_Aendern;

            imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB.Text = Properties.Resources.RS_Lastprofile_Einzelverbraucher;
            netMeteringToolStripMenuItem.Text = Properties.Resources.RS_Monats_JahresverbrauchNetMetering;
            btnVerbraucherHinzufuegenMenu.Text = Properties.Resources.RS_VerbrauchHinzufuegen;
            ueberschussVerbrauchToolStripMenuItem.Text = Properties.Resources.RS_Ueberschussverbrauch;

            lblLastabwurf.Value = Properties.Resources.RS_Lastabwurf_Link;

            tabMonthValues.Text = Properties.Resources.RS_Monatswerte;
            tabCarpetPlot.Text = Properties.Resources.RS_CarpetPlot;
            tabGraph.Text = Properties.Resources.RS_Zeitreihe;
        }

        /// <summary>
        /// Speichert die Werte von den Lastprofilen oder aktualisiert den entsprechenden Wert.
        /// </summary>
        /// <param name="oldProfil">Veränderter Verbraucher oder neuer Verbraucher beim Hinzufügen</param>
        /// <param name="consumerList">Verbraucherliste in der das Profil hinzugefügt wird.</param>
        /// <param name="urspSpalte">Ursprünglicher Index des Verbrauchers beim Bearbeiten</param>
        private void createProfile(IConsumption oldProfil, List<IConsumption> consumerList, int urspSpalte)
        {
            // A null oldProfil means a new consumer is added; otherwise oldProfil is the entry
            // being edited and must be in consumerList for the swap further down.
            bool added = oldProfil == null;

            IConsumption newProfile;
            // Only the raw value 3 selects the net-metering dialog; every other value goes through
            // the import selection dialog.
            if (urspSpalte == 3)
            {
                new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_NetMeter);
                var netMeteringConsumptionModelData = oldProfil as NetMeteringConsumptionModelData;

                // A false result leaves every list unchanged.
                if (!DetailPresenter.StartConsumptionNetmeteringDlg(netMeteringConsumptionModelData))
                    return;

                // The view model is read from the concrete VerbrauchPresenter, so this branch
                // needs the presenter to be of that type.
                var presenter = (DetailPresenter as VerbrauchPresenter);
                var model = new NetMeteringConsumptionModel().Data;
                var viewModel = presenter.GetConsumptionNetMeteringViewModel();
                viewModel.CopyViewModel(ref model);
                // ProjectModel comes from the statically imported ProjectController.
                newProfile = NetMeteringConsumptionModel.ValuesFromNetMetering(model, ProjectModel);

                // A daily-profile entry with a stored item and a non-zero yearly sum gets its
                // profile regenerated; the zero test keeps the division below defined.
                if (viewModel.IsTageslastprofil && viewModel.Item.Id != Guid.Empty && newProfile.Values.JahreswertkWh != 0)
                {
                    // The yearly sum becomes the item's demand, and each month's average day is
                    // stored as a percent of the year: 310 kWh in January with 3650 kWh a year
                    // gives 310 / 31 = 10, and 10 / 3650 * 100 ≈ 0.27. DaysInMonth for 2017 gives
                    // a 28-day February.
                    viewModel.Item.Strombedarf = newProfile.Values.JahreswertkWh;

                    //Generierung anhand der Böxlzahl neuen Lastprofils
                    for (int itel = 0; itel < 12; itel++)
                        viewModel.Item.Jahresverlauf[itel] = (newProfile.Values.MonateInkWh[itel] / DateTime.DaysInMonth(2017, itel + 1)) / (newProfile.Values.JahreswertkWh) * 100;

                    // MakeProfile rebuilds the values from the updated item, replacing those
                    // produced by the net-metering conversion.
                    newProfile.Values = new QuareTix.PV.Main.Consumption.MakeProfile().Calculate(viewModel.Item);
                }
            }
            else
            {
                // Fresh GUIDs stand in for the kinds not being edited; only the kind of oldProfil
                // gets its real Id below, so the dialog can preselect that entry.
                Guid guidLastprofil = Guid.NewGuid();
                Guid guidEinzelverbraucher = Guid.NewGuid();
                Guid guidGenerierterLastp = Guid.NewGuid();

                ///  IMPORTED
                double JahresverbrauchImportedProfile = 0;
                bool isVerschieben = false;
                // Editing an imported profile passes its Id, its total consumption and its shift
                // flag to the dialog.
                if (oldProfil is ImportedConsumptionModelData && !added)
                {
                    new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ImportedConsumption);
                    var cDto = oldProfil as ImportedConsumptionModelData;
                    guidLastprofil = cDto.Id;
                    JahresverbrauchImportedProfile = cDto.TotalConsumption;
                    isVerschieben = cDto.IsVerschieben;
                }

                /// GENERATED
                var StrombedarfGeneratedProfile = 0d;
                if (oldProfil is GeneratedConsumptionModelData && !added)
                {
                    new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_GeneratedConsumption);
                    var cDto = oldProfil as GeneratedConsumptionModelData;
                    guidGenerierterLastp = cDto.Id;
                    StrombedarfGeneratedProfile = cDto.Strombedarf;
                }

                ///  SINGLE CONSUMER
                if (oldProfil is EinzelverbraucherModelData && !added)
                {
                    new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SingleConsumer);
                    guidEinzelverbraucher = (oldProfil as EinzelverbraucherModelData).Id;
                }



                // neu tells the dialog whether a consumer is being added; the daily-profile mode
                // is always off on this path.
                ConsumptionSelectionDTO eproSelDto = new ConsumptionSelectionDTO
                {
                    neu = added,
                    ImportedGuid = guidLastprofil,
                    JahresverbrauchImportedProfile = JahresverbrauchImportedProfile,
                    IsVerschieben = isVerschieben,
                    IsTageslastprofildialog = false,
                    GeneratedProfileSelectedGuid = guidGenerierterLastp,
                    StrombedarfGeneratedProfile = StrombedarfGeneratedProfile,
                    EinzelverbraucherGuid = guidEinzelverbraucher
                };



                // Cancelling returns before any list is touched.
                if (!DetailPresenter.StartImportSelectionDlg(eproSelDto))
                {
                    return;
                }

                // The dialog's result can be of another kind than oldProfil, so the code below
                // files it by its runtime type.
                newProfile = DetailPresenter.ValuesFromImportSelection();

                /// Füge Lastprofile hinzu falls Lastprofile ausgewählt wurden
                if (added && newProfile is ImportedConsumptionModelData)
                {
                    new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ImportedConsumption);
                    consumerList = _consumption.Data.ImportedLastprofil;
                    DetailPresenter.AddEqualConsumptionProfiles(consumerList, newProfile as ImportedConsumptionModelData);
                }

                if (added && newProfile is GeneratedConsumptionModelData)
                {
                    new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_GeneratedConsumption);
                    consumerList = _consumption.Data.LastprofilNeu;
                }

                if (added && newProfile is EinzelverbraucherModelData)
                {
                    new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SingleConsumer);
                    consumerList = _consumption.Data.EinzelverbraucherNeu;
                }
            }


            // Adding appends the new profile to the chosen list.
            if (added)
            {
                /// Verbraucher wird hinzugefügt
                consumerList.Add(newProfile);

            }
            else
            {
                /// Verbraucher ist in Liste vorhanden
                int index = consumerList.IndexOf(oldProfil);
                // The edited entry leaves its own list. A generated, imported or single-consumer
                // result is then appended to the list of its type, so it moves to the end; any
                // other type is inserted back at the old index in the original list.
                consumerList.Remove(oldProfil);

                /// Verbraucherart wurde geändert
                if (newProfile is GeneratedConsumptionModelData)
                {
                    consumerList = _consumption.Data.LastprofilNeu;
                    consumerList.Add(newProfile);
                }
                else if (newProfile is ImportedConsumptionModelData)
                {
                    consumerList = _consumption.Data.ImportedLastprofil;
                    consumerList.Add(newProfile);
                }
                else if (newProfile is EinzelverbraucherModelData)
                {
                    consumerList = _consumption.Data.EinzelverbraucherNeu;
                    consumerList.Add(newProfile);
                }
                else
                {
                    consumerList.Insert(index, newProfile);
                }
            }

            // Both change flags mark the group's data and its sum as changed for code that reads
            // them.
            _consumption.HasChanged = true;
            _consumption.SumHasChanged = true;

            // The grid and charts are refreshed before listeners are notified, so list_refreshed
            // handlers see the new state.
            RefreshPage();

            // list_refreshed carries the setInformation handler passed to the constructor.
            list_refreshed(this, new EventArgs());
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Erstellt die Zeilenfarben
        /// </summary>
        /// <param name="anzahlprozeile">Anzahl der Lastprofile in der Zeile</param>
        /// <param name="color">Farbe der Zeile</param>
        /// <param name="i">Aktueller Eintrag</param>
        /// <returns>Index nach einer Zeile</returns>
        private int ColorShading(int anzahlprozeile, Color color, int i)
        {
            // Writes anzahlprozeile shades of color into consecutive slots of _farben starting at
            // i and returns the next free slot.
            for (int j = 0; j < anzahlprozeile; j++)
            {
                // The offset runs upward from -(n/2) in steps of one, using integer division, and
                // is clamped to -5..5. For n = 3 the offsets are -1, 0 and 1; for n = 4 they are
                // -2, -1, 0 and 1.
                int index = -1 * (anzahlprozeile / 2 - j);
                index = index < 0 ? Math.Max(index, -5) : Math.Min(index, 5);
                // Each step changes brightness by 13 percent: offsets -1, 0 and 1 turn a red
                // channel of 200 into 174, 200 and 226.
                double percentage = 1 + (double)index * 0.13;

                // Brightened channels are capped at 255, so light base colours saturate instead of
                // overflowing.
                _farben[i] = Color.FromArgb(
                    (int)Math.Min(255, (double)color.R * percentage),
                    (int)Math.Min(255, (double)color.G * percentage),
                    (int)Math.Min(255, (double)color.B * percentage));
                i++;
            }
            return i;
        }

        /// <summary>
        /// Löscht einen Verbraucherdatensatz.
        /// </summary>
        /// <param name="anCon">Der zu löschende Verbraucher</param>
        /// <param name="consumerList"></param>
        private void deleteConsumer(IConsumption anCon, List<IConsumption> consumerList)
        {
            // Removes the entry from the list its row belongs to, then follows the same flag,
            // refresh and notify steps as createProfile.
            consumerList.Remove(anCon);
            _consumption.HasChanged = true;
            _consumption.SumHasChanged = true;
            RefreshPage();
            list_refreshed(this, new EventArgs());
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Setzt die Aktionen bei Klick in der Datagridview
        /// </summary>
        private void dataGrid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 4 holds the edit icon and column 5 the delete icon; row index -1 is the
            // header row.
            bool cell_edit = e.ColumnIndex == 4 && e.RowIndex > -1;
            bool cell_delete = e.ColumnIndex == 5 && e.RowIndex > -1;

            if (!cell_edit && !cell_delete)
                return;
            // updateRow stores each consumer's IConsumption in the row Tag and its Verbrauchsart
            // as an int in cell 0's Tag; the surplus row sets only the cell tag.
            object tag = tDataGrid.Rows[e.RowIndex].Tag;
            int reihe2 = tDataGrid.Rows[e.RowIndex].Cells[0].Tag.ToInt();

            //WORKAROUND
            if (cell_edit)
            {
                // Lastprofil and EinzelVerbraucher rows get no edit icon in updateRow, so clicks
                // on that cell are ignored for them.
                if (reihe2 == (int)Verbrauchsart.Lastprofil || reihe2 == (int)Verbrauchsart.EinzelVerbraucher)
                    return;
            }

            List<IConsumption> consumerList;
            // The list follows the row's kind; surplus and unknown kinds fall through to
            // EinzelverbraucherNeu, but surplus rows never use the list.
            switch (reihe2)
            {
                case (int)Verbrauchsart.ImportierterVerbrauch:
                    consumerList = _consumption.Data.ImportedLastprofil;
                    break;
                case (int)Verbrauchsart.Lastprofil:
                    consumerList = _consumption.Data.Lastprofil;
                    break;
                case (int)Verbrauchsart.EinzelVerbraucher:
                    consumerList = _consumption.Data.Einzelverbraucher;
                    break;
                case (int)Verbrauchsart.NetMetering:
                    consumerList = _consumption.Data.NetMeteringVerbrauch;
                    break;
                case (int)Verbrauchsart.GenerierterVerbrauch:
                    consumerList = _consumption.Data.LastprofilNeu;
                    break;
                case (int)Verbrauchsart.Ueberschussverbrauch:
                case (int)Verbrauchsart.EinzelVerbraucherNeu:
                default:
                    consumerList = _consumption.Data.EinzelverbraucherNeu;
                    break;
            }

            // Editing first stores the current consumer through writeStroverbrauchToDatabase, then
            // opens the edit dialog via createProfile with the kind as urspSpalte.
            if (cell_edit && reihe2 != (int)Verbrauchsart.Ueberschussverbrauch)
            {
                writeStroverbrauchToDatabase(reihe2, tag as IConsumption);
                createProfile(tag as IConsumption, consumerList, reihe2);
            }

            if (cell_edit && reihe2 == (int)Verbrauchsart.Ueberschussverbrauch)
            {
                new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SurplusConsumer);
                btnEditUeberschussverbraucher_Click();
            }

            if (cell_delete && reihe2 != (int)Verbrauchsart.Ueberschussverbrauch)
            {
                deleteConsumer(tag as IConsumption, consumerList);
            }

            // Deleting the surplus row only switches it off and rebuilds the grid; the charts are
            // not redrawn and list_refreshed is not raised.
            if (cell_delete && reihe2 == (int)Verbrauchsart.Ueberschussverbrauch)
            {
                UeberschussVerbrauch.IsOn = false;
                UpdateListe();
                ErrorController.Instance.CollectErrorsAndSend();
            }
        }

        /// <summary>
        /// Setzt die Farben beim Darüberfahren
        /// </summary>
        private void dataGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor marks the edit and delete columns of data rows only.
            tDataGrid.Cursor = e.RowIndex != -1 && (e.ColumnIndex == 4 || e.ColumnIndex == 5) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Speicher den Stromverbrauch in der Datenbank
        /// </summary>
        /// <param name="reihe2">Index des Verbrauchers</param>
        /// <param name="iCon">Verbraucher</param>
        private void writeStroverbrauchToDatabase(int reihe2, IConsumption iCon)
        {
            // A new service over a context resolved from the IoC factory is created on each call.
            var dbService = new ConsumptionService(IoCFactory.Resolve<ConsumptionDbContext>());
            // The cases test the raw values 0, 4 and 5; any other value stores nothing.
            switch (reihe2)
            {
                case 0:
                    ConsumptionImportViewModel model = new ConsumptionImportViewModel();
                    var olddata = iCon as ImportedConsumptionModelData;
                    // The mapping is registered before each Map call, and the result is filled
                    // into the freshly created view model.
                    BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<ImportedConsumptionModelData, ConsumptionImportViewModel>();
                    model = Mapper.Map<ImportedConsumptionModelData, ConsumptionImportViewModel>(olddata, model);

                    // SelectedIntervall ends at the last index whose entry equals the consumer's
                    // interval; without a match it keeps its initial value.
                    for (int i = 0; i < model.Intervalls.Count; i++)
                    {
                        if (model.Intervalls[i] == olddata.Intervall)
                            model.SelectedIntervall = i;
                    }

                    dbService.NewImportedConsumption(olddata.Values.Data.ToArray(), model);
                    break;
                case 4:
                    ConsumptionGeneratedViewModelItem Lastprofilmodel = new ConsumptionGeneratedViewModelItem();
                    var olddata2 = iCon as GeneratedConsumptionModelData;
                    BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<GeneratedConsumptionModelData, ConsumptionGeneratedViewModelItem>();
                    Lastprofilmodel = Mapper.Map<GeneratedConsumptionModelData, ConsumptionGeneratedViewModelItem>(olddata2, Lastprofilmodel);

                    // A null group is stored as an empty string.
                    if (Lastprofilmodel.Gruppe == null)
                        Lastprofilmodel.Gruppe = string.Empty;
                    dbService.AddToDatabase(Lastprofilmodel);
                    break;
                case 5:
                    EinzelverbraucherViewModelItem Einzelverbrauchermodel = new EinzelverbraucherViewModelItem();
                    var olddata3 = iCon as EinzelverbraucherModelData;
                    BravoMex.PV.Main.Mapping.PVSOLprojektMapping.CreateMap<EinzelverbraucherModelData, EinzelverbraucherViewModelItem>();
                    Einzelverbrauchermodel = Mapper.Map<EinzelverbraucherModelData, EinzelverbraucherViewModelItem>(olddata3, Einzelverbrauchermodel);

                    dbService.AddEntryToDatabase(Einzelverbrauchermodel);
                    break;
            }
        }

        /// <summary>
        /// Erzeugt das Leerbild
        /// </summary>
        /// <param name="col">Leerbildfarbe</param>
        /// <returns>Leerbild</returns>
        private Bitmap getEmptyImage(Color col)
        {
            // A 5 by 12 pixel bitmap filled with one colour serves as the swatch in the first
            // column; a new one is made for every row on each rebuild.
            Bitmap image1 = new Bitmap(5, 12);

            using (Graphics g = Graphics.FromImage(image1))
            {
                g.Clear(col);
            }
            return image1;
        }

        /// <summary>
        /// Lastabwurf simulieren
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lastabwurf_OnClick(object sender, EventArgs e)
        {
            // The dialog edits the group's SocSwitchModel; it is shown modally and disposed once
            // closed.
            FormLastabwurf lDialog = new FormLastabwurf(_consumption.Data.SocSwitchModel)
            {
                Text = Properties.Resources.RS_Lastabwurf
            };
            lDialog.ShowDialog();
            lDialog.Dispose();

            new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Disconnection);
        }

        /// <summary>
        /// Initialisiert die Elemente
        /// </summary>
        private void ConfigureControls()
        {
            // Off-grid systems show the load-shedding checkbox and link and hide the net-metering
            // menu item.
            bool hasOffGrid = ProjectModel.SystemTypeInfo.HasOffGrid;

            chkLastabwurf.Visible = hasOffGrid;
            lblLastabwurf.Visible = hasOffGrid;

            // Setting Checked may raise CheckedChanged, which writes the same value back to the
            // model and raises list_refreshed.
            chkLastabwurf.Checked = _consumption.Data.HasLastabwurf;
            lblLastabwurf.Enabled = chkLastabwurf.Checked;

            netMeteringToolStripMenuItem.Visible = !hasOffGrid;

            if (hasOffGrid)
            {
                // In off-grid mode the drop-down button itself opens the import dialog, the import
                // and surplus menu items are hidden as well, and surplus consumption is switched
                // off.
                btnVerbraucherHinzufuegenMenu.Click += btnImport_Click;
                imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB.Visible = !hasOffGrid;
                ueberschussVerbrauchToolStripMenuItem.Visible = !hasOffGrid;
                UeberschussVerbrauch.IsOn = false;
            }
            // The first fill of grid and charts happens here, at the end of construction.
            RefreshPage();
        }

        /// <summary>
        /// Fügt die Zeile für den Überschussverbrauch ein
        /// </summary>
        private int updateNetmeteringRow(int reihe)
        {
            // Fills the surplus row at index reihe, reserved by UpdateListe, and returns the next
            // index; no energy value is shown and the row Tag holds no IConsumption.
            tDataGrid.Rows[reihe].Cells[1].Value = Properties.Resources.RS_Ueberschussverbrauch + " für " + UeberschussVerbrauch.Name;
            tDataGrid.Rows[reihe].Cells[2].Value = ""; // Wert für UeberschussVerbrauch wird nicht angezegt
            tDataGrid.Rows[reihe].Cells[4].Value = Images.bearbeiten;
            tDataGrid.Rows[reihe].Cells[5].Value = Images.loeschen;
            tDataGrid.Rows[reihe].Cells[0].Tag = (int)Verbrauchsart.Ueberschussverbrauch;
            reihe++;
            return reihe;
        }

        /// <summary>
        /// Fügt die Zeilen ein
        /// </summary>
        /// <param name="consumerList"></param>
        /// <param name="cSectionCount"></param>
        /// <param name="reihe"></param>
        /// <returns>Spaltenindex</returns>
        private int updateRow(List<IConsumption> consumerList, int cSectionCount, int reihe)
        {
            // One row per consumer is written starting at reihe, and the index after the last is
            // returned. The swatch uses _farben[reihe], the index the monthly chart gives that
            // consumer's series, because both walk the six lists in the same order.
            foreach (var iCon in consumerList)
            {
                tDataGrid.Rows[reihe].Tag = iCon;
                tDataGrid.Rows[reihe].Cells[0].Value = getEmptyImage(_farben[reihe]);
                tDataGrid.Rows[reihe].Cells[1].Value = iCon.Name;
                tDataGrid.Rows[reihe].Cells[2].Value = iCon.Values.JahreswertkWh.ToInvString();
                // dataGrid_CellMouseClick reads this kind back to pick the list and the action.
                tDataGrid.Rows[reihe].Cells[0].Tag = cSectionCount;

                // WORKAROUND hide Lastprofil and Einzelverbraucher
                if (cSectionCount != (int)Verbrauchsart.Lastprofil && cSectionCount != (int)Verbrauchsart.EinzelVerbraucher)
                {
                    tDataGrid.Rows[reihe].Cells[4].Value = Images.bearbeiten;
                }
                tDataGrid.Rows[reihe].Cells[5].Value = Images.loeschen;
                reihe++;
            }
            return reihe;
        }

        /// <summary>
        /// Überschussverbrauch der Verbrauchergruppe
        /// </summary>
        private BravoMex.PV.Models.UeberschussverbrauchModel UeberschussVerbrauch
        {
            // The surplus settings live in the group data, so changes made by the surplus dialog
            // stay in the model.
            get { return _consumption.Data.UeberschussVerbrauch; }
        }

        /// <summary>
        /// Fügt die Verbraucherenergien und Namen in die Datagriedview ein
        /// </summary>
        private void UpdateListe()
        {
            #region Datagridview aktualisieren

            // Colours are rebuilt before the rows because updateRow reads _farben by row index,
            // and names are set before they are written to the grid.
            createColors();
            _consumption.SetNames();

            // Clearing and then setting RowCount creates empty rows that the update methods fill
            // in place; one extra row is reserved while surplus consumption is on.
            tDataGrid.Rows.Clear();
            tDataGrid.RowCount = _consumption.Anzahl;

            if (UeberschussVerbrauch.IsOn)
            {
                tDataGrid.RowCount += 1;
            }

            // The six lists are written in the same order DrawPlot and createColors use.
            int reihe = updateRow(_consumption.Data.ImportedLastprofil, (int)Verbrauchsart.ImportierterVerbrauch, 0);
            reihe = updateRow(_consumption.Data.Lastprofil, (int)Verbrauchsart.Lastprofil, reihe);
            reihe = updateRow(_consumption.Data.Einzelverbraucher, (int)Verbrauchsart.EinzelVerbraucher, reihe);
            reihe = updateRow(_consumption.Data.NetMeteringVerbrauch, (int)Verbrauchsart.NetMetering, reihe);
            reihe = updateRow(_consumption.Data.LastprofilNeu, (int)Verbrauchsart.GenerierterVerbrauch, reihe);
            reihe = updateRow(_consumption.Data.EinzelverbraucherNeu, (int)Verbrauchsart.EinzelVerbraucherNeu, reihe);

            if (UeberschussVerbrauch.IsOn)
            {
                reihe = updateNetmeteringRow(reihe);
            }
            // The grid grows with its rows up to the 200-pixel first table row minus the toolbar.
            // With 22-pixel rows and header, 5 rows and a 23-pixel toolbar: 5 * 22 + 22 = 132,
            // below the cap of 177. The table row is then sized to grid plus toolbar plus 4.
            int maxheight = 200 - toolBar.Height;
            tDataGrid.Height = Math.Min(tDataGrid.RowTemplate.Height * tDataGrid.RowCount + tDataGrid.ColumnHeadersHeight, maxheight);
            int i = this.tableLayoutPanel1.GetRow(this.groupControl3);
            this.tableLayoutPanel1.RowStyles[i].Height = tDataGrid.Height + toolBar.Height + 4;
            #endregion
        }

        /// <summary>
        /// Stellt die Plots und das Chart dar
        /// </summary>
        /// <param name="consumptions">Die aktuelle Verbraucherprofile</param>
        private void DrawPlot(ConsumptionGroupModel consumptions)
        {
            // Only the selected tab is drawn; switching tabs calls this method again.
            System.Windows.Forms.Cursor.Current = BravoMex.Infrastructure.Common.GUI.AlsavexCursors.GardazoCursors.WaitCursor;
            // The six lists are concatenated in grid order so legend entries and colours match the
            // rows.
            List<IConsumption> listAllerVerbraeuche = new List<IConsumption>();
            listAllerVerbraeuche.AddRange(consumptions.Data.ImportedLastprofil);
            listAllerVerbraeuche.AddRange(consumptions.Data.Lastprofil);
            listAllerVerbraeuche.AddRange(consumptions.Data.Einzelverbraucher);
            listAllerVerbraeuche.AddRange(consumptions.Data.NetMeteringVerbrauch);
            listAllerVerbraeuche.AddRange(consumptions.Data.LastprofilNeu);
            listAllerVerbraeuche.AddRange(consumptions.Data.EinzelverbraucherNeu);

            #region Balkenchart
            if (tabControl2.SelectedTab == tabMonthValues)
            {
                panel1.SuspendLayout();

                //alle Verbrauchswerte aller importierten Profile im Neuen Format auslesen
                List<double[]> averageValues = new List<double[]>();
                // Each month gets one array with a slot per consumer; with no consumers a single
                // slot keeps every array non-empty.
                for (int i = 0; i < 12; i++)
                //Temp Fix solange Overlay von charts nicht angebunden ist
                    averageValues.Add(consumptions.Anzahl > 0 ? new double[consumptions.Anzahl] : new double[1] );

                { //Alle Monatsverbrauchswerte eines Lastprofils ins Chart zeichnen
                    // Values are stored month-first as averageValues[month][consumer]: the third
                    // consumer's March value lands at [2][2].
                    int outerIndex = 0;
                    foreach (BravoMex.PV.Models.IConsumption anCon in listAllerVerbraeuche)
                    {
                        var monateInkWh = anCon.Values.MonateInkWh;
                        for (int innerIndex = 0; innerIndex < monateInkWh.Count; innerIndex++)
                        {
                            averageValues[innerIndex][outerIndex] = monateInkWh[innerIndex];
                        }
                        outerIndex++;
                    }
                }

                // Colors is the per-consumer shade array from createColors, so series i gets shade
                // i.
                ChartDTO dto = new ChartDTO()
                {
                    BeschriftungOhneEinheitYAchse = Properties.Resources.RS_Energie,
                    EinheitYAchse = "kWh",
                    Data = DetailPresenter.SetDataTable(averageValues),
                    Legende = (from anCon in listAllerVerbraeuche select anCon.Name).ToList(),
                    ChartType = SeriesChartType.StackedColumn,
                    Colors = _farben,
                };

                ChartPV chart = new ChartPV();

                // The previous chart is disposed first, since Controls.Clear only removes controls
                // from the panel.
                if (panel1.Controls.Count > 0 && panel1.Controls[0] is ChartPV)
                {
                    ((ChartPV)(panel1.Controls[0])).Dispose();
                }

                panel1.Controls.Clear();
                panel1.Controls.Add(chart);
                chart.Dock = DockStyle.Fill;

                chart.ConfigureChart(dto);
                panel1.ResumeLayout();
            }
            #endregion

            #region CarpetPlot
            if (tabControl2.SelectedTab == tabCarpetPlot)
            {
                // With at least one consumer the carpet plot is drawn from the group's summed
                // load; with none the picture is cleared.
                if (listAllerVerbraeuche.FirstOrDefault() != null)
                {
                    // Draw Carpet Plot
                    if ((_isRedrawCarpetplot || _Carpetplot == null))
                    {
                        DataSeries lists = new DataSeries(Properties.Resources.RS_Gesamtverbrauch, "W", consumptions.LastSummeW.Data);
                        // The bitmap is 1800 pixels high and as wide as the box's aspect ratio
                        // gives: 700 by 400 gives 1.75 * 1800 = 3150. Widths outside 1..5000 fall
                        // back to 3600, as with 630 by 139, which would give about 8158.
                        int height = 1800;
                        int width = (int)((double)picCarpetplot.Width / picCarpetplot.Height * height);
                        if (width <= 0 || width > 5000)
                            width = 3600;
                        _Carpetplot = new CarpetPlot();
                        Bitmap image = _Carpetplot.Draw(lists, width, height, false);  // Carpet Plot zeichnen
                        picCarpetplot.DefaultImage = new Bitmap(10, 10);
                        picCarpetplot.Image = image;
                        _isRedrawCarpetplot = false;
                    }

                }
                else if (listAllerVerbraeuche.FirstOrDefault() == null)
                {
                    picCarpetplot.Image = null;
                }
            }
            #endregion

            #region Chartzeitreihe

            if (tabControl2.SelectedTab == tabGraph)
            {
                // The time-series chart is rebuilt only when RefreshPage flagged it or when the
                // panel is still empty.
                if (_isRedrawPlot || pnlChart.Controls.Count == 0)
                {
                    pnlChart.SuspendLayout();

                    if (pnlChart.Controls.Count > 0 && pnlChart.Controls[0] is ChartPV)
                    {
                        ((ChartPV)(pnlChart.Controls[0])).Dispose();
                    }

                    pnlChart.Controls.Clear();

                    // The step length follows from the number of values, as the carpet plot's and
                    // the plant check's: 8760 means hourly, 35040 means 15-minute, 105120, 52560
                    // and 17520 mean 5, 10 and 30 minutes, anything else means 1 minute.
                    int nStepInSeconds = consumptions.LastSummeW.Data.NoOfValues == 8760 ? 3600 : consumptions.LastSummeW.Data.NoOfValues == 35040 ? 900 : consumptions.LastSummeW.Data.NoOfValues == 105120 ? 300 : consumptions.LastSummeW.Data.NoOfValues == 52560 ? 600 : consumptions.LastSummeW.Data.NoOfValues == 17520 ? 1800 : 60;
                    // The series starts at a fixed date with the step from above; values are held
                    // in W and shown as kW.
                    DataValueSeries series = ucGrafikAusgabe.CreateDataSeries(consumptions.LastSummeW.Data, new DateTime(2014, 1, 1), nStepInSeconds, 1, true);
                    series.SeriesInfo = new SeriesUnitInfo("W");
                    series.SeriesInfo.UnitDisplay = "kW";

                    List<DataValueSeries> list = new List<DataValueSeries>();
                    list.Add(series);
                    ChartDTO chartDTO = new ChartDTO()
                    {
                        BeschriftungOhneEinheitYAchse = Properties.Resources.RS_Gesamtverbrauch,
                        EinheitYAchse = "kW",
                        DataXY = list,
                        UsedUnits = new List<string>() { "W" },
                        ChartType = SeriesChartType.FastLine,
                        IntervalXAchse = -1,
                    };

                    ChartPV chart = new ChartPV();

                    pnlChart.Controls.Clear();
                    pnlChart.Controls.Add(chart);
                    chart.Dock = DockStyle.Fill;
                    chart.ConfigureChart(chartDTO);
                    _isRedrawPlot = false;
                    pnlChart.ResumeLayout();

                }
            }

            #endregion

            // A full garbage collection runs after each draw, with the wait cursor still shown
            // until it ends.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Erstellt die Farben für die Verbrauchsbalken im Balkenchart durch
        /// das Verbreitern und Verdunkeln der Grundfarbe
        /// </summary>
        private void createColors()
        {
            // Each consumer kind has a fixed palette entry, and shades of it are spread over that
            // kind's consumers.
            Color Einverbraucherfarbe = ProgramManagement.Gui.Colors.StackedBarChartPalette[0];
            Color Standardlastfarbe = ProgramManagement.Gui.Colors.StackedBarChartPalette[1];
            Color Einzelverbraucherfarbe = ProgramManagement.Gui.Colors.StackedBarChartPalette[2];
            Color Einzelverbraucherfarbeneu = ProgramManagement.Gui.Colors.StackedBarChartPalette[6];
            Color NetMeteringfarbe = ProgramManagement.Gui.Colors.StackedBarChartPalette[5];
            Color Ueberschussverbraucherfarbe = ProgramManagement.Gui.Colors.StackedBarChartPalette[7];

            // With no consumers _farben keeps its previous array, which starts as the full
            // palette.
            if (_consumption.Anzahl == 0)
            {
                return;
            }

            // One colour per consumer, filled kind by kind in the grid's list order.
            _farben = new Color[_consumption.Anzahl];

            int i = ColorShading(_consumption.Data.ImportedLastprofil.Count, Einverbraucherfarbe, 0);
            i = ColorShading(_consumption.Data.Lastprofil.Count, Standardlastfarbe, i);
            i = ColorShading(_consumption.Data.Einzelverbraucher.Count, Einzelverbraucherfarbe, i);
            i = ColorShading(_consumption.Data.NetMeteringVerbrauch.Count, NetMeteringfarbe, i);
            i = ColorShading(_consumption.Data.LastprofilNeu.Count, Einzelverbraucherfarbeneu, i);
            i = ColorShading(_consumption.Data.EinzelverbraucherNeu.Count, Ueberschussverbraucherfarbe, i);
        }

        /// <summary>
        /// Setzt, ob der Lastabwurf simuliert wird
        /// </summary>
        private void cbNachtlastVersorgen_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox state in the group data and enables the link to the
            // load-shedding dialog; listeners are notified, but the page is not refreshed.
            _consumption.Data.HasLastabwurf = chkLastabwurf.Checked;
            lblLastabwurf.Enabled = chkLastabwurf.Checked;

            list_refreshed(this, new EventArgs());
        }

        /// <summary>
        /// Lastprofil hinzufügen im Menu
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown while the selection dialog runs; the passed list matters only
            // for editing, since adding files the result by its type.
            System.Windows.Forms.Cursor.Current = BravoMex.Infrastructure.Common.GUI.AlsavexCursors.GardazoCursors.WaitCursor;
            createProfile(null, _consumption.Data.ImportedLastprofil, (int)Verbrauchsart.ImportierterVerbrauch);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Netmetering hinzufügen im Menu
        /// </summary>
        private void btnNetMetering_Click(object sender, EventArgs e)
        {
            // Passes NetMeteringVerbrauch as target list and the NetMetering kind as urspSpalte,
            // which createProfile uses to choose its dialog.
            createProfile(null, _consumption.Data.NetMeteringVerbrauch, (int)Verbrauchsart.NetMetering);
        }

        # endregion

        #region Übersschussverbraucher
        /// <summary>
        /// Ruft Überschussverbraucher auf.
        /// </summary>
        private void btnEditUeberschussverbraucher_Click()
        {
            // The surplus dialog works on the group's UeberschussverbrauchModel and gets an action
            // that opens the matching help page.
            Ueberschussverbrauch ueberV = new Ueberschussverbrauch(UeberschussVerbrauch)
            {
                OnShowHelp = ActionShowHelp(HelpIDs.ConsumptionSurplusConsumption)
            };
            ueberV.ShowDialog();

            // After the modal dialog closes only the grid is rebuilt, which adds or removes the
            // surplus row when IsOn changed.
            UpdateListe();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Wired to tabControl2.Resize; resizing the tab control triggers no redraw here.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ruft Überschussverbrauch auf
        /// </summary>
        private void ueberschussVerbrauchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the grid's edit click, this path tracks the view after the dialog closes.
            btnEditUeberschussverbraucher_Click();
            new StatisticsTracker().TrackView(BravoMex.Infrastructure.Resources.Properties.Resources.RS_SurplusConsumer);
        }
        #endregion

        /// <summary>
        /// Aktualisiert die Darstellung beim Wechsel des Reiters
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Draws the newly selected tab; the carpet plot and time series are recomputed only if
            // flagged or not yet drawn.
            DrawPlot(_consumption);
        }

        /// <summary>
        /// Aktualisiert die Darstellung bei Größenänderung des Carpetplots
        /// </summary>
        private void picCarpetplot_Resize(object sender, EventArgs e)
        {
            // Runs DrawPlot for the selected tab; without a pending redraw flag the existing
            // carpet image is kept and scaled.
            DrawPlot(_consumption);
        }

        /// <summary>
        /// Erzeugt die Aktion zum Anzeigen der Hilfe
        /// </summary>
        /// <param name="helpId">Hilfe-ID</param>
        private Action ActionShowHelp(string helpId)
        {
            // The returned action creates a new HelpController each time it runs and shows the
            // page for helpId.
            return () => new BravoMex.PV.Main.HelpController.HelpController().ShowHelp(helpId);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, when one exists, before the base disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column table with rows of 200 pixels, 30 pixels and the rest, holding the
        /// grid with its toolbar, the load-shedding checkbox and link, and the tab control. Grid
        /// columns are added as swatch, name, energy, an empty column, edit and delete, giving the
        /// indices 0 to 5 used above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucLastabwurf));
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupControl3 = new Panel();
            this.toolBar = new ToolStrip();
            this.btnVerbraucherHinzufuegenMenu = new ToolStripDropDownButton();
            this.imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB = new ToolStripMenuItem();
            this.netMeteringToolStripMenuItem = new ToolStripMenuItem();
            this.ueberschussVerbrauchToolStripMenuItem = new ToolStripMenuItem();
            this.tDataGrid = new DataGridView();
            this.tColHinLoe = new DataGridViewImageColumn();
            this.tSpalteName = new DataGridViewTextBoxColumn();
            this.tSpalteEnergie = new DataGridViewTextBoxColumn();
            this.kollisionb = new DataGridViewTextBoxColumn();
            this.bearbeiten = new DataGridViewImageColumn();
            this.loeschen = new DataGridViewImageColumn();
            this.panel2 = new Panel();
            this.lblLastabwurf = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.chkLastabwurf = new CheckBox();
            this.tabControl2 = new TabControl();
            this.tabMonthValues = new TabPage();
            this.panel1 = new Panel();
            this.tabCarpetPlot = new TabPage();
            this.picCarpetplot = new AlsavexPictureBox();
            this.tabGraph = new TabPage();
            this.pnlChart = new Panel();
            this.btnVerbraucherHinzufuegen = new DataGridViewButtonColumn();
            this.tSpalteButton1 = new DataGridViewButtonColumn();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupControl3.SuspendLayout();
            this.toolBar.SuspendLayout();
            ((ISupportInitialize)(this.tDataGrid)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabMonthValues.SuspendLayout();
            this.tabCarpetPlot.SuspendLayout();
            ((ISupportInitialize)(this.picCarpetplot)).BeginInit();
            this.tabGraph.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.groupControl3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl2, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Font = new Font("Tahoma", 8F);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(670, 407);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.toolBar);
            this.groupControl3.Controls.Add(this.tDataGrid);
            this.groupControl3.Dock = DockStyle.Fill;
            this.groupControl3.Location = new Point(90, 3);
            this.groupControl3.Margin = new Padding(80, 3, 3, 3);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(559, 194);
            this.groupControl3.TabIndex = 22;
            // 
            // toolBar
            // 
            this.toolBar.GripMargin = new Padding(0);
            this.toolBar.Items.AddRange(new ToolStripItem[] {
            this.btnVerbraucherHinzufuegenMenu});
            this.toolBar.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolBar.Location = new Point(0, 90);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new Size(559, 23);
            this.toolBar.TabIndex = 1;
            this.toolBar.Text = "toolBar";
            // 
            // btnVerbraucherHinzufuegenMenu
            // 
            this.btnVerbraucherHinzufuegenMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB,
            this.netMeteringToolStripMenuItem,
            this.ueberschussVerbrauchToolStripMenuItem});
            this.btnVerbraucherHinzufuegenMenu.Image = Images.Plus;
            this.btnVerbraucherHinzufuegenMenu.ImageScaling = ToolStripItemImageScaling.None;
            this.btnVerbraucherHinzufuegenMenu.ImageTransparentColor = Color.Magenta;
            this.btnVerbraucherHinzufuegenMenu.Margin = new Padding(18, 1, 0, 2);
            this.btnVerbraucherHinzufuegenMenu.Name = "btnVerbraucherHinzufuegenMenu";
            this.btnVerbraucherHinzufuegenMenu.Size = new Size(136, 20);
            this.btnVerbraucherHinzufuegenMenu.Text = "Verbrauch hinzufügen";
            // 
            // imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB
            // 
            this.imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB.Name = "imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB";
            this.imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB.Size = new Size(254, 22);
            this.imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB.Text = "Lastprofile / Einzelverbraucher";
            this.imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB.Click += new EventHandler(this.btnImport_Click);
            // 
            // netMeteringToolStripMenuItem
            // 
            this.netMeteringToolStripMenuItem.Name = "netMeteringToolStripMenuItem";
            this.netMeteringToolStripMenuItem.Size = new Size(254, 22);
            this.netMeteringToolStripMenuItem.Text = "Monats-/Jahresverbrauch (Net Metering)";
            this.netMeteringToolStripMenuItem.Click += new EventHandler(this.btnNetMetering_Click);
            // 
            // ueberschussVerbrauchToolStripMenuItem
            // 
            this.ueberschussVerbrauchToolStripMenuItem.Name = "ueberschussVerbrauchToolStripMenuItem";
            this.ueberschussVerbrauchToolStripMenuItem.Size = new Size(254, 22);
            this.ueberschussVerbrauchToolStripMenuItem.Text = "Überschussverbrauch";
            this.ueberschussVerbrauchToolStripMenuItem.Click += new EventHandler(this.ueberschussVerbrauchToolStripMenuItem_Click);
            // 
            // tDataGrid
            // 
            this.tDataGrid.AllowUserToAddRows = false;
            this.tDataGrid.AllowUserToDeleteRows = false;
            this.tDataGrid.AllowUserToResizeColumns = false;
            this.tDataGrid.AllowUserToResizeRows = false;
            this.tDataGrid.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.tDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.tColHinLoe,
            this.tSpalteName,
            this.tSpalteEnergie,
            this.kollisionb,
            this.bearbeiten,
            this.loeschen});
            this.tDataGrid.Dock = DockStyle.Top;
            this.tDataGrid.Location = new Point(0, 0);
            this.tDataGrid.MultiSelect = false;
            this.tDataGrid.Name = "tDataGrid";
            this.tDataGrid.ReadOnly = true;
            this.tDataGrid.RowHeadersVisible = false;
            this.tDataGrid.ShowCellErrors = false;
            this.tDataGrid.ShowCellToolTips = false;
            this.tDataGrid.ShowEditingIcon = false;
            this.tDataGrid.ShowRowErrors = false;
            this.tDataGrid.Size = new Size(559, 90);
            this.tDataGrid.TabIndex = 0;
            this.tDataGrid.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dataGrid_CellMouseClick);
            this.tDataGrid.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGrid_CellMouseEnter);
            // 
            // tColHinLoe
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            this.tColHinLoe.DefaultCellStyle = dataGridViewCellStyle2;
            this.tColHinLoe.HeaderText = "";
            this.tColHinLoe.Name = "tColHinLoe";
            this.tColHinLoe.ReadOnly = true;
            this.tColHinLoe.Width = 15;
            // 
            // tSpalteName
            // 
            this.tSpalteName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tSpalteName.FillWeight = 217.1223F;
            this.tSpalteName.HeaderText = "Name";
            this.tSpalteName.Name = "tSpalteName";
            this.tSpalteName.ReadOnly = true;
            this.tSpalteName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // tSpalteEnergie
            // 
            this.tSpalteEnergie.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.tSpalteEnergie.DefaultCellStyle = dataGridViewCellStyle3;
            this.tSpalteEnergie.FillWeight = 66.87306F;
            this.tSpalteEnergie.HeaderText = "Energie in kWh";
            this.tSpalteEnergie.Name = "tSpalteEnergie";
            this.tSpalteEnergie.ReadOnly = true;
            this.tSpalteEnergie.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.tSpalteEnergie.Width = 96;
            // 
            // kollisionb
            // 
            this.kollisionb.HeaderText = "";
            this.kollisionb.Name = "kollisionb";
            this.kollisionb.ReadOnly = true;
            this.kollisionb.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.kollisionb.Width = 20;
            // 
            // bearbeiten
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = "";
            this.bearbeiten.DefaultCellStyle = dataGridViewCellStyle4;
            this.bearbeiten.HeaderText = "";
            this.bearbeiten.Name = "bearbeiten";
            this.bearbeiten.ReadOnly = true;
            this.bearbeiten.Width = 30;
            // 
            // loeschen
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = "";
            this.loeschen.DefaultCellStyle = dataGridViewCellStyle5;
            this.loeschen.HeaderText = "";
            this.loeschen.Name = "loeschen";
            this.loeschen.ReadOnly = true;
            this.loeschen.Width = 30;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblLastabwurf);
            this.panel2.Controls.Add(this.chkLastabwurf);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(90, 203);
            this.panel2.Margin = new Padding(80, 3, 3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(559, 24);
            this.panel2.TabIndex = 21;
            // 
            // lblLastabwurf
            // 
            this.lblLastabwurf.Anchor = AnchorStyles.Left;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Tahoma";
            appearance1.FontData.SizeInPoints = 8F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.lblLastabwurf.Appearance = appearance1;
            this.lblLastabwurf.ImeMode = ImeMode.NoControl;
            this.lblLastabwurf.Location = new Point(17, 5);
            this.lblLastabwurf.Name = "lblLastabwurf";
            this.lblLastabwurf.Size = new Size(327, 23);
            this.lblLastabwurf.TabIndex = 15;
            this.lblLastabwurf.TabStop = true;
            this.lblLastabwurf.Value = "Lastabwurf";
            this.lblLastabwurf.Click += new EventHandler(this.lastabwurf_OnClick);
            // 
            // chkLastabwurf
            // 
            this.chkLastabwurf.Anchor = AnchorStyles.Left;
            this.chkLastabwurf.AutoSize = true;
            this.chkLastabwurf.ImeMode = ImeMode.NoControl;
            this.chkLastabwurf.Location = new Point(2, 5);
            this.chkLastabwurf.Name = "chkLastabwurf";
            this.chkLastabwurf.Size = new Size(15, 14);
            this.chkLastabwurf.TabIndex = 14;
            this.chkLastabwurf.UseVisualStyleBackColor = true;
            this.chkLastabwurf.CheckedChanged += new EventHandler(this.cbNachtlastVersorgen_CheckedChanged);
            // 
            // tabControl2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tabControl2, 2);
            this.tabControl2.Controls.Add(this.tabMonthValues);
            this.tabControl2.Controls.Add(this.tabCarpetPlot);
            this.tabControl2.Controls.Add(this.tabGraph);
            this.tabControl2.Dock = DockStyle.Fill;
            this.tabControl2.Location = new Point(13, 233);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(644, 171);
            this.tabControl2.TabIndex = 23;
            this.tabControl2.SelectedIndexChanged += new EventHandler(this.tabControl2_SelectedIndexChanged);
            this.tabControl2.Resize += new EventHandler(this.panel1_Resize);
            // 
            // tabMonthValues
            // 
            this.tabMonthValues.Controls.Add(this.panel1);
            this.tabMonthValues.Location = new Point(4, 22);
            this.tabMonthValues.Name = "tabMonthValues";
            this.tabMonthValues.Padding = new Padding(3);
            this.tabMonthValues.Size = new Size(636, 145);
            this.tabMonthValues.TabIndex = 0;
            this.tabMonthValues.Text = "Monatswerte";
            this.tabMonthValues.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(630, 139);
            this.panel1.TabIndex = 19;
            // 
            // tabCarpetPlot
            // 
            this.tabCarpetPlot.Controls.Add(this.picCarpetplot);
            this.tabCarpetPlot.Location = new Point(4, 22);
            this.tabCarpetPlot.Name = "tabCarpetPlot";
            this.tabCarpetPlot.Padding = new Padding(3);
            this.tabCarpetPlot.Size = new Size(636, 145);
            this.tabCarpetPlot.TabIndex = 1;
            this.tabCarpetPlot.Text = "Carpet Plot";
            this.tabCarpetPlot.UseVisualStyleBackColor = true;
            // 
            // picCarpetplot
            // 
            this.picCarpetplot.DefaultImage = null;
            this.picCarpetplot.Dock = DockStyle.Fill;
            this.picCarpetplot.Image = null;
            this.picCarpetplot.Location = new Point(3, 3);
            this.picCarpetplot.Name = "picCarpetplot";
            this.picCarpetplot.Size = new Size(630, 139);
            this.picCarpetplot.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCarpetplot.TabIndex = 0;
            this.picCarpetplot.TabStop = false;
            this.picCarpetplot.Resize += new EventHandler(this.picCarpetplot_Resize);
            // 
            // tabGraph
            // 
            this.tabGraph.Controls.Add(this.pnlChart);
            this.tabGraph.Location = new Point(4, 22);
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Size = new Size(636, 145);
            this.tabGraph.TabIndex = 2;
            this.tabGraph.Text = "Zeitreihe";
            this.tabGraph.UseVisualStyleBackColor = true;
            // 
            // pnlChart
            // 
            this.pnlChart.Dock = DockStyle.Fill;
            this.pnlChart.Location = new Point(0, 0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new Size(636, 145);
            this.pnlChart.TabIndex = 0;
            // 
            // btnVerbraucherHinzufuegen
            // 
            this.btnVerbraucherHinzufuegen.HeaderText = "Ändern";
            this.btnVerbraucherHinzufuegen.Name = "btnVerbraucherHinzufuegen";
            // 
            // tSpalteButton1
            // 
            this.tSpalteButton1.HeaderText = "";
            this.tSpalteButton1.Name = "tSpalteButton1";
            // 
            // ucLastabwurf
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new Font("Tahoma", 8F);
            this.Location = new Point(2, 8);
            this.Name = "ucLastabwurf";
            this.Size = new Size(670, 407);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((ISupportInitialize)(this.tDataGrid)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabMonthValues.ResumeLayout(false);
            this.tabCarpetPlot.ResumeLayout(false);
            ((ISupportInitialize)(this.picCarpetplot)).EndInit();
            this.tabGraph.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens the load-shedding dialog on click; enabled only while chkLastabwurf is checked.
        /// </summary>
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblLastabwurf;
        #region Nicht-öffentliche Felder

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Holds the single monthly chart, replaced on each DrawPlot of that tab.
        /// </summary>
        private Panel panel1;
        private Panel panel2;
        private CheckBox chkLastabwurf;
        private Panel groupControl3;
        /// <summary>
        /// Six columns: swatch, name, energy, an empty column, edit icon and delete icon.
        /// </summary>
        private DataGridView tDataGrid;
        private DataGridViewButtonColumn btnVerbraucherHinzufuegen;
        private DataGridViewButtonColumn tSpalteButton1;
        private DataGridViewImageColumn tColHinLoe;
        private DataGridViewTextBoxColumn tSpalteName;
        private DataGridViewTextBoxColumn tSpalteEnergie;
        private DataGridViewTextBoxColumn kollisionb;
        private DataGridViewImageColumn bearbeiten;
        private DataGridViewImageColumn loeschen;
        private ToolStrip toolBar;
        private ToolStripDropDownButton btnVerbraucherHinzufuegenMenu;
        private ToolStripMenuItem imporierterVerbrauchToolStripMenuItem_GEBÄUDE_STANDORTTAB;
        private ToolStripMenuItem netMeteringToolStripMenuItem;
        private ToolStripMenuItem ueberschussVerbrauchToolStripMenuItem;
        private TabControl tabControl2;
        private TabPage tabMonthValues;
        private TabPage tabCarpetPlot;
        private AlsavexPictureBox picCarpetplot;
        private TabPage tabGraph;
        /// <summary>
        /// Holds the single time-series chart, replaced when DrawPlot redraws that tab.
        /// </summary>
        private Panel pnlChart;
        #endregion
    }
}
