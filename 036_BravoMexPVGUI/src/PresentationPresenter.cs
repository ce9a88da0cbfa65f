/*
 * Builds the report files for the current project in a chosen preset and language, and returns the
 * path of the file for the requested mode. CreateReport switches the thread UI culture to the
 * report language. It rebuilds the data only on the first call, or when the preset or language has
 * changed since the last successful build. A rebuild makes a fresh temp folder and
 * ReportDataObject, fills the planner, customer, project and general replace data, hands each
 * preset item to ProcessReplacePlaceholder, then lets ReportCreator write the documents. The mode
 * then picks or derives the output file, and progress runs from 5 to 100 through the shared
 * ProgressReporter.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Presentation;
using BravoMex.Infrastructure.DocConverter;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.ProjectReport;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Configuration;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public partial class PresentationPresenter : IDisposable
    {
        private readonly ResultsPresenter _resultsPresenter;
        private readonly IAlsavexLogger _logger;
        /// <summary>
        /// Set only after ReportCreator.Create succeeds, and cleared by any exception in
        /// CreateReport, so a failed build is never reused.
        /// </summary>
        private bool _reportDataMapped;
        /// <summary>
        /// Together with _lastReportLanguage, this records which preset and language the current
        /// ReportData was built for.
        /// </summary>
        private ReportPresetType _lastPresetType;
        private CultureInfo _lastReportLanguage;

        /// <summary>
        /// Replaced and disposed on every gather, so any paths taken from it belong to the latest
        /// build only.
        /// </summary>
        internal ReportDataObject ReportData;

        private readonly ReportProgressReporter _progressReporter;

        /// <summary>
        /// Captured at the start of CreateReport and restored in its finally block. StringResources
        /// reads it, so progress texts stay in the user's own UI language rather than the report
        /// language.
        /// </summary>
        private CultureInfo _currentCultureBackup;

        /// <summary>
        /// Estimated anlagen picture size.
        /// </summary>
        private int _anlagenWidth = 2645;
        private int _anlagenHeight = 1772;

        private readonly ProjectModel _projectModel;

        public PresentationPresenter()
        {
            _projectModel = ProjectController.ProjectModel;

            _logger = AlsavexLoggingConfiguration.GetLogger<PresentationPresenter>();
            _resultsPresenter = new ResultsPresenter(_projectModel);

            _progressReporter = new ReportProgressReporter();
        }

        public ReportProgressReporter ProgressReporter => _progressReporter;

        /// <summary>
        /// Returns the path of the generated file. For example, in Template mode with
        /// ReportPvrpFilePath "x\report.pdf", it returns "x\report-template.pdf".
        /// </summary>
        public string CreateReport(ReportPresetType presetType, ReportCreator.ReportMode reportMode, CultureInfo reportLanguage)
        {
            string fileName = "";

            _currentCultureBackup = Thread.CurrentThread.CurrentUICulture;

            ProgressReporter.OnProgressChanged(5, null);
            try
            {
                // Decides whether to rebuild. Offer followed by Documentation rebuilds, while two
                // calls with the same preset and language reuse the existing files. Equals(object,
                // object) also handles a null culture.
                bool updateData = false;
                if (!_reportDataMapped)
                {
                    updateData = true;
                }
                else if (_lastPresetType != presetType || !Equals(_lastReportLanguage, reportLanguage))
                {
                    updateData = true;
                }

                if (updateData)
                {
                    // Switched before mapping so that lookups following the thread UI culture,
                    // such as the date and label texts, come out in the report language.
                    Thread.CurrentThread.CurrentUICulture = reportLanguage;
                    MapDataForReport(presetType);
                    ProgressReporter.OnProgressChanged(55, StringResources(Strings.RS_CreatingTagetFile));

                    ReportCreator reportCreator = new ReportCreator();
                    reportCreator.Create(presetType, ReportData, _projectModel);

                    // The cache state is only recorded once ReportCreator.Create has returned
                    // without throwing.
                    _reportDataMapped = true;
                    _lastPresetType = presetType;
                    _lastReportLanguage = reportLanguage;
                }

                string prefix = StringResources(Strings.RS_ReportGeneration);
                string formatProgressString;
                switch (reportMode)
                {
                    case ReportCreator.ReportMode.Interactive:
                        ProgressReporter.OnProgressChanged(80, prefix + Strings.RS_InteractiveDocument);

                        // The interactive copy sits beside the original, e.g. "a.pvrx" becomes
                        // "a-interactive.pvrx". It is made only when missing, so repeated calls on
                        // cached data return the same file.
                        string fileNamePvrx = ReportData.ReportPvrxFilePath.Replace(".pvrx", "-interactive.pvrx");
                        if (!File.Exists(fileNamePvrx))
                        {
                            File.Copy(ReportData.ReportPvrxFilePath, fileNamePvrx, true);
                        }
                        fileName = fileNamePvrx;
                        break;
                    case ReportCreator.ReportMode.Full:
                        formatProgressString = " " + StringResources(Strings.RS_InteractiveDocument) + " - " + StringResources(Strings.RS_ForFullExport);
                        ProgressReporter.OnProgressChanged(80, prefix + formatProgressString);

                        // Full mode needs the converted document to exist, and returns its path
                        // directly.
                        ConvertDocumentToPdfIfNeeded();
                        fileName = ReportData.ReportPvrpFilePath;
                        break;
                    case ReportCreator.ReportMode.Template:
                        ProgressReporter.OnProgressChanged(80, prefix + Strings.RS_Template);
                        ConvertDocumentToPdfIfNeeded();

                        // The template copy is derived from the converted file the same way, e.g.
                        // "a.pdf" becomes "a-template.pdf", and is copied only if absent.
                        string fileNameTemplate = ReportData.ReportPvrpFilePath.Replace(".pdf", "-template.pdf");
                        if (!File.Exists(fileNameTemplate))
                        {
                            File.Copy(ReportData.ReportPvrpFilePath, fileNameTemplate, true);
                        }
                        fileName = fileNameTemplate;
                        break;
                    default:
                        // This throw is also caught below, so an unknown mode is logged and clears
                        // the cache flag like any other failure.
                        throw new ArgumentOutOfRangeException(nameof(reportMode), reportMode, null);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Create report with reportMode", ex);
                // Forces the next CreateReport call to rebuild everything instead of trusting
                // partly written data.
                _reportDataMapped = false;

                throw;
            }
            finally
            {
                // Runs on success and on failure alike, so the caller's culture always returns and
                // progress always ends at 100.
                Thread.CurrentThread.CurrentUICulture = _currentCultureBackup;
                ProgressReporter.OnProgressChanged(100, "");
            }
            return fileName;
        }

        private string StringResources(string name)
        {
            // Uses the culture saved in CreateReport, not the current one. Before the first
            // CreateReport the backup is null, and ResourceManager then falls back to the thread's
            // current UI culture.
            return BravoMex.Infrastructure.Resources.Properties.Resources.ResourceManager.GetString(name, _currentCultureBackup);
        }

        private void ConvertDocumentToPdfIfNeeded()
        {
            // Conversion runs only when the target file is missing, so Full and Template calls on
            // the same data convert at most once.
            if (!File.Exists(ReportData.ReportPvrpFilePath))
            {
                DocConvertResult result = DocConverter.ConvertFile(ReportData.ReportPvrxFilePath, ReportData.ReportPvrpFilePath, null);
                if (result.Failed)
                {
                    if (result.Exception != null)
                    {
                        // A converter exception is rethrown as is; without one, an exception
                        // carrying a resource key name as its message reports the failure.
                        throw result.Exception;
                    }
                    throw new Exception("RS_DocConvertFailedUnknownReason");
                }
            }
        }

        /// <summary>
        /// Logs gather failures and rethrows them, so CreateReport's own handler still clears the
        /// cache flag.
        /// </summary>
        internal void MapDataForReport(ReportPresetType presetType)
        {
            try
            {
                GatherDataForReport(presetType);
            }
            catch (Exception ex)
            {
                _logger.Error("Error at gathering data for report", ex);
                throw;
            }
        }

        private void GatherDataForReport(ReportPresetType presetType)
        {
            // Releases the previous build's data object before a new one replaces it.
            ReportData?.Dispose();

            // GetRandomFileName returns a name like "abcdefgh.xyz", and with the dot removed the
            // folder becomes "ReportData_abcdefghxyz". Each build therefore writes into its own
            // new directory.
            string dataPath = System.IO.Path.Combine(ProgramManagement.Paths.TempDir, "ReportData_" + System.IO.Path.GetRandomFileName().Replace(".", ""));
            Directory.CreateDirectory(dataPath);
            ReportData = new ReportDataObject(dataPath);

            string progressString = StringResources(Strings.RS_CreatingPresentationData);
            ProgressReporter.OnProgressChanged(10, progressString);

            // The four mappers fill the replace data before any preset item is processed.
            MapGeneralDataForSystemPlanner();
            MapPVSOLReplaceData();
            MapProjectReplaceData();
            MapReplaceDataGeneral(presetType);

            int progressValue = 15;
            int progressMax = 50;
            ProgressReporter.OnProgressChanged(progressValue, progressString);

            int itemCount = _projectModel.ReportModel.Data.ReportPresets[presetType].Count;
            // Integer division spreads the 35 points between 15 and 50 over the items. With 8
            // items the step is 4, progress goes 19 … 47, then jumps to 50. A preset with no items
            // throws DivideByZeroException here.
            int stepSize = (progressMax - progressValue) / itemCount;

            foreach (ReportConfigItemModel itm in _projectModel.ReportModel.Data.ReportPresets[presetType])
            {
                ProcessReplacePlaceholder(itm, true);
                // The compound assignment advances progressValue before it is reported, so the
                // first item already reports 15 + stepSize.
                ProgressReporter.OnProgressChanged(progressValue += stepSize, progressString + " - " + itm.GuiText);
            }

            ProgressReporter.OnProgressChanged(progressMax, null);
        }

        private void MapReplaceDataGeneral(ReportPresetType presetType)
        {
            ReplaceDataGeneral g = ReportData.ReplaceData.General;

            // Formatted with the thread's current culture, which CreateReport has set to the
            // report language.
            g.DateToday = DateTime.Today.ToShortDateString();
            g.ContactPerson = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AnsprechpartnerIn;
            g.CustomerData = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kundendaten;
            g.Company = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Unternehmen;
            g.Address = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Adresse;
            g.AddressOfInstallation = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AdresseDerAnlage;
            g.Phone = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Telefon;
            g.Fax = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Telefax;
            g.Mail = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Mail;
            g.Customer = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kunde;
            g.CustomerNo = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kundennr;
            g.CustomerNumber = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kundennummer;
            g.ProjectTitel = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Projekttitel;
            g.ProjectData = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Projektdaten;
            g.ProjectNo = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AngebotsNr;
            g.ProjectNumber = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Angebotsnummer;
            g.ProjectDesigner = BravoMex.Infrastructure.Resources.Properties.Resources.RS_BearbeiterIn;
            g.ProjectDescription = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Projektbeschreibung;

            string documentTitle;
            switch (presetType)
            {
                // Offer titles use the planner's company when one is set, giving the "your PV
                // system of" text followed by that company; otherwise they use the plain title.
                case ReportPresetType.Offer:
                    documentTitle = String.IsNullOrEmpty(ProgramManagement.Ini.UserData.Unternehmen)
                        ? BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ihre_PV_Anlage
                        : BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ihre_PV_Anlage_von + " " +
                          ProgramManagement.Ini.UserData.Unternehmen;
                    break;
                case ReportPresetType.Documentation:
                    // Documentation titles append " - " and the project number when it is
                    // non-empty.
                    string projectNumber = _projectModel.ProjectInfoModel.Data.Projektnummer.Value;
                    documentTitle =
                        String.IsNullOrEmpty(projectNumber)
                            ? BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dokumentation
                            : BravoMex.Infrastructure.Resources.Properties.Resources.RS_Dokumentation + " - " + projectNumber;
                    break;
                default:
                    // Only Offer and Documentation are handled; any other preset throws, and
                    // CreateReport logs it and clears its cache flag.
                    throw new ArgumentOutOfRangeException(nameof(presetType), presetType, null);
            }
            g.DocumentTitle = documentTitle;

            g.Page = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Seite;
            g.PageOf = BravoMex.Infrastructure.Resources.Properties.Resources.RS_VonSeite;
            g.Location = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Standort;
            g.CreatedWith = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Erstellt_mit;

            g.PVSOL_ProgramNameAndVersion = ProgramManagement.AppInfo.ProgrammNameVersionRelease;
            g.GardazoCompanyName = ProgramManagement.AppInfo.CompanyName;

            g.PVSOL_LogoFilePath = Path.Combine(ReportData.ReportDataPath, "PVSOL_Logo.png");
            // The premium logo is chosen when the application is premium, and it is written into
            // the report data folder under a fixed name.
            using (Bitmap image = new Bitmap(ProgramManagement.AppInfo.IsPremium ? BravoMex.Infrastructure.Resources.Properties.Resources.PVSOLpremiumLogo : BravoMex.Infrastructure.Resources.Properties.Resources.PVSOLLogo))
            {
                //pvsol logo
                image.Save(g.PVSOL_LogoFilePath);
            }
        }

        private void MapGeneralDataForSystemPlanner()
        {
            ReplaceDataSystemPlanner u = ReportData.ReplaceData.SystemPlanner;

            u.Company = ProgramManagement.Ini.UserData.Unternehmen;
            u.Address1 = ProgramManagement.Ini.UserData.Adresse1;
            u.Address2 = ProgramManagement.Ini.UserData.Adresse2;
            u.AddressCountry = ProgramManagement.Ini.UserData.Land;
            u.ContactPerson = ProgramManagement.Ini.UserData.Ansprechpartner;
            u.Phone = ProgramManagement.Ini.UserData.Telefon;
            u.Fax = ProgramManagement.Ini.UserData.Telefax;
            u.Mail = ProgramManagement.Ini.UserData.EMail;
            // Stays empty unless a user logo file exists, so the report can tell that no planner
            // logo was supplied.
            u.LogoFilePath = string.Empty;
            //send logo of user
            string logo = ProgramManagement.Ini.UserData.Bildpfad;

            // File.Exists is false for null or empty paths, so no configured logo simply skips the
            // copy. The copy is named Logo.jpg whatever the source format, and the fresh folder
            // means no overwrite conflict.
            if (File.Exists(logo))
            {
                u.LogoFilePath = System.IO.Path.Combine(ReportData.ReportDataPath, "Logo.jpg");
                File.Copy(logo, u.LogoFilePath);
            }
        }

        private void MapPVSOLReplaceData()
        {
            ReplaceDataCustomer d = ReportData.ReplaceData.Customer;
            CustomerModel cust = _projectModel.ProjectInfoModel.Data.CustomerDetails;

            d.Company = cust.Data.Unternehmen.Value;
            // Tabs become spaces and the address splits on line breaks into the fixed-size Address
            // slots. If Address holds three slots, "A\r\nB\r\nC\r\nD" drops "D", while a shorter
            // address leaves the remaining slots untouched.
            var address = Regex.Split(cust.Data.KundenAdresse.Value.Replace("\t", " "), Environment.NewLine);
            for (int i = 0; i < Math.Min(address.Length, d.Address.Length); i++)
            {
                d.Address[i] = address[i];
            }
            d.Number = cust.Data.Kundennummer.Value;
            d.ContactPerson = cust.Data.Ansprechpartner.Value;
            d.Phone = cust.Data.Telefon.Value;
            d.Fax = cust.Data.Telefax.Value;
            d.Mail = cust.Data.Mail.Value;
        }

        private void MapProjectReplaceData()
        {
            ReplaceDataProject p = ReportData.ReplaceData.Project;
            ProjectInfoModelData data = _projectModel.ProjectInfoModel.Data;

            p.Title = data.Projekttitel.Value;
            p.Number = data.Projektnummer.Value;
            p.Designer = data.Bearbeiterin.Value;
            p.Description = data.Projektbeschreibung.Value;

            //get image
            string bildPath = Path.Combine(ReportData.ReportDataPath, "Projektbild.png");
            // Image priority: the project's own picture first, then the 3D screenshot if it is
            // judged usable and the file exists, otherwise the default title image.
            if (data.Projektabbildung.Value != null) //save image locally
            {
                using (Bitmap image = new Bitmap(data.Projektabbildung.Value))
                {
                    image.Save(bildPath);
                }
            }
            else //try to get image from 3D creation
            {
                if (IsImage3DScreenShotOk() && File.Exists(ProgramManagement.Paths.ProjScreenShot3DPath)) //save 3d projekt image
                {
                    File.Copy(ProgramManagement.Paths.ProjScreenShot3DPath, bildPath);
                }
                else //use default image
                {
                    File.Copy(ProgramManagement.Paths.ImageTitelbildPath, bildPath);
                }
            }
            // Whichever source was used, the picture always ends up under the same path in the
            // data folder.
            p.ImagePath = bildPath;

            // The installation site is split into the project's Address slots the same way as the
            // customer address, truncating extra lines.
            var address = Regex.Split(data.AnlagenStandort.Value.Replace("\t", " "), Environment.NewLine);
            for (int i = 0; i < Math.Min(address.Length, p.Address.Length); i++)
            {
                p.Address[i] = address[i];
            }
        }
    }
}
