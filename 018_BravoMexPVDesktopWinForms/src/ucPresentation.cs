/*
 * Drives a report page that shows a PDF preview of the project presentation, exports it as Word or
 * PDF, exports simulation results as CSV on a background worker, prints the preview and opens 3D
 * planning PDFs. LoadPage calls LoadUiParams, which reads settings and file presence, rebuilds the
 * presenter when simulation results exist, fills the language list and, if automatic preview is
 * on, queues UpdatePreviewFiles. Preview and export both go through CreateReport, which runs the
 * presenter's report creation through UIBackgroundWorker with the chosen document config and
 * culture and hands back a file path. While LoadUiParams fills controls, _settingParameters is
 * true, so the change handlers neither write settings nor rebuild the preview. The PDF viewer, its
 * document and the presenter are released when the control's Disposed event fires.
 */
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
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.GUI.Helper;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using PdfiumViewer;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.PV.GUI.Compositors.ProjectReport;
using BravoMex.PV.GUI.Forms;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.Infrastructure.Resources.Properties;
using UIBackgroundWorker = BravoMex.Infrastructure.Common.GUI.Helper.UIBackgroundWorker;

namespace BravoMex.PV.Desktop.WinForms
{
  public class ucPresentation : Page
  {
    #region private fields

    /// <summary>
    /// Null when no simulation results exist (see RecreatePresenter); CreateReport uses it without
    /// a null check, so report creation must only run when results exist, which LoadUiParams backs
    /// by disabling the groups otherwise.
    /// </summary>
    private PresentationPresenter _presenter;
    /// <summary>
    /// Holds the selected report language name; an empty value makes GetSelectedCultureInfo fall
    /// back to the current UI culture.
    /// </summary>
    private readonly PresentationLanguage _language;

    /// <summary>
    /// Created in InitializePdfViewer and placed inside pnlViewer, so it can only exist after
    /// InitializeComponent has built that panel.
    /// </summary>
    private PdfViewer _pdfviewer;
    /// <summary>
    /// Replaced by a new form on each CSV export; the worker's progress and completion handlers act
    /// on whichever form is stored here at that moment.
    /// </summary>
    private FormProgress _progressForm;

    /// <summary>
    /// Paths of the .pdf files found in the 3D visualisation directory during the last
    /// LoadUiParams; stays null when that directory does not exist.
    /// </summary>
    private List<string> _visu3dFiles;
    /// <summary>
    /// True while LoadUiParams sets control values; each change handler returns early while it is
    /// set, so programmatic updates don't persist settings or regenerate the preview.
    /// </summary>
    private bool _settingParameters;

    // Used, if the results should be exported
    private BackgroundWorker _exportWorker;
    /// <summary>
    /// Target path and day mode are handed to the background export through these fields because
    /// DoWork is started without an argument; both are set just before RunWorkerAsync.
    /// </summary>
    private string _csvFileName;
    private bool _exportAllDays;

    #endregion

    //*****************************************************************************************************************
    #region public methods

    public ucPresentation(string caption)
      : base(caption)
    {
      // This worker has no handlers attached; SaveCsvHourlyResults replaces it with a configured
      // worker for each export.
      _exportWorker = new BackgroundWorker();

      // Must run before InitializePdfViewer and UpdateResources, since both use controls created
      // here.
      InitializeComponent();
      _progressForm = new FormProgress(Resources.RS_ExportiereCsvDatei);
      _language = new PresentationLanguage();

      InitializePdfViewer();

      UpdateResources();

      // The handler writes the selected config id back into the report model; during LoadUiParams
      // it is skipped because _settingParameters is set.
      docConfigSelection.SelectedIndexChanged += OnSelectedDocumentConfigIndexChanged;

      Disposed += DisposeResources;
    }

    private void DisposeResources(object sender, EventArgs e)
    {
      // The document is disposed before the viewer so the loaded PDF is released along with the
      // control.
      _pdfviewer?.Document?.Dispose();
      _pdfviewer?.Dispose();
      _presenter?.Dispose();
    }

    /// <summary>
    /// Übersetzt die Benutzeroberfläche in die aktuelle UI-Sprache.
    /// </summary>
    private void UpdateResources()
    {
      grpSimResults.Text = Resources.RS_Simulationsergebnisse;
      
      grpPreview.Text = Resources.RS_Vorschau;
      btnShow.Text = Resources.RS_Anzeigen;
      chkAutoView.Text = Resources.RS_AutomatischAnzeigen;
      btnPrint.Text = Resources.RS_Drucken;

      grpOptions.Text = Resources.RS_Optionen;
      lblLanguage.Text = Resources.RS_SpracheImDokument + ":";
      lnkMoreOptions.Text = Resources.RS_WeitereOptionen;
      lblReportDocumentConfig.Text = Resources.RS_Dokumentvorlage;

      grpDisplay.Text = Resources.RS_Anzeige;
      grpExport.Text = Resources.RS_Exportieren;

      btnWord.Text = Resources.RS_Exportieren;
      btnPdf.Text = Resources.RS_Exportieren;
      chkReopen.Text = Resources.RS_DateiNachExportOeffnen;

      // The format argument is the number of available report languages.
      var tooltipText = string.Format(Resources.RS_WaehlenSieAus_Sprachen, ProgramManagement.Language.ReportLanguages.Count);
      toolTip.SetToolTip(cbLanguage, tooltipText);
      toolTip.SetToolTip(lblLanguage, tooltipText);

      btnSimResultsHourly.Text = Resources.RS_Stundenwerte;
      btnSimResultsMinut.Text = Resources.RS_Minutenwerte;

      var content = Resources.RS_HourlySimResults;
      // The {LINK_START} placeholder in the resource text is replaced by a link tag before the
      // formatted label displays it.
      content = content.Replace("{LINK_START}", @"<link=http://www.pv-planner.example>");
      lnkWarning.Value = content;
      lnkOptions.Text = Resources.RS_Optionen;

      btn3dPlanning.Text = Resources.RS_GestellsystemPDFAnzeigen;
    }

