/*
 * Drives the report presentation page: it shows a PDF preview of the project report, exports the
 * report as a Word or PDF file, prints the preview and exports simulation results to CSV. LoadPage
 * sets the CSV group's visibility and then calls LoadControls. LoadControls reads the stored
 * report settings, enables the groups only when the project has a simulation result string, builds
 * a PresentationPresenter and fills the template and language combo boxes, while _isLoading keeps
 * the change handlers quiet. Preview, Word export and PDF export all go through CreateReport,
 * which runs the presenter's report creation under a progress worker and returns a PDF path. CSV
 * export runs on a BackgroundWorker whose handlers share _csvFileName, _hourlyValues and
 * _formProgress with ExportCsv.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.GUI.Helper;
using QuareTix.PV.Main.Infrastructure;
using Infragistics.Win.FormattedLinkLabel;
using PdfiumViewer;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.GUI.Compositors.ProjectReport.ReportCreator;
using BravoMex.PV.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// A workflow page whose caption goes to the base constructor; LoadPage is overridden to fill
    /// the page's controls.
    /// </summary>
    public class ucPresentation : QuareTix.PV.Main.WorkflowManager.Page
    {
        #region Kapselung Controls

        /// <summary>
        /// Replaced by CreatePresenter on every LoadControls and null while the project has no
        /// simulation result string; ShowPreview checks that string before it reaches CreateReport.
        /// </summary>
        private PresentationPresenter _presenter;
        /// <summary>
        /// Holds the offered document languages and the selected language code; ReportCulture turns
        /// an empty code into the current UI culture.
        /// </summary>
        private PresentationLanguage _presentationLanguage;
        /// <summary>
        /// Created in InitializePdfViewer and hosted in pnlPdf; its Document is disposed by
        /// ClearPreview and by the Disposed handler.
        /// </summary>
        private PdfViewer _pdfViewer;
        /// <summary>
        /// Progress window for the CSV export; ExportCsv replaces it for each export, and the
        /// worker handlers update and close it.
        /// </summary>
        private FormProgress _formProgress;
        /// <summary>
        /// True while LoadControls assigns control values, so the combo box and check box handlers
        /// neither write settings nor rebuild the preview during loading.
        /// </summary>
        private bool _isLoading = false;
        /// <summary>
        /// Carries the hourly-versus-minute choice from ExportCsv to ExportWorker_DoWork, which
        /// takes no argument.
        /// </summary>
        private bool _hourlyValues = false;
        /// <summary>
        /// Created anew for each CSV export in ExportCsv, with that export's three handlers
        /// attached.
        /// </summary>
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Target path from the save dialog; DoWork writes to it, and the completion handler names
        /// it in the error message.
        /// </summary>
        private string _csvFileName;

        private IContainer components;
        private TableLayoutPanel tlpPresentation;
        private LinkLabel lnkMoreOptions;
        private LinkLabel lnkPresentationTableOptions;
        private Button btnPresentationResults;
        private Button btnPresentationWord;
        private Button btnPresentationPdf;
        private Button btnPresentationCsvMinutes;
        private Button btnPresentationCsvHourly;
        private UltraFormattedLinkLabel linkPresentationExportCsvInfo;
        private ComboBox cmbPresentationLanguages;
        private ComboBox cmbPresentationReports;
        private Label lblTemplate;
        private Label lblLanguage;
        private AlsavexGroupBox gbxPresentationExport;
        private AlsavexGroupBox gbxPresentationOptions;
        private TableLayoutPanel tlpPresentationOptions;
        private AlsavexGroupBox gbxPresentationPreview;
        private Panel pnlPdf;
        private TableLayoutPanel tlpPresentationExport;
        private CheckBox chkPresentationOpenFile;
        private AlsavexGroupBox gbxPresentationExportCsv;
        private CheckBox chkPresentationPreviewAutomatically;
        private Button btnPresentationPreview;
        private AlsavexGroupBox gbxPreviewControls;
        private TableLayoutPanel tlpPresentationPreview;
        private Button btnPresentationPrint;
        private Panel pnlPresentationOptions;
        private ToolTip toolTip;
        #endregion

        /// <summary>
        /// The constructor for the Presentation page.
        /// It initializes the components, the progress form and the controls.
        /// </summary>
        /// <param name="caption"></param>
        public ucPresentation(string caption) : base(caption)
        {
            _backgroundWorker = new BackgroundWorker();    // BackgroundWorker MUSS ganz oben stehen
            InitializeComponent();

            // Initial progress form; ExportCsv creates a new one with a different caption for
            // every export.
            _formProgress = new FormProgress(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ExportiereCsvDatei);
            _presentationLanguage = new PresentationLanguage();

            // Initialisierung PDF-Viewer
            InitializePdfViewer();

            // Labels initialisieren
            InitializeTexts();

            // Disposes the loaded PDF document before the viewer that shows it, then the
            // presenter. Each call is null-conditional because the presenter is never created when
            // there are no results.
            Disposed += (sender, args) =>
            {
                _pdfViewer?.Document?.Dispose();
                _pdfViewer?.Dispose();
                _presenter?.Dispose();
            };
        }

        /// <summary>
        /// Method that defines all the texts for controls in Presentation Tab
        /// </summary>
        private void InitializeTexts()
        {
            gbxPresentationExportCsv.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Simulationsergebnisse;
            gbxPreviewControls.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Vorschau;

            btnPresentationPreview.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Anzeigen;
            chkPresentationPreviewAutomatically.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AutomatischAnzeigen;
            btnPresentationPrint.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Drucken;

            gbxPresentationOptions.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Optionen;
            // The colon is appended here, so the resource strings hold only the bare label text.
            lblLanguage.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SpracheImDokument + ":";
            lblTemplate.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dokumentvorlage + ":";
            lnkMoreOptions.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_WeitereOptionen;

            gbxPresentationPreview.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Anzeige;

            gbxPresentationExport.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Exportieren;
            btnPresentationPdf.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Exportieren;
            btnPresentationWord.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Exportieren;
            chkPresentationOpenFile.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_DateiNachExportOeffnen;

            // The resource is a format string whose first placeholder receives the number of
            // ReportLanguages; the same text goes on the combo box and on its label.
            string ToolTipText = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_WaehlenSieAus_Sprachen, ProgramManagement.Language.ReportLanguages.Count);
            toolTip.SetToolTip(cmbPresentationLanguages, ToolTipText);
            toolTip.SetToolTip(lblLanguage, ToolTipText);
     
            btnPresentationCsvHourly.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stundenwerte;
            btnPresentationCsvMinutes.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Minutenwerte;
            string PopUpText2 = BravoMex.Infrastructure.Resources.Properties.Resources.RS_HourlySimResults;
            // Line breaks in the resource are widened to CRLF before the text is shown in the
            // formatted link label.
            PopUpText2 = PopUpText2.Replace("\n", "\r\n");
            linkPresentationExportCsvInfo.Value = PopUpText2;
            lnkPresentationTableOptions.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Optionen;
        }

        /// <summary>
        /// Method that defines if the CSV Export should be visible
        /// </summary>
        private void UpdateCsvExportVisibility()
        {
            // Shows the whole CSV group only when the CsvExport feature flag is set; LoadPage
            // calls this before the controls are filled.
            gbxPresentationExportCsv.Visible = ProgramManagement.Features.CsvExport;
        }

        /// <summary>
        /// Method that defines all the parameters for the PDF-Viewer
        /// </summary>
        public void InitializePdfViewer()
        {
            // Each call builds a new viewer and empties pnlPdf first, so the panel hosts only the
            // latest viewer; the toolbar is hidden, zoom is fit-best and the viewer fills the
            // panel.
            _pdfViewer = new PdfViewer();
            _pdfViewer.ShowToolbar = false;
            pnlPdf.Controls.Clear();
            pnlPdf.Controls.Add(_pdfViewer);
            _pdfViewer.ZoomMode = PdfViewerZoomMode.FitBest;
            _pdfViewer.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Methode zum Füllen der Steuerelemente (von Enter virtual gemacht für
        /// Datenübertragung etc.)
        /// </summary>
        public override void LoadPage()
        {
            // Base loading runs before this page's own control setup.
            base.LoadPage();

            UpdateCsvExportVisibility();
            LoadControls();
        }

        /// <summary>
        /// Method that is used to load the page
        /// </summary>
        private void LoadControls()
        {
            // Set before any control is assigned, so the SelectedIndexChanged and CheckedChanged
            // events raised below are ignored; it is cleared again at the very end.
            _isLoading = true;

            // Results count as present when the simulation result string is non-empty. This flag
            // gates the four groups and decides whether a presenter exists.
            bool hasResults = !string.IsNullOrEmpty(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString);

            // Any preview from an earlier load is discarded before the settings are reapplied.
            ClearPreview();

            chkPresentationPreviewAutomatically.Checked = ProgramManagement.Ini.Report.ShowPreviewAutomatically;
            // The manual preview button is enabled only while automatic preview is off.
            btnPresentationPreview.Enabled = !ProgramManagement.Ini.Report.ShowPreviewAutomatically;
            chkPresentationOpenFile.Checked = ProgramManagement.Ini.Report.OpenFileAfterExport;

            gbxPreviewControls.Enabled = hasResults;
            gbxPresentationOptions.Enabled = hasResults;
            gbxPresentationExport.Enabled = hasResults;
            gbxPresentationPreview.Enabled = hasResults;

            // The presenter is rebuilt before the combo boxes are filled, so any preview started
            // later uses it.
            CreatePresenter(hasResults);
            // Must run before the visibility lines further down, because they read
            // btnPresentationCsvHourly.Enabled.
            UpdateCsvButtons();

            // Dokumentvorlage
            Dictionary<ReportPresetType, string> reportPresetDataSource = ReportModelController.PresetDataSourceForCombobox();
            // The dictionary is wrapped in a BindingSource so that each KeyValuePair binds: Value
            // is displayed, and Key, the ReportPresetType, becomes SelectedValue.
            cmbPresentationReports.DataSource = new BindingSource(reportPresetDataSource, null);
            cmbPresentationReports.DisplayMember = "Value";
            cmbPresentationReports.ValueMember = "Key";
            // Restores the preset stored in the project's report model.
            cmbPresentationReports.SelectedValue = ProjectController.ProjectModel.ReportModel.Data.SelectedPreset;

            // PDFSprache
            cmbPresentationLanguages.Items.Clear();
            foreach (var item in _presentationLanguage.PossibleLanguages.ValueListItems)   // Alle Sprachen in CB laden
            {
                cmbPresentationLanguages.Items.Add(item);
            }

            // PDFSprache
            foreach (Infragistics.Win.ValueListItem valueListItem in cmbPresentationLanguages.Items.Cast<Infragistics.Win.ValueListItem>().Where(listItem => listItem.DataValue.ToString() == _presentationLanguage.SelectedLanguage))
            {
                // Selects each item whose DataValue text equals the stored language code; if
                // several matched, the last stays selected, and with no match nothing is selected
                // after the Clear above.
                cmbPresentationLanguages.SelectedItem = valueListItem;
            }

            // Stunden- bzw. Minutenwerte - Button/Link einblenden
            linkPresentationExportCsvInfo.Visible = !btnPresentationCsvHourly.Enabled;
            // When hourly export is impossible, the info link and the simulation button appear;
            // otherwise only the table options link appears.
            lnkPresentationTableOptions.Visible = btnPresentationCsvHourly.Enabled;

            btnPresentationResults.Visible = !btnPresentationCsvHourly.Enabled;
            btnPresentationResults.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Simulation;

            if (chkPresentationPreviewAutomatically.Checked)
            {
                // Queued through BeginInvoke, so the preview is built after LoadControls returns
                // and _isLoading is false again.
                ShowPreviewAsync();
            }

            _isLoading = false;
        }


        /// <summary>
        /// Posts ShowPreview to the control's message queue instead of running it inside the
        /// current call.
        /// </summary>
        private void ShowPreviewAsync()
        {
            BeginInvoke(new Action(ShowPreview));
        }

        /// <summary>
        /// Disposes the previous presenter before replacing it; with no results the field stays
        /// null.
        /// </summary>
        private void CreatePresenter(bool hasResults)
        {
            _presenter?.Dispose();
            _presenter = null;

            _presenter = hasResults ? new PresentationPresenter() : null;
        }

        /// <summary>
        /// Derives the CSV buttons from files on disk: the file at SimResultsHourlyPath and the
        /// same path plus ".csv". Traced: only the first exists → hourly enabled, minutes hidden;
        /// both exist → hourly enabled, minutes visible; only the .csv exists → hourly enabled,
        /// minutes hidden; neither exists → hourly disabled, minutes hidden.
        /// </summary>
        private void UpdateCsvButtons()
        {
            string zevFileName = ((IPathProperties)ProgramManagement.Paths).SimResultsHourlyPath;
            string fileNameCSV = ((IPathProperties)ProgramManagement.Paths).SimResultsHourlyPath + ".csv";
            bool existsCSV = File.Exists(fileNameCSV);

            btnPresentationCsvMinutes.Visible = existsCSV && File.Exists(zevFileName);

            btnPresentationCsvHourly.Enabled = (!existsCSV && File.Exists(zevFileName)) || (existsCSV && File.Exists(fileNameCSV));
        }


        /// <summary>
        /// Picks the suggested save name. It uses the project file name without extension, so
        /// "Roof.pvx" gives "Roof". Without a file name it uses the project title after
        /// FileFunctions.AdjustPath. If that is empty too, it uses the localized project-title
        /// resource.
        /// </summary>
        private string GetDefaultFileName()
        {
            if (!string.IsNullOrEmpty(ProjectController.FileName))
                return Path.GetFileNameWithoutExtension(ProjectController.FileName);

            string ReadyForClipboard = FileFunctions.AdjustPath(ProjectController.ProjectModel.ProjectInfoModel.Data.Projekttitel.Value);
            if (!string.IsNullOrEmpty(ReadyForClipboard))
                return ReadyForClipboard;

            return BravoMex.Infrastructure.Resources.Properties.Resources.RS_Projekttitel;
        }


        /// <summary>
        /// Method for exporting the results in CSV.
        /// </summary>
        /// <param name="hourlyValues">Value to decide if the values should be hourly</param>
        private void ExportCsv(bool hourlyValues)
        {
            string text = GetDefaultFileName();
            string filter = BravoMex.Infrastructure.Resources.Properties.Resources.RS_CSVoderAlleDateien;
            // If the resource still holds the literal marker "@cc{filter}", a built-in
            // CSV/all-files filter is used instead.
            if (filter.Equals("@cc{filter}"))
            {
                filter = "CSV-Datei (*.csv) |*.csv|Alle Dateien (*.*) |*.*";
            }

            SaveFileDialog sfd = QuareTix.PV.Main.GUI.FileDialogFactory.GetSaveFileDialog(filter, text);
            // Cancelling the dialog ends the export before any worker is created.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // A new worker for each export, with progress reporting on so
                // ExportWorker_ProgressChanged can move the progress form.
                _backgroundWorker = new BackgroundWorker
                {
                    WorkerReportsProgress = true
                };
                _backgroundWorker.DoWork += new DoWorkEventHandler(ExportWorker_DoWork);
                _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(ExportWorker_ProgressChanged);
                _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ExportWorker_RunWorkerCompleted);
                // The path and the hourly flag are stored in fields because DoWork reads them from
                // there.
                _csvFileName = sfd.FileName;
                _hourlyValues = hourlyValues;
                // The progress form is created and shown after the worker starts. The worker's
                // ProgressChanged and RunWorkerCompleted events are posted to the UI thread, so
                // they run only after this method returns and the form exists.
                _backgroundWorker.RunWorkerAsync();
                _formProgress = new FormProgress(BravoMex.Infrastructure.Resources.Properties.Resources.RS_ExportiereCsvDaten);
                _formProgress.Show();
            }
            catch
            {
                // Only failures while setting up or starting the worker land here; exceptions
                // inside DoWork arrive as e.Error in RunWorkerCompleted.
                MessageBox.Show(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, sfd.FileName));
            }
        }

        private void ExportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The controller is given the worker so it can report
            // progress. The INI export settings are passed through CopyTo into a new ExportOptions
            // for the write.
            ResultsToFileWriteController resultsToFileWriteController = new ResultsToFileWriteController();
            resultsToFileWriteController.SetBackGroundWorker(sender as BackgroundWorker);
            ExportOptions options = new ExportOptions();
            ProgramManagement.Ini.Export.CopyTo(options);
            resultsToFileWriteController.WriteResultsToFile(_csvFileName, options, _hourlyValues, ((IPathProperties)ProgramManagement.Paths).SimResultsHourlyPath);
        }

        private void ExportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Forwards the percentage reported by the writer to the progress form.
            _formProgress.SetProgress(e.ProgressPercentage);
        }

        private void ExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the progress form after both success and failure; an exception from DoWork is
            // seen only as e.Error and produces the could-not-save message.
            _formProgress.ProgrammaticClose = true;
            _formProgress.Close();

            if (e.Error != null)
            {
                MessageBox.Show(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, _csvFileName));
            }
        }


        /// <summary>
        /// Methode erzeugt die Vorschau
        /// </summary>
        private void ShowPreview()
        {
            // The old preview is cleared first, so a skipped or failed creation leaves an empty
            // viewer and a disabled print button.
            ClearPreview();
            if (string.IsNullOrEmpty(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString))
                return;

            string pdfFileName;
            // CreateReport returns the path of the generated PDF, and the file is loaded only when
            // creation succeeded.
            if (CreateReport(ReportMode.Preview, out pdfFileName))
            {
                DisplayPdf(pdfFileName);
            }
        }

        private void DisplayPdf(string pdfFileName)
        {
            // If the file is missing, the cleared state stays, so printing remains disabled.
            if (File.Exists(pdfFileName))
            {
                // The document loaded here is disposed by the next ClearPreview or by the Disposed
                // handler.
                _pdfViewer.Document = PdfDocument.Load(pdfFileName);
                _pdfViewer.Renderer.Visible = true;
                btnPresentationPrint.Enabled = true;
            }
        }

        /// <summary>
        /// Method deletes the preview
        /// </summary>
        private void ClearPreview()
        {
            // Releases the shown document, hides the renderer and disables printing, which is the
            // state every preview rebuild starts from.
            _pdfViewer.Document?.Dispose();

            _pdfViewer.Renderer.Visible = false;
            btnPresentationPrint.Enabled = false;
        }

        /// <summary>
        /// Method creates the report
        /// </summary>
        /// <param name="reportMode">Reportmodus: Vorschau, Word oder PDF</param>
        /// <param name="pdfFileName">Rückgabe: pdf-Dateiname</param>
        /// <returns></returns>
        private bool CreateReport(ReportMode reportMode, out string pdfFileName)
        {
            bool reportCreationSuccessful = false;

            pdfFileName = null;

            // Errors from an earlier creation are cleared, so the model collects only this run's
            // errors.
            ProjectController.ProjectModel.ReportModel.ReportCreationErrors.Clear();

            // Preset and culture are read into locals here, so the lambda below captures values
            // instead of reading the controls when it runs.
            ReportPresetType selectedPreset = ReportSelectedPreset;
            CultureInfo userReportCulture = ReportCulture;

            UIBackgroundWorker<string> reportCreatorInvoker = new UIBackgroundWorker<string>(GetProgressCaption(reportMode));
            // The presenter's ProgressReporter drives the worker's progress display, whose caption
            // comes from GetProgressCaption.
            reportCreatorInvoker.ProgressReporter = _presenter.ProgressReporter;

            try
            {
                // The string returned by the presenter's CreateReport becomes pdfFileName; any
                // exception is caught below.
                pdfFileName = reportCreatorInvoker.DoWork(() => _presenter.CreateReport(selectedPreset, reportMode, userReportCulture), this, 0);
                ProjectController.ProjectModel.ReportModel.ReportCreationFailed = false;

                reportCreationSuccessful = true;
            }
            catch
            {
                // Any exception marks the report model as failed and shows an error box;
                // pdfFileName stays null and the method returns false.
                ProjectController.ProjectModel.ReportModel.ReportCreationFailed = true;
                AlsavexMessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_DiePraesentationKannNichtErzeugtWerden,
                                        BravoMex.Infrastructure.Resources.Properties.Resources.RS_Fehler,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
            }

            // Runs after both outcomes, so collected errors are sent whether or not creation
            // succeeded.
            ErrorController.Instance.CollectErrorsAndSend();

            return reportCreationSuccessful;
        }

        /// <summary>
        /// Builds the progress caption. For Pdf it is the presentation resource, then ": ", then
        /// the PDF-creation resource, then " ...". Any mode other than Preview, Word or Pdf throws.
        /// </summary>
        private string GetProgressCaption(ReportMode reportMode)
        {
            string Caption = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Presentation + ": ";
            switch (reportMode)
            {
                case ReportMode.Preview:        /* Vorschau darstellen */           Caption += BravoMex.Infrastructure.Resources.Properties.Resources.RS_VorschauWirdErstellt;      break;
                case ReportMode.Word:           /* Word-Datei darstellen */         Caption += BravoMex.Infrastructure.Resources.Properties.Resources.RS_WordDateiWirdErstellt;     break;
                case ReportMode.Pdf:            /* PDF-Datei darstellen */          Caption += BravoMex.Infrastructure.Resources.Properties.Resources.RS_PDFDateiWirdErstellt;      break;
                default: throw new ArgumentOutOfRangeException();
            };
            Caption += " ...";
            return Caption;
        }

        /// <summary>
        /// Both CSV buttons log the same statistics view and differ only in the hourly flag passed
        /// to ExportCsv.
        /// </summary>
        private void btnPresentationCsvHourly_Click(object sender, EventArgs e)
        {
            new StatisticsTracker().TrackView("/#report/simresults");

            ExportCsv(true);
        }

        private void btnPresentationCsvMinutes_Click(object sender, EventArgs e)
        {
            new StatisticsTracker().TrackView("/#report/simresults");

            ExportCsv(false);
        }

        private void lnkMoreOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the report options dialog; accepting it reloads the whole page, so changed
            // options reach the combo boxes and the preview.
            using (var form = new FormParameter(OptionsGroup.Inst.Projektbericht, true))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    LoadControls();
                }
            }
        }

        private void btnPresentationWord_Click(object sender, EventArgs e)
        {
            ExportReport(ReportMode.Word);
        }

        private void btnPresentationPdf_Click(object sender, EventArgs e)
        {
            ExportReport(ReportMode.Pdf);
        }

        private void ExportReport(ReportMode reportMode)
        {
            // Test versions stop here with an information box, before any dialog opens or any
            // report is built.
            if(ProgramManagement.Lm.IsTestVersion)
            {
                MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_InTestversionNichtVerfügbar,
                                BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }

            string text = GetDefaultFileName();
            string filter = string.Empty;
            switch (reportMode)
            {
                case ReportMode.Word:
                    filter = QuareTix.PV.Main.GUI.FileDialogFilter.DocxFile;
                    // The report suffix resource is appended to the default name, so "Roof"
                    // becomes "Roof" followed by that suffix.
                    text += BravoMex.Infrastructure.Resources.Properties.Resources.RS_bericht;
                    break;
                case ReportMode.Pdf:
                    filter = QuareTix.PV.Main.GUI.FileDialogFilter.PdfFile;
                    text += BravoMex.Infrastructure.Resources.Properties.Resources.RS_bericht;
                    break;
                default:
                    // Only Word and Pdf are exported; Preview or any other mode throws.
                    throw new ArgumentOutOfRangeException("reportMode", reportMode, null);
            }

            string saveFilePath = ShowSaveFileDialog(filter, text);
            // A cancelled dialog yields null, and then nothing is tracked or created.
            if (!string.IsNullOrEmpty(saveFilePath))
            {
                new StatisticsTracker().TrackView("/#report/export");

                // The report is built at a temporary path first and then copied over the chosen
                // file, overwriting it.
                if (CreateReport(reportMode, out string tempFilePath))
                {
                    // File.Copy can throw, for example when the target file is open elsewhere; the
                    // user is then told the file could not be saved.
                    try
                    {
                        File.Copy(tempFilePath, saveFilePath, true);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, saveFilePath));
                        return;
                    }
                    // Opens the saved file with the shell's default program for its type.
                    if (chkPresentationOpenFile.Checked)
                    {
                        Process.Start(saveFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the chosen path, or null when the dialog is cancelled.
        /// </summary>
        private string ShowSaveFileDialog(string selectedFilter, string selectedName)
        {
            SaveFileDialog sfd = QuareTix.PV.Main.GUI.FileDialogFactory.GetSaveFileDialog(selectedFilter, selectedName);

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                return sfd.FileName;
            }

            return null;
        }

        /// <summary>
        /// Opens the simulation-results options dialog; its result is not checked and the page is
        /// not reloaded.
        /// </summary>
        private void lnkPresentationTableOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var form = new FormParameter(OptionsGroup.Inst.Simulationsergebnisse, true))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Empties both simulation result strings and navigates to the presentation page again, so
        /// the next LoadControls sees no results and disables the groups.
        /// </summary>
        private void btnPresentationResults_Click(object sender, EventArgs e)
        {
            ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
            ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = "";
            // In der neuen Presenter-Struktur sollte wir mit der GoToX-Methode auf die Seite springen
            // damit alle Seitenkomponenten korrekt angelegt und instanziiert werden.
            FormMain.Presenter.GoToPresentationPage();
        }

        /// <summary>
        /// Opens the same options dialog as the table options link.
        /// </summary>
        private void linkPresentationExportCsvInfo_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            using (var form = new FormParameter(OptionsGroup.Inst.Simulationsergebnisse, true))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Selektierte Sprache setzen
        /// </summary>
        /// <param name="sender">Wird nicht benötigt</param>
        /// <param name="e">Wird nicht benötigt</param>
        private void cmbPresentationLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored during LoadControls. Otherwise it stores the chosen language code and either
            // rebuilds the preview or clears it, so no preview in the old language stays visible.
            if (!_isLoading)
            {
                _presentationLanguage.SelectedLanguage = ((Infragistics.Win.ValueListItem)cmbPresentationLanguages.SelectedItem).DataValue.ToString();
                if (chkPresentationPreviewAutomatically.Checked)
                    ShowPreview();
                else
                    ClearPreview();
            }
        }

        private void cmbPresentationReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                // Writes the selected preset back to the project's report model, the value that
                // LoadControls restores, and then rebuilds or clears the preview.
                ProjectController.ProjectModel.ReportModel.Data.SelectedPreset = (ReportPresetType)cmbPresentationReports.SelectedValue;
                if (chkPresentationPreviewAutomatically.Checked)
                {
                    ShowPreview();
                }
                else
                {
                    ClearPreview();
                }
            }
        }

        private void chkPresentationPreviewAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                // Saves the setting to the INI and builds a preview at once when it is turned on;
                // turning it off keeps the current preview.
                btnPresentationPreview.Enabled = !chkPresentationPreviewAutomatically.Checked;
                ProgramManagement.Ini.Report.ShowPreviewAutomatically = chkPresentationPreviewAutomatically.Checked;

                if (chkPresentationPreviewAutomatically.Checked)
                {
                    ShowPreview();
                }
            }
        }

        private void btnPresentationPreview_Click(object sender, EventArgs e)
        {
            // Rebuilds the preview on demand; this button is enabled only while automatic preview
            // is off.
            ShowPreview();
        }

        private void chkPresentationOpenFile_CheckedChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                // Persists the choice to the INI, the value LoadControls restores next time.
                ProgramManagement.Ini.Report.OpenFileAfterExport = chkPresentationOpenFile.Checked;
            }
        }

        private void btnPresentationPrint_Click(object sender, EventArgs e)
        {
            // Nothing happens when no document is loaded.
            if (_pdfViewer.Document != null)
            {
                // Test versions get an information box instead of the print dialog.
                if (ProgramManagement.Lm.IsTestVersion)
                {
                    MessageBox.Show(BravoMex.Infrastructure.Resources.Properties.Resources.RS_InTestversionNichtVerfügbar,
                                    BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                    return;
                }

                IPdfDocument ipdfDocument = _pdfViewer.Document;
                using (PrintDocument printDocument = ipdfDocument.CreatePrintDocument())
                {
                    using (PrintDialog printDialog = new PrintDialog())
                    {
                        printDialog.Document = printDocument;
                        // Page-range selection is allowed and preset to the whole document, e.g.
                        // pages 1 to 12 for a 12-page PDF.
                        printDialog.AllowSomePages = true;
                        printDialog.AllowPrintToFile = false;
                        printDialog.Document.PrinterSettings.FromPage = 1;
                        printDialog.Document.PrinterSettings.ToPage = ipdfDocument.PageCount;
                        if (printDialog.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                // A start page beyond the last page skips printing; any exception
                                // from printing is caught and the method just returns.
                                if (printDialog.Document.PrinterSettings.FromPage <= ipdfDocument.PageCount)
                                {
                                    printDialog.Document.Print();
                                }
                                return;
                            }
                            catch (Exception)
                            {
                                return;
                            }
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Casts SelectedValue to the enum; the BindingSource makes SelectedValue the dictionary
        /// key.
        /// </summary>
        private ReportPresetType ReportSelectedPreset => (ReportPresetType)cmbPresentationReports.SelectedValue;

        /// <summary>
        /// An empty language code means the current UI thread culture; any other code goes to
        /// CultureInfo.GetCultureInfo, which throws for an unknown name, while "de" gives the
        /// German culture.
        /// </summary>
        private CultureInfo ReportCulture => _presentationLanguage.SelectedLanguage == string.Empty ? Thread.CurrentThread.CurrentUICulture : CultureInfo.GetCultureInfo(_presentationLanguage.SelectedLanguage);
        #region Vom Designer generierter Code

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the tooltip; the PDF viewer, its document and the
            // presenter are released by the Disposed handler set in the constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A five-column, seven-row table holds the options panel on the left,
        /// the CSV group below it and the preview group spanning four rows on the right. Every
        /// button, link, combo box and check box gets its event handler here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucPresentation));
            this.tlpPresentation = new TableLayoutPanel();
            this.gbxPresentationPreview = new AlsavexGroupBox();
            this.pnlPdf = new Panel();
            this.gbxPresentationExportCsv = new AlsavexGroupBox();
            this.btnPresentationResults = new Button();
            this.btnPresentationCsvMinutes = new Button();
            this.lnkPresentationTableOptions = new LinkLabel();
            this.btnPresentationCsvHourly = new Button();
            this.linkPresentationExportCsvInfo = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.pnlPresentationOptions = new Panel();
            this.gbxPresentationOptions = new AlsavexGroupBox();
            this.tlpPresentationOptions = new TableLayoutPanel();
            this.lnkMoreOptions = new LinkLabel();
            this.lblTemplate = new Label();
            this.cmbPresentationLanguages = new ComboBox();
            this.lblLanguage = new Label();
            this.cmbPresentationReports = new ComboBox();
            this.gbxPreviewControls = new AlsavexGroupBox();
            this.tlpPresentationPreview = new TableLayoutPanel();
            this.btnPresentationPrint = new Button();
            this.btnPresentationPreview = new Button();
            this.chkPresentationPreviewAutomatically = new CheckBox();
            this.gbxPresentationExport = new AlsavexGroupBox();
            this.tlpPresentationExport = new TableLayoutPanel();
            this.chkPresentationOpenFile = new CheckBox();
            this.btnPresentationWord = new Button();
            this.btnPresentationPdf = new Button();
            this.toolTip = new ToolTip(this.components);
            this.tlpPresentation.SuspendLayout();
            this.gbxPresentationPreview.SuspendLayout();
            this.gbxPresentationExportCsv.SuspendLayout();
            this.pnlPresentationOptions.SuspendLayout();
            this.gbxPresentationOptions.SuspendLayout();
            this.tlpPresentationOptions.SuspendLayout();
            this.gbxPreviewControls.SuspendLayout();
            this.tlpPresentationPreview.SuspendLayout();
            this.gbxPresentationExport.SuspendLayout();
            this.tlpPresentationExport.SuspendLayout();
            base.SuspendLayout();
            this.tlpPresentation.ColumnCount = 5;
            this.tlpPresentation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            this.tlpPresentation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220f));
            this.tlpPresentation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12f));
            this.tlpPresentation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpPresentation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
            this.tlpPresentation.Controls.Add(this.gbxPresentationPreview, 3, 2);
            this.tlpPresentation.Controls.Add(this.gbxPresentationExportCsv, 1, 5);
            this.tlpPresentation.Controls.Add(this.pnlPresentationOptions, 1, 2);
            this.tlpPresentation.Dock = DockStyle.Fill;
            this.tlpPresentation.Location = new Point(0, 0);
            this.tlpPresentation.Name = "tlpPresentation";
            this.tlpPresentation.RowCount = 7;
            this.tlpPresentation.RowStyles.Add(new RowStyle(SizeType.Absolute, 34f));
            this.tlpPresentation.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tlpPresentation.RowStyles.Add(new RowStyle(SizeType.Absolute, 160f));
            this.tlpPresentation.RowStyles.Add(new RowStyle(SizeType.Absolute, 160f));
            this.tlpPresentation.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpPresentation.RowStyles.Add(new RowStyle(SizeType.Absolute, 170f));
            this.tlpPresentation.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            this.tlpPresentation.Size = new Size(1154, 665);
            this.tlpPresentation.TabIndex = 1;
            this.gbxPresentationPreview.BackColor = SystemColors.Control;
            this.gbxPresentationPreview.Controls.Add(this.pnlPdf);
            this.gbxPresentationPreview.Dock = DockStyle.Fill;
            this.gbxPresentationPreview.Location = new Point(245, 47);
            this.gbxPresentationPreview.Name = "gbxPresentationPreview";
            this.tlpPresentation.SetRowSpan(this.gbxPresentationPreview, 4);
            this.gbxPresentationPreview.Size = new Size(896, 605);
            this.gbxPresentationPreview.TabIndex = 8;
            this.gbxPresentationPreview.TabStop = false;
            this.gbxPresentationPreview.Text = "@cc{gbxPresentationPreview}";
            this.pnlPdf.Dock = DockStyle.Fill;
            this.pnlPdf.Location = new Point(3, 16);
            this.pnlPdf.Name = "p_Pdf";
            this.pnlPdf.Size = new Size(890, 586);
            this.pnlPdf.TabIndex = 60;
            this.gbxPresentationExportCsv.Controls.Add(this.btnPresentationResults);
            this.gbxPresentationExportCsv.Controls.Add(this.btnPresentationCsvMinutes);
            this.gbxPresentationExportCsv.Controls.Add(this.lnkPresentationTableOptions);
            this.gbxPresentationExportCsv.Controls.Add(this.btnPresentationCsvHourly);
            this.gbxPresentationExportCsv.Controls.Add(this.linkPresentationExportCsvInfo);
            this.gbxPresentationExportCsv.Dock = DockStyle.Fill;
            this.gbxPresentationExportCsv.Location = new Point(13, 488);
            this.gbxPresentationExportCsv.Name = "gbxPresentationExportCsv";
            this.gbxPresentationExportCsv.Size = new Size(214, 164);
            this.gbxPresentationExportCsv.TabIndex = 20;
            this.gbxPresentationExportCsv.TabStop = false;
            this.gbxPresentationExportCsv.Text = "@cc{gbxPresentationExportCsv}";
            this.btnPresentationResults.ImeMode = ImeMode.NoControl;
            this.btnPresentationResults.Location = new Point(11, 134);
            this.btnPresentationResults.Name = "btnPresentationResults";
            this.btnPresentationResults.Size = new Size(189, 24);
            this.btnPresentationResults.TabIndex = 10;
            this.btnPresentationResults.Text = "Simulation";
            this.btnPresentationResults.UseVisualStyleBackColor = true;
            this.btnPresentationResults.Click += new EventHandler(this.btnPresentationResults_Click);
            this.btnPresentationCsvMinutes.Image = Images.page_white_excel;
            this.btnPresentationCsvMinutes.ImeMode = ImeMode.NoControl;
            this.btnPresentationCsvMinutes.Location = new Point(11, 51);
            this.btnPresentationCsvMinutes.Name = "btnPresentationCsvMinutes";
            this.btnPresentationCsvMinutes.Size = new Size(189, 26);
            this.btnPresentationCsvMinutes.TabIndex = 9;
            this.btnPresentationCsvMinutes.Text = "@cc{btnPresentationCsvMinutes}";
            this.btnPresentationCsvMinutes.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPresentationCsvMinutes.UseVisualStyleBackColor = true;
            this.btnPresentationCsvMinutes.Click += new EventHandler(this.btnPresentationCsvMinutes_Click);
            this.lnkPresentationTableOptions.AutoSize = true;
            this.lnkPresentationTableOptions.ImeMode = ImeMode.NoControl;
            this.lnkPresentationTableOptions.Location = new Point(12, 83);
            this.lnkPresentationTableOptions.Name = "lblPresentationTableOptions";
            this.lnkPresentationTableOptions.Size = new Size(50, 13);
            this.lnkPresentationTableOptions.TabIndex = 13;
            this.lnkPresentationTableOptions.TabStop = true;
            this.lnkPresentationTableOptions.Text = "Optionen";
            this.lnkPresentationTableOptions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkPresentationTableOptions_LinkClicked);
            this.btnPresentationCsvHourly.Image = Images.page_white_excel;
            this.btnPresentationCsvHourly.ImeMode = ImeMode.NoControl;
            this.btnPresentationCsvHourly.Location = new Point(11, 19);
            this.btnPresentationCsvHourly.Name = "btnPresentationCsvHourly";
            this.btnPresentationCsvHourly.Size = new Size(189, 26);
            this.btnPresentationCsvHourly.TabIndex = 8;
            this.btnPresentationCsvHourly.Text = "@cc{btnPresentationCsvHourly}";
            this.btnPresentationCsvHourly.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPresentationCsvHourly.UseVisualStyleBackColor = true;
            this.btnPresentationCsvHourly.Click += new EventHandler(this.btnPresentationCsvHourly_Click);
            appearance.FontData.BoldAsString = "False";
            appearance.FontData.ItalicAsString = "False";
            appearance.FontData.Name = "Microsoft Sans Serif";
            appearance.FontData.SizeInPoints = 8f;
            appearance.FontData.StrikeoutAsString = "False";
            appearance.FontData.UnderlineAsString = "False";
            appearance.ForeColor = SystemColors.ControlDarkDark;
            this.linkPresentationExportCsvInfo.Appearance = appearance;
            appearance2.Cursor = Cursors.Hand;
            this.linkPresentationExportCsvInfo.HotTrackLinkAppearance = appearance2;
            this.linkPresentationExportCsvInfo.ImeMode = ImeMode.NoControl;
            this.linkPresentationExportCsvInfo.Location = new Point(6, 49);
            this.linkPresentationExportCsvInfo.Name = "linkPresentationExportCsvInfo";
            this.linkPresentationExportCsvInfo.Size = new Size(205, 99);
            this.linkPresentationExportCsvInfo.TabIndex = 11;
            this.linkPresentationExportCsvInfo.TabStop = true;
            this.linkPresentationExportCsvInfo.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
            this.linkPresentationExportCsvInfo.Value = resources.GetString("cPresentationExportCsvDescription");
            this.linkPresentationExportCsvInfo.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.linkPresentationExportCsvInfo_LinkClicked);

            this.pnlPresentationOptions.AutoScroll = true;
            this.pnlPresentationOptions.AutoScrollMinSize = new Size(0, 400);
            this.pnlPresentationOptions.Controls.Add(this.gbxPresentationOptions);
            this.pnlPresentationOptions.Controls.Add(this.gbxPreviewControls);
            this.pnlPresentationOptions.Controls.Add(this.gbxPresentationExport);
            this.pnlPresentationOptions.Dock = DockStyle.Fill;
            this.pnlPresentationOptions.Location = new Point(10, 44);
            this.pnlPresentationOptions.Margin = new Padding(0);
            this.pnlPresentationOptions.Name = "p_Präsentation_Optionen";
            this.tlpPresentation.SetRowSpan(this.pnlPresentationOptions, 3);
            this.pnlPresentationOptions.Size = new Size(220, 441);
            this.pnlPresentationOptions.TabIndex = 102;
            this.gbxPresentationOptions.Controls.Add(this.tlpPresentationOptions);
            this.gbxPresentationOptions.Location = new Point(3, 3);
            this.gbxPresentationOptions.Name = "gbxPresentationOptions";
            this.gbxPresentationOptions.Size = new Size(211, 142);
            this.gbxPresentationOptions.TabIndex = 100;
            this.gbxPresentationOptions.TabStop = false;
            this.gbxPresentationOptions.Text = "@cc{gbxPresentationOptions}";
            this.tlpPresentationOptions.ColumnCount = 3;
            this.tlpPresentationOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tlpPresentationOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpPresentationOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tlpPresentationOptions.Controls.Add(this.lnkMoreOptions, 1, 6);
            this.tlpPresentationOptions.Controls.Add(this.lblTemplate, 1, 1);
            this.tlpPresentationOptions.Controls.Add(this.cmbPresentationLanguages, 1, 4);
            this.tlpPresentationOptions.Controls.Add(this.lblLanguage, 1, 3);
            this.tlpPresentationOptions.Controls.Add(this.cmbPresentationReports, 1, 2);
            this.tlpPresentationOptions.Dock = DockStyle.Fill;
            this.tlpPresentationOptions.Location = new Point(3, 16);
            this.tlpPresentationOptions.Name = "tlpPresentationOptions";
            this.tlpPresentationOptions.RowCount = 8;
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 17f));
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 17f));
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 27f));
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 6f));
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 21f));
            this.tlpPresentationOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpPresentationOptions.Size = new Size(205, 123);
            this.tlpPresentationOptions.TabIndex = 0;
            this.lnkMoreOptions.AutoSize = true;
            this.lnkMoreOptions.Font = new Font("Microsoft Sans Serif", 8f);
            this.lnkMoreOptions.ImeMode = ImeMode.NoControl;
            this.lnkMoreOptions.Location = new Point(8, 102);
            this.lnkMoreOptions.Margin = new Padding(3);
            this.lnkMoreOptions.Name = "p_Präsentation_Optionen_mehrOptionenLink";
            this.lnkMoreOptions.Size = new Size(107, 13);
            this.lnkMoreOptions.TabIndex = 2;
            this.lnkMoreOptions.TabStop = true;
            this.lnkMoreOptions.Text = "@cc{gbxMoreOptions}";
            this.lnkMoreOptions.TextAlign = ContentAlignment.MiddleCenter;
            this.lnkMoreOptions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkMoreOptions_LinkClicked);
            this.lblTemplate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.ImeMode = ImeMode.NoControl;
            this.lblTemplate.Location = new Point(8, 9);
            this.lblTemplate.Name = "p_Präsentation_Optionen_VorlageLabel";
            this.lblTemplate.Size = new Size(109, 13);
            this.lblTemplate.TabIndex = 20;
            this.lblTemplate.Text = "Dokumentvorlage:";
            this.cmbPresentationLanguages.FormattingEnabled = true;
            this.cmbPresentationLanguages.Location = new Point(8, 69);
            this.cmbPresentationLanguages.Name = "cmbPresentationLanguages";
            this.cmbPresentationLanguages.Size = new Size(189, 21);
            this.cmbPresentationLanguages.TabIndex = 1;
            this.cmbPresentationLanguages.SelectedIndexChanged += new EventHandler(this.cmbPresentationLanguages_SelectedIndexChanged);
            this.lblLanguage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.ImeMode = ImeMode.NoControl;
            this.lblLanguage.Location = new Point(8, 53);
            this.lblLanguage.Name = "p_Präsentation_Optionen_SpracheLabel";
            this.lblLanguage.Size = new Size(125, 13);
            this.lblLanguage.TabIndex = 19;
            this.lblLanguage.Text = "Sprache im Dokument:";
            this.cmbPresentationReports.FormattingEnabled = true;
            this.cmbPresentationReports.Location = new Point(8, 25);
            this.cmbPresentationReports.Name = "cmbPresentationReports";
            this.cmbPresentationReports.Size = new Size(189, 21);
            this.cmbPresentationReports.TabIndex = 0;
            this.cmbPresentationReports.SelectedIndexChanged += new EventHandler(this.cmbPresentationReports_SelectedIndexChanged);
            this.gbxPreviewControls.Controls.Add(this.tlpPresentationPreview);
            this.gbxPreviewControls.Location = new Point(3, 151);
            this.gbxPreviewControls.Name = "p_Präsentation_Vorschau_Controls";
            this.gbxPreviewControls.Size = new Size(211, 119);
            this.gbxPreviewControls.TabIndex = 101;
            this.gbxPreviewControls.TabStop = false;
            this.gbxPreviewControls.Text = "@cc{gbxPreview}";
            this.tlpPresentationPreview.ColumnCount = 3;
            this.tlpPresentationPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tlpPresentationPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpPresentationPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tlpPresentationPreview.Controls.Add(this.btnPresentationPrint, 1, 4);
            this.tlpPresentationPreview.Controls.Add(this.btnPresentationPreview, 1, 1);
            this.tlpPresentationPreview.Controls.Add(this.chkPresentationPreviewAutomatically, 1, 2);
            this.tlpPresentationPreview.Dock = DockStyle.Fill;
            this.tlpPresentationPreview.Location = new Point(3, 16);
            this.tlpPresentationPreview.Name = "tlpPresentationPreview";
            this.tlpPresentationPreview.RowCount = 6;
            this.tlpPresentationPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            this.tlpPresentationPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlpPresentationPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.tlpPresentationPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            this.tlpPresentationPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlpPresentationPreview.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpPresentationPreview.Size = new Size(205, 100);
            this.tlpPresentationPreview.TabIndex = 0;
            this.btnPresentationPrint.Anchor = AnchorStyles.Left;
            this.btnPresentationPrint.Image = Images.printer;
            this.btnPresentationPrint.ImeMode = ImeMode.NoControl;
            this.btnPresentationPrint.Location = new Point(8, 67);
            this.btnPresentationPrint.Margin = new Padding(3, 0, 3, 0);
            this.btnPresentationPrint.Name = "btnPresentationPrint";
            this.btnPresentationPrint.Size = new Size(189, 24);
            this.btnPresentationPrint.TabIndex = 5;
            this.btnPresentationPrint.Text = "@cc{btnPresentationPrint}";
            this.btnPresentationPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPresentationPrint.UseVisualStyleBackColor = true;
            this.btnPresentationPrint.Click += new EventHandler(this.btnPresentationPrint_Click);
            this.btnPresentationPreview.Anchor = AnchorStyles.Left;
            this.btnPresentationPreview.Image = Images.grafik;
            this.btnPresentationPreview.ImeMode = ImeMode.NoControl;
            this.btnPresentationPreview.Location = new Point(8, 8);
            this.btnPresentationPreview.Margin = new Padding(3, 0, 3, 0);
            this.btnPresentationPreview.Name = "btnPresentationPreview";
            this.btnPresentationPreview.Size = new Size(189, 24);
            this.btnPresentationPreview.TabIndex = 3;
            this.btnPresentationPreview.Text = "@cc{btnPresentationPreview}";
            this.btnPresentationPreview.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPresentationPreview.UseVisualStyleBackColor = true;
            this.btnPresentationPreview.Click += new EventHandler(this.btnPresentationPreview_Click);
            this.chkPresentationPreviewAutomatically.Anchor = AnchorStyles.Left;
            this.chkPresentationPreviewAutomatically.AutoSize = true;
            this.chkPresentationPreviewAutomatically.Location = new Point(8, 38);
            this.chkPresentationPreviewAutomatically.Name = "chkPresentationPreviewAutomatically";
            this.chkPresentationPreviewAutomatically.Size = new Size(149, 17);
            this.chkPresentationPreviewAutomatically.TabIndex = 4;
            this.chkPresentationPreviewAutomatically.Text = "@cc{chkAutomaticPreview}";
            this.chkPresentationPreviewAutomatically.UseVisualStyleBackColor = true;
            this.chkPresentationPreviewAutomatically.CheckedChanged += new EventHandler(this.chkPresentationPreviewAutomatically_CheckedChanged);
            
            this.gbxPresentationExport.Controls.Add(this.tlpPresentationExport);
            this.gbxPresentationExport.Location = new Point(3, 273);
            this.gbxPresentationExport.Name = "gbxPresentationExport";
            this.gbxPresentationExport.Size = new Size(211, 109);
            this.gbxPresentationExport.TabIndex = 22;
            this.gbxPresentationExport.TabStop = false;
            this.gbxPresentationExport.Text = "@cc{gbxPresentationExport}";
            this.tlpPresentationExport.ColumnCount = 3;
            this.tlpPresentationExport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tlpPresentationExport.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpPresentationExport.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tlpPresentationExport.Controls.Add(this.chkPresentationOpenFile, 1, 3);
            this.tlpPresentationExport.Controls.Add(this.btnPresentationWord, 1, 1);
            this.tlpPresentationExport.Controls.Add(this.btnPresentationPdf, 1, 2);
            this.tlpPresentationExport.Dock = DockStyle.Fill;
            this.tlpPresentationExport.Location = new Point(3, 16);
            this.tlpPresentationExport.Name = "tlpPresentationExport";
            this.tlpPresentationExport.RowCount = 5;
            this.tlpPresentationExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            this.tlpPresentationExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlpPresentationExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            this.tlpPresentationExport.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            this.tlpPresentationExport.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpPresentationExport.Size = new Size(205, 90);
            this.tlpPresentationExport.TabIndex = 0;
            this.chkPresentationOpenFile.Anchor = AnchorStyles.Left;
            this.chkPresentationOpenFile.AutoSize = true;
            this.chkPresentationOpenFile.Location = new Point(8, 68);
            this.chkPresentationOpenFile.Name = "chkPresentationOpenFile";
            this.chkPresentationOpenFile.Size = new Size(154, 17);
            this.chkPresentationOpenFile.TabIndex = 7;
            this.chkPresentationOpenFile.Text = "@cc{chkOpenFileAfterCreation}";
            this.chkPresentationOpenFile.UseVisualStyleBackColor = true;
            this.chkPresentationOpenFile.CheckedChanged += new EventHandler(this.chkPresentationOpenFile_CheckedChanged);
            this.btnPresentationWord.Anchor = AnchorStyles.Left;
            this.btnPresentationWord.Image = Images.page_white_word;
            this.btnPresentationWord.ImeMode = ImeMode.NoControl;
            this.btnPresentationWord.Location = new Point(8, 8);
            this.btnPresentationWord.Margin = new Padding(3, 0, 3, 0);
            this.btnPresentationWord.Name = "btnPresentationWord";
            this.btnPresentationWord.Size = new Size(189, 24);
            this.btnPresentationWord.TabIndex = 5;
            this.btnPresentationWord.Text = "@cc{gbxPresentationExport}";
            this.btnPresentationWord.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPresentationWord.UseVisualStyleBackColor = true;
            this.btnPresentationWord.Click += new EventHandler(this.btnPresentationWord_Click);
            this.btnPresentationPdf.Anchor = AnchorStyles.Left;
            this.btnPresentationPdf.Image = Images.page_white_acrobat;
            this.btnPresentationPdf.ImeMode = ImeMode.NoControl;
            this.btnPresentationPdf.Location = new Point(8, 38);
            this.btnPresentationPdf.Margin = new Padding(3, 0, 3, 0);
            this.btnPresentationPdf.Name = "btnPresentationPdf";
            this.btnPresentationPdf.Size = new Size(189, 24);
            this.btnPresentationPdf.TabIndex = 6;
            this.btnPresentationPdf.Text = "@cc{gbxPresentationExport}";
            this.btnPresentationPdf.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPresentationPdf.UseVisualStyleBackColor = true;
            this.btnPresentationPdf.Click += new EventHandler(this.btnPresentationPdf_Click);
            this.toolTip.AutomaticDelay = 300;
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 20;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tlpPresentation);
            base.Name = "ucPresentation";
            base.Size = new Size(1154, 665);
            base.Tag = "5";
            this.tlpPresentation.ResumeLayout(false);
            this.gbxPresentationPreview.ResumeLayout(false);
            this.gbxPresentationExportCsv.ResumeLayout(false);
            this.gbxPresentationExportCsv.PerformLayout();
            this.pnlPresentationOptions.ResumeLayout(false);
            this.gbxPresentationOptions.ResumeLayout(false);
            this.tlpPresentationOptions.ResumeLayout(false);
            this.tlpPresentationOptions.PerformLayout();
            this.gbxPreviewControls.ResumeLayout(false);
            this.tlpPresentationPreview.ResumeLayout(false);
            this.tlpPresentationPreview.PerformLayout();
            this.gbxPresentationExport.ResumeLayout(false);
            this.tlpPresentationExport.ResumeLayout(false);
            this.tlpPresentationExport.PerformLayout();
            base.ResumeLayout(false);
        }
        #endregion
    }
}
