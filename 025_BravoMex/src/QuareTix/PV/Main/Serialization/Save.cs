/*
 * Writes the open project to disk: it builds the project XML, JSON and result files in the project
 * temp folder, then packs them with the needed folders into the project zip file.
 * SaveProjectAndZip and SaveProjectAndZipForAutosave drive the work through
 * CreateProjectJsonFiles, which calls one writer per data area, and then through
 * CreateProjectZipFile, which picks the files, checks the 3D files for consistency, zips, verifies
 * the archive and, for manual saves, moves it into place. The static _lastSaveFileList holds a
 * snapshot of the temp folder, so SaveNeeded can tell whether anything changed since the last
 * save. File writing runs under SerializationManager.AutosaveLockObject, and progress goes out
 * through one shared reporter instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using Newtonsoft.Json;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Serialization;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using BatterySystem = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataBatteriesystem;
using DataV1ProjektdatenV1 = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataProjektdatenV1;
using ECar = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataElektroAuto;
using ECarCar = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataElektroAutoCar;
using ECarCarAvailabilityStundenwerte = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataElektroAutoCarAvailabilityStundenwerte;
using ModuleInverter = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataWechselrichterVerschaltungWRObj;
using Verbrauch = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauch;
using VerbrauchVerbrauchGruppen = BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppen;
using SecurityDevice = BravoMex.PV.Main.ProjectManagment.LoadAndSave.SecurityDevice;
using WarmwaterProfile = BravoMex.PV.Main.ProjectManagment.LoadAndSave.WarmwaterProfile;
using VerbrauchVerbrauchGruppenPrio =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenPrio;
using VerbrauchVerbrauchGruppenVerbrauchsdefinition =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinition;
using VerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile;
using VerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu;
using VerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption;
using VerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile;
using VerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile;
using VerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfileGeneratedConsumption =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfileGeneratedConsumption;
using VerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch =
    BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataVerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch;

namespace QuareTix.PV.Main.Serialization
{
    /// <summary>
    /// Static save routines, plus one instance that serves only as the sender of progress events.
    /// Every public method reads the current project from ProjectController.ProjectModel rather
    /// than from parameters, except where a model is passed in explicitly.
    /// </summary>
    public class Save : IUIBackgroundWorkerProgressReporter
    {
        /// <summary>
        /// Logger shared by all save routines; save start and failure markers are written through
        /// it so they appear in the protocol log.
        /// </summary>
        private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<Save>();
        /// <summary>
        /// Database controller taken from the shared Controller when the type is initialized.
        /// </summary>
        private static readonly BravoMex.PV.Main.DatabaseController Database =
            BravoMex.PV.Main.Controller.Database.Controller;

        /// <summary>
        /// Snapshot of the files in the project temp folder, taken after the last successful file
        /// generation. It is null until the first save, which makes SaveNeeded report true.
        /// SaveProjectAndZip restores the earlier snapshot when a save fails, so a failed save
        /// never counts as saved.
        /// </summary>
        private static List<AdvFileInfo> _lastSaveFileList;
        /// <summary>
        /// The single instance whose event carries progress for the static methods; static code
        /// cannot raise an instance event without such an object.
        /// </summary>
        private static readonly Save ProgressReporterInstance = new Save();
        /// <summary>
        /// Exposed as the interface so a UI background worker can subscribe to save progress
        /// without knowing the Save type.
        /// </summary>
        public static IUIBackgroundWorkerProgressReporter ProgressReporter => ProgressReporterInstance;

        /// <summary>
        /// Raised with percentages from 5 up to 100 during a save; the zipper also reports through
        /// the same handler when it gets a callback.
        /// </summary>
        public event System.ComponentModel.ProgressChangedEventHandler UIBackgroundWorkerReportProgress;

        /// <summary>
        /// Outcome codes carried by SaveResult; any value other than NoError makes the result count
        /// as failed.
        /// </summary>
        public enum SaveError
        {
            /// <summary>
            /// Also returned when a manual save completes but a leftover temporary zip could not be
            /// deleted, because the target file is already in place by then.
            /// </summary>
            NoError,
            /// <summary>
            /// Returned when an exception escapes the save; the message is the exception text for
            /// manual saves and empty for autosaves.
            /// </summary>
            UnexpectedError,
            /// <summary>
            /// Returned by CreateProjectZipFile when the archive is missing, incomplete, or the 3D
            /// visualization files are absent or inconsistent.
            /// </summary>
            ZipFileError,
            /// <summary>
            /// Returned when the old project file at the target path could not be deleted before it
            /// is replaced.
            /// </summary>
            DelOripFileError,
            /// <summary>
            /// Returned when copying the new archive to the side file or from there to the target
            /// fails, or when a file is not where it should be afterwards.
            /// </summary>
            CopyFileError,
            DelTempFileError,
            AutosaveLockBusy,
            /// <summary>
            /// Chosen when the caught exception is recognized by IsDiskFull; the message then asks
            /// the user to free space.
            /// </summary>
            DiskFull
        }

        /// <summary>
        /// Immutable pair of an outcome code and a user-facing message. The message is empty when
        /// no text is available.
        /// </summary>
        public class SaveResult
        {
            private readonly SaveError _error;
            private readonly string _msg;

            #region construction

            /// <summary>
            /// The message defaults to an empty string, so callers that only need the code can omit
            /// it.
            /// </summary>
            public SaveResult(SaveError error, string msg = "")
            {
                _error = error;
                _msg = msg;
            }

            #endregion construction

            #region public methods

            public SaveError Error => _error;
            public string Msg => _msg;
            /// <summary>
            /// True for every code except NoError, including the DiskFull and copy errors.
            /// </summary>
            public bool Failed => Error != SaveError.NoError;

            /// <summary>
            /// Lets a result be tested directly in an if statement; true means success, the
            /// opposite of Failed. A null result throws here, since Error is read without a check.
            /// </summary>
            public static implicit operator bool(SaveResult saveResult)
            {
                return saveResult.Error == SaveError.NoError;
            }

            #endregion public methods
        }
        /// <summary>
        /// Raises the shared event with ProgressReporter as sender. The null-conditional call makes
        /// progress reporting a no-op when no one has subscribed.
        /// </summary>
        private static void OnUIBackgroundWorkerReportProgress(int progressPercentage, object userState)
        {
            ProgressReporterInstance.UIBackgroundWorkerReportProgress?.Invoke(Save.ProgressReporter,
                new System.ComponentModel.ProgressChangedEventArgs(progressPercentage, userState));
        }


        /// <summary>
        ///     Save Xml
        /// </summary>
        /// <param name="data">PVData</param>
        private static void SaveProjektdatenV1(DataV1ProjektdatenV1 data)
        {
            // Copies the project info and customer details into the XML section. Only Bearbeiterin
            // and InbetriebnahmeDatum are checked for null; every other value object is read
            // directly and must exist.
            var ProjectInfoModel = ProjectController.ProjectModel.ProjectInfoModel;

            // A missing editor value leaves the XML element unset instead of writing an empty
            // value.
            if (ProjectInfoModel.Data.Bearbeiterin != null)
            {
                data.Bearbeiterin = new WerteType
                {
                    Value = ProjectInfoModel.Data.Bearbeiterin.Value
                };
            }

            // The commissioning date is written in invariant format, so a project saved under one
            // culture reads back the same under another.
            if (ProjectInfoModel.Data.InbetriebnahmeDatum != null)
            {
                data.InbetriebnahmeDatum = new WerteType
                {
                    Value = ProjectInfoModel.Data.InbetriebnahmeDatum.Value.ToInvString()
                };
            }

            {
                // Starts empty so a failed image read still produces a Projektabbildung element,
                // just with no content.
                string projectImageBase64 = string.Empty;
                try
                {
                    var helper = new XmlHelper();
                    // The image at ProjectImageFilePath is turned into Base64 text and embedded in
                    // the XML; any exception, such as a missing file, is swallowed and the project
                    // is saved without an image.
                    projectImageBase64 = helper.ImagePathToBase64(
                        BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ProjectImageFilePath);
                }
                catch (Exception)
                {
                    // skip error and continue withoutProjectImage
                }

                data.Projektabbildung = new WerteType
                {
                    Value = projectImageBase64
                };
            }

            // Description, number and title are copied as plain text without culture conversion.
            data.Projektbeschreibung = new WerteType
            {
                Value = ProjectInfoModel.Data.Projektbeschreibung.Value
            };

            data.Projektnummer = new WerteType
            {
                Value = ProjectInfoModel.Data.Projektnummer.Value
            };

            data.Projekttitel = new WerteType
            {
                Value = ProjectInfoModel.Data.Projekttitel.Value
            };

            //AnlagenStandort
            data.AnlagenStandort = new PVDataProjektdatenV1AnlagenStandort();
            // The site address is stored under AnlagenStandort.Anschrift, which is created fresh
            // on the line before, so no earlier value survives.
            data.AnlagenStandort.Anschrift = new WerteType
            {
                Value = ProjectInfoModel.Data.AnlagenStandort.Value
            };

            // The customer address comes from CustomerDetails and is written under KundenAdresse,
            // next to the customer detail fields filled below.
            data.KundenAdresse = new PVDataProjektdatenV1KundenAdresse();
            data.KundenAdresse.Anschrift = new WerteType
            {
                Value = ProjectInfoModel.Data.CustomerDetails.Data.KundenAdresse.Value
            };

            // The customer model is read once and its fields copied one by one into a new
            // CustomerDetails element; each field is wrapped in a WerteType.
            var customerModel = ProjectInfoModel.Data.CustomerDetails;
            {
                // The XML element is created before use, so any details from an earlier save never
                // leak into this one.
                data.KundenAdresse.CustomerDetails = new PVDataProjektdatenV1KundenAdresseCustomerDetails();
                var customerDetailsXml = data.KundenAdresse.CustomerDetails;
                customerDetailsXml.Kundennummer = new WerteType
                {
                    Value = customerModel.Data.Kundennummer.Value
                };
                customerDetailsXml.Ansprechpartner = new WerteType
                {
                    Value = customerModel.Data.Ansprechpartner.Value
                };
                customerDetailsXml.Unternehmen = new WerteType
                {
                    Value = customerModel.Data.Unternehmen.Value
                };
                customerDetailsXml.Telefon = new WerteType
                {
                    Value = customerModel.Data.Telefon.Value
                };
                customerDetailsXml.Telefax = new WerteType
                {
                    Value = customerModel.Data.Telefax.Value
                };
                customerDetailsXml.Mail = new WerteType
                {
                    Value = customerModel.Data.Mail.Value
                };
            }
        }

        /// <summary>
        /// Lists every file below basePath, except time-series files and log, ini and photoplan
        /// scratch files. The result is the fingerprint SaveNeeded compares, so these excluded
        /// files never mark a project as changed.
        /// </summary>
        private static List<AdvFileInfo> GetFileList(string basePath)
        {
            var returnFileList = new List<AdvFileInfo>();
            // Searches all subfolders; a basePath that does not exist makes Directory.GetFiles
            // throw, which reaches the caller.
            var fileList = Directory.GetFiles(basePath, "*.*", SearchOption.AllDirectories);

            foreach (var file in fileList)
            {
                // Matches are plain substring tests on the full path. For example, any path
                // containing "\Zeitreihen\" is dropped, whatever folder it lies in.
                if (!(file.Contains("\\Zeitreihen\\")
                      || file.Contains("KennlinienBack.jpg")
                      || file.Contains("PhotoplanImage.png")
                      || file.Contains("Photoplan-TimeStamp.txt")
                      || file.Contains("PhotoplanConfiguration.json")
                      || file.Contains("photovisions.log")
                      || file.Contains("Pv3D.log")
                      || file.Contains("pv.ini")))
                {
                    var dir = Path.GetDirectoryName(file);
                    // Files under the in-project 3D folder name are skipped unless their folder
                    // also lies under Visu3dDirPath, so only the working copy of the 3D data
                    // counts. Files with no directory part are always kept.
                    if (dir == null || !dir.Contains(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirInProjFile) || dir.Contains(
                        BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath))
                    {
                        // Each kept file is wrapped in an AdvFileInfo, whose Equals later decides
                        // whether two snapshots match.
                        returnFileList.Add(new AdvFileInfo(new FileInfo(file)));
                    }
                }
            }

            // An empty folder yields an empty list, not null, so SaveNeeded then compares against
            // an empty snapshot.
            return returnFileList;
        }

        /// <summary>
        ///     creates a zip-File with name "fileName"
        /// </summary>
        /// <param name="fileName">full qualified filename (path and filename)</param>
        /// <returns>true = okay false = error</returns>
        public static SaveResult SaveProjectAndZip(string fileName)
        {
            // The previous file name and saved-files snapshot are kept so they can be restored if any
            // step fails (the project stays modified).
            var oldFileName = ProjectController.FileName;
            // Together with oldFileName this lets every failure path roll back to the state before
            // the call, so a failed save never marks the project as saved under the new name.
            var oldSaveFileList = _lastSaveFileList;
            // speichern
            try
            {
                // First progress step; CreateProjectJsonFiles then reports 10 and the zip steps
                // continue from there.
                OnUIBackgroundWorkerReportProgress(5, null);
                // Writes the save-start marker to the protocol log, paired with the error marker
                // written on failure.
                Logger.Error(ProgramManagementProtocolFileMarkers.ProjectSaveStart);
                // The file name is set before the files are built, since later steps may read
                // ProjectController.FileName; it is reverted if anything fails.
                ProjectController.FileName = fileName;
                // Builds the temp files under the autosave lock and refreshes _lastSaveFileList as
                // a side effect, which the rollback below undoes on failure.
                SaveProjectNoZip();

                // The zip step is outside the lock, so an autosave may start between building the
                // files and packing them.
                var res = CreateProjectZipFile(fileName);
                // A zip failure returns its own code and message unchanged, after the name and
                // snapshot are restored.
                if (res.Failed)
                {
                    Logger.Error(ProgramManagementProtocolFileMarkers.ProjectSaveError);
                    ProjectController.FileName = oldFileName;
                    _lastSaveFileList = oldSaveFileList;
                    return res;
                }

            }
            catch (Exception ex)
            {
                // Any exception from building or zipping ends up here with the full exception
                // logged.
                Logger.Error(ProgramManagementProtocolFileMarkers.ProjectSaveError, ex);
                ProjectController.FileName = oldFileName;
                _lastSaveFileList = oldSaveFileList;
                // A full disk gets a dedicated, multi-line message naming the file; every other
                // exception is passed on with its raw message.
                if (ex.IsDiskFull())
                {
                    var sb = new StringBuilder();
                    sb.Append(Resources.RS_FestplatteVoll).Append(Environment.NewLine);
                    sb.AppendLine(Resources.RS_BitteSorgenFuerAusreichendVerfuegbarenSpeicherplatzAufDemDatentraeger)
                        .AppendLine();
                    sb.AppendFormat(Resources.RS_KonnteDateiNichtSpeichern, fileName).AppendLine();
                    // The message holds three parts: disk full, a request for free space followed
                    // by a blank line, and the file that could not be saved.
                    return new SaveResult(SaveError.DiskFull, sb.ToString());
                }
                return new SaveResult(SaveError.UnexpectedError, ex.Message);
            }

            //all fine -> adapt Save-File-List
            _lastSaveFileList = GetFileList(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths
                .PrjTempDir); //store all filenames of the project temp dir
            // Only after a full success is the new snapshot taken and the file added to the recent
            // projects list.
            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.RecentProjects.Add(fileName);

            // Reached only when the zip step succeeded and no exception was thrown.
            return new SaveResult(SaveError.NoError, "");
        }


        /// <summary>
        ///     creates json and xml files to temp folder without packing to zip file
        ///     needed fpr saving (auto or manually)
        /// </summary>
        public static void SaveProjectNoZip()
        {
            //normal json files (no json with db entries) are saved in here
            lock (SerializationManager.AutosaveLockObject)
            {

                // Runs under the same lock as autosave, so a manual build and an autosave never
                // write the temp files at the same time.
                CreateProjectJsonFiles(ProjectController.ProjectModel);

                // The snapshot is taken inside the lock, right after the files are written, so it
                // matches exactly what was just produced.
                _lastSaveFileList = GetFileList(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths
                    .PrjTempDir); //store all filenames of the project temp dir

            }
        }
        /// <summary>
        /// Writes the temp files and zips them while holding the autosave lock for the whole run.
        /// Unlike SaveProjectAndZip it leaves the file name, the snapshot and the recent list
        /// untouched, so an autosave never makes the project count as saved.
        /// </summary>
        public static SaveResult SaveProjectAndZipForAutosave(string fileName)
        {
            // A manual SaveProjectNoZip waits here until the autosave has finished zipping.
            lock (SerializationManager.AutosaveLockObject)
            {

                try
                {
                    // Same file set as a manual save; the zip step tells autosave apart by whether
                    // the target directory name contains the autosave suffix.
                    CreateProjectJsonFiles(ProjectController.ProjectModel);
                    var result = CreateProjectZipFile(fileName);
                    return result;
                }
                catch (Exception ex)
                {

                    Logger.Error(ProgramManagementProtocolFileMarkers.ProjectSaveError, ex);
                    // Exceptions are logged and reported without a message, since an autosave
                    // failure is not shown with details.
                    return new SaveResult(SaveError.UnexpectedError);
                }
            }
        }

        /// <summary>
        /// check if a save is needed
        /// (file name or files in project tempdir has changed)
        /// </summary>
        /// <returns>true if needed</returns>
        public static bool SaveNeeded()
        {
            // No snapshot yet means nothing was ever saved in this session, so a save is always
            // needed.
            if (_lastSaveFileList == null)
            {
                return true;
            }

            // project not saved yet
            if (!File.Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ProjectXmlFilePath))
            {
                // A project whose XML was never written to the temp folder has never been saved,
                // whatever the snapshot holds.
                return true;
            }

            // Copies the current snapshot into a new list, because the rebuild on the next step
            // replaces _lastSaveFileList with a fresh one.
            var newSaveFileList = new List<AdvFileInfo>();
            newSaveFileList.AddRange(_lastSaveFileList);

            // Rebuilds every temp file from the current model, so any edit since the last save
            // shows up as changed files.
            SaveProjectNoZip();

            // Compares the snapshot from before the rebuild with the fresh one; any added, removed
            // or changed file makes them differ.
            var identicalFileList = IsFileListEqual(newSaveFileList, _lastSaveFileList);

            // Puts the old snapshot back, so this check does not count as a save and the next call
            // compares against the same baseline.
            _lastSaveFileList = newSaveFileList;

            // True when the rebuilt files differ from the last saved state.
            return !identicalFileList;
        }


        /// <summary>
        /// True only when both lists hold the same number of entries and every entry of list1 has
        /// an entry in list2 with the same full path that AdvFileInfo.Equals accepts.
        /// </summary>
        private static bool IsFileListEqual(List<AdvFileInfo> list1, List<AdvFileInfo> list2)
        {
            // A missing list never counts as equal, even when both are null.
            if (list1 == null || list2 == null)
            {
                return false;
            }

            // equal is only true if toe list have the same number of values
            var equal = list1.Count.Equals(list2.Count);
            // A differing count means a file was added or removed, so no entries need to be
            // compared.
            if (!equal)
            {
                return false;
            }

            // Equal counts plus a match for each entry of list1 cover both directions only while
            // the full paths in each list are distinct, which holds for a single directory
            // listing.
            foreach (var a1 in list1)
            {
                // Entries are matched by their full path, as two folders may hold files of one
                // name (the IV curves in kennlinien and kennlinien_diff).
                var b2 = list2.FirstOrDefault(x => x.FileInfo.FullName.Equals(a1.FileInfo.FullName));
                // A path missing from list2 yields null, which is then passed to
                // AdvFileInfo.Equals.
                if (!a1.Equals(b2))
                {
                    return false;
                }
            }

            // Reached only when every entry found its equal partner.
            return true;
        }


        /// <summary>
        ///     speichert alle Projektdaten in temporary files
        /// </summary>
        private static void CreateProjectJsonFiles(ProjectModel projectModel)
        {
            // The project XML is written first; the later steps write separate files next to it in
            // the temp folder.
            SaveProjektFileWithVersion(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ProjectXmlFilePath, true);
            // Economy data is written as JSON to a path derived from EconomyZipPath; see
            // SaveEconomy for the path rewrite.
            SaveEconomy(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.EconomyZipPath);
            // Report settings and extra pictures each become their own JSON file, read directly
            // from the passed model.
            SaveReportModelAsJson(projectModel.ReportModel.Data, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ReportModelDataJsonPath);
            SaveFurtherPicturesAsJson(projectModel.ProjectInfoModel.Data.AbbildungenModel, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.FurtherPicturesJsonPath);

            // Off-grid data is only written for off-grid projects; CreateProjectZipFile uses the
            // same test to decide whether to pack the file.
            if (projectModel.SystemTypeInfo.HasOffGrid)
            {
                // Written through SaveOffGrid, which receives the whole project model.
                SaveOffGridNewData(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.OffGridXmlPath);
            }

            //Simulation Results
            SaveSimResults(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.SimResultsXmlPath);

            // 2D roof files are written only for projects without 3D; the zip step adds
            // RoofXmlFiles under the same condition.
            if (!projectModel.SystemTypeInfo.Has3D)
            { SaveRoof(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.RoofPath); }

            //Save single json files to zip archive
            CreateAndFillDbJsonFileInZip(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.DbJsonZipPath, projectModel);

            // Progress stays at 10 until CreateProjectZipFile reports 15 after its checks.
            OnUIBackgroundWorkerReportProgress(10, null);
        }

        /// <summary>
        ///     collects all project settings into the project xml structure
        /// </summary>
        /// <param name="filePath">path of the project xml file</param>
        /// <param name="saveToFile">true: results are included and the xml file is written</param>
        private static void SaveProjektFileWithVersion(string filePath, bool saveToFile)
        {
            // Builds the whole PVData tree in memory; nothing is written until the end, so an
            // exception in any section leaves the previous XML file untouched.
            var data = new PVData();
            // Version and application id identify the program that wrote the file.
            data.Versionsnummer = BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.FileVersion;
            data.Applikation = BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.ProgrammId;
            // Records the current program release once, at the front of the list, so the newest
            // editor comes first and repeated saves add no duplicates.
            if (!ProjectController.ProjectModel.ProgramsUsedToEditProject.Contains(
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.ProgrammNameVersionRelease))
            {
                ProjectController.ProjectModel.ProgramsUsedToEditProject.Insert(0,
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.ProgrammNameVersionRelease);
            }

            // The list is copied into an array, so later changes to the model's list do not alter
            // this XML tree.
            data.ProgramsUsedToEditProject = ProjectController.ProjectModel.ProgramsUsedToEditProject.ToArray();
            data.AnlagenTyp = new PVDataAnlagenTyp();
            // The system type is stored by its ID text.
            data.AnlagenTyp.SystemType = ProjectController.ProjectModel.SystemTypeInfo.ID.ToString();
            data.Meteo = SaveMeteo(ProjectController.ProjectModel.MeteoModel);

            data.ProjektdatenV1 = new DataV1ProjektdatenV1();
            SaveProjektdatenV1(data.ProjektdatenV1);

            data.PVModule2 = new PVDataPVModule2();
            // Says whether losses are set per module area; the project-wide losses are stored as
            // well, next to it.
            data.PVModule2.VerlusteEinzelnDefinieren =
                ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea;
            data.PVModule2.VerlusteSimulation =
                SavePVModulVerluste(ProjectController.ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel);

            var moduleAreaList = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList;
            // The array is sized to the module area count, and SaveModulfelder fills every slot in
            // list order.
            data.PVModule = new PVDataModulfelder[moduleAreaList.Count];
            SaveModulfelder(data.PVModule, moduleAreaList);

            data.Wechselrichter = new PVDataWechselrichter();
            // Inverter wiring, limits and criteria all go into the one Wechselrichter element.
            SaveWR(data.Wechselrichter);

            data.AllCables = new PVDataAllCables();
            // SaveAllCables also brings the cable model in line with the inverter model, so this
            // call changes project state, not only the XML.
            SaveAllCables(data.AllCables);

            data.ACNetz = new PVDataACNetz();
            // A null grid model selects the project grid in SaveACNetz.
            SaveACNetz(data.ACNetz, null);

            // Results and chart selections are included only when the file is being written.
            if (saveToFile)
            {
                data.Ergebnisse = new PVDataErgebnisse();
                // The last selected chart is written first, then the diagram editor data for the
                // report, both into the same Ergebnisse element.
                SaveErgebnisseXml(data.Ergebnisse, ProjectController.ProjectModel.ResultModel.LastSelectedChart);
                SaveErgebnisse(data.Ergebnisse,
                    ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport);
            }

            data.Verbrauch = new Verbrauch();
            // Consumption groups are written after results; SaveConsumption reads the groups from
            // the project model itself.
            SaveConsumption(data.Verbrauch);

            // Returns a complete element, unlike most writers here, which fill an element created
            // by the caller.
            data.Batteriesystem = SaveBatterySystems();

            data.ElektroAuto = new ECar();
            SaveECar(data.ElektroAuto);

            data.ThermalSystem = new PVDataThermalSystem();
            SaveThermalSystem(data.ThermalSystem);

            data.Stueckliste = new PVDataStueckliste();
            // The parts list ends the tree; with saveToFile set, the XML is written right after
            // it.
            SaveStuecklisten(data.Stueckliste);

            if (saveToFile)
            {
                // Creates the target folder if missing, since the StreamWriter below cannot create
                // folders.
                CreateCompletePathFromFileIfMissing(filePath);
                // The whole tree is serialized in one pass, replacing any earlier file at
                // filePath.
                SaveProjectXml(filePath, data);
            }
        }

        /// <summary>
        /// Serializes the tree to filePath with XmlSerializer; the writer is disposed even when
        /// serialization throws, so a partly written file may remain.
        /// </summary>
        private static void SaveProjectXml(string filePath, PVData data)
        {
            using (TextWriter writer = new StreamWriter(filePath))
            {
                // The serializer is built for PVData on every call, so the element layout follows
                // the XML attributes on the PVData classes.
                var serializer = new XmlSerializer(typeof(PVData));
                serializer.Serialize(writer, data);
            }
        }


        /// <summary>
        /// creates a zip-File with name "fileName" from already serialized files
        /// </summary>
        /// <param name="fileName">full qualified filename (path and filename)</param>
        private static SaveResult CreateProjectZipFile(string fileName)
        {
            // A save counts as an autosave when its directory name, lowercased, contains the
            // autosave folder suffix; this changes which files are packed and how the archive is
            // written.
            var autosave = Path.GetDirectoryName(fileName).ToLower()
                .Contains(BravoMex.PV.Main.ProgramManagement.ProgramManagement.General.AutosaveDirSuffix);
            // A target whose name contains the DesktopIni marker is also excluded from the
            // optional result and IV-curve files.
            var desktopIni = fileName.ToLower()
                .Contains(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.DesktopIni);
            // Set when 3D files are absent or inconsistent, so a later failed zip check shows the
            // antivirus hint in its message.
            var autosave3dcontentMissing = false;

            // Single files to pack, in order. fileList, on the next line, collects every path the
            // archive must contain, including the contents of whole folders, for the final check.
            var roofFilelist = new List<string>();
            var fileList = new List<string>();

            // 2D projects pack their roof XML files; 3D projects keep their roof data in the 3D
            // folder instead.
            if (!ProjectController.ProjectModel.SystemTypeInfo.Has3D)
            {
                roofFilelist.AddRange(BravoMex.PV.Main.ProgramManagement.ProgramManagement.General
                    .RoofXmlFiles);
            }

            // The economy file is listed under the rewritten path, the same rewrite SaveEconomy
            // applies when writing it, so both must stay in step.
            roofFilelist.Add(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.EconomyZipPath.Replace(
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir,
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ProjectFileTempDirReplacement));
            // Simulation results are packed only if the file exists, so a project without results
            // still saves.
            AddIfExists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.SimResultsXmlPath, roofFilelist);

            // The name reads as the opposite of the flag; the value is true unless the project is
            // 3D with an empty PV generator.
            var projectIs3DAndPvGeneratorIsNotEmpty = !ProjectController.ProjectModel.ProjectIs3DAndPvGeneratorIsEmpty;
            bool simulationResultIsNotModified = false;
            // The hash check runs only for manual saves of projects with a stored model hash;
            // otherwise simulationResultIsNotModified stays false and the detailed results are
            // left out.
            if (projectIs3DAndPvGeneratorIsNotEmpty
                    && !autosave
                    && ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString != string.Empty)
            {
                var simFrameWorkController = new Simulation.SimulationFrameworkController();
                var calculatedHashFromModel = simFrameWorkController.GetHashFromPlant();
                // The stored hash must equal the hash of the current plant; any change to the
                // plant since the simulation makes them differ, and the detailed result files are
                // then not packed.
                simulationResultIsNotModified = calculatedHashFromModel.Equals(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString);
            }
            OnUIBackgroundWorkerReportProgress(10, null);

            // Detailed results are packed only for manual saves with unchanged simulation results.
            if (!autosave && !desktopIni && simulationResultIsNotModified)
            {
                // In one-minute mode the detailed result file carries a "_OneMinute" suffix on the
                // hourly path.
                var isOneMinuteFile = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
                if (BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.SaveHourlySimulationResults
                      || ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport.KennlinienListe.Count > 0)
                {
                    // For example, with one-minute data and hourly results enabled,
                    // SimResultsHourlyPath plus "_OneMinute" is packed; with hourly data, the
                    // plain hourly path.
                    var path = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath +
                        (isOneMinuteFile ? "_OneMinute" : string.Empty); //Hourly File or One Minute file is saved
                    AddIfExists(path, roofFilelist);
                }

                // In one-minute mode the plain hourly file is also packed when one-minute results
                // are enabled or characteristic curves are used in the report.
                if ((BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.SaveOneMinuteSimulationResults
                      || ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport.KennlinienListe.Count > 0)
                      && isOneMinuteFile)
                {
                    AddIfExists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath, roofFilelist);
                }
            }
            // Must match the condition under which CreateProjectJsonFiles writes the off-grid
            // file, because this path is added without an existence check.
            if (ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                roofFilelist.Add(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.OffGridXmlPath);
            }
            // These files are added without an existence check, so each must exist, or the final
            // zip check fails.
            roofFilelist.Add(ProjectController.ProjectModel.MeteoModel.GetMeteoFile);
            roofFilelist.Add(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ProjectXmlFilePath);
            roofFilelist.Add(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.DbJsonZipPath);
            roofFilelist.Add(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ReportModelDataJsonPath);
            roofFilelist.Add(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.FurtherPicturesJsonPath);
            // The map extract image is packed only when the 3D folder exists and the image file is
            // present.
            if (Directory.Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath))
            {
                AddIfExists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3DMapExtractCopyPng, roofFilelist);
            }

            // The single files are copied into fileList; the contents of the packed folders are
            // added later.
            fileList.AddRange(roofFilelist);

            // Whole folders to pack; each entry knows its source path and, for the 3D folder, the
            // name used inside the project file.
            var foldersToZip = new List<Zipper.FolderToZip>();

            // Photoplan folders of module areas without a valid result file are deleted before
            // packing, so incomplete photoplans never end up in the archive.
            foreach (var moduleArea in ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
            {
                var tmpPhotoPlan = new PhotoPlanModel(moduleArea,
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PhotoplanDir,
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.StartUpDir);

                // Only existing folders are deleted, so module areas that never had a photoplan
                // are skipped.
                if (!tmpPhotoPlan.HasValidResultFile && Directory.Exists(tmpPhotoPlan.Dir))
                {
                    tmpPhotoPlan.DeleteFolder(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths
                        .PhotoplanDir);
                }
            }
            // We have saved IVCurves only if Simulations are current because we can't distinguish IV and SimulationVariant ( In Iv is writen first and make sure Simulation Variant is up do date)
            if (!autosave && !desktopIni
                        && (BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.SaveIVCurves
                            || ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport.KennlinienListe.Count > 0)
                        && simulationResultIsNotModified)
            {
                // The IV curve and characteristic diagram folders are packed only if they exist in
                // the temp folder; both paths are built by plain string concatenation.
                if (Directory
                    .Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir +
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Photoplan.IVCurveSubDir)
                )
                {
                    var folderToZip =
                        new Zipper.FolderToZip(
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir +
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Photoplan
                                .IVCurveSubDir);
                    foldersToZip.Add(folderToZip);
                }
                if (Directory
                    .Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir +
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Photoplan.KlDiaSubDir)
                )
                {
                    var folderToZip =
                        new Zipper.FolderToZip(
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir +
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Photoplan.KlDiaSubDir);
                    foldersToZip.Add(folderToZip);
                }
            }

            // The photoplan folder is packed whenever it exists, after the invalid module-area
            // folders were removed above.
            if (Directory.Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PhotoplanDir))
            {
                var folderToZip = new Zipper.FolderToZip(
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PhotoplanDir);
                foldersToZip.Add(folderToZip);
            }

            // The 3D folder is packed under Visu3dDirInProjFile, the name also used when the
            // expected paths are rewritten below.
            if (Directory.Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath))
            {
                var folderToZip = new Zipper.FolderToZip(
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath,
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirInProjFile);
                foldersToZip.Add(folderToZip);
            }

            // A 3D project with module areas but no 3D folder cannot be saved, because its
            // geometry would be lost; the save stops before any zip is written.
            if (ProjectController.ProjectModel.SystemTypeInfo.Has3D
                && ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Count() > 0
                && !Directory.Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath))
            {
                Logger.Error(
                    $"3D Visualization Directory doesn't exists, project wasn't saved");
                var result = $"{string.Format(Resources.RS_KonnteDateiNichtSpeichern, fileName)}";
                return new SaveResult(SaveError.ZipFileError, result);
            }

            // The five 3D files whose presence decides consistency; index 0 is the cache file and
            // indices 1 to 4 are the parameter and timestamp files.
            var filesToWatch = new List<string>();
            filesToWatch.Add(Path.Combine(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3D.Visu3DCacheFile));
            filesToWatch.Add(Path.Combine(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3D.CurrentParamsFile));
            filesToWatch.Add(Path.Combine(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3D.LastNewestParamsFile));
            filesToWatch.Add(Path.Combine(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3D.LastParamsFile));
            filesToWatch.Add(Path.Combine(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath, BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3D.LastWriteTimeCueFile));

            // When we have no Modules AND Files Existance is not consistent
            if (ProjectController.ProjectModel.SystemTypeInfo.Has3D &&
                ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Count() == 0
                && Directory.Exists(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath))
            {
                // Consistent means either the cache file alone, with all four others absent, or
                // all five files present. For example, the cache plus only two parameter files is
                // inconsistent, and the save stops.
                var filesConsistent = File.Exists(filesToWatch[0]) && !File.Exists(filesToWatch[1]) &&
                    !File.Exists(filesToWatch[2]) && !File.Exists(filesToWatch[3]) &&
                    !File.Exists(filesToWatch[4]) ||
                                      File.Exists(filesToWatch[0]) && File.Exists(filesToWatch[1]) &&
                                      File.Exists(filesToWatch[2]) && File.Exists(filesToWatch[3]) &&
                                      File.Exists(filesToWatch[4]);
                // Here the flag only decides the early return; the message offers the antivirus
                // hint.
                autosave3dcontentMissing = !filesConsistent;
                if (autosave3dcontentMissing)
                {
                    Logger.Error("3D visualization files are inconsistent, project wasn't saved");
                    var result = string.Format(Resources.RS_KonnteDateiNichtSpeichern + "\n" +
                                               CompositeResourceStrings.AntivirusRelatedError, fileName);
                    return new SaveResult(SaveError.ZipFileError, result);
                }
            }

            // Progress 15 marks the end of the checks; the folder listing follows.
            OnUIBackgroundWorkerReportProgress(15, null);

            // Expands every packed folder into its file paths, so the final check can confirm each
            // file made it into the archive.
            foreach (var folderZip in foldersToZip)
            {
                // Lists all files below the folder, including subfolders; a folder removed since
                // the Exists check makes this throw.
                var filesInFolder = Directory.EnumerateFiles(folderZip.SourcePath, "*.*", SearchOption.AllDirectories).ToList();

                //if visu-3d folder --> the watched files must be part of the zip file
                if (folderZip.SourcePath == BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath
                    && ProjectController.ProjectModel.SystemTypeInfo.Has3D
                    && ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Count() > 0)
                {
                    // For a 3D project with module areas, every watched file must be in the
                    // archive; one missing from disk is still expected, which makes the zip check
                    // fail, and the flag then picks the antivirus hint.
                    foreach (var file in filesToWatch)
                    {
                        if (!filesInFolder.Contains(file))
                        {
                            filesInFolder.Add(file);
                            autosave3dcontentMissing = true;
                        }
                    }
                }
                // Only the first path is tested to detect the 3D folder; all its paths are then
                // rewritten to the in-project folder name.
                if (filesInFolder.Count > 0 && filesInFolder[0].Contains(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirPath))
                {
                    for (var i = 0; i < filesInFolder.Count; i++)
                    { //replace Visu3D folder with Visu3D_Init folder
                        // Replaces the working-folder name with the in-project name, in line with
                        // the name passed to FolderToZip for this folder.
                        filesInFolder[i] = filesInFolder[i].Replace(
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirWithSuffix,
                            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3dDirInProjFile);
                    }
                }

                // fileList now holds every path the archive must contain.
                fileList.AddRange(filesInFolder);
            }
            // Progress 20; a manual save lets the zipper continue from here through its callback.
            OnUIBackgroundWorkerReportProgress(20, null);


            var zipper = new Zipper();
            //speichern der Datei im Ordner des Nutzers ABER zip-Datei auf Temp.-Ordner und dann Kopie auf das
            //Netzwerkaufwerk (wegen langsamer Zugriff auf die Netzwerkaufwerke)
            if (autosave)
            {
                // An autosave writes straight to its target with no progress callback, because its
                // directory is local and nothing needs replacing.
                zipper.ZipFiles(roofFilelist, foldersToZip, fileName, null);
                // A missing archive after zipping means the zipper failed without throwing.
                if (!File.Exists(fileName))
                {
                    Logger.Error("Autosave zip file doesn't exist");
                    var result = $"{string.Format(Resources.RS_KonnteDateiNichtSpeichern, fileName)}";
                    return new SaveResult(SaveError.ZipFileError, result);

                }

                SaveResult saveResult;
                // The same path is passed as the name for the message and as the archive to check,
                // since the autosave wrote to its target directly.
                if (!CheckIfAllFilesAreInZip(fileName, zipper, fileName,
                        fileList, autosave3dcontentMissing, out saveResult))
                {
                    return saveResult;
                }
            }
            else
            {
                // A manual save first builds the archive in the local temp folder, then copies it
                // to the target, so a slow or network target is written in one copy.
                var zipOriginalName = fileName;
                // The archive goes into the parent of the project temp folder, so it does not lie
                // inside the folder being packed.
                var tempPath = Directory.GetParent(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir).FullName;
                // Keeps only the file name, so the temp archive gets the same name as the target,
                // just in another folder.
                var zipTempName = Path.Combine(tempPath, Path.GetFileName(zipOriginalName));

                // Passes the progress handler, so the zipper reports progress between 20 and 85.
                zipper.ZipFiles(roofFilelist, foldersToZip, zipTempName, OnUIBackgroundWorkerReportProgress);

                // If the temp archive is missing, the user is asked to save again; the target file
                // has not been touched at this point.
                if (!File.Exists(zipTempName))
                {
                    Logger.Error("Temporary zip file doesn't exist");
                    var result = string.Format(Resources.RSNochmalSpeichern);
                    return new SaveResult(SaveError.ZipFileError, result);
                }

                SaveResult saveResult;
                // Checks the temp archive against fileList before anything touches the target, so
                // an incomplete archive never replaces a good project file.
                if (!CheckIfAllFilesAreInZip(fileName, zipper, zipTempName,
                        fileList, autosave3dcontentMissing, out saveResult))
                {
                    return saveResult;
                }

                // If the temp path equals the target, the archive is already in place and the copy
                // steps are skipped, along with the 100 percent progress report.
                if (zipTempName.Equals(zipOriginalName))
                {
                    return new SaveResult(SaveError.NoError);
                }

                // Progress 85 marks the start of replacing the target file.
                OnUIBackgroundWorkerReportProgress(85, null);

                // ---------------------
                // copy the new zip file next to the original file, then replace the original file
                var copyFilePath = zipOriginalName + ".tmp";
                // From here the target is replaced in steps: copy to a side file next to it,
                // delete the old file, then copy the side file to the target name. If a step fails
                // after the delete, the side file still holds the new archive.
                Logger.Info("Copy zip file: " + zipTempName + " -> " + zipOriginalName);

                try
                {
                    // Retry.Do is given a 300 ms interval and a count of 3; if the copy still
                    // throws, the save fails and the original file is untouched.
                    Retry.Do(() => File.Copy(zipTempName, copyFilePath, true), TimeSpan.FromMilliseconds(300), 3);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error Copy zip file: " + zipTempName + " -> " + copyFilePath, ex);
                    string message;
                    // IOException gets a drive-access message; any other exception type, such as
                    // UnauthorizedAccessException, gets the file-open message.
                    if (ex is IOException)
                    {
                        message = Resources.RS_FehlerBeimZugriffAufEinLaufwerk;
                    }
                    else
                    {
                        message = Resources.RS_DateiGeoeffnet;
                    }

                    return new SaveResult(SaveError.CopyFileError, message);
                }

                // A side file missing after the copy is treated as a copy failure, even without an
                // exception.
                if (!File.Exists(copyFilePath))
                {
                    var result = Resources.RS_FehlerBeimKopierenDerDatei;
                    Logger.Error("Error Copy zip file: " + copyFilePath + " doesn't exist");
                    return new SaveResult(SaveError.CopyFileError, result);
                }

                try
                {
                    // The original must be deleted before the side file is copied to its name; if
                    // deleting fails, the old project file stays in place.
                    Retry.Do(() => File.Delete(zipOriginalName), TimeSpan.FromMilliseconds(300), 3);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error Delete zip file: " + zipOriginalName + " could not be deleted", ex);
                    string message;
                    if (ex is IOException)
                    {
                        message = Resources.RS_FehlerBeimZugriffAufEinLaufwerk;
                    }
                    else
                    {
                        message = Resources.RS_DateiGeoeffnet;
                    }

                    // The same message split as for the copy step, but with the delete-specific
                    // code.
                    return new SaveResult(SaveError.DelOripFileError, message);
                }

                OnUIBackgroundWorkerReportProgress(90, null);
                // ---------------------

                if (!File.Exists(copyFilePath))
                {
                    // Checked again after the delete, since the side file is the only copy of the
                    // new archive next to the target.
                    var result = Resources.RS_FehlerBeimKopierenDerDatei;
                    Logger.Error("Error Copy zip file: " + copyFilePath + " doesn't exist");
                    return new SaveResult(SaveError.CopyFileError, result);
                }

                // If the original still exists after a reported delete, it is not overwritten.
                if (File.Exists(zipOriginalName))
                {
                    var result = Resources.RS_FehlerBeimKopierenDerDatei;
                    Logger.Error("Error Copy zip file: " + zipOriginalName + " still exists");
                    return new SaveResult(SaveError.CopyFileError, result);
                }

                try
                {
                    // The last copy, with overwrite allowed; on failure the side file remains next
                    // to the target and holds the new archive.
                    Retry.Do(() => File.Copy(copyFilePath, zipOriginalName, true), TimeSpan.FromMilliseconds(300),
                        3);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error Copy zip file: " + copyFilePath + " -> " + zipOriginalName + " failed", ex);
                    string message;
                    if (ex is IOException)
                    {
                        message = Resources.RS_FehlerBeimZugriffAufEinLaufwerk;
                    }
                    else
                    {
                        message = Resources.RS_DateiGeoeffnet;
                    }

                    return new SaveResult(SaveError.CopyFileError, message);
                }

                OnUIBackgroundWorkerReportProgress(95, null);

                try
                {
                    // Cleanup of the temp archive; a failure is only logged, because the target
                    // already holds the new archive.
                    Retry.Do(() => File.Delete(zipTempName), TimeSpan.FromMilliseconds(300), 3);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error Delete zip file: " + zipTempName + " could not be deleted", ex);
                    // Returns success early, so the side file is not deleted either, and 100
                    // percent is never reported.
                    return new SaveResult(SaveError.NoError);
                }

                try
                {
                    // Removes the side file; as above, a failure is logged and the save still
                    // counts as successful.
                    Retry.Do(() => File.Delete(copyFilePath), TimeSpan.FromMilliseconds(300), 3);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error Delete zip file: " + copyFilePath + " could not be deleted", ex);
                    return new SaveResult(SaveError.NoError);
                }
            }

            // Both save paths finish here; the manual path reaches it only after all cleanup
            // succeeded.
            OnUIBackgroundWorkerReportProgress(100, null);

            return new SaveResult(SaveError.NoError);
        }

        /// <summary>
        /// Wraps the zipper's content check into a result. fileName is used only for the message,
        /// zipTempName is the archive examined, and the message gains the antivirus hint when 3D
        /// files were missing.
        /// </summary>
        private static bool CheckIfAllFilesAreInZip(string fileName, Zipper zipper, string zipTempName,
            List<String> fileList, bool autosave3dcontentMissing, out SaveResult saveResult)
        {
            // The zipper must find every entry of fileList in the archive; one missing entry fails
            // the whole save.
            if (!zipper.CheckIfAllFilesAreInZip(zipTempName, fileList))
            {
                Logger.Error("ExceptionNameOriginal");
                var result = $"{string.Format(Resources.RS_KonnteDateiNichtSpeichern, fileName)}";
                // With missing 3D files, the more likely cause is given in the message in place of
                // the generic text.
                if (autosave3dcontentMissing)
                {
                    Logger.Error("ExceptionName");
                    result = string.Format(Resources.RS_KonnteDateiNichtSpeichern + "\n" +
                                           CompositeResourceStrings.AntivirusRelatedError, fileName);
                }

                saveResult = new SaveResult(SaveError.ZipFileError, result);
                return false;
            }

            saveResult = new SaveResult(SaveError.NoError);
            return true;
        }

        /// <summary>
        /// Adds the path only if the file exists at this moment, so optional files do not make the
        /// zip check fail.
        /// </summary>
        private static void AddIfExists(string fileName, List<string> list)
        {
            if (File.Exists(fileName))
            {
                list.Add(fileName);
            }
        }
        //Saving of some settings
        private static PVDataMeteo SaveMeteo(MeteoModel dataMeteo)
        {
            // The meteo file name is stored next to the meteo settings filled by FillMeteoData.
            var returnData = new PVDataMeteo();
            returnData.MeteoFile = new WerteType
            {
                Value = dataMeteo.GetMeteoFile
            };
            // Fills the remaining meteo fields into the same element.
            FillMeteoData(dataMeteo, returnData);
            return returnData;
        }



        private static void FillMeteoData(MeteoModel dataMeteo, PVDataMeteo returnData)
        {
            // Numbers and flags go through ToInvString for culture-independent text; the two model
            // types are stored by their enum names.
            returnData.VerlusteDurchSpektrumsAbweichung = new WerteType
            {
                Value = dataMeteo.Data.LossesDueToSpectralMismatch.Value.ToInvString()
            };

            returnData.IsIrradianceInOneMinuteResolution = new WerteType
            {
                Value = dataMeteo.Data.IsIrradianceInOneMinuteResolution.ToInvString()
            };

            returnData.WithDiffuseAndDirectIrradiance = new WerteType
            {
                Value = dataMeteo.Data.WithDiffuseAndDirectIrradiance.ToInvString()
            };

            returnData.DiffuseAndDirectIrradianceModuleAreaNr = new WerteType
            {
                Value = dataMeteo.Data.DiffuseAndDirectIrradianceModuleAreaNr.ToInvString()
            };

            returnData.DiffuseModelType = new WerteType
            {
                Value = dataMeteo.Data.DiffuseModel.ToString()
            };

            returnData.TranspositionModelType = new WerteType
            {
                Value = dataMeteo.Data.TranspositionModel.ToString()
            };
        }

        /// <summary>
        /// Save Netz
        /// </summary>
        /// <param name="netzXml"></param>
        /// <param name="gridModel">Denote what grid should be saved, default is the system grid</param>
        internal static void SaveACNetz(PVDataACNetz netzXml, AcGridModel gridModel)
        {
            // A null gridModel means the project grid; SaveGrenzen and other callers can pass
            // another grid to store its values.
            gridModel ??= ProjectController.ProjectModel.AcGridModel;

            // Voltage, phase count and cos phi are stored as invariant strings, so a comma-decimal
            // culture cannot change what is written.
            netzXml.NetzSpannung = new WerteType
            {
                Value = gridModel.Data.NetzSpannung.Value.ToInvString()
            };
            netzXml.PhasenAnzahl = new WerteType
            {
                Value = gridModel.Data.AnzahlPhasen.Value.ToInvString()
            };
            netzXml.CosPhi = new WerteType
            {
                Value = gridModel.Data.Verschiebefaktor.Value.ToInvString()
            };
            // The curtailment flags are copied as booleans next to the percentage, which is always
            // written, whether or not curtailment is active.
            netzXml.IstProzentualeAbregelung = gridModel.Data.HasAbregelung;
            netzXml.AbregelungAmWR = gridModel.Data.AbregelungAmWR;
            netzXml.ProzentualeAbregelung = new WerteType
            {
                Value = gridModel.Data.ProzentualeAbregelung.Value.ToInvString()
            };

            netzXml.CO2kWh = new WerteType
            {
                Value = gridModel.Data.CO2kWh.Value.ToInvString()
            };
            netzXml.Gesamtverlust = new WerteType
            {
                Value = gridModel.Data.Gesamtverlust.Value.ToInvString()
            };

            netzXml.IsGesamtverlust = gridModel.Data.IsGesamtverlust;
            netzXml.IsClippingRelativeToInstalledDCPower = gridModel.Data.IsClippingRelativeToInstalledDCPower;
        }

        private static void SavePrio(SocSwitchModel energyModelData, VerbrauchVerbrauchGruppenPrio prio)
        {
            // Copies the state-of-charge switch settings of a group; the time values are stored as
            // they are, the SOC and load thresholds as invariant strings.
            var data = energyModelData.Data;
            prio.Time1 = data.Time1.Value;
            prio.Time2 = data.Time2.Value;
            // The four SOC values are written in order into separate fields.
            prio.SOC1 = data.SOC1.Value.ToInvString();
            prio.SOC2 = data.SOC2.Value.ToInvString();
            prio.SOC3 = data.SOC3.Value.ToInvString();
            prio.SOC4 = data.SOC4.Value.ToInvString();
            prio.LastStart = data.LastStart.Value;
            prio.StartLastSchwelle = data.StartLastschwelle.Value.ToInvString();
            prio.StoppLastSchwelle = data.StoppLastschwelle.Value.ToInvString();
        }

        private static void SaveConsumptionGroupVerbraucherliste(ConsumptionGroupModel group,
            VerbrauchVerbrauchGruppenVerbrauchsdefinition[]
                verbraucherliste)
        {
            // Next free slot in verbraucherliste; each writer below fills slots from j onward and
            // returns the next free index.
            var j = 0;

            // Imported profiles come first in the array, then the other consumer kinds in a fixed
            // order.
            foreach (var item in group.Data.ImportedLastprofil)
            {
                // Each entry must be ImportedConsumptionModelData; any other type gives null here
                // and a NullReferenceException on the next property access.
                var itemToSave = (item) as ImportedConsumptionModelData;
                verbraucherliste[j] = new VerbrauchVerbrauchGruppenVerbrauchsdefinition();
                verbraucherliste[j].Item =
                    new VerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile();
                var importiertesProfilXml =
                    verbraucherliste[j].Item as VerbrauchVerbrauchGruppenVerbrauchsdefinitionImportierteProfile;

                importiertesProfilXml.Id = itemToSave.Id;
                importiertesProfilXml.Intervall = itemToSave.Intervall;
                importiertesProfilXml.IsUserDefined = itemToSave.IsUserDefined;
                importiertesProfilXml.Name = itemToSave.Name;
                importiertesProfilXml.NoOfDays = itemToSave.NoOfDays;
                importiertesProfilXml.NoOfValues = itemToSave.NoOfValues;
                importiertesProfilXml.TotalConsumption = itemToSave.TotalConsumption;
                importiertesProfilXml.IsVerschoben = itemToSave.IsVerschieben;
                importiertesProfilXml.UpdatedAt = itemToSave.UpdatedAt;
                importiertesProfilXml.Version = itemToSave.Version;

                // The profile values are packed as gzip-compressed raw bytes, not as XML numbers,
                // which keeps long profiles small.
                using (var memStream = new MemoryStream())
                {
                    // The byte count assumes eight bytes per element, as for double; for example,
                    // 1000 values give an 8000-byte buffer.
                    var values = itemToSave.Values.Data.ToArray();
                    var compress = values.Length * 8;
                    var buffer = new byte[compress];
                    Buffer.BlockCopy(values, 0, buffer, 0, compress);
                    // The gzip stream is closed before the buffer is read, so its final block and
                    // trailer are flushed into memStream.
                    using (var gZip = new System.IO.Compression.GZipStream(memStream,
                               System.IO.Compression.CompressionMode.Compress))
                    {
                        gZip.Write(buffer, 0, buffer.Length);
                        gZip.Close();
                    }

                    // GetBuffer returns memStream's internal array without copying it.
                    var bytes = memStream.GetBuffer();
                    importiertesProfilXml.Values = bytes;
                }

                j++;
            }

            // The remaining kinds follow in this order: generated consumption, new single
            // consumers, the one surplus consumer, old load profiles, old single consumers, then
            // net metering.
            j = SaveConsumptionUeberschussNeu(group.Data.LastprofilNeu, verbraucherliste, j);
            j = SaveConsumptionEinzelverbrauchNeu(group.Data.EinzelverbraucherNeu, verbraucherliste, j);
            j = SaveConsumptionUeberschuss(group.Data.UeberschussVerbrauch, verbraucherliste, j);
            // Both old lists use the same writer; the last argument marks entries from the
            // single-consumer list.
            j = SaveConsumptionAlt_DelphiProfileHeadless(group.Data.Lastprofil, verbraucherliste, j, false);
            j = SaveConsumptionAlt_DelphiProfileHeadless(group.Data.Einzelverbraucher, verbraucherliste, j, true);
            // The last writer's returned count is not needed, because nothing is written after it.
            SaveConsumptionNetMeteringProfiles(group.Data.NetMeteringVerbrauch, verbraucherliste, j);
        }

        private static void SaveConsumption(Verbrauch verbrauchXml)
        {
            // Each consumption group becomes one element in the same order as the model list.
            var hhwg = ProjectController.ProjectModel.ConsumptionModel.Data.ConsumptionGroups;

            verbrauchXml.VerbrauchGruppen = new VerbrauchVerbrauchGruppen[hhwg.Count];
            for (var i = 0; i < hhwg.Count; i++)
            {
                verbrauchXml.VerbrauchGruppen[i] = new VerbrauchVerbrauchGruppen();
                var group = hhwg[i];
                verbrauchXml.VerbrauchGruppen[i].HasLastabwurf = group.Data.HasLastabwurf;
                // The group id is stored as text; the number is stored as it is.
                verbrauchXml.VerbrauchGruppen[i].ID = group.Data.Id.ToString();
                verbrauchXml.VerbrauchGruppen[i].Nummer = group.Data.Number;
                verbrauchXml.VerbrauchGruppen[i].Prio = new VerbrauchVerbrauchGruppenPrio();
                // The prio element is created just before, because SavePrio fills an existing
                // element.
                SavePrio(group.Data.SocSwitchModel, verbrauchXml.VerbrauchGruppen[i].Prio);

                // The array gets Anzahl plus one slots, and the writers fill them consecutively;
                // if they write more entries than that, an IndexOutOfRangeException ends the save.
                verbrauchXml.VerbrauchGruppen[i].Verbrauchsdefinition =
                    new VerbrauchVerbrauchGruppenVerbrauchsdefinition[group.Anzahl + 1];
                SaveConsumptionGroupVerbraucherliste(group,
                    verbrauchXml.VerbrauchGruppen[i].Verbrauchsdefinition);
            }

            // With an empty PV generator no total consumption is written at all.
            if (ProjectController.ProjectModel.PvGeneratorIsEmpty)
            {
                return;
            }

            // The total consumption is taken from the first module area only, so a module area
            // list with no entries would fail here.
            if (!ProjectController.ProjectModel.ProjectIs3DAndPvGeneratorIsEmpty)
            {
                var gesamtverbrauch = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[0].Data
                    .OwnConsumption;
                verbrauchXml.Gesamtverbrauch = new WerteType
                {
                    Value = gesamtverbrauch.Value.ToInvString()
                };
            }
        }

        /// <summary>
        /// Writes the single surplus consumer of the group into slot cnt and returns cnt plus one;
        /// unlike the list writers it always uses exactly one slot.
        /// </summary>
        private static int SaveConsumptionUeberschuss(UeberschussverbrauchModel aData,
            VerbrauchVerbrauchGruppenVerbrauchsdefinition[] verbraucherliste, int cnt)
        {
            verbraucherliste[cnt] = new VerbrauchVerbrauchGruppenVerbrauchsdefinition();
            verbraucherliste[cnt].Item =
                new VerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch();
            var ueberschussVerbrauchXml =
                verbraucherliste[cnt].Item as
                    VerbrauchVerbrauchGruppenVerbrauchsdefinitionUeberschussverbrauch;
            ueberschussVerbrauchXml.Name = aData.Name;
            ueberschussVerbrauchXml.MinimaleLeistung = aData.MinimaleLeistung;
            ueberschussVerbrauchXml.MaximaleLeistung = aData.MaximaleLeistung;
            ueberschussVerbrauchXml.IsDynamisch = aData.IsDynamisch;
            ueberschussVerbrauchXml.IsOn = aData.IsOn;

            // The count advances even though only one entry was written, keeping the following
            // writers on the next free slot.
            cnt++;
            return cnt;
        }

        /// <summary>
        /// Writes each new single consumer into consecutive slots from cnt and returns the next
        /// free slot; with an empty list it returns cnt unchanged.
        /// </summary>
        private static int SaveConsumptionEinzelverbrauchNeu(System.Collections.Generic.List<IConsumption> einzelverbraucherNeu,
            VerbrauchVerbrauchGruppenVerbrauchsdefinition[] verbraucherliste, int cnt)
        {
            // Every entry must be EinzelverbraucherModelData; another type gives null and the next
            // access throws.
            foreach (var anEntry in einzelverbraucherNeu)
            {
                verbraucherliste[cnt] = new VerbrauchVerbrauchGruppenVerbrauchsdefinition();
                verbraucherliste[cnt].Item =
                    new VerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu();
                var einzelverbraucherNeuXml =
                    verbraucherliste[cnt].Item as VerbrauchVerbrauchGruppenVerbrauchsdefinitionEinzelverbrauchNeu;

                var aNewData = anEntry as EinzelverbraucherModelData;
                einzelverbraucherNeuXml.Name = aNewData.Name;
                einzelverbraucherNeuXml.ID = aNewData.Id.ToString();
                einzelverbraucherNeuXml.StandbyLeistung = aNewData.StandbyLeistung;
                einzelverbraucherNeuXml.AlleTageGleich = aNewData.AlleTageGleich;
                // The usage table has 168 fixed slots, filled row by row. For example, 7 rows of
                // 24 values fill slots 0 to 167; more values in total would throw.
                einzelverbraucherNeuXml.BenutzungenProStunde = new string[168];
                int x = 0;

                // Flattening follows the nested list order, so the reader must split the array
                // again in the same row size.
                for (var i = 0; i < aNewData.BenutzungenProStunde.Count; i++)
                {
                    for (var j = 0; j < aNewData.BenutzungenProStunde[i].Count; j++)
                    {
                        einzelverbraucherNeuXml.BenutzungenProStunde[x] =
                            aNewData.BenutzungenProStunde[i][j].ToString();
                        x++;
                    }
                }

                einzelverbraucherNeuXml.CreatedAt = aNewData.CreatedAt;
                einzelverbraucherNeuXml.UpdatedAt = aNewData.UpdatedAt;
                einzelverbraucherNeuXml.IsDauerverbraucher = aNewData.IsDauerverbraucher;
                einzelverbraucherNeuXml.IsUserDefined = aNewData.IsUserDefined;

                // The yearly timer has 365 fixed slots, filled in the nested order; fewer values
                // leave the remaining slots false.
                einzelverbraucherNeuXml.Jahresschaltuhr = new bool[365];
                x = 0;
                for (var i = 0; i < aNewData.Jahresschaltuhr.Count; i++)
                {
                    for (var j = 0; j < aNewData.Jahresschaltuhr[i].Count; j++)
                    {
                        einzelverbraucherNeuXml.Jahresschaltuhr[x] = aNewData.Jahresschaltuhr[i][j];
                        x++;
                    }
                }

                einzelverbraucherNeuXml.Jahresstrombedarf = aNewData.Jahresstrombedarf;
                einzelverbraucherNeuXml.Leistung = aNewData.Leistung;
                einzelverbraucherNeuXml.NutzungsdauerOrStrombedarf = aNewData.NutzungsdauerOrStrombedarf;
                einzelverbraucherNeuXml.NutzungsdauerOrStrombedarfIsActive = aNewData.NutzungsdauerOrStrombedarfisActive.ToString();
                einzelverbraucherNeuXml.StundenOrMinuten = aNewData.StundenOrMinuten.ToString();
                einzelverbraucherNeuXml.Tag = aNewData.Tag.ToString();
                einzelverbraucherNeuXml.Typ = aNewData.Typ.ToString();

                // Only user-defined consumers store their own profile values, compressed the same
                // way as imported profiles.
                if (einzelverbraucherNeuXml.IsUserDefined)
                {
                    using (var memStream = new MemoryStream())
                    {
                        var values = aNewData.Values.Data.ToArray();
                        var compress = values.Length * 8;
                        var buffer = new byte[compress];
                        Buffer.BlockCopy(values, 0, buffer, 0, compress);
                        using (var gZip = new System.IO.Compression.GZipStream(memStream,
                                   System.IO.Compression.CompressionMode.Compress))
                        {
                            gZip.Write(buffer, 0, buffer.Length);
                            gZip.Close();
                        }

                        var bytes = memStream.GetBuffer();
                        einzelverbraucherNeuXml.Values = bytes;
                    }
                }

                einzelverbraucherNeuXml.schaltetAlle = aNewData.schaltetAlle.ToString();
                einzelverbraucherNeuXml.WeitereEinschraenkungTyp1 =
                    aNewData.WeitereEinschraenkungTyp1.ToString();
                einzelverbraucherNeuXml.WeitereEinschraenkungTyp3 =
                    aNewData.WeitereEinschraenkungTyp3.ToString();
                // Both weekly timers have 168 boolean slots and are flattened like the usage
                // table.
                einzelverbraucherNeuXml.ZeitschaltuhrTyp1 = new bool[168];
                x = 0;
                for (var i = 0; i < aNewData.ZeitschaltuhrTyp1.Count; i++)
                {
                    for (var j = 0; j < aNewData.ZeitschaltuhrTyp1[i].Count; j++)
                    {
                        einzelverbraucherNeuXml.ZeitschaltuhrTyp1[x] = aNewData.ZeitschaltuhrTyp1[i][j];
                        x++;
                    }
                }

                // Same flattening as ZeitschaltuhrTyp1; x is reset before each table.
                einzelverbraucherNeuXml.ZeitschaltuhrTyp3 = new bool[168];
                x = 0;
                for (var i = 0; i < aNewData.ZeitschaltuhrTyp3.Count; i++)
                {
                    for (var j = 0; j < aNewData.ZeitschaltuhrTyp3[i].Count; j++)
                    {
                        einzelverbraucherNeuXml.ZeitschaltuhrTyp3[x] = aNewData.ZeitschaltuhrTyp3[i][j];
                        x++;
                    }
                }

                // One slot per consumer, whatever its contents.
                cnt++;
            }

            return cnt;
        }

        /// <summary>
        /// Writes each generated-consumption entry into consecutive slots from cnt and returns the
        /// next free slot.
        /// </summary>
        private static int SaveConsumptionUeberschussNeu(System.Collections.Generic.List<IConsumption> ueberschussNeu,
            VerbrauchVerbrauchGruppenVerbrauchsdefinition[] verbraucherliste, int cnt)
        {
            foreach (var anEntry in ueberschussNeu)
            {
                verbraucherliste[cnt] = new VerbrauchVerbrauchGruppenVerbrauchsdefinition();
                verbraucherliste[cnt].Item =
                    new VerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption();
                var ueberschussVerbrauchNeu =
                    verbraucherliste[cnt].Item as
                        VerbrauchVerbrauchGruppenVerbrauchsdefinitionGeneratedConsumption;

                // Each entry must be GeneratedConsumptionModelData, or the property reads below
                // throw.
                var ueberschussVerbraucherDataModel = anEntry as GeneratedConsumptionModelData;
                ueberschussVerbrauchNeu.Name = ueberschussVerbraucherDataModel.Name;
                ueberschussVerbrauchNeu.ID = ueberschussVerbraucherDataModel.Id.ToString();
                ueberschussVerbrauchNeu.Bis = ueberschussVerbraucherDataModel.Bis;
                ueberschussVerbrauchNeu.Bis1 = ueberschussVerbraucherDataModel.Bis1;
                ueberschussVerbrauchNeu.Bis2 = ueberschussVerbraucherDataModel.Bis2;
                ueberschussVerbrauchNeu.Von = ueberschussVerbraucherDataModel.Von;
                ueberschussVerbrauchNeu.Von1 = ueberschussVerbraucherDataModel.Von1;
                ueberschussVerbrauchNeu.Von2 = ueberschussVerbraucherDataModel.Von2;
                ueberschussVerbrauchNeu.StrombedarfUrlaub = ueberschussVerbraucherDataModel.StrombedarfUrlaub;
                ueberschussVerbrauchNeu.StrombedarfUrlaub1 = ueberschussVerbraucherDataModel.StrombedarfUrlaub1;
                ueberschussVerbrauchNeu.StrombedarfUrlaub2 = ueberschussVerbraucherDataModel.StrombedarfUrlaub2;
                ueberschussVerbrauchNeu.CreatedAt = ueberschussVerbraucherDataModel.CreatedAt;
                ueberschussVerbrauchNeu.UpdatedAt = ueberschussVerbraucherDataModel.UpdatedAt;
                ueberschussVerbrauchNeu.HasDifferentJahresverlauf =
                    ueberschussVerbraucherDataModel.HasDifferentJahresverlauf;
                ueberschussVerbrauchNeu.HasDifferentTagesverlauf =
                    ueberschussVerbraucherDataModel.HasDifferentTagesverlauf;
                ueberschussVerbrauchNeu.HasDifferentWochenverlauf =
                    ueberschussVerbraucherDataModel.HasDifferentWochenverlauf;
                ueberschussVerbrauchNeu.Gruppe = ueberschussVerbraucherDataModel.Gruppe;
                ueberschussVerbrauchNeu.HasUrlaubszeiten = ueberschussVerbraucherDataModel.HasUrlaubszeiten;
                ueberschussVerbrauchNeu.IsUserDefined = ueberschussVerbraucherDataModel.IsUserDefined;
                ueberschussVerbrauchNeu.Strombedarf = ueberschussVerbraucherDataModel.Strombedarf;

                // All curve lists are copied into arrays, so the XML does not share list instances
                // with the model.
                ueberschussVerbrauchNeu.Jahresverlauf =
                    ueberschussVerbraucherDataModel.Jahresverlauf.ToArray();
                ueberschussVerbrauchNeu.Tagesverlauf = ueberschussVerbraucherDataModel.Tagesverlauf.ToArray();
                ueberschussVerbrauchNeu.Urlaubstag = ueberschussVerbraucherDataModel.Urlaubstag.ToArray();
                ueberschussVerbrauchNeu.Sommertagverlauf =
                    ueberschussVerbraucherDataModel.Sommertagverlauf.ToArray();
                ueberschussVerbrauchNeu.Uebergangstagverlauf =
                    ueberschussVerbraucherDataModel.Uebergangstagverlauf.ToArray();
                ueberschussVerbrauchNeu.Wintertagverlauf =
                    ueberschussVerbraucherDataModel.Wintertagverlauf.ToArray();
                ueberschussVerbrauchNeu.Samstagsverlauf =
                    ueberschussVerbraucherDataModel.Samstagsverlauf.ToArray();
                ueberschussVerbrauchNeu.Sonntagsverlauf =
                    ueberschussVerbraucherDataModel.Sonntagsverlauf.ToArray();
                ueberschussVerbrauchNeu.Werktagsverlauf =
                    ueberschussVerbraucherDataModel.Werktagsverlauf.ToArray();

                ueberschussVerbrauchNeu.SommerWerktag = ueberschussVerbraucherDataModel.SommerWerktag.ToArray();
                ueberschussVerbrauchNeu.SommerSamstag = ueberschussVerbraucherDataModel.SommerSamstag.ToArray();
                ueberschussVerbrauchNeu.SommerSonntag = ueberschussVerbraucherDataModel.SommerSonntag.ToArray();

                ueberschussVerbrauchNeu.UebergangSonntag = ueberschussVerbraucherDataModel.UebergangSonntag.ToArray();
                ueberschussVerbrauchNeu.UebergangSamstag = ueberschussVerbraucherDataModel.UebergangSamstag.ToArray();
                ueberschussVerbrauchNeu.UebergangWerktag = ueberschussVerbraucherDataModel.UebergangWerktag.ToArray();

                ueberschussVerbrauchNeu.WinterWerktag = ueberschussVerbraucherDataModel.WinterWerktag.ToArray();
                ueberschussVerbrauchNeu.WinterSamstag = ueberschussVerbraucherDataModel.WinterSamstag.ToArray();
                ueberschussVerbrauchNeu.WinterSonntag = ueberschussVerbraucherDataModel.WinterSonntag.ToArray();

                ueberschussVerbrauchNeu.Wochenverlauf =
                    ueberschussVerbraucherDataModel.Wochenverlauf.ToArray();
                // As with single consumers, only user-defined entries carry compressed values.
                if (ueberschussVerbrauchNeu.IsUserDefined)
                {
                    using (var memStream = new MemoryStream())
                    {
                        var values = ueberschussVerbraucherDataModel.Values.Data.ToArray();
                        var compress = values.Length * 8;
                        var buffer = new byte[compress];
                        Buffer.BlockCopy(values, 0, buffer, 0, compress);
                        using (var gZip = new System.IO.Compression.GZipStream(memStream,
                                   System.IO.Compression.CompressionMode.Compress))
                        {
                            gZip.Write(buffer, 0, buffer.Length);
                            gZip.Close();
                        }

                        var bytes = memStream.GetBuffer();
                        ueberschussVerbrauchNeu.Values = bytes;
                    }
                }

                cnt++;
            }

            return cnt;
        }

        /// <summary>
        /// Writes each net-metering profile into consecutive slots, including its embedded
        /// generated-consumption settings, and returns the next free slot.
        /// </summary>
        private static int SaveConsumptionNetMeteringProfiles(System.Collections.Generic.List<IConsumption> netMeteringConsumptions,
            VerbrauchVerbrauchGruppenVerbrauchsdefinition[] verbraucherliste, int cnt)
        {
            foreach (var anEntry in netMeteringConsumptions)
            {
                verbraucherliste[cnt] = new VerbrauchVerbrauchGruppenVerbrauchsdefinition();
                verbraucherliste[cnt].Item =
                    new VerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile();
                var netmeteringProfileXml =
                    verbraucherliste[cnt].Item as
                        VerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfile;

                // Each entry must be NetMeteringConsumptionModelData.
                var netmeteringProfileDataModel = anEntry as NetMeteringConsumptionModelData;
                netmeteringProfileXml.isVearlyValue = netmeteringProfileDataModel.IsYearlyValue;

                // Every value is written as an invariant string, one array element per value.
                var valuesnet = new List<string>();
                for (var i = 0; i < netmeteringProfileDataModel.Values.Data.Count; i++)
                {
                    valuesnet.Add(netmeteringProfileDataModel.Values.Data[i].ToInvString());
                }
                netmeteringProfileXml.ValuesNet = valuesnet.ToArray();

                // Only the first value of each yearly row is stored; any further values in a row
                // are not written.
                netmeteringProfileXml.YearlyValues = new string[netmeteringProfileDataModel.YearlyValues.Count];
                for (var i = 0; i < netmeteringProfileDataModel.YearlyValues.Count; i++)
                {
                    // The invariant culture keeps the decimal point fixed, so 1234.5 is written as
                    // "1234.5" under every culture.
                    netmeteringProfileXml.YearlyValues[i] = Convert.ToString(netmeteringProfileDataModel.YearlyValues[i][0], CultureInfo.InvariantCulture);
                }

                // Each row becomes a single string of twelve values joined by MonthlyValuesMarker;
                // a row with fewer than twelve values throws.
                netmeteringProfileXml.MonthlyValues = new string[netmeteringProfileDataModel.MonatsListe.Count];
                for (var i = 0; i < netmeteringProfileDataModel.MonatsListe.Count; i++)
                {
                    var sumJson = new List<string>();
                    for (int j = 0; j < 12; j++)
                    {
                        sumJson.Add(Convert.ToString(netmeteringProfileDataModel.MonatsListe[i][j], CultureInfo.InvariantCulture));
                    }
                    // For example, twelve values 1 to 12 become one string of twelve numbers with
                    // the marker between each pair.
                    string monthlyValuesAt = String.Join(Saveimport.TextSavingMarker.MonthlyValuesMarker, sumJson.ToArray());
                    netmeteringProfileXml.MonthlyValues[i] = monthlyValuesAt;
                }



                netmeteringProfileXml.Name = anEntry.Name;
                netmeteringProfileXml.IsTageslastprofil =
                    netmeteringProfileDataModel.IsTageslastprofil;

                // The embedded generated consumption is built from Item, which must not be null.
                netmeteringProfileXml.GeneratedConsumption =
                    new VerbrauchVerbrauchGruppenVerbrauchsdefinitionNetMeteringProfileGeneratedConsumption();
                netmeteringProfileXml.GeneratedConsumption.Name = netmeteringProfileDataModel.Item.Name;
                netmeteringProfileXml.GeneratedConsumption.ID = netmeteringProfileDataModel.Item.Id.ToString();
                netmeteringProfileXml.GeneratedConsumption.Bis = netmeteringProfileDataModel.Item.Bis;
                netmeteringProfileXml.GeneratedConsumption.Bis1 = netmeteringProfileDataModel.Item.Bis1;
                netmeteringProfileXml.GeneratedConsumption.Bis2 = netmeteringProfileDataModel.Item.Bis2;
                netmeteringProfileXml.GeneratedConsumption.Von = netmeteringProfileDataModel.Item.Von;
                netmeteringProfileXml.GeneratedConsumption.Von1 = netmeteringProfileDataModel.Item.Von1;
                netmeteringProfileXml.GeneratedConsumption.Von2 = netmeteringProfileDataModel.Item.Von2;
                netmeteringProfileXml.GeneratedConsumption.StrombedarfUrlaub =
                    netmeteringProfileDataModel.Item.StrombedarfUrlaub;
                netmeteringProfileXml.GeneratedConsumption.StrombedarfUrlaub1 =
                    netmeteringProfileDataModel.Item.StrombedarfUrlaub1;
                netmeteringProfileXml.GeneratedConsumption.StrombedarfUrlaub2 =
                    netmeteringProfileDataModel.Item.StrombedarfUrlaub2;
                netmeteringProfileXml.GeneratedConsumption.CreatedAt = netmeteringProfileDataModel.Item.CreatedAt;
                netmeteringProfileXml.GeneratedConsumption.UpdatedAt = netmeteringProfileDataModel.Item.UpdatedAt;
                netmeteringProfileXml.GeneratedConsumption.HasDifferentJahresverlauf =
                    netmeteringProfileDataModel.Item.HasDifferentJahresverlauf;
                netmeteringProfileXml.GeneratedConsumption.HasDifferentTagesverlauf =
                    netmeteringProfileDataModel.Item.HasDifferentTagesverlauf;
                netmeteringProfileXml.GeneratedConsumption.HasDifferentWochenverlauf =
                    netmeteringProfileDataModel.Item.HasDifferentWochenverlauf;
                netmeteringProfileXml.GeneratedConsumption.Gruppe = netmeteringProfileDataModel.Item.Gruppe;
                netmeteringProfileXml.GeneratedConsumption.HasUrlaubszeiten = netmeteringProfileDataModel.Item.HasUrlaubszeiten;
                netmeteringProfileXml.GeneratedConsumption.IsUserDefined = netmeteringProfileDataModel.Item.IsUserDefined;
                netmeteringProfileXml.GeneratedConsumption.Strombedarf = netmeteringProfileDataModel.Item.Strombedarf;

                netmeteringProfileXml.GeneratedConsumption.Jahresverlauf =
                    netmeteringProfileDataModel.Item.Jahresverlauf.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Tagesverlauf =
                    netmeteringProfileDataModel.Item.Tagesverlauf.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Urlaubstag =
                    netmeteringProfileDataModel.Item.Urlaubstag.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Sommertagverlauf =
                    netmeteringProfileDataModel.Item.Sommertagverlauf.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Uebergangstagverlauf =
                    netmeteringProfileDataModel.Item.Uebergangstagverlauf.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Wintertagverlauf =
                    netmeteringProfileDataModel.Item.Wintertagverlauf.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Samstagsverlauf =
                    netmeteringProfileDataModel.Item.Samstagsverlauf.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Sonntagsverlauf =
                    netmeteringProfileDataModel.Item.Sonntagsverlauf.ToArray();
                netmeteringProfileXml.GeneratedConsumption.Werktagsverlauf =
                    netmeteringProfileDataModel.Item.Werktagsverlauf.ToArray();

                netmeteringProfileXml.GeneratedConsumption.SommerWerktag = netmeteringProfileDataModel.Item.SommerWerktag.ToArray();
                netmeteringProfileXml.GeneratedConsumption.SommerSamstag = netmeteringProfileDataModel.Item.SommerSamstag.ToArray();
                netmeteringProfileXml.GeneratedConsumption.SommerSonntag = netmeteringProfileDataModel.Item.SommerSonntag.ToArray();

                netmeteringProfileXml.GeneratedConsumption.UebergangSonntag = netmeteringProfileDataModel.Item.UebergangSonntag.ToArray();
                netmeteringProfileXml.GeneratedConsumption.UebergangSamstag = netmeteringProfileDataModel.Item.UebergangSamstag.ToArray();
                netmeteringProfileXml.GeneratedConsumption.UebergangWerktag = netmeteringProfileDataModel.Item.UebergangWerktag.ToArray();

                netmeteringProfileXml.GeneratedConsumption.WinterWerktag = netmeteringProfileDataModel.Item.WinterWerktag.ToArray();
                netmeteringProfileXml.GeneratedConsumption.WinterSamstag = netmeteringProfileDataModel.Item.WinterSamstag.ToArray();
                netmeteringProfileXml.GeneratedConsumption.WinterSonntag = netmeteringProfileDataModel.Item.WinterSonntag.ToArray();

                netmeteringProfileXml.GeneratedConsumption.Wochenverlauf =
                    netmeteringProfileDataModel.Item.Wochenverlauf.ToArray();

                cnt++;
            }

            return cnt;
        }

        /// <summary>
        /// Writes old-style consumers, which store only power, consumer and name, into consecutive
        /// slots from cnt; the flag tells single consumers apart from load profiles.
        /// </summary>
        private static int SaveConsumptionAlt_DelphiProfileHeadless(System.Collections.Generic.List<IConsumption> liste,
            VerbrauchVerbrauchGruppenVerbrauchsdefinition[] verbraucherliste, int cnt, bool isEinzelverbraucher)
        {
            foreach (var anEntry in liste)
            {
                verbraucherliste[cnt] = new VerbrauchVerbrauchGruppenVerbrauchsdefinition();
                verbraucherliste[cnt].Item =
                    new VerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile();
                var delphiXml =
                    verbraucherliste[cnt].Item as VerbrauchVerbrauchGruppenVerbrauchsdefinitionDelphiProfile;

                // Each entry must be DelphiConsumptionModelData.
                var delphiDataModel = anEntry as DelphiConsumptionModelData;
                delphiXml.Leistung = delphiDataModel.Leistung;
                delphiXml.Verbraucher = delphiDataModel.Verbraucher;
                delphiXml.Name = anEntry.Name;
                // The same element type serves both old lists, so this flag is the only way to
                // tell them apart on load.
                delphiXml.IsEinzelverbraucher = isEinzelverbraucher;

                cnt++;
            }

            return cnt;
        }

        /// <summary>
        ///     Save Modulfelder (short for PVGenerator)
        /// </summary>
        /// <param name="dataXml"></param>
        /// <param name="moduleArea"></param>
        private static void SaveModulfeld(PVDataModulfelder dataXml, ModuleAreaModel moduleArea)
        {
            // Copies the settings of one module area; the module product is referenced by id,
            // version, maker and name, not stored in full.
            dataXml.Modulname = moduleArea.Data.Name;
            dataXml.ModulfeldID = moduleArea.Data.Id.ToString();
            dataXml.Einbausituation = new WerteType
            {
                Value = moduleArea.Data.EinbausituationDirekteEingabe.Value.ToInvString()
            };
            // The design type is stored as its enum number, so renumbering the enum would change
            // what old files mean.
            dataXml.Generatorauslegung = (int)moduleArea.Data.PvSystemDesignType;
            dataXml.SolareDeckungsrate = new WerteType
            {
                Value = moduleArea.Data.RatioPVToConsumption.Value.ToInvString()
            };
            dataXml.IsWarning = moduleArea.Data.IsWarning;
            dataXml.Modulanzahl = new WerteType
            {
                Value = moduleArea.Data.ModulanzahlDirekteEingabe.Value.ToInvString()
            };
            dataXml.HasPhotoPlan = moduleArea.Data.HasPhotoplan;
            dataXml.GewuenschteGeneratorleistung = new WerteType
            {
                Value = moduleArea.Data.GewuenschteGeneratorleistung.Value.ToInvString()
            };
            dataXml.PVTracking = new PVDataModulfelderPVTracking();
            dataXml.PVTracking.KindOfTracking = new WerteType
            {
                Value = moduleArea.Data.PvTrackingModel.Data.KindOfTracking.Value.ToInvString()
            };
            // Backtracking is a boolean and is stored directly; the other tracking values are
            // invariant strings.
            dataXml.PVTracking.Backtracking = moduleArea.Data.PvTrackingModel.Data.Backtracking.Value;
            dataXml.PVTracking.GroundUtilization = new WerteType
            {
                Value = moduleArea.Data.PvTrackingModel.Data.GroundUtilization.Value.ToInvString()
            };
            dataXml.PVTracking.RotationLimitOne = new WerteType
            {
                Value = moduleArea.Data.PvTrackingModel.Data.RotationLimitOne.Value.ToInvString()
            };
            dataXml.PVTracking.RotationLimitTwo = new WerteType
            {
                Value = moduleArea.Data.PvTrackingModel.Data.RotationLimitTwo.Value.ToInvString()
            };

            dataXml.Bifaciality = new PVDataModulfelderBifaciality();
            // The backside irradiance model is stored as it is, without ToInvString, unlike the
            // numeric bifacial values.
            dataXml.Bifaciality.BacksideIrradianceModel = new WerteType
            {
                Value = moduleArea.Data.BifacialityModel.Data.BacksideIrradianceModel
            };
            dataXml.Bifaciality.HeightFromGroundOfMountingStructure = new WerteType
            {
                Value = moduleArea.Data.BifacialityModel.Data.HeightFromGroundOfMountingStructure.Value.ToInvString()
            };
            dataXml.Bifaciality.RowDistanceOfMountingStructure = new WerteType
            {
                Value = moduleArea.Data.BifacialityModel.Data.RowDistanceOfMountingStructure.Value.ToInvString()
            };
            dataXml.Bifaciality.ShadingByMountingStructure = new WerteType
            {
                Value = moduleArea.Data.BifacialityModel.Data.ShadingByMountingStructure.Value.ToInvString()
            };
            dataXml.Bifaciality.WidthOfMountingStructure = new WerteType
            {
                Value = moduleArea.Data.BifacialityModel.Data.WidthOfMountingStructure.Value.ToInvString()
            };

            dataXml.Verluste = new PVDataModulfelderVerluste();

            // The shading element is always written with percentage and horizon flag; the horizon
            // points follow only when horizon shading is on.
            dataXml.Verluste.VerschattungsObjekt = new PVDataModulfelderVerlusteVerschattungsObjekt
            {
                ProzentualeVerschattung = new WerteType
                {
                    Value = moduleArea.Data.ShadingModel.Data.ShadingInPercent.Value.ToInvString()
                },
                IsHorizon = moduleArea.Data.ShadingModel.Data.IsHorizonShading
            };
            // With horizon shading, every horizon point and the horizon location are written.
            if (moduleArea.Data.ShadingModel.Data.IsHorizonShading)
            {
                dataXml.Verluste.VerschattungsObjekt.HorizontPunkte =
                    new PVDataModulfelderVerlusteVerschattungsObjektHorizontPunkte[
                        moduleArea.Data.ShadingModel.Data.HorizonPoints.Count];

                for (var h = 0; h < moduleArea.Data.ShadingModel.Data.HorizonPoints.Count; h++)
                {
                    dataXml.Verluste.VerschattungsObjekt.HorizontPunkte[h] =
                        new PVDataModulfelderVerlusteVerschattungsObjektHorizontPunkte();
                    // Keys and values are read by position from the same collection, so each
                    // direction stays paired with its elevation angle.
                    dataXml.Verluste.VerschattungsObjekt.HorizontPunkte[h].Ausrichtung =
                        moduleArea.Data.ShadingModel.Data.HorizonPoints.Keys.ElementAt(h);
                    dataXml.Verluste.VerschattungsObjekt.HorizontPunkte[h].Hoehenwinkel =
                        moduleArea.Data.ShadingModel.Data.HorizonPoints.Values.ElementAt(h);
                }
                dataXml.Verluste.VerschattungsObjekt.LatitudeOfHorizonLocation =
                    new WerteType { Value = moduleArea.Data.ShadingModel.Data.LatitudeOfHorizonLocation.Value.ToInvString() };
                dataXml.Verluste.VerschattungsObjekt.LongitudeOfHorizonLocation =
                    new WerteType { Value = moduleArea.Data.ShadingModel.Data.LongitudeOfHorizonLocation.Value.ToInvString() };
            }
            else
            {
                // Without horizon shading an empty array is written, not null.
                dataXml.Verluste.VerschattungsObjekt.HorizontPunkte =
                    new PVDataModulfelderVerlusteVerschattungsObjektHorizontPunkte[0];
            }

            // Jahr1 and Verlust1 take the last point, and Jahr2 and Verlust2 the first; loading
            // must keep this same pairing.
            dataXml.Verluste.Jahr1 = new WerteType
            {
                Value = moduleArea.Data.PvModuleDegradationModel.Data.LastYear.Value.ToInvString()
            };
            dataXml.Verluste.Jahr2 = new WerteType
            {
                Value = moduleArea.Data.PvModuleDegradationModel.Data.FirstYear.Value.ToInvString()
            };
            dataXml.Verluste.Verlust1 = new WerteType
            {
                Value = moduleArea.Data.PvModuleDegradationModel.Data.LastValue.Value.ToInvString()
            };
            dataXml.Verluste.Verlust2 = new WerteType
            {
                Value = moduleArea.Data.PvModuleDegradationModel.Data.FirstValue.Value.ToInvString()
            };
            // The degradation type is stored as its enum number.
            dataXml.Verluste.ModuldegradationsArt = (int)moduleArea.Data.PvModuleDegradationModel.Data.TypeOfDegradation;

            // Both arrays are sized from the same LinearPoints count, and one loop fills them, so
            // years and losses stay index-paired.
            dataXml.Verluste.DegradationFurtherPointsJahre =
                new int[moduleArea.Data.PvModuleDegradationModel.Data.LinearPoints.Count];
            dataXml.Verluste.DegradationFurtherPointsVerluste =
                new double[moduleArea.Data.PvModuleDegradationModel.Data.LinearPoints.Count];

            {
                var i = 0;
                // For example, points {5: 2.0, 10: 4.5} give years [5, 10] and losses [2.0, 4.5],
                // in enumeration order.
                foreach (var pointsKeyValuePair in moduleArea.Data.PvModuleDegradationModel.Data.LinearPoints)
                {
                    dataXml.Verluste.DegradationFurtherPointsJahre[i] = pointsKeyValuePair.Key;
                    dataXml.Verluste.DegradationFurtherPointsVerluste[i] = pointsKeyValuePair.Value;
                    i++;
                }
            }

            // Per-area losses use the same writer as the project-wide losses in
            // SaveProjektFileWithVersion.
            dataXml.Verluste.VerlusteSimulation = SavePVModulVerluste(moduleArea.Data.PvModuleLossesModel);

            dataXml.Modulausrichtung = new WerteType
            {
                Value = moduleArea.Data.ModulausrichtungDirekteEingabe.Value.ToInvString()
            };

            dataXml.Modulneigung = new WerteType
            {
                Value = moduleArea.Data.ModulneigungDirekteEingabe.Value.ToInvString()
            };

            // The product is referenced by id and version; maker and name are also stored.
            dataXml.ModulID = moduleArea.Data.PvModuleModel.Data.Id.ToString();

            dataXml.ModulVersion = new WerteType
            {
                Value = moduleArea.Data.PvModuleModel.Data.Version.ToInvString()
            };

            dataXml.ModulHersteller = moduleArea.Data.PvModuleModel.Data.Company.Name;

            dataXml.ModulName = moduleArea.Data.PvModuleModel.Data.Name;
        }

        internal static VerlusteSimulationType
            SavePVModulVerluste(PvModuleLossesModel moduleLossesModel)
        {
            // Builds the loss settings: albedo and soiling each as a yearly value, a flag, and
            // twelve monthly values, plus diode and mismatch losses.
            var returnValue = new VerlusteSimulationType();
            returnValue.HatAlbedoMonatswerte = moduleLossesModel.Data.HasAlbedoMonthlyValues;
            returnValue.AlbedoJahreswert = new WerteType
            {
                Value = moduleLossesModel.Data.AlbedoYearlyValue.Value.ToInvString()
            };
            // Exactly twelve monthly slots; more than twelve monthly values would throw, and fewer
            // leave null slots.
            returnValue.AlbedoMonatswerte = new VerlusteSimulationTypeAlbedoMonatswerte[12];
            var k = 0;
            foreach (var albedoValue in moduleLossesModel.Data.AlbedoMonthlyValues)
            {
                returnValue.AlbedoMonatswerte[k] = new VerlusteSimulationTypeAlbedoMonatswerte
                {
                    Albedo = albedoValue.ToInvString()
                };
                k++;
            }

            returnValue.HatVerschmutzungsMonatswerte = moduleLossesModel.Data.HasSoilingMonthlyValues;
            returnValue.VerschmutzungJahreswert = new WerteType
            {
                Value = moduleLossesModel.Data.SoilingYearlyValue.Value.ToInvString()
            };
            // Same twelve-slot layout as the albedo values.
            returnValue.VerschmutzungMonatswerte =
                new VerlusteSimulationTypeVerschmutzungMonatswerte[12];
            {
                var i = 0;
                foreach (var soilingValue in moduleLossesModel.Data.SoilingMonthlyValues)
                {
                    returnValue.VerschmutzungMonatswerte[i] =
                        new VerlusteSimulationTypeVerschmutzungMonatswerte
                        {
                            Verschmutzung = soilingValue.ToInvString()
                        };
                    i++;
                }
            }

            // The diode and manufacturer-sorting losses are stored as single invariant strings.
            returnValue.VerlusteInDioden = new WerteType
            {
                Value = moduleLossesModel.Data.DiodeLosses.Value.ToInvString()
            };

            returnValue.MismatchHersteller = new WerteType
            {
                Value = moduleLossesModel.Data.MismatchDueToManufacturerSorting.Value.ToInvString()
            };

            return returnValue;
        }

        /// <summary>
        /// The array must be at least as long as the list; SaveProjektFileWithVersion sizes it to
        /// the same count.
        /// </summary>
        private static void SaveModulfelder(PVDataModulfelder[] moduleAreaListXml,
            List<ModuleAreaModel> moduleAreaModelList)
        {
            for (var i = 0; i < moduleAreaModelList.Count; i++)
            {
                moduleAreaListXml[i] = new PVDataModulfelder();
                var moduleArea = moduleAreaModelList[i];
                SaveModulfeld(moduleAreaListXml[i], moduleArea);
            }
        }

        /// <summary>
        /// Writes one 2D roof XML per module area, numbering the files by module area index.
        /// </summary>
        private static void SaveRoof(string path)
        {
            var i = 0;
            foreach (var moduleArea in ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList)
            {
                // Only the file name part is changed; the folder stays the same.
                var fileName = System.IO.Path.GetFileName(path);
                var indexExtension = fileName.IndexOf('.');
                // The index goes in before the first dot, so a name like "Roof.xml" becomes
                // "Roof0.xml", then "Roof1.xml"; a name with no dot makes Insert throw.
                var modifiedfileName = fileName.Insert(indexExtension, i.ToString());
                // String replacement on the whole path also changes any folder part that happens
                // to contain the same file name text.
                var pathWithModifiedFileName = path.Replace(fileName, modifiedfileName);
                using (TextWriter writer = new StreamWriter(pathWithModifiedFileName))
                {
                    // Serializes the roof data of each area with its own XmlSerializer,
                    // overwriting any earlier file of that name.
                    var serializer = new XmlSerializer(typeof(Roof2D));
                    serializer.Serialize(writer, moduleArea.Data.Roof2DModel.Data);
                }

                i++;
            }
        }

        /// <summary>
        /// Writes every wiring configuration with its inverters, then the limits and criteria
        /// shared by all configurations.
        /// </summary>
        private static void SaveWR(PVDataWechselrichter wrXml)
        {
            // Copies the configurations into a new WRVerschaltungen list before writing them.
            var uiModelWrverschaltungen = new WRVerschaltungen();
            uiModelWrverschaltungen
                .AddRange(ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen);
            wrXml.Verschaltung = new PVDataWechselrichterVerschaltung[uiModelWrverschaltungen.Count];
            for (var i = 0; i < uiModelWrverschaltungen.Count; i++)
            {
                wrXml.Verschaltung[i] = new PVDataWechselrichterVerschaltung();
                var uiModelWrverschaltung = uiModelWrverschaltungen[i];
                // Each configuration holds one element per inverter, written by SaveVerschaltung.
                wrXml.Verschaltung[i].WRObj = new ModuleInverter[uiModelWrverschaltung.Count];
                for (var j = 0; j < uiModelWrverschaltung.Count; j++)
                {
                    wrXml.Verschaltung[i].WRObj[j] = new ModuleInverter();
                    SaveVerschaltung(wrXml.Verschaltung[i].WRObj[j],
                        uiModelWrverschaltung[j]);
                }
            }

            wrXml.Verschaltungsgrenzen = new PVDataWechselrichterVerschaltungsgrenzen();
            // The limits are stored together with the project AC grid model.
            SaveGrenzen(wrXml.Verschaltungsgrenzen, ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen,
                ProjectController.ProjectModel.AcGridModel);
            wrXml.Verschaltungskriterien = new PVDataWechselrichterVerschaltungskriterien();
            SaveVerschaltungskriterien(wrXml.Verschaltungskriterien,
                ProjectController.ProjectModel.AllInverterModel.Verschaltungskriterien);
        }

        /// <summary>
        /// Stores one MPP tracker configuration: exactly one module field part holding every string
        /// with its module area and power optimizer, and the list of MPP tracker numbers.
        /// </summary>
        private static void SaveMPPListeMPPListefuersSpeichern(PVDataWechselrichterVerschaltungWRObjMPPListe moduleInverterXml,
          MPPTrackerConfiguration moduleInverterModel, bool withPolyStringConnection)
        {
            // Always one element, so every string of the tracker ends up in that single part.
            moduleInverterXml.ModulfeldTeil = new PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil[1];
            moduleInverterXml.ModulfeldTeil[0] =
                new PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeil();
            moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung =
                new PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltung();
            moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge =
                new PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltungStraenge
                    [
                        moduleInverterModel.Data.Strings.Count];
            moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.StrangNr =
                new int[moduleInverterModel.Data.Strings.Count];
            // The series count of the whole string set is stored next to the per-string values.
            moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.StraengeInReihe =
                moduleInverterModel.Data.Strings.StringsInSeries;

            for (var p = 0; p < moduleInverterModel.Data.Strings.Count; p++)
            {
                moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.StrangNr[p] =
                    moduleInverterModel.Data.Strings[p].Data.StrangNr;
                moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p] =
                    new PVDataWechselrichterVerschaltungWRObjMPPListeModulfeldTeilPolyStringVerschaltungStraenge();
                moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].ModulfeldId =
                    moduleInverterModel.Data.Strings[p].Data.ModuleAreaID.ToString();
                moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].AnzahlInReihe =
                    moduleInverterModel.Data.Strings[p].Data.NumberInSeries;
                moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].AnzahlStrings =
                    moduleInverterModel.Data.Strings[p].Data.Strings;
                // Power optimizer data is written only for strings that have one; otherwise the
                // element stays null.
                if (moduleInverterModel.Data.Strings[p].HasPowerOptimizer)
                {
                    moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].powerOptimizer = new powerOptimizerType();
                    moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].powerOptimizer.ModulfeldId =
                        moduleInverterModel.Data.Strings[p].Data.PowerOptimizer.Data.ModuleAreaID.ToString();
                    moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].powerOptimizer.AnzahlStrings =
                        moduleInverterModel.Data.Strings[p].Data.PowerOptimizer.Data.Strings;
                    moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].powerOptimizer.AnzahlInReihe =
                        moduleInverterModel.Data.Strings[p].Data.PowerOptimizer.Data.NumberInSeries;
                    moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].powerOptimizer.ProductID =
                        moduleInverterModel.Data.Strings[p].Data.PowerOptimizer.ProductPowerOptimizer.Id.ToString();
                    moduleInverterXml.ModulfeldTeil[0].PolyStringVerschaltung.Straenge[p].powerOptimizer.ProductVersion =
                        moduleInverterModel.Data.Strings[p].Data.PowerOptimizer.ProductPowerOptimizer.Version.ToString();
                }
            }

            // Tracker numbers are stored as sbyte.
            moduleInverterXml.MPPListe = new sbyte[moduleInverterModel.Data.RelatedMpps.Count];
            for (var k = 0; k < moduleInverterModel.Data.RelatedMpps.Count; k++)
            {
                // The cast keeps only the low byte; in an unchecked context 200 becomes -56, so
                // numbers must lie between -128 and 127.
                moduleInverterXml.MPPListe[k] = (sbyte)moduleInverterModel.Data.RelatedMpps[k];
            }
        }

        /// <summary>
        /// saves the verschaltungskriterien into a xml
        /// </summary>
        /// <param name="xMLKriterien">xml</param>
        /// <param name="kriterienEntity">kriteriensettings</param>
        internal static void SaveVerschaltungskriterien(
            PVDataWechselrichterVerschaltungskriterien xMLKriterien, VerschaltungsKriterien kriterienEntity)
        {
            // The number of inverter types is stored as an invariant string, the two flags as
            // booleans.
            xMLKriterien.AnzahlWRTypen = new WerteType {Value = kriterienEntity.AnzahlWRTypen.Value.ToInvString()};
            xMLKriterien.IsFreeMPP = kriterienEntity.IsFreeMPP;
            xMLKriterien.IsMaxBelegen = kriterienEntity.IsMaxBelegen;
        }

        /// <summary>
        ///     saves the verschaltunsggrenzen into a xml
        /// </summary>
        /// <param name="grenzenXML">xml</param>
        /// <param name="grenzenEntity">Grenzensettings</param>
        internal static void SaveGrenzen(PVDataWechselrichterVerschaltungsgrenzen grenzenXML,
            VerschaltungsGrenzen grenzenEntity, AcGridModel acGrid)
        {
            // Every numeric limit is written as an invariant string; flags and the NEC temperature
            // setting are copied directly.
            grenzenXML.AbsMax_I_WR = new WerteType {Value = grenzenEntity.AbsMaxIwr.Value.ToInvString()};
            grenzenXML.AbsMaxDimFaktor = new WerteType {Value = grenzenEntity.AbsMaxDimFaktor.Value.ToInvString()};
            grenzenXML.AbsMaxMPP_U_Faktor = new WerteType {Value = grenzenEntity.AbsMaxMppUFaktor.Value.ToInvString()};
            grenzenXML.AbsMinDimFaktor = new WerteType {Value = grenzenEntity.AbsMinDimFaktor.Value.ToInvString()};
            grenzenXML.AbsMinMPP_U_Faktor = new WerteType {Value = grenzenEntity.AbsMinMppUFaktor.Value.ToInvString()};
            grenzenXML.GLeerU = new WerteType {Value = grenzenEntity.GLeerU.Value.ToInvString()};
            grenzenXML.GMaxMPP_U = new WerteType {Value = grenzenEntity.GMaxMppU.Value.ToInvString()};
            grenzenXML.GMinMPP_U = new WerteType {Value = grenzenEntity.GMinMppU.Value.ToInvString()};
            grenzenXML.IstDimFaktorBerechnen = grenzenEntity.IstDimFaktorBerechnen;
            grenzenXML.IstSchieflast = grenzenEntity.IstSchieflast;
            grenzenXML.RelMax_I_WR = new WerteType {Value = grenzenEntity.RelMaxIwr.Value.ToInvString()};
            grenzenXML.RelMaxDimFaktor = new WerteType {Value = grenzenEntity.RelMaxDimFaktor.Value.ToInvString()};
            grenzenXML.RelMaxMPP_U_Faktor = new WerteType {Value = grenzenEntity.RelMaxMppUFaktor.Value.ToInvString()};
            grenzenXML.RelMinDimFaktor = new WerteType {Value = grenzenEntity.RelMinDimFaktor.Value.ToInvString()};
            grenzenXML.RelMinMPP_U_Faktor = new WerteType {Value = grenzenEntity.RelMinMppUFaktor.Value.ToInvString()};
            grenzenXML.Schieflast = new WerteType {Value = grenzenEntity.Schieflast.Value.ToInvString()};
            grenzenXML.TLeerU = new WerteType {Value = grenzenEntity.TleerU.Value.ToInvString()};
            grenzenXML.TMaxMPP_U = new WerteType {Value = grenzenEntity.TmaxMppU.Value.ToInvString()};
            grenzenXML.TMinMPP_U = new WerteType {Value = grenzenEntity.TminMppU.Value.ToInvString()};
            grenzenXML.IstMaxSystemSpannung = grenzenEntity.IstMaxSystemSpannung;
            grenzenXML.MaxSystemSpannung = new WerteType {Value = grenzenEntity.MaxSystemSpannung.Value.ToInvString()};
            // NEC_Temperatures is copied as it is, with no conversion.
            grenzenXML.NEC_Temperatures = grenzenEntity.NecTemperatures;
        }

        /// <summary>
        ///     save wrData to XML
        /// </summary>
        /// <param name="wrXml"></param>
        /// <param name="uiModelWr"></param>
        private static void SaveVerschaltung(ModuleInverter wrXml, WrModel uiModelWr)
        {
            // Stores one inverter use: quantity, connection flags, connected module areas, the
            // product reference and one element per MPP tracker.
            wrXml.Haeufigkeit = uiModelWr.Data.Quantity;
            wrXml.WithPolyStringConnection = uiModelWr.WithPolyStringConnection;
            wrXml.WithPowerOptimizerProduct = uiModelWr.WithPowerOptimizerProduct;
            wrXml.PoweroptimizerCompany = uiModelWr.Data.PowerOptimizerCompany.ToString();
            // Module area ids are stored as text, in the order of the model list.
            wrXml.ConnectedModulAreaIDs = new string[uiModelWr.ConnectedModulAreaIDs.Count];
            for (var j = 0; j < uiModelWr.ConnectedModulAreaIDs.Count; j++)
            {
                wrXml.ConnectedModulAreaIDs[j] = uiModelWr.ConnectedModulAreaIDs[j].ToString();
            }
            // The inverter is referenced by database id and version; maker and name are stored as
            // well.
            wrXml.InverterID = uiModelWr.Data.Inverter.Data.DbInverter.Id.ToString();
            wrXml.InverterVersion = uiModelWr.Data.Inverter.Data.DbInverter.Version.ToString();
            wrXml.InverterHersteller = uiModelWr.Data.Inverter.Data.DbInverter.Company.Name;
            wrXml.InverterName = uiModelWr.Data.Inverter.Data.DbInverter.Name;

            // The tracker array matches the model's tracker list one to one.
            wrXml.MPPListe = new PVDataWechselrichterVerschaltungWRObjMPPListe[
                uiModelWr.Data.ListOfMppTrackers.Count];
            for (var v = 0;
                 v < uiModelWr.Data
                     .ListOfMppTrackers.Count;
                 v++)
            {
                wrXml.MPPListe[v] = new PVDataWechselrichterVerschaltungWRObjMPPListe();
                SaveMPPListeMPPListefuersSpeichern(wrXml.MPPListe[v],
                      uiModelWr.Data.ListOfMppTrackers[v], uiModelWr.WithPolyStringConnection);
            }
        }

        /// <summary>
        /// Builds the battery element, one entry per configured battery system, with its product
        /// reference and the timed charge and discharge settings.
        /// </summary>
        private static BatterySystem SaveBatterySystems()
        {
            var batterySystemModel = ProjectController.ProjectModel.BatterySystemModel;
            var batterySystem = new BatterySystem();
            // Sized to the list count; the loop fills each slot in list order.
            var batteryData = new PVDataBatteriesystemBatSys[batterySystemModel.ListOfBatterySystems.Count];
            var j = 0;
            foreach (var battery in batterySystemModel.ListOfBatterySystems)
            {
                batteryData[j] = new PVDataBatteriesystemBatSys();
                batteryData[j].Name = battery.Name;
                batteryData[j].BatteryDBId = battery.BatterySystem.Id.ToString();
                batteryData[j].Company = new WerteType { Value = battery.BatterySystem.Company.Name };

                batteryData[j].SystemName = new WerteType { Value = battery.BatterySystem.Name };
                batteryData[j].AnzahlBatterieSysteme = new WerteType { Value = battery.AnzahlBatterieSysteme.ToInvString() };
                batteryData[j].ConnectedWrOrMppIndex = new WerteType { Value = battery.ConnectedWrOrMppIndex.ToInvString() };

                // TimedCharge Settings
                var c = battery.TimeControlledChargeModels.TimedChargeModel;
                // Charge settings are stored as enabled flag, SOC target, power, period count and
                // up to three start and end times in seconds.
                batteryData[j].TimedChargeEnabled = c.Enabled;
                batteryData[j].TimedChargeSocTarget = new WerteType { Value = c.SocTarget.ToInvString() };
                batteryData[j].TimedChargePower = new WerteType { Value = c.PowerInW.ToInvString() };
                batteryData[j].TimedChargeNrOfPeriods = new WerteType { Value = c.NrOfPeriods.ToInvString() };
                batteryData[j].TimedChargeStartTime1 = new WerteType { Value = c.StartTime1InSeconds.ToInvString() };
                batteryData[j].TimedChargeEndTime1 = new WerteType { Value = c.EndTime1InSeconds.ToInvString() };
                batteryData[j].TimedChargeStartTime2 = new WerteType { Value = c.StartTime2InSeconds.ToInvString() };
                batteryData[j].TimedChargeEndTime2 = new WerteType { Value = c.EndTime2InSeconds.ToInvString() };
                batteryData[j].TimedChargeStartTime3 = new WerteType { Value = c.StartTime3InSeconds.ToInvString() };
                batteryData[j].TimedChargeEndTime3 = new WerteType { Value = c.EndTime3InSeconds.ToInvString() };

                // TimedDischarge Settings
                var d = battery.TimeControlledChargeModels.TimedDischargeModel;
                // Discharge settings mirror the charge layout, field for field.
                batteryData[j].TimedDischargeEnabled = d.Enabled;
                batteryData[j].TimedDischargeSocTarget = new WerteType { Value = d.SocTarget.ToInvString() };
                batteryData[j].TimedDischargePower = new WerteType { Value = d.PowerInW.ToInvString() };
                batteryData[j].TimedDischargeNrOfPeriods = new WerteType { Value = d.NrOfPeriods.ToInvString() };
                batteryData[j].TimedDischargeStartTime1 = new WerteType { Value = d.StartTime1InSeconds.ToInvString() };
                batteryData[j].TimedDischargeEndTime1 = new WerteType { Value = d.EndTime1InSeconds.ToInvString() };
                batteryData[j].TimedDischargeStartTime2 = new WerteType { Value = d.StartTime2InSeconds.ToInvString() };
                batteryData[j].TimedDischargeEndTime2 = new WerteType { Value = d.EndTime2InSeconds.ToInvString() };
                batteryData[j].TimedDischargeStartTime3 = new WerteType { Value = d.StartTime3InSeconds.ToInvString() };
                batteryData[j].TimedDischargeEndTime3 = new WerteType { Value = d.EndTime3InSeconds.ToInvString() };

                j++;
            }

            batterySystem.BatSys = batteryData;
            return batterySystem;
        }

        /// <summary>
        /// Writes the parts list: all value overrides, every fixed entry, and only the user-created
        /// entries from the full list.
        /// </summary>
        private static void SaveStuecklisten(PVDataStueckliste stueckliste)
        {
            var stuecklistenModel = ProjectController.ProjectModel.StuecklistenModel;
            // Each key and value pair becomes one entry holding its article number and visibility.
            stueckliste.StuecklistenWerte =
                new PVDataStuecklisteStuecklistenWerte[stuecklistenModel.StuecklistenWerte.Count];

            for (var i = 0; i < stuecklistenModel.StuecklistenWerte.Count; i++)
            {
                var stuecklistenPair = stuecklistenModel.StuecklistenWerte.ElementAt(i);
                var saveData = new PVDataStuecklisteStuecklistenWerte
                {
                    ID = stuecklistenPair.Key,
                    Artikelnummer = stuecklistenPair.Value.Artikelnummer,
                    IsVisible = stuecklistenPair.Value.IsVisible
                };
                stueckliste.StuecklistenWerte[i] = saveData;
            }

            // Fixed entries are written in full, field by field.
            stueckliste.FixierteListe = new PVDataStuecklisteFixierteListe[stuecklistenModel.FixierteListe.Count];
            for (var i = 0; i < stuecklistenModel.FixierteListe.Count; i++)
            {
                var currentEntry = stuecklistenModel.FixierteListe.ElementAt(i);
                var saveData = new PVDataStuecklisteFixierteListe
                {
                    ID = currentEntry.ID,
                    Artikelnummer = currentEntry.Artikelnummer,
                    Bezeichner = currentEntry.Bezeichner,
                    Einheit = currentEntry.Einheit,
                    Hersteller = currentEntry.Hersteller,
                    IsEigenerDatensatz = currentEntry.IsEigenerDatensatz,
                    IsFixiert = currentEntry.IsFixiert,
                    IsVisible = currentEntry.IsVisible,
                    Menge = currentEntry.Menge,
                    Position = currentEntry.Position,
                    Positionsbezeichnung = currentEntry.Positionsbezeichnung
                };
                stueckliste.FixierteListe[i] = saveData;
            }

            // Only user-created entries are stored; the other entries are not written.
            var userModels = stuecklistenModel.Liste.Where(anEntry => anEntry.IsEigenerDatensatz);
            stueckliste.Liste = new PVDataStuecklisteListe[userModels.Count()];
            // userModels is a query, so Count and ElementAt enumerate the list again on each pass.
            for (var i = 0; i < userModels.Count(); i++)
            {
                var currentEntry = userModels.ElementAt(i);
                var saveData = new PVDataStuecklisteListe
                {
                    ID = currentEntry.ID,
                    Artikelnummer = currentEntry.Artikelnummer,
                    Bezeichner = currentEntry.Bezeichner,
                    Einheit = currentEntry.Einheit,
                    Hersteller = currentEntry.Hersteller,
                    IsEigenerDatensatz = currentEntry.IsEigenerDatensatz,
                    IsFixiert = currentEntry.IsFixiert,
                    IsVisible = currentEntry.IsVisible,
                    Menge = currentEntry.Menge,
                    Position = currentEntry.Position,
                    Positionsbezeichnung = currentEntry.Positionsbezeichnung
                };
                stueckliste.Liste[i] = saveData;
            }
        }

        /// <summary>
        /// Writes one element per vehicle and station, with its product reference, settings and
        /// hourly availability values.
        /// </summary>
        private static void SaveECar(ECar eCarXml)
        {
            var eCarModel = ProjectController.ProjectModel.ElectricVehiclesModel;
            // The loop runs over the new array, whose length equals the model list count.
            eCarXml.Car = new ECarCar[eCarModel.ListOfCars.Count];
            for (var i = 0; i < eCarXml.Car.Length; i++)
            {
                var carAndStattion = eCarModel.ListOfCars[i];
                var ecarSetting = new ECarCar
                {
                    Name = carAndStattion.Data.Name,
                    ECarAndStationDBId = carAndStattion.Data.CarAndStation.Id.ToString(),
                    ECarAndStationDBVersion =
                        new WerteType { Value = carAndStattion.Data.CarAndStation.Version.ToInvString() },
                    ECarAndStationDBHersteller = carAndStattion.Data.CarAndStation.Company.Name,
                    ECarAndStationDBName = carAndStattion.Data.CarAndStation.Name,
                    AnzahlAutos = new WerteType { Value = carAndStattion.Data.AnzahlFahrzeuge.ToInvString() },
                    GewuenschteReichweite = new WerteType
                    { Value = carAndStattion.Data.GewuenschteReichweiteProWoche.ToInvString() },
                    ChargingMode = new WerteType
                    { Value = ((int)carAndStattion.Data.ChargingMode).ToInvString() },
                    HasAutomatischePhasenumschaltung = carAndStattion.Data.HasAutomatischePhasenumschaltung,
                };

                // One availability element per value, in array order.
                var aValues = new ECarCarAvailabilityStundenwerte[carAndStattion.Data.Availability.Length];
                for (var j = 0; j < aValues.Length; j++)
                {
                    aValues[j] = new ECarCarAvailabilityStundenwerte
                    {
                        Availability = carAndStattion.Data.Availability[j].ToInvString()
                    };
                }

                ecarSetting.AvailabilityStundenwerte = aValues;

                eCarXml.Car[i] = ecarSetting;
            }
        }

        /// <summary>
        /// Writes the thermal system settings; most numbers go through ToInvString, and the heating
        /// rod steps and hot-water profiles are written as arrays and joined strings.
        /// </summary>
        private static void SaveThermalSystem(PVDataThermalSystem thermalSystemXml)
        {
            var thermalModel = ProjectController.ProjectModel.ThermalModel;
            // The system type is stored by its enum name.
            thermalSystemXml.SystemType = new WerteType { Value = thermalModel.Data.SystemType.ToString() };
            thermalSystemXml.StorageTankDiameter =
                new WerteType { Value = thermalModel.Data.StorageTankDiameter.ToInvString() };
            thermalSystemXml.StorageTankHeight =
                new WerteType { Value = thermalModel.Data.StorageTankHeight.ToInvString() };
            thermalSystemXml.StorageTankIsolationThickness =
                new WerteType { Value = thermalModel.Data.StorageTankIsolationThickness.ToInvString() };
            thermalSystemXml.StorageTankMeanTemperatureInHeatedSideRooms = new WerteType
            {
                Value = thermalModel.Data.StorageTankMeanTemperatureInHeatedSideRooms.ToInvString()
            };
            thermalSystemXml.StorageTankMaxTemperatureForHeatingRod = new WerteType
            {
                Value = thermalModel.Data.StorageTankMaxTemperatureForHeatingRod.ToInvString()
            };
            thermalSystemXml.StorageTankMaxTemperatureForBoiler = new WerteType
            {
                Value = thermalModel.Data.StorageTankMaxTemperatureForBoiler.ToInvString()
            };
            thermalSystemXml.StorageTankHasHeatingConnected = thermalModel.Data.StorageTankHasHeatingConnected;
            thermalSystemXml.StorageTankHasDrinkingWaterConnected =
                thermalModel.Data.StorageTankHasDrinkingWaterConnected;
            thermalSystemXml.StorageTankHasHeatingRodSteplessPowerOutput =
                thermalModel.Data.StorageTankHasHeatingRodSteplessPowerOutput;

            // One element per heating rod power step, in the model's order.
            thermalSystemXml.StorageTankHeatingRodPowerSteps =
                new PVDataThermalSystemStorageTankHeatingRodPowerSteps[
                    thermalModel.Data.StorageTankHeatingRodPowerSteps.Length];
            for (var i = 0; i < thermalModel.Data.StorageTankHeatingRodPowerSteps.Length; i++)
            {
                thermalSystemXml.StorageTankHeatingRodPowerSteps[i] =
                    new PVDataThermalSystemStorageTankHeatingRodPowerSteps
                    {
                        Power = new WerteType
                        { Value = thermalModel.Data.StorageTankHeatingRodPowerSteps[i].ToInvString() }
                    };
            }

            thermalSystemXml.StorageTankIsLegionellaControlActive =
                thermalModel.Data.StorageTankIsLegionellaControlActive;
            thermalSystemXml.StorageTankLegionellaTargetTemperature = new WerteType
            {
                Value = thermalModel.Data.StorageTankLegionellaTargetTemperature.ToInvString()
            };
            thermalSystemXml.StorageTankLegionellaControlStartTime = new WerteType
            {
                Value = thermalModel.Data.StorageTankLegionellaControlStartTime.ToInvString()
            };
            thermalSystemXml.StorageTankLegionellaControlInterval = new WerteType
            {
                Value = thermalModel.Data.StorageTankLegionellaControlInterval.ToInvString()
            };

            thermalSystemXml.BoilerFuelType = new WerteType
            {
                Value = ((int)thermalModel.Data.BoilerFuelType).ToInvString()
            };
            thermalSystemXml.BoilerHasLimitedHeatingPower = thermalModel.Data.BoilerHasLimitedHeatingPower;
            thermalSystemXml.BoilerMaximumHeatingPower =
                new WerteType { Value = thermalModel.Data.BoilerMaximumHeatingPower.ToInvString() };

            thermalSystemXml.HeatingUserInputHeatload = thermalModel.Data.HeatingUserInputHeatload;
            thermalSystemXml.HeatingProfileTRoomNominal =
                new WerteType { Value = thermalModel.Data.HeatingProfileTRoomNominal.ToInvString() };
            thermalSystemXml.HeatingProfileDeltaTRoomNight =
                new WerteType { Value = thermalModel.Data.HeatingProfileDeltaTRoomNight.ToInvString() };
            thermalSystemXml.HeatingProfileIsNightTemperatureLowered =
                thermalModel.Data.HeatingProfileIsNightTemperatureLowered;
            thermalSystemXml.HeatingProfileLoweredNightStart = new WerteType
            {
                Value = thermalModel.Data.HeatingProfileLoweredNightStart.ToInvString()
            };
            thermalSystemXml.HeatingProfileLoweredNightEnd =
                new WerteType { Value = thermalModel.Data.HeatingProfileLoweredNightEnd.ToInvString() };
            thermalSystemXml.HeatingProfileTHeatingThreshold =
                new WerteType { Value = thermalModel.Data.HeatingProfileTHeatingThreshold.ToInvString() };
            thermalSystemXml.HeatingProfileTypeOfHeating = thermalModel.Data.HeatingProfileTypeOfHeating;
            thermalSystemXml.HeatingProfileAreaEffective =
                new WerteType { Value = thermalModel.Data.HeatingProfileAreaEffective.ToInvString() };
            thermalSystemXml.HeatingProfileTAmbNominal =
                new WerteType { Value = thermalModel.Data.HeatingProfileTAmbNominal.ToInvString() };
            thermalSystemXml.HeatingProfileHeatingLoadAtNominalTemperature = new WerteType
            {
                Value = thermalModel.Data.HeatingProfileHeatingLoadAtNominalTemperature.ToInvString()
            };
            thermalSystemXml.HeatingProfileEHeatingTargetYear =
                new WerteType { Value = thermalModel.Data.HeatingProfileEHeatingTargetYear.ToInvString() };
            thermalSystemXml.HeatingProfileEWarmWaterYear =
                new WerteType { Value = thermalModel.Data.HeatingProfileEWarmWaterYear.ToInvString() };
            thermalSystemXml.HeatingProfileHeatingInactiveStart =
                new WerteType { Value = thermalModel.Data.HeatingInactiveStart.ToInvString() };
            thermalSystemXml.HeatingProfileHeatingInactiveEnd =
                new WerteType { Value = thermalModel.Data.HeatingInactiveEnd.ToInvString() };

            thermalSystemXml.WarmWaterProfileYearlyEnergyDemand =
                new WerteType { Value = thermalModel.Data.WarmWaterProfileYearlyEnergyDemand.ToInvString() };

            thermalSystemXml.WarmwaterProfile = new WarmwaterProfile();
            thermalSystemXml.WarmwaterProfile.Id = thermalModel.Data.WarmwaterProfile.Id;
            // Each hot-water profile series is joined into one string with ProfileValueMarker
            // between the invariant values, for example three values 1, 2 and 3 give the three
            // numbers separated by the marker.
            thermalSystemXml.WarmwaterProfile.Year = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Year.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Week = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Week.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Monday = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Monday.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Tuesday = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Tuesday.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Wednesday = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Wednesday.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Thursday = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Thursday.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Friday = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Friday.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Saturday = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Saturday.Select(x =>
                    x.ToInvString()));
            thermalSystemXml.WarmwaterProfile.Sunday = string.Join(Saveimport.TextSavingMarker.ProfileValueMarker,
                thermalModel.Data.WarmwaterProfile.Sunday.Select(x =>
                    x.ToInvString()));

            thermalSystemXml.HeatPumpNominalPower =
                new WerteType { Value = thermalModel.Data.HeatPumpNominalPower.ToInvString() };
            // The heat pump type is stored by its enum name, the operation mode by its number.
            thermalSystemXml.HeatPumpType = new WerteType { Value = thermalModel.Data.HeatPumpType.ToString() };
            thermalSystemXml.HeatPumpNominalCOP =
                new WerteType { Value = thermalModel.Data.HeatPumpNominalCOP.ToInvString() };
            thermalSystemXml.HeatPumpCOP_Am7_W35 =
                new WerteType { Value = thermalModel.Data.HeatPumpCOP_Am7_W35.ToInvString() };
            thermalSystemXml.HeatPumpCOP_A10_W35 =
                new WerteType { Value = thermalModel.Data.HeatPumpCOP_A10_W35.ToInvString() };
            thermalSystemXml.HeatPumpCOP_A7_W35 =
                new WerteType { Value = thermalModel.Data.HeatPumpCOP_A7_W35.ToInvString() };
            thermalSystemXml.HeatPumpOperationMode = new WerteType
            {
                Value = thermalModel.Data.HeatPumpOperationMode.ToInt().ToString()
            };
            thermalSystemXml.HeatPumpHasSwitchOff = thermalModel.Data.HeatPumpHasSwitchOff;
            // The number of switch-off phases and the switch-off times are written with plain
            // ToString, not ToInvString.
            thermalSystemXml.HeatPumpNumberOfSwitchOffPhases = new WerteType
            {
                Value = thermalModel.Data.HeatPumpNumberOfSwitchOffPhases.ToString()
            };
            thermalSystemXml.HeatPumpSwitchOff1Start =
                new WerteType { Value = thermalModel.Data.HeatPumpSwitchOff1Start.ToString() };
            thermalSystemXml.HeatPumpSwitchOff1End =
                new WerteType { Value = thermalModel.Data.HeatPumpSwitchOff1End.ToString() };
            thermalSystemXml.HeatPumpSwitchOff2Start =
                new WerteType { Value = thermalModel.Data.HeatPumpSwitchOff2Start.ToString() };
            thermalSystemXml.HeatPumpSwitchOff2End =
                new WerteType { Value = thermalModel.Data.HeatPumpSwitchOff2End.ToString() };
            thermalSystemXml.HeatPumpSwitchOff3Start =
                new WerteType { Value = thermalModel.Data.HeatPumpSwitchOff3Start.ToString() };
            thermalSystemXml.HeatPumpSwitchOff3End =
                new WerteType { Value = thermalModel.Data.HeatPumpSwitchOff3End.ToString() };
        }

        /// <summary>
        /// Brings the cable model in line with the inverter wiring, then writes the meter-side
        /// devices and the cables per inverter.
        /// </summary>
        private static void SaveAllCables(PVDataAllCables allCablesXml)
        {
            var allCablesModel = ProjectController.ProjectModel.AllCablesModel;

            //Synchronize Cablemodel with InverterModel
            allCablesModel.SynchronizeWithAllInverterModel(
                ProjectController.ProjectModel.AllInverterModel, true);

            // The XML field AfterFeedMeterIn takes the model's BeforeConsumer list, and
            // BeforeFeedMeterInOut takes AfterConsumer; loading must use the same pairing.
            allCablesXml.SecurityDevices_AfterFeedMeterIn =
                ConvertToSecurityDeviceXml(allCablesModel.Data.SecurityDevices_BeforeConsumer);
            allCablesXml.SecurityDevices_BeforeFeedMeterInOut =
                ConvertToSecurityDeviceXml(allCablesModel.Data.SecurityDevices_AfterConsumer);

            // Cables per inverter follow the order of the synchronized model list.
            allCablesXml.CablesPerInverter = GetCablesPerInverterFromUiModel(allCablesModel.Data.ListOfCablesPerInverter);
        }

        private static PVDataAllCablesCablesPerInverter[] GetCablesPerInverterFromUiModel(
            List<CablesPerInverterModel> listOfCablesPerInverter)
        {
            // One element per inverter, each filled with AC cable values, security devices and the
            // cables of its MPP trackers.
            var listCablesPerInverter = new PVDataAllCablesCablesPerInverter[listOfCablesPerInverter.Count];

            for (var i = 0; i < listOfCablesPerInverter.Count; i++)
            {
                var cablesPerInverter = listOfCablesPerInverter[i];
                listCablesPerInverter[i] = new PVDataAllCablesCablesPerInverter();
                var cpi = listCablesPerInverter[i];

                cpi.CrossSectionAc = new WerteType { Value = cablesPerInverter.Data.CrossSectionAc.Value.ToInvString() };
                cpi.CableLengthAc = new WerteType { Value = cablesPerInverter.Data.CableLengthAc.Value.ToInvString() };
                cpi.MaterialAc = cablesPerInverter.Data.MaterialAcId;
                cpi.SecurityDevices_AfterInverter = ConvertToSecurityDeviceXml(cablesPerInverter.Data.SecurityDevices_AfterInverter);
                cpi.SecurityDevices_BeforeInverter = ConvertToSecurityDeviceXml(cablesPerInverter.Data.SecurityDevices_BeforeInverter);

                // Each inverter element carries its own MPP tracker cable list.
                cpi.CablesPerMppTrackers =
                    GetCablesPerMppTrackersFromUiModel(cablesPerInverter.Data.ListOfCablesPerMppTrackers);
            }

            return listCablesPerInverter;
        }

        /// <summary>
        /// Writes the string and DC cable values, materials and security devices of each MPP
        /// tracker, in list order.
        /// </summary>
        private static PVDataAllCablesCablesPerInverterCablesPerMppTrackers[] GetCablesPerMppTrackersFromUiModel(
            List<CablesPerMppTrackerModel> listOfCablesPerMppTrackers)
        {
            var cablesPerMppTrackers =
                new PVDataAllCablesCablesPerInverterCablesPerMppTrackers[listOfCablesPerMppTrackers.Count];

            for (var i = 0; i < listOfCablesPerMppTrackers.Count; i++)
            {
                var cablesPerMppTracker = listOfCablesPerMppTrackers[i];
                cablesPerMppTrackers[i] = new PVDataAllCablesCablesPerInverterCablesPerMppTrackers();
                var cpmp = cablesPerMppTrackers[i];

                cpmp.CrossSection_String = new WerteType
                { Value = cablesPerMppTracker.Data.CrossSection_String.Value.ToInvString() };
                cpmp.CrossSection_Dc = new WerteType
                { Value = cablesPerMppTracker.Data.CrossSection_Dc.Value.ToInvString() };
                cpmp.CableLength_String = new WerteType
                { Value = cablesPerMppTracker.Data.CableLength_String.Value.ToInvString() };
                cpmp.CableLength_Dc = new WerteType
                { Value = cablesPerMppTracker.Data.CableLength_Dc.Value.ToInvString() };
                // Connection type and material are stored as ids, not as text.
                cpmp.DcConnectionType = cablesPerMppTracker.Data.DcConnectionTypeId;
                cpmp.Material_String = cablesPerMppTracker.Data.Material_String_Id;
                cpmp.Material_Dc = cablesPerMppTracker.Data.Material_Dc_Id;

                cpmp.SecurityDevices_String =
                    ConvertToSecurityDeviceXml(cablesPerMppTracker.Data.SecurityDevices_String);
                cpmp.SecurityDevices_Dc =
                    ConvertToSecurityDeviceXml(cablesPerMppTracker.Data.SecurityDevices_Dc);
            }

            return cablesPerMppTrackers;
        }

        /// <summary>
        /// Turns the (type, info, amount) tuples into XML elements; an empty list gives an empty
        /// array.
        /// </summary>
        private static SecurityDevice[] ConvertToSecurityDeviceXml(
            List<(string, string, int)> listSecurityDevice)
        {
            var listXml = new SecurityDevice[listSecurityDevice.Count];

            for (var i = 0; i < listSecurityDevice.Count; i++)
            {
                listXml[i] = new SecurityDevice();

                // Item1 is the device type, Item2 the info text and Item3 the device count.
                listXml[i].DeviceType = listSecurityDevice[i].Item1;
                listXml[i].InfoText = listSecurityDevice[i].Item2;
                listXml[i].AmountDevices = listSecurityDevice[i].Item3;
            }
            return listXml;
        }

        private static void SaveEconomy(string econZipPath)
        {
            // The path is rewritten from PrjTempDir to ProjectFileTempDirReplacement before
            // writing; CreateProjectZipFile packs the economy file under the same rewritten path.
            using (var file = File.CreateText(econZipPath.Replace(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PrjTempDir,
                        BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ProjectFileTempDirReplacement)))
            {
                // The economy data is stored as JSON through Json.NET, not as XML.
                var serializer = new Newtonsoft.Json.JsonSerializer();
                serializer.Serialize(file, ProjectController.ProjectModel.EconomyModel.Data);
            }
        }

        /// <summary>
        /// Stores the last shown chart: start, interval, interval count, and each selected curve
        /// with its color.
        /// </summary>
        private static void SaveErgebnisseXml(PVDataErgebnisse errgebnisseXml,
                 ChartValues lastChart)
        {
            errgebnisseXml.LastCharts = new PVDataErgebnisseLastCharts();
            // The chart start is written as an invariant string, the interval and its count with
            // plain ToString.
            errgebnisseXml.LastCharts.ChartStart = lastChart.ChartStart.ToInvString();
            errgebnisseXml.LastCharts.Interval = lastChart.Interval.ToString();
            errgebnisseXml.LastCharts.IntervalCount = (lastChart.IntervalCount).ToString();
            errgebnisseXml.LastCharts.LastSelectedChartCurves =
                new PVDataErgebnisseLastChartsLastSelectedChartCurves[lastChart.LastSelectedChartCurves.Count];
            var i = 0;
            foreach (var lastSelectedChartCurve in lastChart.LastSelectedChartCurves)
            {
                errgebnisseXml.LastCharts.LastSelectedChartCurves[i] =
                    new PVDataErgebnisseLastChartsLastSelectedChartCurves();
                errgebnisseXml.LastCharts.LastSelectedChartCurves[i].CurveName = lastSelectedChartCurve.Key;
                var color = lastSelectedChartCurve.Value;
                // Colors are stored as ARGB integers; opaque red, for example, becomes "-65536".
                errgebnisseXml.LastCharts.LastSelectedChartCurves[i].Color = color.ToArgb().ToString();
                i++;
            }
        }

        /// <summary>
        /// Stores the report diagram lists (time series, carpet plots and characteristic curves),
        /// each element with its id, label, range and curve references.
        /// </summary>
        private static void SaveErgebnisse(PVDataErgebnisse ergebnisseXml, DiagrammeditorForReport diagramme)
        {
            //FOR DATAFROMDIAGRAMMEINTOREPORT
            ergebnisseXml.DiagrammeditorForReport = new PVDataErgebnisseDiagrammeditorForReport();
            // One element per time series, each with its curve keys and ARGB colors.
            ergebnisseXml.DiagrammeditorForReport.ZeitreihenListe =
                new PVDataErgebnisseDiagrammeditorForReportZeitreihenListe[diagramme.ZeitreihenListe.Count];

            var i = 0;
            foreach (var zeitreihe in diagramme.ZeitreihenListe)
            {
                ergebnisseXml.DiagrammeditorForReport.ZeitreihenListe[i] =
                    new PVDataErgebnisseDiagrammeditorForReportZeitreihenListe();
                var aSaveToXml = ergebnisseXml.DiagrammeditorForReport.ZeitreihenListe[i];

                aSaveToXml.Bis = zeitreihe.Bis;
                aSaveToXml.Von = zeitreihe.Von;
                aSaveToXml.Id = zeitreihe.Id.ToString();
                aSaveToXml.Beschriftung = zeitreihe.Beschriftung;
                aSaveToXml.CurveIds =
                    new PVDataErgebnisseDiagrammeditorForReportZeitreihenListeCurveIds[
                        zeitreihe.CurveIds.Count];
                var j = 0;
                foreach (var curveId in zeitreihe.CurveIds)
                {
                    aSaveToXml.CurveIds[j] =
                        new PVDataErgebnisseDiagrammeditorForReportZeitreihenListeCurveIds();
                    aSaveToXml.CurveIds[j].Key = curveId.Key;
                    aSaveToXml.CurveIds[j].Color = curveId.Value.ToArgb().ToString();
                    j++;
                }

                i++;
            }

            // Carpet plots reference a single curve id, so they need no nested list.
            ergebnisseXml.DiagrammeditorForReport.CarpetplotListe =
                new PVDataErgebnisseDiagrammeditorForReportCarpetplotListe[diagramme.CarpetplotListe.Count];
            i = 0;
            foreach (var carpetplot in diagramme.CarpetplotListe)
            {
                ergebnisseXml.DiagrammeditorForReport.CarpetplotListe[i] =
                    new PVDataErgebnisseDiagrammeditorForReportCarpetplotListe();
                var saveClass = ergebnisseXml.DiagrammeditorForReport.CarpetplotListe[i];

                saveClass.Bis = carpetplot.Bis;
                saveClass.Von = carpetplot.Von;
                saveClass.Beschriftung = carpetplot.Beschriftung;
                saveClass.Id = carpetplot.Id.ToString();
                saveClass.CurveId = carpetplot.CurveId;
                i++;
            }

            // Characteristic curves also store their IV and PV flags, start date and time values.
            ergebnisseXml.DiagrammeditorForReport.Kennlinienliste =
                new PVDataErgebnisseDiagrammeditorForReportKennlinienliste[diagramme.KennlinienListe.Count];
            i = 0;
            foreach (var iVKurve in diagramme.KennlinienListe)
            {
                ergebnisseXml.DiagrammeditorForReport.Kennlinienliste[i] =
                    new PVDataErgebnisseDiagrammeditorForReportKennlinienliste();
                var aSaveToXml = ergebnisseXml.DiagrammeditorForReport.Kennlinienliste[i];

                aSaveToXml.HasIV = iVKurve.HasIV;
                aSaveToXml.HasPV = iVKurve.HasPV;
                aSaveToXml.Id = iVKurve.Id.ToString();
                aSaveToXml.Startdate = iVKurve.Startdate;
                aSaveToXml.Beschriftung = iVKurve.Beschriftung;
                // The timestamp is written with plain ToString, while Timestring is stored as it
                // is.
                aSaveToXml.Timestamp = iVKurve.Timestamp.ToString();
                aSaveToXml.Timestring = iVKurve.Timestring;
                aSaveToXml.CurveIds =
                    new PVDataErgebnisseDiagrammeditorForReportKennlinienlisteCurveIds[iVKurve.CurveIds.Count];
                var j = 0;
                foreach (var curvId in iVKurve.CurveIds)
                {
                    aSaveToXml.CurveIds[j] =
                        new PVDataErgebnisseDiagrammeditorForReportKennlinienlisteCurveIds();
                    aSaveToXml.CurveIds[j].Key = curvId.Key;
                    aSaveToXml.CurveIds[j].Name = curvId.Value.Key;
                    // Each curve entry has a key plus a name and color pair, taken from the nested
                    // key-value pair.
                    aSaveToXml.CurveIds[j].Color = curvId.Value.Value.ToArgb().ToString();
                    j++;
                }

                i++;
            }
        }

        /// <summary>
        /// Serializes the picture list with default Json.NET settings and overwrites the target
        /// file.
        /// </summary>
        internal static void SaveFurtherPicturesAsJson(AbbildungenModel abbildungsList, string filePath)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(abbildungsList);
            System.IO.File.WriteAllText(filePath, json);
        }
        /// <summary>
        /// Same as the pictures writer, for the report settings.
        /// </summary>
        internal static void SaveReportModelAsJson(ReportModelData reportModelData, string filePath)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(reportModelData);
            System.IO.File.WriteAllText(filePath, json);
        }

        /// <summary>
        /// Off-grid data is written by SaveOffGrid from the whole project model.
        /// </summary>
        private static void SaveOffGridNewData(string filePathToSaveJson)
        {
            var saver = new SaveOffGrid();
            saver.Save(filePathToSaveJson, ProjectController.ProjectModel);
        }

        /// <summary>
        /// Simulation results are written by SaveSimResults from the results model.
        /// </summary>
        private static void SaveSimResults(string filePathToSaveJson)
        {
            var saver = new SaveSimResults();
            saver.Save(filePathToSaveJson, ProjectController.ProjectModel.ResultModel.SimulationResultsModel);
        }

        /// <summary>
        /// Product ids to keep in the database when unused entries are removed; the list lives for
        /// the whole process.
        /// </summary>
        private static readonly List<Guid> _productsNotToDeleteList = new List<Guid>();

        /// <summary>
        ///     List of productIDs that should not be removed from the database while removing entries that are not used in a
        ///     project
        /// </summary>
        public static List<Guid> ProductsNotToDeleteList => _productsNotToDeleteList;

        /// <summary>
        /// Adds the id once; repeated calls with the same id leave the list unchanged.
        /// </summary>
        public static void AddDbEntryToSaveXmlList(Guid productID)
        {
            if (!ProductsNotToDeleteList.Contains(productID))
            {
                ProductsNotToDeleteList.Add(productID);
            }
        }

        /// <summary>
        /// Collects the database products and tariffs the project uses, so they can be stored with
        /// the project and read back without the database. Which products are collected depends on
        /// whether the project is off-grid.
        /// </summary>
        public static DatabaseEntries GetDatabaseEntries(ProjectModel projectModel)
        {
            // The source is marked as JSON, as the result is written into the project's database
            // JSON file.
            var result = new DatabaseEntries
            {
                Source = DatabaseEntries.DataSource.Json
            };

            // The modules are materialized once, because they are used again below to find
            // module-bound power optimizers.
            var pvModules = projectModel.PvGeneratorModel.GetDistinctPvModules().ToList();
            result.PVModules.AddRange(pvModules);

            var pvInverters = projectModel.AllInverterModel.GetDistinctProductsPvInverters();
            result.PVInverters.AddRange(pvInverters);

            var uiWrVerschaltung = projectModel.AllInverterModel.UsedInverters;
            // Optimizers used in the inverter wiring, keyed by product, with duplicates removed.
            var usedPowerOptimizers = uiWrVerschaltung
                .GetUsedPowerOptimizerWithCount(null)
                .Keys.Distinct().ToList();
            result.PowerOptimizers.AddRange(usedPowerOptimizers);
            // Optimizers bound to module products are added too, deduplicated by
            // DbEntryMinimalComparer.
            var moduleCombinedPowerOptimizers = pvModules
                .Where(x => x.PowerOptimizer != null).Select(x => x.PowerOptimizer)
                .Distinct(new DbEntryMinimalComparer<ProductsPowerOptimizer>()).ToList();
            // A module-bound optimizer is skipped when an optimizer with the same id and version
            // is already listed from the wiring.
            result.PowerOptimizers.AddRange(moduleCombinedPowerOptimizers
                .Where(pM => !usedPowerOptimizers.Any(p => p.Id.Equals(pM.Id) && p.Version.Equals(pM.Version)))
                .ToList()
            );

            // Off-grid projects store the batteries and battery inverters of all clusters plus the
            // backup generator; on-grid projects store battery systems, cars and tariffs instead.
            if (projectModel.SystemTypeInfo.HasOffGrid)
            {
                var batteries = projectModel.ClusterConfigurationModel.Data.Clusters
                    .Select(x => x.Data.BatteryOffGridModel.Data.Battery)
                    .Distinct(new DbEntryMinimalComparer<ProductsBattery>());
                result.Batteries.AddRange(batteries);

                var batteryInverters = projectModel.ClusterConfigurationModel.Data.Clusters
                    .Select(x => x.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid)
                    .Distinct(new DbEntryMinimalComparer<ProductsBatteryInverterOffgrid>());
                result.BatteryInvertersOffgrid.AddRange(batteryInverters);

                // The generator is added as it is, even when the model holds no product.
                result.Generators.Add(projectModel.BackupGeneratorModel.Data.ProductsGenerator);
            }
            else
            {
                // Batteries are stored both as systems and as the single batteries inside them,
                // each deduplicated.
                if (projectModel.BatterySystemModel != null && projectModel.SystemTypeInfo.HasBatterySystem)
                {
                    var batterySystems = projectModel.BatterySystemModel.ListOfBatterySystems
                        .Select(x => x.BatterySystem).Distinct(new DbEntryMinimalComparer<ProductsBatterySystemOngrid>());
                    result.BatterySystems.AddRange(batterySystems);

                    var batteries = projectModel.BatterySystemModel.ListOfBatterySystems
                        .Select(x => x.BatterySystem.Battery).Distinct(new DbEntryMinimalComparer<ProductsBattery>());
                    result.Batteries.AddRange(batteries);
                }

                // Car and station products are added only when the project has an electric car.
                if (projectModel.ElectricVehiclesModel != null && projectModel.SystemTypeInfo.HasElectricCar)
                {
                    var carStations = projectModel.ElectricVehiclesModel.GetDistinctCarAndStations();
                    result.CarsAndStations.AddRange(carStations);
                }

                // Tariffs with an empty id are skipped; the others are first looked up in the
                // database by id and version.
                var dataService = new GetDbEntriesService();
                //Demand Tariff
                if (projectModel.EconomyModel.Data.DemandTariffModel != null
                    && projectModel.EconomyModel.Data.DemandTariffModel.Data.ID != Guid.Empty)
                {
                    var demandModelData = projectModel.EconomyModel.Data.DemandTariffModel.Data;
                    var id = demandModelData.ID;
                    var version = demandModelData.Version;

                    var demandTariff = dataService.GetDbEntry<DemandTariff>(id, version);
                    // If no database entry matches, the tariff is rebuilt from the data held in
                    // the project model.
                    if (demandTariff is null)
                    {
                        //do this for legacy born projects only
                        var oldDemandTariff = Map(demandModelData);
                        demandTariff = TariffMapper.MapOldViewModelToTariff<DemandTariff>(oldDemandTariff);
                    }
                    result.DemandTariffs.Add(demandTariff);
                }

                //NetMetering Tariff
                if (projectModel.EconomyModel.Data.NetMeteringTariffModel != null
                    && projectModel.EconomyModel.Data.NetMeteringTariffModel.Data.ID != Guid.Empty)
                {
                    var netMeteringData = projectModel.EconomyModel.Data.NetMeteringTariffModel.Data;
                    var id = netMeteringData.ID;
                    var version = netMeteringData.Version;

                    // Net metering uses the same lookup and fallback as the demand tariff.
                    var netMeteringTariff = dataService.GetDbEntry<NetMeteringTariff>(id, version);
                    if (netMeteringTariff is null)
                    {
                        //do this for legacy born projects only
                        var oldDemandTariff = Map(netMeteringData);
                        netMeteringTariff = TariffMapper.MapOldViewModelToTariff<NetMeteringTariff>(oldDemandTariff);
                    }
                    result.NetMeteringTariffs.Add(netMeteringTariff);
                }

                //Production Tariffs
                foreach (var productionTariffModel in projectModel.EconomyModel.Data.ProductionTariffList.ProductionTariffModels)
                {
                    var id = productionTariffModel.Data.ID;
                    // Each production tariff with a set id is looked up on its own; a list with no
                    // entries adds nothing.
                    if (id != Guid.Empty)
                    {
                        var version = productionTariffModel.Data.Version;

                        // A missing entry falls back to the data stored in the project, as for the
                        // other tariffs.
                        var productionTariff = dataService.GetDbEntry<ProductionTariff>(id, version);
                        if (productionTariff is null)
                        {
                            //do this for legacy born projects only
                            var oldProductionTariff = Map(productionTariffModel.Data);
                            productionTariff = TariffMapper.MapOldViewModelToTariff<ProductionTariff>(oldProductionTariff);
                        }
                        result.ProductionTariffs.Add(productionTariff);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a production tariff view model from stored project data; SaveAsVersion takes the
        /// stored version, and availability and UpdatedAt get fixed values.
        /// </summary>
        private static ProductionTariffViewModel Map(ProductionTariffModelData tariffModelData)
        {
            var result = new ProductionTariffViewModel
            {
                City = tariffModelData.City,
                CountryId = tariffModelData.CountryId,
                CountryIso = tariffModelData.CountryIso,
                ID = tariffModelData.ID,
                DbUserId = tariffModelData.DbUserId,
                Version = tariffModelData.Version,
                SaveAsVersion = tariffModelData.Version,
                InstallationType = tariffModelData.InstallationType,
                Name = tariffModelData.Name,
                PayoutDuration = tariffModelData.PayoutDuration,
                ValidFrom = tariffModelData.ValidFrom,
                Zoning = tariffModelData.Zoning,
                FeedInTariff = tariffModelData.FeedInTariff,
                GenerationTariff = tariffModelData.GenerationTariff,
                ConsumptionTariff = tariffModelData.ConsumptionTariff,

                //default values
                IsAvailable = true,
                UpdatedAt = new DateTime(1980, 3, 16),
            };
            return result;
        }

        private static DbDemandTarifEditViewModel Map(DemandTariffModelData modelData)
        {
            // The minimum price unit and period are parsed from text, case-insensitively; text
            // that matches no enum member makes Enum.Parse throw.
            var result = new DbDemandTarifEditViewModel
            {
                BaseTariff = modelData.BaseTariff,
                MinimumPrice = modelData.MinimumPrice,
                MinimumPriceUnit = (MindestPreisUnit)Enum.Parse(typeof(MindestPreisUnit), modelData.MinimumPriceUnit, true),
                City = modelData.City_1,
                CountryId = modelData.CountryId,
                CountryIso = modelData.CountryIso,
                DemandTariff = modelData.DemandTariff,
                HtNt = modelData.HTNT,
                ID = modelData.ID,
                DbUserId = modelData.DbUserId,
                Version = modelData.Version,
                SaveAsVersion = modelData.Version,
                Name = modelData.Name,
                Zoning = modelData.Zoning,
                PeriodicDuration = (BilanzierungsPeriodenDauer)Enum.Parse(typeof(BilanzierungsPeriodenDauer), modelData.PeriodicDuration, true),
                IsNetMetering = modelData.IsNetMetering,
                SaldoRollover = modelData.SaldoRollover,
                ThresholdType_1 = modelData.ThresholdType_1,
                ThresholdValue_1 = modelData.ThresholdValue_1,
                TypeOfCostumer = modelData.TypeOfCostumer,
                UtilityCompanyId = modelData.UtilityCompanyId,
                UtilityCompanyName = modelData.UtilityCompanyName,

                //default values
                IsAvailable = true,
                UpdatedAt = new DateTime(1980, 3, 16),
            };
            return result;
        }

        /// <summary>
        /// Gathers the used products, adds those referenced by 3D data, converts them to JSON and
        /// writes the text to jsonDbFilepath; CreateProjectZipFile later packs that file.
        /// </summary>
        private static void CreateAndFillDbJsonFileInZip(string jsonDbFilepath, ProjectModel projectModel)
        {
            var databaseEntries = GetDatabaseEntries(projectModel);

            // Adds the 3D products before serializing, so they end up in the same file.
            AddMissing3dDbElementsToProject(databaseEntries);
            var jsonstring = SerializeDataBaseEntries(databaseEntries);
            // The folder is created first, since the file may sit in a subfolder that does not
            // exist yet.
            CreateDirAndWriteJson(jsonDbFilepath, jsonstring);
        }

        /// <summary>
        /// Adds the inverters, optimizers and modules found in the 3D data, then removes duplicates
        /// with DbEntryMinimalComparer for each kind.
        /// </summary>
        private static void AddMissing3dDbElementsToProject(DatabaseEntries databaseEntries)
        {
            databaseEntries.PVInverters.AddRange(Load.DatabaseEntries.PVInvertersFrom3D);
            // Deduplication runs after each merge, so a product present in both sources is kept
            // once.
            databaseEntries.PVInverters = databaseEntries.PVInverters.Distinct(new DbEntryMinimalComparer<ProductsPVInverter>()).ToList();
            databaseEntries.PowerOptimizers.AddRange(Load.DatabaseEntries.PowerOptimizersFrom3D);
            databaseEntries.PowerOptimizers = databaseEntries.PowerOptimizers.Distinct(new DbEntryMinimalComparer<ProductsPowerOptimizer>()).ToList();
            databaseEntries.PVModules.AddRange(Load.DatabaseEntries.PVModulesFrom3D);
            databaseEntries.PVModules = databaseEntries.PVModules.Distinct(new DbEntryMinimalComparer<ProductsPVModule>()).ToList();
        }

        private static string SerializeDataBaseEntries(DatabaseEntries databaseEntries)
        {
            // The entries are serialized with default Json.NET settings first.
            var jsonstringRemovedUtcMarker = JsonConvert.SerializeObject(databaseEntries);
            // Parsing into a JObject lets each product list be changed in place before the final
            // text is produced.
            var simJson = Newtonsoft.Json.Linq.JObject.Parse(jsonstringRemovedUtcMarker);
            // One company converter instance is shared by all product and tariff converters.
            var companyConverter = new CompanyConverter();

            var productsBatteryConverter = new ProductsBatteryConverter(companyConverter);
            PresetVersion(simJson, ClassString.Battery, productsBatteryConverter);

            var productsPowerOptimizerConverter = new ProductsPowerOptimizerConverter(companyConverter);
            PresetVersion(simJson, ClassString.PowerOptimizer, productsPowerOptimizerConverter);

            // The module converter also receives the optimizer converter.
            var productsModuleConverter = new ProductsPVModuleConverter(companyConverter, productsPowerOptimizerConverter);
            PresetVersion(simJson, ClassString.PVModule, productsModuleConverter);

            var productsInverterConverter = new ProductsPVInverterConverter(companyConverter);
            PresetVersion(simJson, ClassString.PVInverter, productsInverterConverter);

            var productsBatteryInverterOffgridConverter = new ProductsBatteryInverterOffgridConverter(companyConverter);
            PresetVersion(simJson, ClassString.BatteryInverterOffgrid, productsBatteryInverterOffgridConverter);

            var productsGeneratorConverter = new ProductsGeneratorConverter(companyConverter);
            PresetVersion(simJson, ClassString.Generator, productsGeneratorConverter);

            // The battery system converter also receives the battery converter.
            var productsBatterySystemOngridConverter =
                new ProductsBatterySystemOngridConverter(companyConverter, productsBatteryConverter);
            PresetVersion(simJson, ClassString.BatterySystem, productsBatterySystemOngridConverter);

            var productsCarAndStationConverter = new ProductsCarAndStationConverter(companyConverter);
            PresetVersion(simJson, ClassString.CarsAndStations, productsCarAndStationConverter);

            // The tariff converters share one concept converter, built on one range value
            // converter.
            var tariffRangeValueConverter = new TariffRangeValueConverter();
            var tariffConceptConverter = new TariffConceptConverter(tariffRangeValueConverter);

            var demandTariffConverter = new DemandTariffConverter(companyConverter, tariffConceptConverter);
            PresetVersion(simJson, ClassString.DemandTariffs, demandTariffConverter);
            var netMeteringTariffConverter = new NetMeteringTariffConverter(companyConverter, tariffConceptConverter);
            PresetVersion(simJson, ClassString.NetMeteringTariffs, netMeteringTariffConverter);
            var productionTariffConverter = new ProductionTariffConverter(companyConverter, tariffConceptConverter);
            PresetVersion(simJson, ClassString.ProductionTariffs, productionTariffConverter);

            // The result is written without indentation.
            return simJson.ToString(Formatting.None);
        }

        /// <summary>
        /// Calls SetVersion on each element of the named top-level list. The property must exist in
        /// the JSON; if it does not, rootClass is null and the loop throws.
        /// </summary>
        private static void PresetVersion(Newtonsoft.Json.Linq.JObject simJson, string rootClassKey,
            ModelVersionConverter elementConverter)
        {
            var rootClass = simJson.Property(rootClassKey);
            // Elements without content are skipped, so empty entries are passed through unchanged.
            foreach (var jToken in rootClass.Value.Where(jToken => jToken.HasValues))
            {
                elementConverter.SetVersion(jToken);
            }
        }

        /// <summary>
        /// Writes the JSON after making sure the target folder exists; the file is overwritten.
        /// </summary>
        private static void CreateDirAndWriteJson(string filePath, string jsonstring)
        {
            CreateCompletePathFromFileIfMissing(filePath);

            System.IO.File.WriteAllText(filePath, jsonstring);
        }

        /// <summary>
        /// Creates the folder of filePath if it is missing. Errors are ignored, so a folder that
        /// cannot be created shows up only when the following write fails.
        /// </summary>
        private static void CreateCompletePathFromFileIfMissing(string filePath)
        {
            try
            {
                var directoryInfoOfFile = System.IO.Path.GetDirectoryName(filePath);
                // A path with no folder part gives null or empty text here; Directory.Exists
                // returns false for it and CreateDirectory throws, which the catch ignores.
                if (!Directory.Exists(directoryInfoOfFile))
                {
                    Directory.CreateDirectory(directoryInfoOfFile);
                }
            }
            catch (Exception)
            {
                //continue
            }
        }
    }
}