    public void InitializePdfViewer()
    {
      // The toolbar is hidden and best-fit zoom is used so the page fills the preview panel; any
      // earlier content of pnlViewer is cleared before the viewer is added.
      _pdfviewer = new PdfViewer();
      _pdfviewer.ShowToolbar = false;
      _pdfviewer.ZoomMode = PdfViewerZoomMode.FitBest;
      _pdfviewer.Dock = DockStyle.Fill;

      pnlViewer.Controls.Clear();
      pnlViewer.Controls.Add(_pdfviewer);
    }

    /// <summary>
    /// Lädt einmalig bei Aufruf der Seite (ucPresentation) die erforderlichen Daten bzw setzt diese.
    /// </summary>
    public override void LoadPage()
    {
      base.LoadPage();

      LoadUiParams();
    }

    /// <summary>
    /// Initialisiert die Anzeige des Presentations-Form. Einige Oberflächenelemente werden 
    /// an Voraussetzungen angepasst
    /// </summary>
    private void LoadUiParams()
    {
      _settingParameters = true;
      // Results count as present when the simulation model string is non-empty; this decides both
      // whether the groups are enabled and whether a presenter exists.
      var appropriateDataFound = !string.IsNullOrEmpty(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString);

      ResetPdfViewer();
      chkAutoView.Checked = ProgramManagement.Ini.Report.ShowPreviewAutomatically;
      btnShow.Enabled = !ProgramManagement.Ini.Report.ShowPreviewAutomatically;
      chkReopen.Checked = ProgramManagement.Ini.Report.OpenFileAfterExport;

      // Gruppen 
      grpPreview.Enabled = appropriateDataFound;
      grpOptions.Enabled = appropriateDataFound;
      grpExport.Enabled = appropriateDataFound;
      grpDisplay.Enabled = appropriateDataFound;

      // Runs on every load, so a page visit always works with a newly created presenter or none at
      // all.
      RecreatePresenter(appropriateDataFound);

      docConfigSelection.Init(ProjectController.ProjectModel.ReportModel);
      
      SetHourlyExportOptions();
      
      // load languages into combobox
      cbLanguage.Items.Clear();
      // Filling the items can raise SelectedIndexChanged; cbLanguage_SelectedValueChanged ignores
      // it because _settingParameters is set.
      foreach (ValueListItem item in _language.PossibleLanguages.ValueListItems)
      {
        cbLanguage.Items.Add(item);
      }

      // select currently set language
      foreach (var itm in cbLanguage.Items.Cast<ValueListItem>().Where(itm => itm.DataValue.ToString() == _language.SelectedLanguage))
      {
        cbLanguage.SelectedItem = itm;
      }

      // Depends on SetHourlyExportOptions having run: the warning link and the simulation button
      // appear only when hourly export is unavailable, the options link only when it is available.
      lnkWarning.Visible = !btnSimResultsHourly.Enabled;
      lnkOptions.Visible = btnSimResultsHourly.Enabled;
      btnHome.Visible = !btnSimResultsHourly.Enabled;
      btnHome.Text = Resources.RS_Simulation;

      if (chkAutoView.Checked)
      {
        // The preview is queued, not built here, so it runs after this method has finished and
        // _settingParameters is false again.
        PerformAutoView();
      }

      // Load presentations 3d
      var visu3dFilesExist = false;
      if (Directory.Exists(ProgramManagement.Paths.Visu3dDirPath))
      {
        // The extension is lowercased before comparing, so ".PDF" files are included as well.
        _visu3dFiles = Directory.GetFiles(ProgramManagement.Paths.Visu3dDirPath)
          .Where(x => Path.GetExtension(x).ToLower() == ".pdf").ToList();
        visu3dFilesExist = _visu3dFiles.Count > 0;
      }
      btn3dPlanning.Visible = visu3dFilesExist;
      var row = tlpMain.GetRow(btn3dPlanning);
      // Without 3D files the row holding btn3dPlanning collapses to 0 and the export group shrinks
      // from 144 to 114, which removes exactly that 30-pixel row.
      tlpMain.RowStyles[row].Height = visu3dFilesExist ? 30 : 0;
      grpExport.Height = visu3dFilesExist ? 144 : 114;

      _settingParameters = false;
    }

    #endregion

    //*****************************************************************************************************************
    #region private functions

    private void PerformAutoView()
    {
      // Page is inactive, so UI-Updates will be performed after page is loaded
      BeginInvoke(new Action(UpdatePreviewFiles));
    }

    /// <summary>
    /// Disposes the current presenter and creates a new one only when b is true; otherwise
    /// _presenter stays null.
    /// </summary>
    private void RecreatePresenter(bool b)
    {
      _presenter?.Dispose();

      _presenter = null;
      _presenter = b
          ? new PresentationPresenter()
          : null;
    }

    /// <summary>
    /// Beim Laden und Ändern der Stunden werden die Buttons visible/invisible gesetzt
    /// </summary>
    private void SetHourlyExportOptions()
    {
      // Minute values are looked up beside the hourly file with "_min" appended. Traced cases:
      // only hourly present gives an enabled hourly button and a hidden minute button; both
      // present shows both; only the minute file present enables hourly and hides minute; neither
      // present disables hourly.
      var hourlyPath = ProgramManagement.Paths.SimResultsHourlyPath;
      var minutePath = ProgramManagement.Paths.SimResultsHourlyPath + "_min";
      var isOpenMode = System.IO.File.Exists(minutePath);
      btnSimResultsMinut.Visible = isOpenMode && File.Exists(hourlyPath);
      btnSimResultsHourly.Enabled = (File.Exists(hourlyPath) && !isOpenMode) ||
        (isOpenMode && File.Exists(minutePath));
    }

    /// <summary>
    /// Uses the project file name without extension; for an unsaved project the project title
    /// passed through FileFunctions.AdjustPath is used, and the resource default title when that is
    /// empty.
    /// </summary>
    private static string GetReportFilename()
    {
      if (!string.IsNullOrEmpty(ProjectController.FileName))
      {
        return Path.GetFileNameWithoutExtension(ProjectController.FileName);
      }

      var projektTitel = FileFunctions.AdjustPath(ProjectController.ProjectModel.ProjectInfoModel.Data.Projekttitel.Value);
      return string.IsNullOrEmpty(projektTitel) ? Resources.RS_Projekttitel : projektTitel;
    }

