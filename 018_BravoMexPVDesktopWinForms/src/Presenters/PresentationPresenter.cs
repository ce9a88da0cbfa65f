/*
 * Produces report files for the current project in three modes: preview, Word or PDF. CreateReport
 * first decides whether the placeholder data must be rebuilt, which happens when nothing is
 * cached, when a different document config is asked for, or when a different language is asked
 * for. A rebuild switches the thread's UI culture to the report language and fills a new
 * ReportDataObject in its own temp folder with planner, customer, project and general values, then
 * each included content item, before ReportCreator runs. Preview and PDF then run a background
 * conversion, and progress from 5 to 100 goes through ProgressReporter.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Presentation;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.ProjectReport;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    public partial class PresentationPresenter : IDisposable
    {
        #region Members

        /// <summary>
        /// Built in the constructor around the same project model instance that the report data is
        /// read from.
        /// </summary>
        private readonly ResultsPresenter _resultsPresenter;
        private readonly IAlsavexLogger _logger;
        private readonly ProjectModel _projectModel;

        private GetDbEntriesService _getGeneralDbEntriesService;
        /// <summary>
        /// Together with _reportDataDocumentId and _reportDataLanguage this forms the cache key:
        /// mapped data is reused only while all three match the request, and any failure in
        /// CreateReport clears it.
        /// </summary>
        private bool _isReportDataAvailable;
        private Guid _reportDataDocumentId;
        private CultureInfo _reportDataLanguage;
        /// <summary>
        /// The UI culture in effect before CreateReport switched to the report language; progress
        /// texts are looked up in it and it is restored in the finally block.
        /// </summary>
        private CultureInfo _savedCurrentUICulture;
        private int _imageHeightFromProgram;
        private int _imageWidthFromProgram;

        /// <summary>
        /// Replaced on every remap, and the previous instance is disposed first; every mode of
        /// CreateReport reads its file paths from here.
        /// </summary>
        internal ReportDataObject ReportData;

        #endregion

        #region Constructor

        public PresentationPresenter()
        {

            _getGeneralDbEntriesService = new GetDbEntriesService();
            _imageHeightFromProgram = 2645;
            _imageWidthFromProgram = 1772;

            // Taken from the static controller once, so every report this presenter builds reads
            // this one model instance.
            _projectModel = ProjectController.ProjectModel;

            _logger = AlsavexLoggingConfiguration.GetLogger<PresentationPresenter>();

            _resultsPresenter = new ResultsPresenter(_projectModel);

            ProgressReporter = new ReportProgressReporter();
        }

        #endregion

        #region Public properties

        public ReportProgressReporter ProgressReporter { get; }

        #endregion

        #region Public methods

        public String CreateReport(ReportDocumentConfigModelData documentConfigModelData, ReportCreator.ReportMode reportMode, CultureInfo reportLanguage, CancellationToken cancellationToken)
        {
            String result = "";

            // Saved before any other step so the finally block can restore it even when mapping is
            // skipped or throws.
            _savedCurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            ProgressReporter.OnProgressChanged(5, null);

            try
            {
                bool mapDataForReport = false;

                // For example, a second preview of the same config in the same language skips
                // mapping and ReportCreator and goes straight to the mode switch.
                if (!_isReportDataAvailable)
                {
                    mapDataForReport = true;
                }
                else if (_reportDataDocumentId != documentConfigModelData.Id || !Equals(_reportDataLanguage, reportLanguage))
                {
                    mapDataForReport = true;
                }

                if (mapDataForReport)
                {
                    // Set only for the mapping and creation steps, so values read from the
                    // generated Resources class in the MapReplaceData methods come out in the
                    // report language.
                    Thread.CurrentThread.CurrentUICulture = reportLanguage;
                    MapDataForReport(documentConfigModelData, cancellationToken);

                    ProgressReporter.OnProgressChanged(55, GetResourceManagerString(nameof(ReportContentItemCategorieResource.RS_ReportErstellen)));

                    new ReportCreator().Create(documentConfigModelData, ReportData, _projectModel);

                    // The cache is marked valid only after both MapDataForReport and
                    // ReportCreator.Create return without throwing.
                    _isReportDataAvailable = true;
                    _reportDataDocumentId = documentConfigModelData.Id;
                    _reportDataLanguage = reportLanguage;
                }
                String progressText = GetResourceManagerString(nameof(ReportContentItemCategorieResource.RS_CreateReportFile));
                // Only Preview and PDF call GenerateProjectReportDocument; Word mode needs no
                // conversion and returns a path derived from ReportPvrxFilePath.
                switch (reportMode)
                {
                    case ReportCreator.ReportMode.Preview:
                        ProgressReporter.OnProgressChanged(80, progressText + nameof(ReportContentItemCategorieResource.RS_In_Vorschau_oeffnen));
                        // The preview shows the converted document (PDF).
                        GenerateProjectReportDocument(cancellationToken);
                        result = ReportData.ReportPvrpFilePath;
                        break;
                    case ReportCreator.ReportMode.Word:
                        ProgressReporter.OnProgressChanged(80, progressText + nameof(ReportContentItemCategorieResource.RS_In) + GetResourceManagerString(nameof(ReportCreatorResource.RS_ProjektberichtPVRP_ErstellenDatei)) + Constants.StringSpace + GetResourceManagerString("RS_Speichern"));
                        // Word works on a copy of the project file (the DOCX) renamed to the document
                        // extension; the copy is made only once per mapped data set because an
                        // existing file is reused.
                        String fileNamePvrx = ReportData.ReportPvrxFilePath.Replace(Constants.ProjectReportProjectFileExtension, Constants.ProjectReportDocumentFileExtension);
                        if (!File.Exists(fileNamePvrx))
                        {
                            File.Copy(ReportData.ReportPvrxFilePath, fileNamePvrx, true);
                        }
                        result = fileNamePvrx;
                        break;
                    case ReportCreator.ReportMode.PDF:
                        ProgressReporter.OnProgressChanged(80, progressText + nameof(ReportContentItemCategorieResource.RS_In_Email_versenden));
                        GenerateProjectReportDocument(cancellationToken);
                        // This swaps the extensions the opposite way from Word mode: the converted
                        // file is copied under the project-file extension, and the copy is made
                        // once and then reused while it exists.
                        String fileNamePvrp = ReportData.ReportPvrpFilePath.Replace(Constants.ProjectReportDocumentFileExtension, Constants.ProjectReportProjectFileExtension);
                        if (!File.Exists(fileNamePvrp))
                        {
                            File.Copy(ReportData.ReportPvrpFilePath, fileNamePvrp, true);
                        }
                        result = fileNamePvrp;
                        break;
                    default:
                        // An unknown mode lands in the catch below, so it is logged as an error
                        // and clears the cache like any other failure.
                        throw new ArgumentOutOfRangeException(nameof(reportMode), reportMode, null);
                }
            }
            catch (Exception ex)
            {
                // Cancellation, including the OperationCanceledException rethrown from
                // GenerateProjectReportDocument, is logged at info level; everything else is
                // logged as an error.
                if (ex is OperationCanceledException)
                {
                    _logger.Info(ConstantsMessages.CreateReportCanceled, ex);
                }
                else
                {
                    _logger.Error(ConstantsMessages.CreateReportError, ex);
                }

                // Forces a full remap on the next call, because a partly built ReportData cannot
                // be trusted.
                _isReportDataAvailable = false;

                throw;
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = _savedCurrentUICulture;
                // Because the catch cleared the flag, 100% is reported only when the call
                // succeeds.
                if (_isReportDataAvailable)
                {
                    ProgressReporter.OnProgressChanged(100, "");
                }
            }

            return result;
        }

        private String GetResourceManagerString(String resourceKey)
        {
            // Uses the saved culture rather than the current thread culture, so progress texts
            // stay in the UI language while the thread is switched to the report language.
            return Resources.ResourceManager.GetString(resourceKey, _savedCurrentUICulture);
        }

        private void GenerateProjectReportDocument(CancellationToken cancellationToken)
        {
            // Conversion is skipped when the target file already exists, so repeated previews or
            // PDFs of the same mapped data convert only once.
            if (!File.Exists(ReportData.ReportPvrpFilePath))
            {
                Task convertTask = ConvertProjectReport();
                try
                {
                    // Waiting with the token throws OperationCanceledException on cancellation but
                    // does not stop the task that was started; ConvertRtfToPdf may still be
                    // running.
                    convertTask.Wait(cancellationToken);
                }
                catch (AggregateException e)
                {
                    // Rethrows the first inner exception with its original stack trace, so callers
                    // see the real exception type instead of an AggregateException.
                    ExceptionDispatchInfo.Capture(e.InnerExceptions.First()).Throw();
                }
            }
        }

        private Task ConvertProjectReport()
        {
#pragma warning disable CS0436
            // Runs the conversion on a thread-pool thread so GenerateProjectReportDocument can
            // wait on it with a cancellation token.
            return Task.Run(() => ConvertRtfToPdf());
#pragma warning restore CS0436
        }

        #endregion

        #region Internals methods

        /// <summary>
        /// Logs any failure, including cancellation, as an error and rethrows it; when called from
        /// CreateReport the exception is logged again there.
        /// </summary>
        internal void MapDataForReport(ReportDocumentConfigModelData documentConfigModelData, CancellationToken createReportCancellationToken)
        {
            try
            {
                MapDataForReportInternal(documentConfigModelData, createReportCancellationToken);
            }
            catch (Exception ex)
            {
                _logger.Error(ConstantsMessages.MapDataForReportError, ex);
                throw;
            }
        }

        #endregion

        #region Private methods

        private void MapDataForReportInternal(ReportDocumentConfigModelData reportDocumentConfigModelData, CancellationToken cancellationToken)
        {
            // The old data is disposed before its reference is replaced.
            ReportData?.Dispose();

            // The random file name has its dot removed and is appended to the project temp prefix,
            // giving each mapping its own new folder; the fixed file names used by the
            // MapReplaceData methods therefore never collide with an earlier run.
            String tmpPath = Path.Combine(ProgramManagement.Paths.TempDir, ConstantsProgramManagement.ProjektTempDir + Path.GetRandomFileName().Replace(".", ""));
            Directory.CreateDirectory(tmpPath);
            ReportData = new ReportDataObject(tmpPath);

            String progressText = GetResourceManagerString(nameof(ReportContentItemCategorieResource.RS_Daten_fuer_PVSOL_Bericht_festlegen));
            ProgressReporter.OnProgressChanged(10, progressText);

            // The four fixed data sets are mapped before any content item, and cancellation is
            // checked only after all four.
            MapReplaceDataSystemPlanner();
            MapReplaceDataCustomer();
            MapReplaceDataProject();
            MapReplaceDataGeneral(reportDocumentConfigModelData.Layout);

            cancellationToken.ThrowIfCancellationRequested();

            int progress = 15;
            int progressTo = 50;
            ProgressReporter.OnProgressChanged(progress, progressText);

            Int32 numberOfReportContent = _projectModel.ReportModel.Data.DocumentConfigCollection[reportDocumentConfigModelData.Id].Data.ReportContentItems.Count;
            // Spreads 35 points over the items; with 4 items the weight is 8 (integer division)
            // and progress goes 23, 31, 39, 47, then jumps to 50 below. With 0 items, or more than
            // 35 items, the weight is 0 and progress stays at 15 until the end.
            int progressWeight = numberOfReportContent > 0 ? (progressTo - progress) / numberOfReportContent : 0;
            foreach (ReportContentItemModel reportContentItemModel in _projectModel.ReportModel.Data.DocumentConfigCollection[reportDocumentConfigModelData.Id].Data.ReportContentItems)
            {
                ReportContentItemController controller = new ReportContentItemController(reportContentItemModel);
                // Items that are not part of the report neither advance progress nor count toward
                // cancellation checks, because the weight was computed from the full count.
                if (!controller.IsContentItemPartOfReport(_projectModel))
                {
                    continue;
                }

                // The weight is added before the value is reported, so the first item already
                // shows 15 + weight.
                ProgressReporter.OnProgressChanged(progress += progressWeight, progressText + Constants.StringSpace + reportContentItemModel.GuiText);
                CollectReportContent(reportContentItemModel, true);

                cancellationToken.ThrowIfCancellationRequested();
            }

            ProgressReporter.OnProgressChanged(progressTo, null);
        }

        /// <summary>
        /// Fills fixed labels and the document title; the Resources values resolve in the report
        /// language set by CreateReport.
        /// </summary>
        private void MapReplaceDataGeneral(ReportLayout reportLayout)
        {
            ReplaceDataGeneral replaceData = ReportData.ReplaceData.General;

            replaceData.DateToday = DateTime.Today.ToShortDateString();
            replaceData.ContactPerson = Resources.RS_AnsprechpartnerIn;
            replaceData.CustomerData = Resources.RS_Kundendaten;
            replaceData.Company = Resources.RS_Unternehmen;
            replaceData.Address = Resources.RS_Adresse;
            replaceData.AddressOfInstallation = Resources.RS_AdresseDerAnlage;
            replaceData.Phone = Resources.RS_Telefon;
            replaceData.Fax = Resources.RS_Telefax;
            replaceData.Mail = Resources.RS_Mail;
            replaceData.Customer = Resources.RS_Kunde;
            replaceData.CustomerNo = Resources.RS_Kundennr;
            replaceData.CustomerNumber = Resources.RS_Kundennummer;

            replaceData.ProjectTitel = Resources.RS_Projekttitel;
            replaceData.ProjectData = Resources.RS_Projektdaten;
            replaceData.ProjectNo = Resources.RS_AngebotsNr;
            replaceData.ProjectNumber = Resources.RS_Angebotsnummer;
            replaceData.ProjectDesigner = Resources.RS_BearbeiterIn;
            replaceData.ProjectDescription = Resources.RS_Projektbeschreibung;
            
            String documentTitle;
            // For example, CustomerExtended with a company name set gives the "von" variant
            // followed by a space and the name, and SystemPlanner with project number 42 gives the
            // documentation text followed by " 42". Any other layout throws and aborts mapping.
            switch (reportLayout)
            {
                case ReportLayout.CustomerExtended:
                    documentTitle = String.IsNullOrEmpty(ProgramManagement.Ini.UserData.Unternehmen) ? Resources.RS_Ihre_PV_Anlage : Resources.RS_Ihre_PV_Anlage_von + Constants.StringSpace + ProgramManagement.Ini.UserData.Unternehmen;
                    break;
                case ReportLayout.SystemPlanner:
                    String projectNumber = _projectModel.ProjectInfoModel.Data.Projektnummer.Value;
                    documentTitle = String.IsNullOrEmpty(projectNumber) ? Resources.RS_Dokumentation : Resources.RS_Dokumentation + Constants.StringSpace + projectNumber;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(reportLayout), reportLayout, null);
            }
            replaceData.DocumentTitle = documentTitle;
            replaceData.Page = Resources.RS_Seite;
            replaceData.PageOf = Resources.RS_VonSeite;
            replaceData.Location = Resources.RS_Standort;

            replaceData.CreatedWith = Resources.RS_Erstellt_mit;
            replaceData.PVSOL_ProgramNameAndVersion = ProgramManagement.AppInfo.ProgrammNameVersionRelease;
            replaceData.GardazoCompanyName = ProgramManagement.AppInfo.CompanyName;
            replaceData.PVSOL_LogoFilePath = Path.Combine(ReportData.ReportDataPath, "Logo_PVSOL.png");

            // The embedded logo is chosen by the premium flag and written into the report data
            // folder, so the report can refer to it through a file path.
            using (Bitmap bmp = new Bitmap(ProgramManagement.AppInfo.IsPremium ? Resources.PVSOLpremiumLogo : Resources.PVSOLLogo))
            {
                bmp.Save(replaceData.PVSOL_LogoFilePath);
            }
        }

        private void MapReplaceDataSystemPlanner()
        {
            ReplaceDataSystemPlanner replaceData = ReportData.ReplaceData.SystemPlanner;
            replaceData.Company = ProgramManagement.Ini.UserData.Unternehmen;
            replaceData.Address1 = ProgramManagement.Ini.UserData.Adresse1;
            replaceData.Address2 = ProgramManagement.Ini.UserData.Adresse2;
            replaceData.AddressCountry = ProgramManagement.Ini.UserData.Land;
            replaceData.ContactPerson = ProgramManagement.Ini.UserData.Ansprechpartner;
            replaceData.Phone = ProgramManagement.Ini.UserData.Telefon;
            replaceData.Fax = ProgramManagement.Ini.UserData.Telefax;
            replaceData.Mail = ProgramManagement.Ini.UserData.EMail;
            // Stays empty unless the image is processed and saved in full, so a missing or
            // unreadable picture just leaves out the logo.
            replaceData.LogoFilePath = String.Empty;

            String filePath = ProgramManagement.Ini.UserData.Bildpfad;
            if (File.Exists(filePath))
            {
                try
                {
                    String destPath = Path.Combine(ReportData.ReportDataPath, @"Picture_comp.png");
                    String tmpPath = Path.Combine(ReportData.ReportDataPath, @"Picture_comp_res.jpg");

                    // Copies without overwrite, which works because the data folder is new for
                    // each mapping.
                    File.Copy(filePath, tmpPath);
                    // The read-only flag on the copy is cleared so the File.Delete after resizing
                    // can succeed.
                    FileFunctions.SetReadOnly(tmpPath, false);
                    //Bilddatei auf Standardgröße für die Reports bringen
                    using (Image img = ImageHelper.GetResizedImage(tmpPath, 600, 400))
                    {
                        img.Save(destPath);
                    }

                    File.Delete(tmpPath);
                    replaceData.LogoFilePath = destPath;
                }
                catch (Exception ex)
                {
                    // Any failure while copying, resizing or saving is logged and not rethrown, so
                    // a bad user picture does not stop the report; the temporary copy may be left
                    // behind.
                    _logger.Error("Error while replacing " + filePath + ", please select a valid image.", ex);
                    replaceData.LogoFilePath = string.Empty;
                }
            }
        }

        private void MapReplaceDataCustomer()
        {
            ReplaceDataCustomer replaceData = ReportData.ReplaceData.Customer;

            CustomerModel customerModel = _projectModel.ProjectInfoModel.Data.CustomerDetails;

            replaceData.Company = customerModel.Data.Unternehmen.Value;
            // Tabs become spaces before the address is split into lines on CRLF. Lines beyond the
            // length of the Address array are dropped, and slots without a matching line keep
            // their earlier values.
            String[] address = Regex.Split(customerModel.Data.KundenAdresse.Value.Replace("\t", " "), "\r\n");
            for (int i = 0, length = Math.Min(address.Length, replaceData.Address.Length); i < length; i++)
            {
                replaceData.Address[i] = address[i];
            }
            replaceData.Number = customerModel.Data.Kundennummer.Value;
            replaceData.ContactPerson = customerModel.Data.Ansprechpartner.Value;
            replaceData.Phone = customerModel.Data.Telefon.Value;
            replaceData.Fax = customerModel.Data.Telefax.Value;
            replaceData.Mail = customerModel.Data.Mail.Value;
        }

        private void MapReplaceDataProject()
        {
            ReplaceDataProject replaceData = ReportData.ReplaceData.Project;
            ProjectInfoModelData projectInfo = _projectModel.ProjectInfoModel.Data;

            #region ProjectInformationen

            replaceData.Title = projectInfo.Projekttitel.Value;
            replaceData.Number = projectInfo.Projektnummer.Value;
            replaceData.Designer = projectInfo.Bearbeiterin.Value;
            replaceData.Description = projectInfo.Projektbeschreibung.Value;

            #endregion

            #region Projektbild

            String filePath;
            String tmpPath = Path.Combine(ReportData.ReportDataPath, "image.jpg");

            // Picks the image in this order: the project image file, then the 3D screenshot when
            // Has3D is true and the file exists, then the default title image.
            if (File.Exists(ProgramManagement.Paths.ProjectImageFilePath))
            {
                filePath = ProgramManagement.Paths.ProjectImageFilePath;
            }
            else if (Has3D && File.Exists(ProgramManagement.Paths.ProjScreenShot3DPath))
            {
                filePath = ProgramManagement.Paths.ProjScreenShot3DPath;
            }
            else
            {
                filePath = ProgramManagement.Paths.ImageTitelbildPath;
            }

            try
            {
                // Unlike the planner logo, a copy failure here is rethrown and aborts the whole
                // mapping.
                File.Copy(filePath, tmpPath);
            }
            catch (Exception ex)
            {
                _logger.Error($"File '{filePath}' could not be copied. {ex.HResult}", ex);
                throw;
            }

            replaceData.ImagePath = tmpPath;

            #endregion

            #region Anlagenstandort

            // Same handling as the customer address: tabs become spaces, the text is split on
            // CRLF and only as many lines as the Address array holds are kept.
            String[] address = Regex.Split(projectInfo.AnlagenStandort.Value.Replace("\t", " "), "\r\n");
            // For example, "Main St 1\r\nBerlin" gives two lines; with a two-slot Address array a
            // third line would be dropped.
            for (int i = 0, length = Math.Min(address.Length, replaceData.Address.Length); i < length; i++)
            {
                replaceData.Address[i] = address[i];
            }

            #endregion

        }

        #endregion
    }
}
