/*
 * Handles program-wide housekeeping around start-up and shutdown, driven by paths and settings
 * read from the static ProgramManagement.Paths, ProgramManagement.Ini and
 * ProgramManagement.AppInfo. CheckAllDocumentsExists creates the user folders and copies a few
 * default files. It then checks that every file named in two required-file lists, plus a fixed set
 * of files, exists. EnsureValidUserDbs seeds or repairs the per-user database copies from their
 * config versions. Temp cleanup takes two calls in order: EnumerateAbandonedTempDirs fills
 * _tempFolders with project temp folders not claimed by a running instance, and CleanUpTempFolder
 * then deletes the old ones.
 */
using QuareTix.Common;
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.DB;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BravoMex.PV.ProjectModel.Extensions;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using static BravoMex.PV.Main.Controller.Database;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.ProgramManagement.Internal.General
{
    internal class ProgramManagementGeneral : IProgramManagementGeneral
    {
        private readonly IAlsavexLogger _log;
        /// <summary>
        /// Requests a settings reset on exit; ProgramClosing checks this flag and clears it.
        /// </summary>
        public bool ResetIni { get; set; }

        /// <summary>
        /// Holds the candidate temp folders for deletion. It stays empty until
        /// EnumerateAbandonedTempDirs fills it, so calling CleanUpTempFolder first deletes nothing
        /// from this list.
        /// </summary>
        private List<string> _tempFolders;

        public ProgramManagementGeneral()
        {
            _log = AlsavexLoggingConfiguration.GetLogger<ProgramManagementGeneral>();
            _tempFolders = new List<string>();
        }

        public IEnumerable<string> ListOfRecentlyLoadedProjects => ProgramManagement.Ini.RecentProjects;

        public IEnumerable<string> ListOfExampleProjects
        {
            get
            {
                // A missing example folder yields an empty list instead of an exception. Only
                // files directly in the folder are listed, not files in subfolders.
                if (!Directory.Exists(ProgramManagement.Paths.ExampleProjectsDir))
                {
                    return new List<string>();
                }
                return Directory.GetFiles(ProgramManagement.Paths.ExampleProjectsDir).ToList();
            }
        }

        public void ProgramClosing()
        {
            // The reset path restores the default ini file and blanks the report settings files.
            // Ini.Save runs only when no reset was requested, and the flag is cleared so that a
            // second call saves normally.
            if (ResetIni)
            {
                ResetIniFile();
                ClearReportcreationSettingsFiles();
                ResetIni = false;
            }
            else
            {
                ProgramManagement.Ini.Save();
            }
        }

        public string CountryNameByIsoCode(string countryIsoCode)
        {
            // The match on IsoCode is exact and case-sensitive, and the first match wins. No match
            // returns null rather than a name.
            var region = Main.Controller.Database.Controller.GetCountries().FirstOrDefault(x => x.IsoCode.Equals(countryIsoCode));

            if (region == null)
            {
                return null;
            }

            return region.GetCountryName();
        }

        public string TestServerUrl
        {
            get
            {
                // This default is used unless a command-line argument overrides it.
                string url = "https://www.vendor.example/Updates/Tests/Versiondata_Direktvertrieb.xml";

                var args = Environment.GetCommandLineArgs();
                foreach (var arg in args)
                {
                    // Any argument containing the text is considered, but it overrides only when
                    // splitting on '=' gives exactly two parts. For example, TestServerUrl=abc
                    // gives abc, while a value holding another '=' is ignored. If several
                    // arguments match, the last one wins.
                    if (arg.Contains("TestServerUrl"))
                    {
                        var split = arg.Split('=');
                        if (split.Length == 2)
                        {
                            url = split[1];
                        }
                    }
                }
                return url;
            }
        }

        /// <summary>
        /// Name of the autosave folder in lower case; a project saved below it is an autosave.
        /// </summary>
        public string AutosaveDirSuffix => Path.GetFileName(ProgramManagement.Paths.AutosaveDir).ToLower();

        public string[] RoofXmlFiles
        {
            get
            {
                // Looks first for the single file directly in the project temp folder. Only when
                // none is there does it search every subfolder for the dashed variants, so one
                // result never mixes the two forms.
                string[] files = Directory.GetFiles(ProgramManagement.Paths.PrjTempDir, "roofDescription.xml");
                if (files.Length == 0)
                {
                    files = Directory.GetFiles(ProgramManagement.Paths.PrjTempDir, "roofDescription-*.xml", SearchOption.AllDirectories);
                }
                return files;
            }
        }

        /// <summary>
        /// Steps run in order and stop at the first failure: folders, then the two required-file
        /// lists, then the fixed files. A folder failure returns false with an empty errorString,
        /// because EnsureDirExists has already shown a message. Otherwise errorString holds the
        /// missing paths, each ending in CRLF.
        /// </summary>
        public bool CheckAllDocumentsExists(out string errorString)
        {
            errorString = string.Empty;

            if (!IsDirWorking())
            {
                return false;
            }

            // These copies log their errors instead of failing, so they never stop the check by
            // themselves.
            EnsureDefaultPdfViewerIsAvailable();
            EnsurePhotoplanExamplesIsAvailable();

            if (!IsFileOk(ProgramManagement.Paths.StartUpDir, ProgramManagement.Paths.RequiredFilesFilePath, out errorString))
            {
                return false;
            }

            if (!IsFileOk(ProgramManagement.Paths.GardazoApplicationDataDir, ProgramManagement.Paths.RequiredFilesProgramDataFilePath, out errorString))
            {
                return false;
            }

            // Collects one CRLF-terminated line per missing file; an empty builder means all five
            // files exist.
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(VerifyFileExists(ProgramManagement.Paths.ImageTitelbildPath));
            stringBuilder.Append(VerifyFileExists(ProgramManagement.Paths.IniDefaultPath));
            stringBuilder.Append(VerifyFileExists(ProgramManagement.Paths.LizenzPath));
            stringBuilder.Append(VerifyFileExists(ProgramManagement.Paths.UnitConverterData));
            stringBuilder.Append(VerifyFileExists(Path.Combine(ProgramManagement.Paths.StartUpDir, "Anleitungs_GIF.exe")));

            errorString = stringBuilder.ToString();

            return stringBuilder.Length == 0;
        }

        /// <summary>
        /// Reads a list of relative paths from fileSystemInfoPath and checks each one against
        /// basePath. A missing or empty list file fails with a message naming it, and lines
        /// starting with ';' are skipped. The read goes through Retry.Do with 100 ms and 5 as its
        /// arguments.
        /// </summary>
        private bool IsFileOk(string basePath, string fileSystemInfoPath, out string errorString)
        {
            errorString = string.Empty;

            if (!File.Exists(fileSystemInfoPath))
            {
                errorString = fileSystemInfoPath;
                return false;
            }

            var fileLines = Retry.Do(() => File.ReadAllLines(fileSystemInfoPath), TimeSpan.FromMilliseconds(100), 5);
            if (fileLines.Length == 0)
            {
                errorString = fileSystemInfoPath + " Datei ist leer";
                return false;
            }

            var sb = new StringBuilder();
            foreach (var inputFile in fileLines)
            {
                if (!inputFile.StartsWith(";"))
                {
                    var filePath = Path.Combine(basePath, inputFile);
                    sb.Append(VerifyFileExists(filePath));
                }
            }

            errorString = sb.ToString();
            return errorString.Length == 0;
        }

        private bool IsDirWorking()
        {
            // Each later folder is tried only if all earlier ones succeeded, so at most one error
            // message is shown.
            bool ok = EnsureDirExists(ProgramManagement.Paths.ProgramUserDir);
            ok = ok && EnsureDirExists(ProgramManagement.Paths.UserProjectsDir);
            ok = ok && EnsureDirExists(ProgramManagement.Paths.AdditionalUserDir);
            ok = ok && EnsureDirExists(ProgramManagement.Paths.PhotoplanHelpDir);
            ok = ok && EnsureDirExists(ProgramManagement.Paths.AutosaveDir);
            ok = ok && EnsureDirExists(ProgramManagement.Paths.IniFolderPath);

            return ok;
        }

        /// <summary>
        /// Returns true when the folder already exists or was created. On any creation error it
        /// shows a message with the path and returns false.
        /// </summary>
        private bool EnsureDirExists(string path)
        {
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception)
                {
                    AlsavexMessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_VerzeichnisKannNichtErstelltWerden, path));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns an empty string for an existing file, otherwise the path plus CRLF, so results
        /// can be appended straight into an error list.
        /// </summary>
        private string VerifyFileExists(string path)
        {
            if (File.Exists(path))
            {
                return string.Empty;
            }
            return path + "\r\n";
        }

        private void EnsureDefaultPdfViewerIsAvailable()
        {
            // Copies only when the target is missing; an existing target is left as it is.
            if (!File.Exists(ProgramManagement.Paths.PhotoplanHelpVideoPath))
            {
                try
                {
                    File.Copy(ProgramManagement.Paths.PhotoPlanVideoPath, ProgramManagement.Paths.PhotoplanHelpVideoPath, true);
                }
                catch (Exception ex)
                {
                    _log?.Error("Error copy dependencies", ex);
                }
            }
        }

        private void EnsurePhotoplanExamplesIsAvailable()
        {
            var photoplanExampleImagesDir = ProgramManagement.Paths.PhotoPlanExampleImagesDir;
            try
            {
                // Images are copied only when the folder is first created; if the folder exists,
                // even empty, nothing is copied. If copying fails partway, the folder keeps only
                // some files, and later calls skip copying.
                if (!Directory.Exists(photoplanExampleImagesDir))
                {
                    Directory.CreateDirectory(photoplanExampleImagesDir);

                    var files = Directory.GetFiles(ProgramManagement.Paths.ImagesPhotoplanDir);
                    foreach (var file in files)
                    {
                        File.Copy(file, Path.Combine(photoplanExampleImagesDir, Path.GetFileName(file)), true);
                    }
                }
            }
            catch (Exception e)
            {
                _log?.Error("Error creating photoplan images", e);
            }
        }

        private void ResetIniFile()
        {
            // With a default ini present, the current ini is overwritten by it. Without one, the
            // current ini is deleted, and with neither file nothing happens.
            if (File.Exists(ProgramManagement.Paths.IniDefaultPath))
            {
                File.Copy(ProgramManagement.Paths.IniDefaultPath, ProgramManagement.Paths.IniPath, true);
            }
            else if (File.Exists(ProgramManagement.Paths.IniPath))
            {
                File.Delete(ProgramManagement.Paths.IniPath);
            }
        }

        private void ClearReportcreationSettingsFiles()
        {
            var files = new List<string>();
            files.Add(ProgramManagement.Paths.IniReportTemplateFilePath);
            files.Add(ProgramManagement.Paths.IniSecurityDeviceTemplateFilePath);
            files.Add(ProgramManagement.Paths.StuecklistenIniFilePath);

            // The files are emptied rather than deleted, so each stays at its path with no
            // content.
            foreach (string file in files)
            {
                File.WriteAllText(file, "");
            }
        }

        /// <summary>
        /// Runs the consumption database first, then the second user database. An exception from
        /// either copy reaches the caller.
        /// </summary>
        internal void EnsureValidUserDbs()
        {
            EnsureValidUserConsumptionDb();
            EnsureValidPvSolUserDb();
        }

        private void EnsureValidPvSolUserDb()
        {
            var pathToUserDb = ProgramManagement.Paths.PvsolOfflineDbUserFilePath;
            var pathToConfigDb = ProgramManagement.Paths.PvsolOfflineDbConfigFilePath;
            // Only a missing user copy is handled here: it is seeded from the config database
            // without overwrite, and an existing copy is not version-checked.
            if (!File.Exists(pathToUserDb))
            {
                var path = Path.GetDirectoryName(pathToUserDb);
                if (path != null && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                File.Copy(pathToConfigDb, pathToUserDb);
            }
        }

        private void EnsureValidUserConsumptionDb()
        {
            var pathToUserDb = ProgramManagement.Paths.DbConsumptionUserPath;
            var pathToConfigDb = ProgramManagement.Paths.DbConsumptionConfigPath;
            // A missing user database is copied from the config one, and the version check is
            // skipped.
            if (!File.Exists(pathToUserDb))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(pathToUserDb));
                File.Copy(pathToConfigDb, pathToUserDb, true);
                return;
            }

            var databaseChecker = new DatabaseChecker();
            bool isValid;
            try
            {
                // If the check still throws through Retry.Do, the user is told and the file is
                // left untouched.
                isValid = Retry.Do(() => databaseChecker.DatabaseHasAllowedVersion(pathToUserDb, ProgramManagement.AppInfo.DbVersionConsumption), TimeSpan.FromMilliseconds(100), 5);
            }
            catch (Exception ex)
            {
                _log.Error("Error checking database version", ex);
                string errorMessage = string.Format(Infrastructure.Resources.Properties.Resources.RS_DieDatei_KonnteNichtGeladenWerden, pathToUserDb) + Environment.NewLine;
                errorMessage += Infrastructure.Resources.Properties.Resources.RS_EinNeustartVonPVSOLKoennteDasProblemBeheben;
                AlsavexMessageBox.Show(errorMessage, Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (!isValid)
            {
                // The resource text is split on the literal characters backslash r backslash n,
                // and only the first two pieces are rejoined with a real CRLF. For example, A\r\nB
                // written with literal backslashes becomes A, a line break, then B, and any text
                // after a second marker is dropped.
                var resourceDefaultDbMessage = Infrastructure.Resources.Properties.Resources.RS_DatenbankKorrupt.Split(new[] { "\\r\\n" }, StringSplitOptions.None);
                string defaultDbMessage = resourceDefaultDbMessage[0] + "\r\n" + resourceDefaultDbMessage[1];

                AlsavexMessageBox.Show(string.Format(defaultDbMessage, pathToUserDb, pathToUserDb + "_backup"), Infrastructure.Resources.Properties.Resources.RS_Fehler);

                // The backup is made first, overwriting any earlier _backup file, and only then is
                // the user database replaced with the config copy.
                File.Copy(pathToUserDb, pathToUserDb + "_backup", true);
                File.Copy(ProgramManagement.Paths.DbConsumptionConfigPath, pathToUserDb, true);
            }
        }

        internal void EnumerateAbandonedTempDirs()
        {
            // Starts from every subfolder of the project temp root, or from none if the root is
            // missing. Folders of processes that may still use them are then removed from this
            // list.
            string[] tempDirArray = new string[0];
            if (Directory.Exists(ProgramManagement.Paths.ProjectTempPathRoot))
            {
                tempDirArray = Directory.GetDirectories(ProgramManagement.Paths.ProjectTempPathRoot);
            }
            _tempFolders = tempDirArray.ToList();

            List<int> potentiallyActivePvProcessIds = new List<int>();
            Process currentProcess = Process.GetCurrentProcess();
            var majorVersion = currentProcess.MainModule.FileVersionInfo.FileMajorPart;

            //make sure if another process (identified by processName) contains the major version in its mainWindowTitle we don't delete it
            Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);
            foreach (var process in processes)
            {
                bool processBelongsToCurrentMajorVersion;
                try
                {
                    // Same-named processes include this one, so its own folder is normally kept
                    // out of the list too.
                    processBelongsToCurrentMajorVersion = process.MainModule.FileVersionInfo.FileMajorPart == majorVersion;
                }
                catch (Exception ex)
                {
                    // Native error 5 is logged as a missing-rights warning and other errors as
                    // errors. In both cases the window title is tried next.
                    if (ex is Win32Exception win32Exception)
                    {
                        if (win32Exception.NativeErrorCode == 5)
                        {
                            _log?.Warn("No admin rights to enumerate abandoned folders", ex);
                        }
                        else
                        {
                            _log?.Error("Can't read main module version of process", ex);
                        }
                    }
                    else
                    {
                        _log?.Error("Can't read main module version of process", ex);
                    }

                    try
                    {
                        // As a fallback, a title containing the major version, for example 12,
                        // counts as the same version.
                        processBelongsToCurrentMajorVersion = process.MainWindowTitle.Contains(majorVersion.ToString());
                    }
                    catch
                    {
                        //if you cant even get the title of another PvSol process these might be apis from apps other than PvSol and we
                        //shouldn't delete their temp dirs
                        processBelongsToCurrentMajorVersion = true;
                    }
                }

                if (processBelongsToCurrentMajorVersion)
                {
                    potentiallyActivePvProcessIds.Add(process.Id);
                }
            }

            // Every folder whose name carries one of the kept process ids is dropped, and what
            // remains is treated as abandoned.
            foreach (int processId in potentiallyActivePvProcessIds)
            {
                _tempFolders.RemoveAll((folderPath) => DoesTempFolderBelongToProcess(folderPath, processId));
            }
        }

        /// <summary>
        /// The folder name is split on '-' and its fourth piece is compared with the process id as
        /// text. For example, a-b-c-1234 matches process 1234. Names with three or fewer pieces are
        /// logged and never match.
        /// </summary>
        internal bool DoesTempFolderBelongToProcess(string tempDirPath, int processId)
        {
            string tempFolderName = new DirectoryInfo(tempDirPath).Name;

            if (!string.IsNullOrEmpty(tempFolderName))
            {
                var parts = tempFolderName.Split('-');
                if (parts.Length > 3)
                {
                    var tempProcessId = parts[3].Replace("--", "");
                    if (tempProcessId.Equals(processId.ToString()))
                    {
                        return true;
                    }
                }
                else
                {
                    _log?.Error("No expected process id found in temp folder " + tempDirPath);
                }
            }

            return false;
        }

        internal void CleanUpTempFolder()
        {
            try
            {
                // Any exception outside the inner try, such as one from reading a creation time,
                // silently ends the whole cleanup through the outer catch.
                foreach (string path in _tempFolders)
                {
                    // Age is counted in whole calendar days from the creation date, ignoring time
                    // of day. A folder created seven days ago, at any clock time, is deleted
                    // today.
                    var daysSinceLastWrite = (DateTime.Now.Date - Directory.GetCreationTime(path).Date).Days;

                    if (daysSinceLastWrite >= 7)
                    {
                        try
                        {
                            if (System.IO.Directory.Exists(path))
                            {
                                _log?.Info("Deleting temp folder: " + path);
                                QuareTix.Common.DirectoryMethods.AlsavexDirectory.DeleteSynchronously(path, true, 5000);
                            }
                        }
                        catch
                        {
                            _log?.Error("Error while deleting temp folder: " + path + " manually delete abandoned file system entities");
                        }
                    }
                }

                // After the old folders, this removes folders named for this process regardless of
                // age. It then deletes loose .tmp files in the parent of the project temp folder
                // and ignores single delete failures.
                CleanUpUserTempFolder(ProgramManagement.Paths.ProjectTempPathRoot);
                DirectoryInfo path2 = Directory.GetParent(ProgramManagement.Paths.PrjTempDir);
                var files = path2.EnumerateFiles("*.tmp").ToArray();
                foreach (var file in files)
                {
                    try
                    {
                        File.Delete(file.FullName);
                    }
                    catch
                    { }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Deletes each subfolder of path whose name carries the current process id; each failure
        /// is logged and the loop goes on. path must exist, because Directory.GetDirectories throws
        /// otherwise.
        /// </summary>
        private void CleanUpUserTempFolder(string path)
        {
            var ownProcessId = Process.GetCurrentProcess().Id;
            var dirs = Directory.GetDirectories(path);
            foreach (var dir in dirs)
            {
                if (DoesTempFolderBelongToProcess(dir, ownProcessId))
                {
                    try
                    {
                        _log?.Info("Deleting temp folder: " + dir);
                        QuareTix.Common.DirectoryMethods.AlsavexDirectory.DeleteSynchronously(dir, true, 5000);
                    }
                    catch
                    {
                        _log?.Error("Error while deleting temp folder: " + dir + " manually delete abandoned file system entities");
                    }
                }
            }
        }

        /// <summary>
        /// Runs the own-process cleanup on two more roots: the parent of TempDir and the program
        /// folder under the application data path.
        /// </summary>
        internal void CleanUpTempFolderForTests()
        {
            CleanUpUserTempFolder(Directory.GetParent(ProgramManagement.Paths.TempDir).FullName);
            CleanUpUserTempFolder(Path.Combine(ProgramManagement.Paths.ApplicationDataFolderPath, ProgramManagement.AppInfo.GardazoFolderName, ProgramManagement.AppInfo.ProgramFolderName));
        }
    }
}