    private void SaveCsvHourlyResults(bool exportAllDays)
    {
      var filename = GetReportFilename();

      var filter = Resources.RS_CSVoderAlleDateien;
      if (filter.Equals("CSV|*.csv|Alle Dateyen|*.*"))
      {
        filter = "CSV|*.csv|Alle Dateien|*.*";
      }

      var dialog = FileDialogFactory.GetSaveFileDialog(filter, filename);
      // Cancelling the dialog ends here without starting an export.
      if (dialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      try
      {
        // A fresh worker per export, so each worker has its handlers attached exactly once.
        _exportWorker = new BackgroundWorker { WorkerReportsProgress = true };
        _exportWorker.DoWork += ExportBackgroundWorker_DoWork;
        _exportWorker.ProgressChanged += ExportBackgroundWorker_ProgressChanged;
        _exportWorker.RunWorkerCompleted += background_RunWorkerCompleted;

        _csvFileName = dialog.FileName;
        _exportAllDays = exportAllDays;
        // The worker starts before the progress form is created, but ProgressChanged is delivered
        // on the UI thread, which is still busy in this method, so _progressForm is already the
        // new form when the first progress arrives.
        _exportWorker.RunWorkerAsync();

        _progressForm = new FormProgress(Resources.RS_ExportiereCsvDaten);
        _progressForm.Show();
      }
      catch
      {
        // Only failures while setting up and starting the worker land here; errors in the export
        // itself arrive in background_RunWorkerCompleted through e.Error.
        MessageBox.Show(string.Format(Resources.RS_KonnteDateiNichtSpeichern, dialog.FileName));
      }
    }

    /// <summary>
    /// Runs on the worker thread; the controller gets the worker so it can report progress, and the
    /// export options are copied from the ini export settings into a new ExportOptions instance.
    /// _exportAllDays is true from the hourly button and false from the minute button.
    /// </summary>
    private void ExportBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      var resultsToFileWriteController = new ResultsToFileWriteController();
      resultsToFileWriteController.SetBackGroundWorker(sender as BackgroundWorker);

      var options = new ExportOptions();
      ProgramManagement.Ini.Export.CopyTo(options);

      resultsToFileWriteController.WriteResultsToFile(
          _csvFileName,
          options,
          _exportAllDays,
          ProgramManagement.Paths.SimResultsHourlyPath);
    }

    private void ExportBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      _progressForm.SetProgress(e.ProgressPercentage);
    }

    private void background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Marks the close as made by code before closing the form; it runs for success and failure
      // alike.
      _progressForm.ProgrammaticClose = true;
      _progressForm.Close();

      if (e.Error != null)
      {
        AlsavexLoggingConfiguration.GetLogger<ucPresentation>().Error("csv export to " + _csvFileName + " failed", e.Error);
        MessageBox.Show(string.Format(Resources.RS_KonnteDateiNichtSpeichern, _csvFileName));
      }
    }

    #region report creation

    /// <summary>
    /// Erzeugt und zeigt die Vorschau an.
    /// </summary>
    private void UpdatePreviewFiles()
    {
      // The preview is cleared first, so missing results or a failed creation leave an empty
      // viewer with printing disabled.
      ResetPdfViewer();

      // data should be exists
      if (string.IsNullOrEmpty(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString))
      {
        return;
      }

      string reportPath;
      // CreateReport returns false on cancellation or error, in which case nothing is loaded.
      if (CreateReport(ReportCreator.ReportMode.Preview, out reportPath))
      {
        LoadPreviewFile(reportPath);
      }
    }

    private void LoadPreviewFile(string reportPath)
    {
      if (System.IO.File.Exists(reportPath))
      {
        // The old document is disposed and the renderer hidden while its bitmaps are dropped and
        // the new file loaded, then shown again; printing is enabled only after a successful load,
        // and a missing file leaves the viewer reset.
        _pdfviewer.Document?.Dispose();
        _pdfviewer.Renderer.Visible = false;
        _pdfviewer.Renderer.DisposeBitmaps();
        _pdfviewer.Document = PdfDocument.Load(reportPath);
        _pdfviewer.Renderer.Visible = true;
        btnPrint.Enabled = true;
      }
    }

    /// <summary>
    /// löscht die PDFViewer-Vorschau.
    /// </summary>
    private void ResetPdfViewer()
    {
      // Hides the renderer and disables printing; LoadPreviewFile is the only place that turns
      // both back on.
      _pdfviewer.Document?.Dispose();
      _pdfviewer.Renderer.Visible = false;
      btnPrint.Enabled = false;
    }

    /// <summary>
    /// Erzeugt die Präsentation anhand der gegebenen Optionen.
    /// </summary>
    private bool CreateReport(ReportCreator.ReportMode mode, out string reportPath)
    {
      var selectedDocumentConfigId = docConfigSelection.SelectedDocumentConfigId;
      reportPath = null;

      // Clears errors from an earlier run so the model holds only this run's errors.
      ProjectController.ProjectModel.ReportModel.ReportCreationErrors.Clear();

      var culture = GetSelectedCultureInfo();
      var settings = new UIBackgroundWorkerSettings(
          GetReportCreationStatusLabel(mode),
          this,
          _presenter.ProgressReporter);

      try
      {
        var reportDocumentConfig =
            ProjectController.ProjectModel.ReportModel.Data.DocumentConfigCollection[selectedDocumentConfigId];
        // UIBackgroundWorker.DoWork runs the presenter's CreateReport with the status label and
        // the presenter's progress reporter and passes back the path of the created file.
        reportPath = UIBackgroundWorker.DoWork(
            settings,
            cancellationToken => _presenter.CreateReport(
                reportDocumentConfig.Data,
                mode,
                culture,
                cancellationToken));
        ProjectController.ProjectModel.ReportModel.ReportCreationFailed = false;

        // Cancellation skips this and returns false without marking a failure or showing a
        // message.
        return true;
      }
      catch (OperationCanceledException)
      {
        // Nothing special to do here
      }
      catch (Exception e)
      {
        // Other errors mark report creation as failed and are shown to the user together with the
        // exception.
        ProjectController.ProjectModel.ReportModel.ReportCreationFailed = true;
        ProgramManagement.ShowErrorWithMantisReporting(Resources.RS_DiePraesentationKannNichtErzeugtWerden, e);
      }
      finally
      {
        // Collected errors are sent in every outcome, including success and cancellation.
        ErrorController.Instance.CollectErrorsAndSend();
      }

      return false;
    }

    private string GetReportCreationStatusLabel(ReportCreator.ReportMode mode)
    {
      // For Preview the result is the presentation caption, ": ", the preview text and "..."; any
      // mode besides the three cases throws.
      var label = Resources.RS_Presentation + ": ";
      switch (mode)
      {
        case ReportCreator.ReportMode.Preview:
          label += Resources.RS_VorschauWirdErstellt;
          break;
        case ReportCreator.ReportMode.Word:
          label += Resources.RS_WordDateiWirdErstellt;
          break;
        case ReportCreator.ReportMode.PDF:
          label += Resources.RS_PDFDateiWirdErstellt;
          break;
        default:
          throw new ArgumentOutOfRangeException();
      }
      label += "...";
      return label;
    }

    private void _btnOpenSimulationResults_Click(object sender, EventArgs e)
    {
      // The hourly button exports with exportAllDays true, the minute button below with false.
      new StatisticsTracker().TrackView("ucPresentation.hourlyResults.Click");
      SaveCsvHourlyResults(true);
    }

    private void btnSimResultsMinut_Click(object sender, EventArgs e)
    {
      new StatisticsTracker().TrackView("ucPresentation.minuteResults.Click");
      SaveCsvHourlyResults(false);
    }

    private void linkLabelParameter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Only an OK result reloads the page parameters, which also rebuilds the presenter and, with
      // automatic preview on, the preview.
      using (var resultsParamForm = new FormParameter(OptionsGroup.Inst.Projektbericht, true))
      {
        if (resultsParamForm.ShowDialog() == DialogResult.OK)
        {
          LoadUiParams();
        }
      }
    }

    private void btnTextDoc_Click(object sender, EventArgs e)
    {
      CreateAndDisplayReport(ReportCreator.ReportMode.Word);
    }

    private void btnPdf_Click(object sender, EventArgs e)
    {
      CreateAndDisplayReport(ReportCreator.ReportMode.PDF);
    }

    private void CreateAndDisplayReport(ReportCreator.ReportMode mode)
    {
      // In a test version the export stops before any dialog is shown; btnPrint_Click applies the
      // same check.
      if (ProgramManagement.Lm.IsTestVersion)
      {
        MessageBox.Show(
            Resources.RS_InTestversionNichtVerfügbar,
            Resources.RS_Information,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information);
        return;
      }

      var filename = GetReportFilename();

      var filter = string.Empty;
      switch (mode)
      {
        case ReportCreator.ReportMode.Word:
          filter = FileDialogFilter.DocxFile;
          // The extension is appended to the base name, so a project file named Roof gives a
          // suggested name of Roof.docx.
          filename += ".docx";
          break;
        case ReportCreator.ReportMode.PDF:
          filter = FileDialogFilter.PdfFile;
          filename += ".pdf";
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
      }

      var destinationFilename = ShowSaveFileDialog(filter, filename);
      if (string.IsNullOrEmpty(destinationFilename))
      {
        return;
      }

      new StatisticsTracker().TrackView("ucPresentation.report.Click");

      string reportPath;
      // The report is built at the path CreateReport returns and then copied to the chosen
      // destination; on failure nothing is copied.
      if (!CreateReport(mode, out reportPath))
      {
        return;
      }

      try
      {
        // The copy overwrites an existing destination and is handed to Retry.Do with a 200 ms
        // interval and a count of 3.
        Retry.Do(() => File.Copy(reportPath, destinationFilename, true), TimeSpan.FromMilliseconds(200), 3);
      }
      catch (Exception ex)
      {
        AlsavexLoggingConfiguration.GetLogger<ucPresentation>().Error(
            $"file {destinationFilename} can not be copied, maybe it is used by another process; HResult: {ex.HResult}",
            ex);
        AlsavexMessageBox.Show(this, Resources.RSNochmalSpeichern, Resources.RS_Fehler, MessageBoxButtons.OK,
            MessageBoxIcon.Error);
        return;
      }

      if (chkReopen.Checked)
      {
        try
        {
          // Opens the exported file with its associated program; a Win32Exception is logged and
          // reported as a corrupt file.
          Process.Start(destinationFilename);
        }
        catch (Win32Exception e)
        {
          // has missed program for file
          AlsavexLoggingConfiguration.GetLogger<ucPresentation>().Error("corrupt file: " + destinationFilename + " could not be opened", e);

          var error = string.Format(Resources.RS_DateiKorrupt, destinationFilename);
          AlsavexMessageBox.Show(this, error, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Returns null on cancel, which CreateAndDisplayReport treats as an abort.
    /// </summary>
    private string ShowSaveFileDialog(string filter, string filename)
    {
      var dialog = FileDialogFactory.GetSaveFileDialog(filter, filename);
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        return dialog.FileName;
      }
      return null;
    }

    #endregion

    private void linkLabelSimulationResultsOptions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (var resultsParamFilter = new FormParameter(OptionsGroup.Inst.Simulationsergebnisse, true))
      {
        resultsParamFilter.ShowDialog();
      }
    }

    private void btnOpenSimResultPath2_Click(object sender, EventArgs e)
    {
      // Clearing both model strings makes the results count as absent before the navigation call.
      ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
      ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = "";
      FormMain.Presenter.GoToPresentationPage();
    }

    /// <summary>
    /// Opens the same options dialog as lnkOptions; the page is not reloaded afterwards.
    /// </summary>
    private void linkedLabelSimulationResultsOptions_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
    {
      using (var resultsParamFilter = new FormParameter(OptionsGroup.Inst.Simulationsergebnisse, true))
      {
        resultsParamFilter.ShowDialog();
      }
    }

    private void cbLanguage_SelectedValueChanged(object sender, EventArgs e)
    {
      if (_settingParameters)
      {
        return;
      }
      // Stores the chosen language, then rebuilds the preview when automatic preview is on, or
      // clears it so no preview in the old language remains.
      _language.SelectedLanguage = ((ValueListItem)cbLanguage.SelectedItem).DataValue.ToString();

      if (chkAutoView.Checked)
      {
        UpdatePreviewFiles();
      }
      else
      {
        ResetPdfViewer();
      }
    }

    private void OnSelectedDocumentConfigIndexChanged(object sender, EventArgs e)
    {
      if (_settingParameters)
      {
        return;
      }

      // Persists the chosen config in the report model so later report creation and reloads use
      // it.
      ProjectController.ProjectModel.ReportModel.Data.SelectedDocumentConfigId = docConfigSelection.SelectedDocumentConfigId;

      if (chkAutoView.Checked)
      {
        UpdatePreviewFiles();
      }
      else
      {
        ResetPdfViewer();
      }
    }

    /// <summary>
    /// Automatische Präsentationsgenerierung.
    /// </summary>
    private void chkAutoView_CheckedChanged(object sender, EventArgs e)
    {
      if (_settingParameters)
      {
        return;
      }
      // The Show button is enabled only while automatic preview is off, and the choice is saved to
      // the ini report settings.
      btnShow.Enabled = !chkAutoView.Checked;
      ProgramManagement.Ini.Report.ShowPreviewAutomatically = chkAutoView.Checked;

      if (chkAutoView.Checked)
      {
        UpdatePreviewFiles();
      }
    }

    private void btnShow_Click(object sender, EventArgs e)
    {
      UpdatePreviewFiles();
    }

    private void ckReopen_CheckedChanged(object sender, EventArgs e)
    {
      if (_settingParameters)
      {
        return;
      }

      ProgramManagement.Ini.Report.OpenFileAfterExport = chkReopen.Checked;
    }

    private void btnPrint_Click(object sender, EventArgs e)
    {
      // Printing needs a loaded preview document.
      if (_pdfviewer.Document == null)
        return;

      if (ProgramManagement.Lm.IsTestVersion)
      {
        MessageBox.Show(
            Resources.RS_InTestversionNichtVerfügbar,
            Resources.RS_Information,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information);
        return;
      }

      var pdf = _pdfviewer.Document;
      using (var document = pdf.CreatePrintDocument())
      using (var dialog = new PrintDialog())
      {
        dialog.Document = document;
        dialog.AllowSomePages = true;
        dialog.AllowPrintToFile = false;
        // The page range starts as the whole document, e.g. 1 to 12 for a 12-page preview.
        dialog.Document.PrinterSettings.FromPage = 1;
        dialog.Document.PrinterSettings.ToPage = pdf.PageCount;

        if (dialog.ShowDialog() == DialogResult.OK)
        {
          try
          {
            // Nothing is printed when the chosen first page lies beyond the last page.
            if (dialog.Document.PrinterSettings.FromPage <= pdf.PageCount)
            {
              dialog.Document.Print();
            }
          }
          catch (Exception)
          {
            // keinen Dokumentinhalte loggen, Siehe MAN - 1286
          }
        }
      }
    }

    private void btnVisu3dPlanning(object sender, EventArgs e)
    {
      if (_visu3dFiles == null || _visu3dFiles.Count == 0)
      {
        return;
      }
      // Each file is opened on its own; a failure is logged and shown, and the loop goes on with
      // the next file.
      foreach (var file in _visu3dFiles)
      {
        try
        {
          Process.Start(file);
        }
        catch (Win32Exception ex)
        {
          AlsavexLoggingConfiguration.GetLogger<ucPresentation>().Error("corrupt file: " + file + " could not be opened", ex);

          var error = string.Format(Resources.RS_DateiKorrupt, file);
          AlsavexMessageBox.Show(this, error, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private CultureInfo GetSelectedCultureInfo()
    {
      // An empty selection falls back to the current UI culture; otherwise
      // CultureInfo.GetCultureInfo is used, which throws for a name it does not know.
      if (_language.SelectedLanguage == string.Empty)
      {
        return Thread.CurrentThread.CurrentUICulture;
      }
      return CultureInfo.GetCultureInfo(_language.SelectedLanguage);
    }

    #endregion private functions

    //*****************************************************************************************************************
    #region component designer

    private IContainer components;
    private TableLayoutPanel tlpPage;
    private LinkLabel lnkMoreOptions;
    private LinkLabel lnkOptions;
    private Button btnHome;
    private Button btnWord;
    private Button btnPdf;
    private Button btnSimResultsMinut;
    private Button btnSimResultsHourly;
    private UltraFormattedLinkLabel lnkWarning;
    private ComboBox cbLanguage;
    private Label lblLanguage;
    private AlsavexGroupBox grpExport;
    private AlsavexGroupBox grpOptions;
    private TableLayoutPanel tlpOptions;
    private AlsavexGroupBox grpDisplay;
    private Panel pnlViewer;
    private TableLayoutPanel tlpMain;
    private CheckBox chkReopen;
    private AlsavexGroupBox grpSimResults;
    private CheckBox chkAutoView;
    private Button btnShow;
    private AlsavexGroupBox grpPreview;
    private TableLayoutPanel tlpPreview;
    private Button btnPrint;
    private Panel pnlLeft;
    private System.Windows.Forms.ToolTip toolTip;
    private ucReportDocumentConfigSelection docConfigSelection;
    private Label lblReportDocumentConfig;
    private Button btn3dPlanning;

    /// <summary>
    /// Disposes only designer components; the viewer, document and presenter are released by
    /// DisposeResources through the Disposed event.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: tlpPage has a fixed 220-pixel left column holding the options, preview
    /// and export groups and a stretching column with the viewer, and in tlpMain row 3 holds
    /// btn3dPlanning, the row LoadUiParams collapses when no 3D files exist.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      var appearance1 = new Infragistics.Win.Appearance();
      var appearance2 = new Infragistics.Win.Appearance();
      var resources = new ComponentResourceManager(typeof(ucPresentation));
      tlpPage = new TableLayoutPanel();
      grpDisplay = new AlsavexGroupBox();
      pnlViewer = new Panel();
      grpSimResults = new AlsavexGroupBox();
      btnHome = new Button();
      btnSimResultsMinut = new Button();
      lnkOptions = new LinkLabel();
      btnSimResultsHourly = new Button();
      lnkWarning = new UltraFormattedLinkLabel();
      pnlLeft = new Panel();
      grpOptions = new AlsavexGroupBox();
      tlpOptions = new TableLayoutPanel();
      lnkMoreOptions = new LinkLabel();
      cbLanguage = new ComboBox();
      lblLanguage = new Label();
      docConfigSelection = new ucReportDocumentConfigSelection();
      lblReportDocumentConfig = new Label();
      grpPreview = new AlsavexGroupBox();
      tlpPreview = new TableLayoutPanel();
      btnPrint = new Button();
      btnShow = new Button();
      chkAutoView = new CheckBox();
      grpExport = new AlsavexGroupBox();
      tlpMain = new TableLayoutPanel();
      chkReopen = new CheckBox();
      btnWord = new Button();
      btnPdf = new Button();
      toolTip = new System.Windows.Forms.ToolTip(components);
      btn3dPlanning = new Button();
      tlpPage.SuspendLayout();
      grpDisplay.SuspendLayout();
      grpSimResults.SuspendLayout();
      pnlLeft.SuspendLayout();
      grpOptions.SuspendLayout();
      tlpOptions.SuspendLayout();
      grpPreview.SuspendLayout();
      tlpPreview.SuspendLayout();
      grpExport.SuspendLayout();
      tlpMain.SuspendLayout();
      SuspendLayout();
      // 
      // tlpPage
      // 
      tlpPage.ColumnCount = 5;
      tlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      tlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
      tlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 12F));
      tlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpPage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
      tlpPage.Controls.Add(grpDisplay, 3, 2);
      tlpPage.Controls.Add(grpSimResults, 1, 5);
      tlpPage.Controls.Add(pnlLeft, 1, 2);
      tlpPage.Dock = DockStyle.Fill;
      tlpPage.Location = new Point(0, 0);
      tlpPage.Name = "tlpPage";
      tlpPage.RowCount = 7;
      tlpPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
      tlpPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      tlpPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 160F));
      tlpPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 160F));
      tlpPage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 170F));
      tlpPage.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
      tlpPage.Size = new Size(1154, 665);
      tlpPage.TabIndex = 1;
      // 
      // grpDisplay
      // 
      grpDisplay.BackColor = SystemColors.Control;
      grpDisplay.Controls.Add(pnlViewer);
      grpDisplay.Dock = DockStyle.Fill;
      grpDisplay.Location = new Point(245, 47);
      grpDisplay.Name = "grpDisplay";
      tlpPage.SetRowSpan(grpDisplay, 4);
      grpDisplay.Size = new Size(896, 605);
      grpDisplay.TabIndex = 8;
      grpDisplay.TabStop = false;
      grpDisplay.Text = "grpDisplay";
      // 
      // pnlViewer
      // 
      pnlViewer.Dock = DockStyle.Fill;
      pnlViewer.Location = new Point(3, 16);
      pnlViewer.Name = "pnlViewer";
      pnlViewer.Size = new Size(890, 586);
      pnlViewer.TabIndex = 60;
      // 
      // grpSimResults
      // 
      grpSimResults.Controls.Add(btnHome);
      grpSimResults.Controls.Add(btnSimResultsMinut);
      grpSimResults.Controls.Add(lnkOptions);
      grpSimResults.Controls.Add(btnSimResultsHourly);
      grpSimResults.Controls.Add(lnkWarning);
      grpSimResults.Dock = DockStyle.Fill;
      grpSimResults.Location = new Point(13, 488);
      grpSimResults.Name = "grpSimResults";
      grpSimResults.Size = new Size(214, 164);
      grpSimResults.TabIndex = 20;
      grpSimResults.TabStop = false;
      grpSimResults.Text = "grpSimResults";
      // 
      // btnHome
      // 
      btnHome.ImeMode = ImeMode.NoControl;
      btnHome.Location = new Point(11, 134);
      btnHome.Name = "btnHome";
      btnHome.Size = new Size(189, 24);
      btnHome.TabIndex = 10;
      btnHome.Text = "btnHome";
      btnHome.UseVisualStyleBackColor = true;
      btnHome.Click += btnOpenSimResultPath2_Click;
      // 
      // btnSimResultsMinut
      // 
      btnSimResultsMinut.Image = Images.page_white_excel;
      btnSimResultsMinut.ImeMode = ImeMode.NoControl;
      btnSimResultsMinut.Location = new Point(11, 51);
      btnSimResultsMinut.Name = "btnSimResultsMinut";
      btnSimResultsMinut.Size = new Size(189, 26);
      btnSimResultsMinut.TabIndex = 9;
      btnSimResultsMinut.Text = "btnSimResultsMinut";
      btnSimResultsMinut.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnSimResultsMinut.UseVisualStyleBackColor = true;
      btnSimResultsMinut.Click += btnSimResultsMinut_Click;
      // 
      // lnkOptions
      // 
      lnkOptions.AutoSize = true;
      lnkOptions.ImeMode = ImeMode.NoControl;
      lnkOptions.Location = new Point(12, 83);
      lnkOptions.Name = "lnkOptions";
      lnkOptions.Size = new Size(50, 13);
      lnkOptions.TabIndex = 13;
      lnkOptions.TabStop = true;
      lnkOptions.Text = "lnkOptions";
      lnkOptions.LinkClicked += linkLabelSimulationResultsOptions_LinkClicked;
      // 
      // btnSimResultsHourly
      // 
      btnSimResultsHourly.Image = Images.page_white_excel;
      btnSimResultsHourly.ImeMode = ImeMode.NoControl;
      btnSimResultsHourly.Location = new Point(11, 19);
      btnSimResultsHourly.Name = "btnSimResultsHourly";
      btnSimResultsHourly.Size = new Size(189, 26);
      btnSimResultsHourly.TabIndex = 8;
      btnSimResultsHourly.Text = "btnSimResultsHourly";
      btnSimResultsHourly.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnSimResultsHourly.UseVisualStyleBackColor = true;
      btnSimResultsHourly.Click += _btnOpenSimulationResults_Click;
      // 
      // lnkWarning
      // 
      appearance1.FontData.BoldAsString = "False";
      appearance1.FontData.ItalicAsString = "False";
      appearance1.FontData.Name = "Microsoft Sans Serif";
      appearance1.FontData.SizeInPoints = 8F;
      appearance1.FontData.StrikeoutAsString = "False";
      appearance1.FontData.UnderlineAsString = "False";
      appearance1.ForeColor = SystemColors.ControlDarkDark;
      lnkWarning.Appearance = appearance1;
      appearance2.Cursor = Cursors.Hand;
      lnkWarning.HotTrackLinkAppearance = appearance2;
      lnkWarning.ImeMode = ImeMode.NoControl;
      lnkWarning.Location = new Point(6, 49);
      lnkWarning.Name = "lnkWarning";
      lnkWarning.Size = new Size(205, 99);
      lnkWarning.TabIndex = 11;
      lnkWarning.TabStop = true;
      lnkWarning.UnderlineLinks = UnderlineLink.Never;
      lnkWarning.Value = resources.GetString("lnkWarning.Value");
      lnkWarning.LinkClicked += linkedLabelSimulationResultsOptions_LinkClicked;
      // 
      // pnlLeft
      // 
      pnlLeft.AutoScroll = true;
      pnlLeft.AutoScrollMinSize = new Size(0, 400);
      pnlLeft.Controls.Add(grpOptions);
      pnlLeft.Controls.Add(grpPreview);
      pnlLeft.Controls.Add(grpExport);
      pnlLeft.Dock = DockStyle.Fill;
      pnlLeft.Location = new Point(10, 44);
      pnlLeft.Margin = new Padding(0);
      pnlLeft.Name = "pnlLeft";
      tlpPage.SetRowSpan(pnlLeft, 3);
      pnlLeft.Size = new Size(220, 441);
      pnlLeft.TabIndex = 102;
      // 
      // grpOptions
      // 
      grpOptions.Controls.Add(tlpOptions);
      grpOptions.Location = new Point(3, 3);
      grpOptions.Name = "grpOptions";
      grpOptions.Size = new Size(211, 142);
      grpOptions.TabIndex = 100;
      grpOptions.TabStop = false;
      grpOptions.Text = "grpOptions";
      // 
      // tlpOptions
      // 
      tlpOptions.ColumnCount = 3;
      tlpOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpOptions.Controls.Add(lnkMoreOptions, 1, 6);
      tlpOptions.Controls.Add(cbLanguage, 1, 4);
      tlpOptions.Controls.Add(lblLanguage, 1, 3);
      tlpOptions.Controls.Add(docConfigSelection, 1, 2);
      tlpOptions.Controls.Add(lblReportDocumentConfig, 1, 1);
      tlpOptions.Dock = DockStyle.Fill;
      tlpOptions.Location = new Point(3, 16);
      tlpOptions.Name = "tlpOptions";
      tlpOptions.RowCount = 8;
      tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
      tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 17F));
      tlpOptions.RowStyles.Add(new RowStyle());
      tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 17F));
      tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
      tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 6F));
      tlpOptions.RowStyles.Add(new RowStyle(SizeType.Absolute, 21F));
      tlpOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpOptions.Size = new Size(205, 123);
      tlpOptions.TabIndex = 0;
      // 
      // lnkMoreOptions
      // 
      lnkMoreOptions.AutoSize = true;
      lnkMoreOptions.Font = new Font("Microsoft Sans Serif", 8F);
      lnkMoreOptions.ImeMode = ImeMode.NoControl;
      lnkMoreOptions.Location = new Point(8, 101);
      lnkMoreOptions.Margin = new Padding(3);
      lnkMoreOptions.Name = "lnkMoreOptions";
      lnkMoreOptions.Size = new Size(107, 13);
      lnkMoreOptions.TabIndex = 2;
      lnkMoreOptions.TabStop = true;
      lnkMoreOptions.Text = "lnkMoreOptions";
      lnkMoreOptions.TextAlign = ContentAlignment.MiddleCenter;
      lnkMoreOptions.LinkClicked += linkLabelParameter_LinkClicked;
      // 
      // cbLanguage
      // 
      cbLanguage.FormattingEnabled = true;
      cbLanguage.Location = new Point(8, 68);
      cbLanguage.Name = "cbLanguage";
      cbLanguage.Size = new Size(189, 21);
      cbLanguage.TabIndex = 1;
      cbLanguage.SelectedIndexChanged += cbLanguage_SelectedValueChanged;
      // 
      // lblLanguage
      // 
      lblLanguage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lblLanguage.AutoSize = true;
      lblLanguage.ImeMode = ImeMode.NoControl;
      lblLanguage.Location = new Point(8, 52);
      lblLanguage.Name = "lblLanguage";
      lblLanguage.Size = new Size(125, 13);
      lblLanguage.TabIndex = 19;
      lblLanguage.Text = "lblLanguage";
      // 
      // docConfigSelection
      // 
      docConfigSelection.AutoSize = true;
      docConfigSelection.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      docConfigSelection.Location = new Point(8, 23);
      docConfigSelection.Margin = new Padding(3, 1, 3, 1);
      docConfigSelection.Name = "docConfigSelection";
      docConfigSelection.Size = new Size(189, 24);
      docConfigSelection.TabIndex = 20;
      // 
      // lblReportDocumentConfig
      // 
      lblReportDocumentConfig.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      lblReportDocumentConfig.AutoSize = true;
      lblReportDocumentConfig.Location = new Point(8, 9);
      lblReportDocumentConfig.Name = "lblReportDocumentConfig";
      lblReportDocumentConfig.Size = new Size(58, 13);
      lblReportDocumentConfig.TabIndex = 21;
      lblReportDocumentConfig.Text = "lblReportDocumentConfig";
      // 
      // grpPreview
      // 
      grpPreview.Controls.Add(tlpPreview);
      grpPreview.Location = new Point(3, 151);
      grpPreview.Name = "grpPreview";
      grpPreview.Size = new Size(211, 119);
      grpPreview.TabIndex = 101;
      grpPreview.TabStop = false;
      grpPreview.Text = "grpPreview";
      // 
      // tlpPreview
      // 
      tlpPreview.ColumnCount = 3;
      tlpPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpPreview.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpPreview.Controls.Add(btnPrint, 1, 4);
      tlpPreview.Controls.Add(btnShow, 1, 1);
      tlpPreview.Controls.Add(chkAutoView, 1, 2);
      tlpPreview.Dock = DockStyle.Fill;
      tlpPreview.Location = new Point(3, 16);
      tlpPreview.Name = "tlpPreview";
      tlpPreview.RowCount = 6;
      tlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
      tlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
      tlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
      tlpPreview.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tlpPreview.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpPreview.Size = new Size(205, 100);
      tlpPreview.TabIndex = 0;
      // 
      // btnPrint
      // 
      btnPrint.Anchor = AnchorStyles.Left;
      btnPrint.Image = Images.printer;
      btnPrint.ImeMode = ImeMode.NoControl;
      btnPrint.Location = new Point(8, 67);
      btnPrint.Margin = new Padding(3, 0, 3, 0);
      btnPrint.Name = "btnPrint";
      btnPrint.Size = new Size(189, 24);
      btnPrint.TabIndex = 5;
      btnPrint.Text = "btnPrint";
      btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnPrint.UseVisualStyleBackColor = true;
      btnPrint.Click += btnPrint_Click;
      // 
      // btnShow
      // 
      btnShow.Anchor = AnchorStyles.Left;
      btnShow.Image = Images.grafik;
      btnShow.ImeMode = ImeMode.NoControl;
      btnShow.Location = new Point(8, 8);
      btnShow.Margin = new Padding(3, 0, 3, 0);
      btnShow.Name = "btnShow";
      btnShow.Size = new Size(189, 24);
      btnShow.TabIndex = 3;
      btnShow.Text = "btnShow";
      btnShow.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnShow.UseVisualStyleBackColor = true;
      btnShow.Click += btnShow_Click;
      // 
      // chkAutoView
      // 
      chkAutoView.Anchor = AnchorStyles.Left;
      chkAutoView.AutoSize = true;
      chkAutoView.Location = new Point(8, 38);
      chkAutoView.Name = "chkAutoView";
      chkAutoView.Size = new Size(149, 17);
      chkAutoView.TabIndex = 4;
      chkAutoView.Text = "chkAutoView";
      chkAutoView.UseVisualStyleBackColor = true;
      chkAutoView.CheckedChanged += chkAutoView_CheckedChanged;
      // 
      // grpExport
      // 
      grpExport.Controls.Add(tlpMain);
      grpExport.Location = new Point(3, 273);
      grpExport.Name = "grpExport";
      grpExport.Size = new Size(211, 144);
      grpExport.TabIndex = 22;
      grpExport.TabStop = false;
      grpExport.Text = "grpExport";
      // 
      // tlpMain
      // 
      tlpMain.ColumnCount = 3;
      tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
      tlpMain.Controls.Add(chkReopen, 1, 4);
      tlpMain.Controls.Add(btnWord, 1, 1);
      tlpMain.Controls.Add(btnPdf, 1, 2);
      tlpMain.Controls.Add(btn3dPlanning, 1, 3);
      tlpMain.Dock = DockStyle.Fill;
      tlpMain.Location = new Point(3, 16);
      tlpMain.Name = "tlpMain";
      tlpMain.RowCount = 6;
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
      tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpMain.Size = new Size(205, 125);
      tlpMain.TabIndex = 0;
      // 
      // chkReopen
      // 
      chkReopen.Anchor = AnchorStyles.Left;
      chkReopen.AutoSize = true;
      chkReopen.Location = new Point(8, 98);
      chkReopen.Name = "chkReopen";
      chkReopen.Size = new Size(154, 17);
      chkReopen.TabIndex = 7;
      chkReopen.Text = "chkReopen";
      chkReopen.UseVisualStyleBackColor = true;
      chkReopen.CheckedChanged += ckReopen_CheckedChanged;
      // 
      // btnWord
      // 
      btnWord.Anchor = AnchorStyles.Left;
      btnWord.Image = Images.page_white_word;
      btnWord.ImeMode = ImeMode.NoControl;
      btnWord.Location = new Point(8, 8);
      btnWord.Margin = new Padding(3, 0, 3, 0);
      btnWord.Name = "btnWord";
      btnWord.Size = new Size(189, 24);
      btnWord.TabIndex = 5;
      btnWord.Text = "btnWord";
      btnWord.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnWord.UseVisualStyleBackColor = true;
      btnWord.Click += btnTextDoc_Click;
      // 
      // btnPdf
      // 
      btnPdf.Anchor = AnchorStyles.Left;
      btnPdf.Image = Images.page_white_acrobat;
      btnPdf.ImeMode = ImeMode.NoControl;
      btnPdf.Location = new Point(8, 38);
      btnPdf.Margin = new Padding(3, 0, 3, 0);
      btnPdf.Name = "btnPdf";
      btnPdf.Size = new Size(189, 24);
      btnPdf.TabIndex = 6;
      btnPdf.Text = "btnPdf";
      btnPdf.TextImageRelation = TextImageRelation.ImageBeforeText;
      btnPdf.UseVisualStyleBackColor = true;
      btnPdf.Click += btnPdf_Click;
      // 
      // toolTip
      // 
      toolTip.AutomaticDelay = 300;
      toolTip.AutoPopDelay = 10000;
      toolTip.InitialDelay = 300;
      toolTip.ReshowDelay = 20;
      // 
      // btn3dPlanning
      // 
      btn3dPlanning.Anchor = AnchorStyles.Left;
      btn3dPlanning.Image = Images.page_white_acrobat;
      btn3dPlanning.ImeMode = ImeMode.NoControl;
      btn3dPlanning.Location = new Point(8, 68);
      btn3dPlanning.Margin = new Padding(3, 0, 3, 0);
      btn3dPlanning.Name = "btn3dPlanning";
      btn3dPlanning.Size = new Size(189, 24);
      btn3dPlanning.TabIndex = 6;
      btn3dPlanning.Text = "btn3dPlanning";
      btn3dPlanning.TextImageRelation = TextImageRelation.ImageBeforeText;
      btn3dPlanning.UseVisualStyleBackColor = true;
      btn3dPlanning.Click += btnVisu3dPlanning;
      // 
      // ucPresentation
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(tlpPage);
      Name = "ucPresentation";
      Size = new Size(1154, 665);
      Tag = "Presentation";
      tlpPage.ResumeLayout(false);
      grpDisplay.ResumeLayout(false);
      grpSimResults.ResumeLayout(false);
      grpSimResults.PerformLayout();
      pnlLeft.ResumeLayout(false);
      grpOptions.ResumeLayout(false);
      tlpOptions.ResumeLayout(false);
      tlpOptions.PerformLayout();
      grpPreview.ResumeLayout(false);
      tlpPreview.ResumeLayout(false);
      tlpPreview.PerformLayout();
      grpExport.ResumeLayout(false);
      tlpMain.ResumeLayout(false);
      tlpMain.PerformLayout();
      ResumeLayout(false);
    }

    #endregion
  }
}
