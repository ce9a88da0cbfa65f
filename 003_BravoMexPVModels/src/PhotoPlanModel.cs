/*
 * Prepares and runs a job for an external program whose executable sits in a cache folder under a
 * static start-up directory, then keeps that job's files in step with its module area. Each
 * instance owns a folder named by the area's Guid under a job directory, and file names inside it
 * come from the area name passed through GetValidFileName. StartPhotoplan is the main path: it
 * clears old results, derives a cell grid in CorrectModuleCellValues, writes the job ini in
 * CreateUserSettingsFile, starts the program, waits for it to exit, and then moves output files
 * from altered names back to the expected ones. The start-up directory is static and shared by all
 * instances; the static paths and IsInstalled depend on it, and Path.Combine throws while it is
 * still null. RenameFiles, Copy, MoveFilesToSubDir and DeleteFolder keep the per-area folder
 * consistent when areas are renamed, duplicated or removed.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.Enums;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    using QuareTix.Common;
    using QuareTix.Common.DirectoryMethods;
    using QuareTix.Common.Helper;
    using QuareTix.Common.Logger;

    /// <summary>
    /// Opt-in serialization means only members marked JsonProperty are written, here just _Data;
    /// the directory, the template string and the static start-up folder are not persisted.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class PhotoPlanModel
    {
        #region private member

        /// <summary>
        /// Holds the area model, the computed cell grid and the results object, which
        /// StartPhotoplan replaces on every run.
        /// </summary>
        [JsonProperty]
        private PhotoPlanModelData _Data;
        /// <summary>
        /// Set once in the constructor to a stored string; UpdatePhotoplanDataFile uses it as the
        /// text it writes, after swapping a placeholder for the cache folder path.
        /// </summary>
        private string _FileName;
        /// <summary>
        /// Static, so the most recent three-argument constructor call sets the value used by every
        /// instance and by the static properties.
        /// </summary>
        private static string _PvsolStartupDir;
        private static IAlsavexLogger _Logger;
        #endregion

        #region Static Constructors
        #pragma warning disable CA1810
        static PhotoPlanModel()
        {
            _Logger = AlsavexLoggingConfiguration.GetLogger<PhotoPlanModel>();
        }
        #pragma warning restore CA1810

        #endregion

        #region Constructor

        /// <summary>
        /// Keeps the program's start-up folder that the last model was given.
        /// </summary>
        public PhotoPlanModel(ModuleAreaModel areaModel, string photoplanJobDir)
            : this(areaModel, photoplanJobDir, _PvsolStartupDir)
        {
        }

        /// <summary>
        /// The job directory is computed from the area's Guid before the static start-up folder is
        /// overwritten; the two-argument overload passes the current static value, so it leaves
        /// that folder as it is.
        /// </summary>
        public PhotoPlanModel(ModuleAreaModel areaModel, string photoplanJobDir, string pvsolStartupDir)
        {
            _FileName = AlsavexStringObfuscator.GetO<string>(-1313223712 ^ -1313219738);
            
            _Data = new PhotoPlanModelData(areaModel);
            
            SetPhotoPlanJobDirectory(areaModel, photoplanJobDir);
            _PvsolStartupDir = pvsolStartupDir;
        }

        /// <summary>
        /// Rewrites the data file in the user cache folder only when it does not already mention
        /// the active cache path; a failed read is logged and then falls through to the rewrite.
        /// </summary>
        private void UpdatePhotoplanDataFile()
        {
            // The file name comes from a stored string and is resolved inside the cache folder, so
            // it depends on _PvsolStartupDir being set.
            var dataPath = Path.Combine(PhotoplanUserCacheFolderPath, AlsavexStringObfuscator.GetO<string>(-1649402485 << 6 ^ 1812427146));

            try
            {
                var content = File.ReadAllText(dataPath);
                // Content contains user specific path to photoplans cache folder
                var activeUserCachePath = Path.Combine(PhotoplanUserCacheFolderPath, AlsavexStringObfuscator.GetO<string>(1582061483 ^ 1582056643));
                // If the current contents already contain this path, the file is left untouched
                // and nothing is written.
                if (content.Contains(activeUserCachePath))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                _Logger.Error(AlsavexStringObfuscator.GetO<string>(-1582005782 ^ -1582001514), ex);
            }

            // Builds the new contents from the _FileName template by replacing a stored token with
            // the cache folder path.
            var fileContentInIsoEncoding = _FileName.Replace(AlsavexStringObfuscator.GetO<string>(563732054 ^ 563727760), PhotoplanUserCacheFolderPath);

            try
            {
                // The write is handed to Retry.Do with a 0.2 second delay and a count of 3, and a
                // failure that is still raised afterwards is logged rather than rethrown.
                Retry.Do(() =>
                {
                    File.WriteAllText(dataPath, fileContentInIsoEncoding);
                }, TimeSpan.FromSeconds(0.2), 3);
            }
            catch (Exception ex)
            {
                _Logger.Error(AlsavexStringObfuscator.GetO<string>(-1203061037 ^ -1203065591), ex);
            }


        }

        #endregion

        #region public meathods
        /// <summary>
        /// Only the area's Guid is used, so Dir does not change when the area is renamed, while the
        /// file names inside it do.
        /// </summary>
        public void SetPhotoPlanJobDirectory(ModuleAreaModel areaModel, string photoplanDir)
        {
            Dir = GetPhotoPlanJobDirectory(areaModel.Data.Id, photoplanDir);
        }

        private string _Dir;

        public string Dir
        {
            get { return _Dir; }
            private set { _Dir = value; }
        }
        /// <summary>
        /// Every read re-parses the result file into the shared results object, so each access
        /// reads from disk and reflects the newest run.
        /// </summary>
        public PhotoPlanResultsModel PhotoPlanResultsModel
        {
            get
            {
                _Data.PhotoPlanResultsModel.ReadReturnFile(ResultFilePath);
                return _Data.PhotoPlanResultsModel;
            }
        }

        /// <summary>
        /// Checks whether the executable exists under the static cache folder; this is valid only
        /// after some instance has set the start-up directory.
        /// </summary>
        public static bool IsInstalled
        {
            get { return File.Exists(PhotoplanExePath); }
        }

        public bool HasValidResultFile
        {
            // The && short-circuits, so the result file is parsed only when it exists, and a file
            // that reports zero modules counts as invalid.
            get { return File.Exists(ResultFilePath) && PhotoPlanResultsModel.Data.NumberOfModules != 0; }
        }

        /// <summary>
        /// This path and the private paths below all combine Dir, the cleaned area name and a fixed
        /// suffix, so renaming the area moves them and RenameFiles must move the files to match.
        /// </summary>
        public string ImgResultPath
            { get { return Path.Combine(Dir, GetValidFileName(_Data.ModuleAreaModel.Data.Name) + AlsavexStringObfuscator.GetO<string>(1998917388 ^ 1998920488)); } }

        public string JobIniPath
            { get { return Path.Combine(Dir, AlsavexStringObfuscator.GetO<string>(-1145082575 ^ -1145078149)); } }

        private static string PhotoplanUserCacheFolderPath
            { get { return Path.Combine(_PvsolStartupDir, AlsavexStringObfuscator.GetO<string>(1290879156 ^ 1290884238)); } }

        private static string PhotoplanExePath
            { get { return Path.Combine(PhotoplanUserCacheFolderPath, AlsavexStringObfuscator.GetO<string>(-1042515575 ^ -1042518569)); } }

        private string ImgFilePath
            { get { return Path.Combine(Dir, GetValidFileName(_Data.ModuleAreaModel.Data.Name) + AlsavexStringObfuscator.GetO<string>(-345763726 ^ -345766898)); } }

        private string PictureFilePath
            { get { return Path.Combine(Dir, GetValidFileName(_Data.ModuleAreaModel.Data.Name) + AlsavexStringObfuscator.GetO<string>(-1834756830 ^ -1834761806)); } }

        private string ResultFilePath
            { get { return Path.Combine(Dir, GetValidFileName(_Data.ModuleAreaModel.Data.Name) + AlsavexStringObfuscator.GetO<string>(452376608 ^ 452373692)); } }

        /// <summary>
        /// Picks one of two stored strings for the unit-system argument on the command line.
        /// </summary>
        private string GetUSUnitsStateForPhotoplan(bool isUSUnits)
        {
            return isUSUnits ? AlsavexStringObfuscator.GetO<string>(-130851409 << 3 ^ -1046808128) : AlsavexStringObfuscator.GetO<string>(-580571851 ^ -580568675);
        }

        /// <summary>
        /// Moves the files lying directly in photoplanDir into the subfolder for the given Guid, so
        /// they follow the per-area layout; subdirectories are not moved.
        /// </summary>
        public static void MoveFilesToSubDir(Guid idModulflaeche1, string photoplanDir)
        {
            if (!Directory.Exists(photoplanDir))
            {
                return;
            }

            var subdirPath = GetPhotoPlanJobDirectory(idModulflaeche1, photoplanDir);
            // An existing subfolder means the move has already happened, so the method runs at
            // most once per id and folder.
            if (Directory.Exists(subdirPath))
            {
                return;
            }

            Directory.CreateDirectory(subdirPath);
            var oldFiles = Directory.GetFiles(photoplanDir);
            foreach (var file in oldFiles)
            {
                var info = new FileInfo(file);
                File.Move(file, Path.Combine(subdirPath, info.Name));
            }
            
        }

        public bool PhotoPlanPictureExists()
        {
            return File.Exists(PictureFilePath) && File.Exists(ImgResultPath);
        }

        /// <summary>
        /// Renames every file in Dir that matches the old cleaned name, using the new cleaned name,
        /// and shortens the new name first so that the paths stay short.
        /// </summary>
        public void RenameFiles(string oldName, string newName)
        {
            newName = GetValidFileName(newName);
            oldName = GetValidFileName(oldName);

            var directory = new DirectoryInfo(Dir);
            if (!directory.Exists)
            {
                return;
            }

            // Trims the new name one character at a time until the sample path is under 260
            // characters; for example, a 263-character path loses four characters and ends at 259.
            while (Path.Combine(Dir, newName, AlsavexStringObfuscator.GetO<string>(113380709 ^ 113383847)).Length >= 260)
            {
                newName = newName.Substring(0, newName.Length - 1);
            }

            // The search pattern is the old name plus a stored suffix, and Replace later
            // substitutes every occurrence of the old name within each file name.
            var oldFiles = directory.GetFiles(oldName + AlsavexStringObfuscator.GetO<string>(-2084731221 ^ -2084728219));
            foreach (var file in oldFiles)
            {
                var newFilename = Path.Combine(Dir, file.Name.Replace(oldName, newName));

                // A target equal to the source by ordinal comparison needs no move.
                if (string.Equals(file.FullName, Path.GetFullPath(newFilename), StringComparison.Ordinal))
                {
                    continue;
                }

                // An existing target is deleted unless it differs from the source only in letter
                // case; on a case-insensitive file system that path is the source file itself, so
                // File.Move simply changes its case.
                if (File.Exists(newFilename) && !string.Equals(file.FullName, Path.GetFullPath(newFilename), StringComparison.OrdinalIgnoreCase))
                {
                    File.Delete(newFilename);
                }

                File.Move(file.FullName, newFilename);
            }
        }

        /// <summary>
        /// Returns silently when the executable is missing, so callers get no signal that nothing
        /// ran.
        /// </summary>
        public void StartPhotoplan(bool isUSUnits, string photoplanHelpVideoPath)
        {
            if (!IsInstalled)
            {
                return;
            }

            if (!Directory.Exists(Dir))
            {
                Directory.CreateDirectory(Dir);
            }

            // Fresh results make sure data from an earlier run is not reported after this one.
            _Data.PhotoPlanResultsModel = new PhotoPlanResultsModel();

            // Eigenschaften des Moduls bestimmen
            CorrectModuleCellValues();

            // The ini file must be written after CorrectModuleCellValues, because its cell lines
            // read CellsAlongWidth and CellsAlongHeight.
            CreateUserSettingsFile(photoplanHelpVideoPath);

            // The command line joins stored fragments with the ini path, the country code resource
            // and the unit string; UseShellExecute is false so the executable path is started
            // directly.
            var startInfo = new ProcessStartInfo(PhotoplanExePath)
            {
                Arguments = AlsavexStringObfuscator.GetO<string>(-1156611885 ^ -1156606969) + JobIniPath + AlsavexStringObfuscator.GetO<string>(957205893 ^ 957208929) + Resources.RS_PhotoPlanLaenderCode + AlsavexStringObfuscator.GetO<string>(2043087430 ^ 2043092804) + this.GetUSUnitsStateForPhotoplan(isUSUnits) + AlsavexStringObfuscator.GetO<string>(457106445 ^ -1209599029 ^ -1395127586),
                UseShellExecute = false
            };

            try
            {
                using (var photoplanProcess = Process.Start(startInfo))
                {
                    // Process.Start can return null without throwing, so that case is turned into
                    // an exception and logged by the catch below.
                    if (photoplanProcess == null)
                    {
                        throw new Exception(AlsavexStringObfuscator.GetO<string>(-504300756 << 4 ^ 521119710));
                    }

                    // Blocks the calling thread until the external program exits.
                    photoplanProcess.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                _Logger.Error(AlsavexStringObfuscator.GetO<string>(1640572956 ^ 1640578374), ex);
            }

            try
            {
                // The program may save outputs under an altered version of the expected name; when
                // such a file exists, it is moved onto the expected path, and any older file there
                // is deleted first because File.Move will not overwrite.
                var fileName = GetCorruptedFileName(ImgFilePath);
                if (File.Exists(fileName) && fileName != ImgFilePath)
                {
                    if (File.Exists(ImgFilePath))
                    {
                        File.Delete(ImgFilePath);
                    }

                    File.Move(fileName, ImgFilePath);
                }

                fileName = GetCorruptedFileName(ImgResultPath);
                if (File.Exists(fileName) && fileName != ImgResultPath)
                {
                    if (File.Exists(ImgResultPath))
                    {
                        File.Delete(ImgResultPath);
                    }

                    File.Move(fileName, ImgResultPath);
                }
            }
            catch (Exception ex)
            {
                _Logger.Error(AlsavexStringObfuscator.GetO<string>(-1159477352 ^ -1159474658), ex);
            }
        }

        /// <summary>
        /// Sets the cell grid to 1 by 1 and then, for cell forms that need a grid, derives it from
        /// the module's aspect ratio and cell count. Example: a 1000 by 2000 module with 72 cells
        /// gives a ratio of 2, a square root of 72 / 2 = 6 cells across and 72 / 6 = 12 cells along
        /// the height.
        /// </summary>
        private void CorrectModuleCellValues()
        {
            var module = _Data.ModuleAreaModel.Data.PvModuleModel.Data;
            var cellCount = Convert.ToDouble(module.CellCount);

            _Data.CellsAlongWidth = 1;
            _Data.CellsAlongHeight = 1;

            // Breite und Höhe des Moduls
            var cellCountWidthModule = Convert.ToDouble(module.Width);
            var cellCountHeightModule = Convert.ToDouble(module.Height);

            // Forms accepted by IsCellFormOk keep the 1 by 1 grid.
            if (IsCellFormOk(GetPhotoplanCellFormForCellType(module)))
            {
                return;
            }

            // Wenn die Anzahl Zellen 0 ist, einfach 6 * 12 setzen
            if (module.CellCount < 1)
            {
                // Writes 72 back into the module data itself, so the change is visible wherever
                // that module object is shared.
                module.CellCount = 72;
                cellCount = Convert.ToDouble(module.CellCount);
            }

            // A zero width or height would make the ratio below divide by zero, so the grid stays
            // 1 by 1.
            if (cellCountHeightModule == 0d ||
                cellCountWidthModule == 0d ||
                module.CellCount < 1)
            {
                return;
            }

            // Abmessungsverhältnis des Moduls bestimmen
            var moduleMaximum = Math.Max(cellCountHeightModule, cellCountWidthModule);
            var moduleMinimum = Math.Min(cellCountHeightModule, cellCountWidthModule);
            var sizeRatio = moduleMaximum / moduleMinimum;

            // For cell form 10 the module's CellCount becomes the rounded ratio, while the grid
            // below still uses the earlier local cellCount.
            if (GetPhotoplanCellFormForCellType(module) == 10)
            {
                module.CellCount = (sizeRatio).Round(0).ToInt();
            }

            var cellsPerColumn = Math.Sqrt(cellCount / sizeRatio);
            _Data.CellsAlongWidth = cellsPerColumn.Round(0).ToInt();
            _Data.CellsAlongHeight = (cellCount / _Data.CellsAlongWidth).Round(0).ToInt();
            // The width is capped at the computed height; since the next line compares against the
            // capped width, the height keeps its computed value.
            _Data.CellsAlongWidth = Math.Min(_Data.CellsAlongHeight, _Data.CellsAlongWidth);
            _Data.CellsAlongHeight = Math.Max(_Data.CellsAlongHeight, _Data.CellsAlongWidth);
        }

        /// <summary>
        /// Divides by 1000 and then swaps one stored string for another in the text, for example
        /// 1650 becomes the text of 1.65 before the swap.
        /// </summary>
        private string DoubleToString(double? val)
        {
            return Convert.ToString(val / 1000).Replace(AlsavexStringObfuscator.GetO<string>(1616566193 ^ 1616560725), AlsavexStringObfuscator.GetO<string>(18794042 ^ 18797520));
        }

        /// <summary>
        /// Cell forms 2, 8, 9 and 11 are used as they are, without a computed cell grid.
        /// </summary>
        private bool IsCellFormOk(int moduleCellType)
        {
            return moduleCellType == 2 || moduleCellType == 8 || moduleCellType == 9 || moduleCellType == 11;
        }

        private static string GetPhotoPlanJobDirectory(Guid id, string photoplanjobDir)
        {
            return Path.Combine(photoplanjobDir, id.ToString());
        }

        /// <summary>
        /// Maps the eight localized color resource names to stored strings; any other name gives an
        /// empty string.
        /// </summary>
        private string GetColorName(string name)
        {
            if (name == Resources.RS_Weiss)
            {
                return AlsavexStringObfuscator.GetO<string>(608067993 ^ 608072809);
            }
            if (name == Resources.RS_Weissmatt)
            {
                return AlsavexStringObfuscator.GetO<string>(187546839 ^ 187542167);
            }
            if (name == Resources.RS_Grau)
            {
                return AlsavexStringObfuscator.GetO<string>(659103231 ^ 659098481);
            }
            if (name == Resources.RS_Graumatt)
            {
                return AlsavexStringObfuscator.GetO<string>(-1971078085 ^ -1971082523);
            }
            if (name == Resources.RS_Anthrazit)
            {
                return AlsavexStringObfuscator.GetO<string>(833745637 ^ 833742283);
            }
            if (name == Resources.RS_Anthrazitmatt)
            {
                return AlsavexStringObfuscator.GetO<string>(1096814608 ^ 1096812398);
            }
            if (name == Resources.RS_Schwarz)
            {
                return AlsavexStringObfuscator.GetO<string>(-662470462 ^ -662464756);
            }
            if (name == Resources.RS_Schwarzmatt)
            {
                return AlsavexStringObfuscator.GetO<string>(947728127 << 4 ^ -2016217106);
            }

            return string.Empty;
        }

        /// <summary>
        /// At its single call the first argument is the module's cell form; only forms 0 and 3 look
        /// at the second argument (1, 2 or any other value), and unknown forms give an empty
        /// string.
        /// </summary>
        private string GetDasigned(int colorId, int type)
        {
            if (colorId == 0 || colorId == 3)
            {
                if (type == 1)
                {
                    return AlsavexStringObfuscator.GetO<string>(-1515883039 ^ -1515885169);
                }
                if (type == 2)
                {
                    return AlsavexStringObfuscator.GetO<string>(1798791927 ^ 1798798205);
                }
                return AlsavexStringObfuscator.GetO<string>(2043087430 ^ 2043089120);
            }
            if (colorId == 1)
            {
                return AlsavexStringObfuscator.GetO<string>(319216629 ^ 319209527);
            }
            if (colorId == 2)
            {
                return AlsavexStringObfuscator.GetO<string>(-71571856 ^ -1013932297 ^ 942368029);
            }
            if (colorId == 4)
            {
                return AlsavexStringObfuscator.GetO<string>(563732054 ^ 563724302);
            }
            if (colorId == 5)
            {
                return AlsavexStringObfuscator.GetO<string>(-1394107726 ^ -1394113082);
            }
            if (colorId == 6)
            {
                return AlsavexStringObfuscator.GetO<string>(24757344 ^ 24765680);
            }
            if (colorId == 7)
            {
                return AlsavexStringObfuscator.GetO<string>(1968112477 ^ 1968120561);
            }
            if (colorId == 8)
            {
                return AlsavexStringObfuscator.GetO<string>(-1828819995 ^ -1828828883);
            }
            if (colorId == 9)
            {
                return AlsavexStringObfuscator.GetO<string>(1286551128 ^ 1286542814);
            }
            if (colorId == 10)
            {
                return AlsavexStringObfuscator.GetO<string>(-1959484820 ^ -1959492056);
            }
            if (colorId == 11)
            {
                return AlsavexStringObfuscator.GetO<string>(-1971078085 ^ -1971087013);
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds one ini line from module width, height, depth and frame width, each divided by
        /// 1000, plus the cell grid. With withCellOffsets true, fixed fragments replace the cell
        /// counts and the half-cell fragment is left out.
        /// </summary>
        private string GetCellLine(bool withCellOffsets = false)
        {
            var module = _Data.ModuleAreaModel.Data.PvModuleModel.Data;

            var line = AlsavexStringObfuscator.GetO<string>(1205435064 ^ 1205427366) + DoubleToString(module.Width) + AlsavexStringObfuscator.GetO<string>(-2090130534 ^ -1564139599 ^ 565058077);
            line += AlsavexStringObfuscator.GetO<string>(-1909535823 << 5 ^ -975613924) + DoubleToString(module.Height) + AlsavexStringObfuscator.GetO<string>(608067993 ^ 608061359);
            line += AlsavexStringObfuscator.GetO<string>(-1312132977 << 2 ^ -953555864) + DoubleToString(module.DepthOfPanel) + AlsavexStringObfuscator.GetO<string>(-905427780 ^ -905420150);
            line += !withCellOffsets ? AlsavexStringObfuscator.GetO<string>(2064686930 ^ 2064693566) + Convert.ToString(_Data.CellsAlongWidth) + AlsavexStringObfuscator.GetO<string>(-1042515575 ^ -1042522177) : AlsavexStringObfuscator.GetO<string>(-1747914635 ^ -1747921397);
            line += !withCellOffsets ? AlsavexStringObfuscator.GetO<string>(1640572956 ^ 1640566408) + Convert.ToString(_Data.CellsAlongHeight) + AlsavexStringObfuscator.GetO<string>(-1515883039 ^ -1515891753) : AlsavexStringObfuscator.GetO<string>(-1313223712 ^ -1313215162);
            line = line + AlsavexStringObfuscator.GetO<string>(-918080630 ^ -918088394) + DoubleToString(module.WidthOfFrame) + AlsavexStringObfuscator.GetO<string>(-112165119 ^ -112174793);
            // The form flag follows IsCellFormOk, so it matches the choice made in
            // CorrectModuleCellValues.
            line = line + AlsavexStringObfuscator.GetO<string>(1483251504 ^ 1483258320) + (IsCellFormOk(GetPhotoplanCellFormForCellType(module)) ? AlsavexStringObfuscator.GetO<string>(-1828819995 ^ -1828827913) : AlsavexStringObfuscator.GetO<string>(1383549349 ^ 1383558821)) + AlsavexStringObfuscator.GetO<string>(24757344 ^ 24765014);

            // Half-cell modules add a fragment formatted with integer division of the height
            // count, for example 12 cells give 6 and 13 also give 6.
            if (module.IsHalfCellModule && !withCellOffsets)
            {
                line += string.Format(AlsavexStringObfuscator.GetO<string>(138528540 << 5 ^ 137938076), _Data.CellsAlongHeight / 2);
            }

            return line;
        }

        /// <summary>
        /// FileInfo.Create overwrites any existing ini; all lines are collected first and written
        /// at the end with the encoding named by a stored string.
        /// </summary>
        private void CreateUserSettingsFile(string photoplanHelpVideoPath)
        {

            using (var jobFileStream = new FileInfo(JobIniPath).Create())
            using (var jobFileWriter = new StreamWriter(jobFileStream, Encoding.GetEncoding(AlsavexStringObfuscator.GetO<string>(-728496482 ^ 644757327 ^ -218491207))))
            {
                var module = _Data.ModuleAreaModel.Data.PvModuleModel.Data;
                // The order of this array sets each variant's color slot and therefore its entry
                // number below.
                var colorIds = new[] { Resources.RS_Weiss, Resources.RS_Weissmatt, Resources.RS_Grau, Resources.RS_Graumatt, Resources.RS_Anthrazit, Resources.RS_Anthrazitmatt, Resources.RS_Schwarz, Resources.RS_Schwarzmatt };
                var backsheetIDs = new[] { Resources.RS_Weiss};

                // Header lines give a flag for whether a picture file already exists, the cleaned
                // area name, the four file paths and the help video path.
                var lines = new List<string>
                {
                    AlsavexStringObfuscator.GetO<string>(-1055310285 ^ -1055319629),
                    AlsavexStringObfuscator.GetO<string>(-524239349 ^ -524248679) + (File.Exists(PictureFilePath) ? AlsavexStringObfuscator.GetO<string>(-726758257 ^ -726750431) : AlsavexStringObfuscator.GetO<string>(-71571856 ^ -1013932297 ^ 942366499)),
                    AlsavexStringObfuscator.GetO<string>(296497119 ^ 296487009) + GetValidFileName(_Data.ModuleAreaModel.Data.Name),
                    AlsavexStringObfuscator.GetO<string>(-1836720102 ^ -1836726322) + PictureFilePath,
                    AlsavexStringObfuscator.GetO<string>(375535559 ^ 375525429) + ImgFilePath,
                    AlsavexStringObfuscator.GetO<string>(-1971078085 ^ -1971088343) + ImgResultPath,
                    AlsavexStringObfuscator.GetO<string>(-1587148 ^ -1581050) + ResultFilePath,
                    AlsavexStringObfuscator.GetO<string>(200717543 ^ 200711339) + photoplanHelpVideoPath
                };

                var designedId = GetPhotoplanCellFormForCellType(module);
                // Cell forms 0 and 3 get three backsheet colors instead of one, which triples the
                // number of variant entries.
                if (designedId == 0 || designedId == 3)
                {
                    backsheetIDs = new[] { Resources.RS_Weiss, Resources.RS_Anthrazit, Resources.RS_Schwarz};
                }
                // Ueber Farben
                for (var designed = 0; designed < backsheetIDs.Length; designed++)
                {
                    var designedcoding = GetDasigned(designedId, designed);
                    for (var color = 0; color <= colorIds.Length - 1; color++)
                    {
                        // Entries are numbered designed * 8 + color, so one backsheet gives 0 to 7
                        // and three backsheets give 0 to 23.
                        var iii = Convert.ToString(designed * colorIds.Length + color);
                    
                        lines.Add(AlsavexStringObfuscator.GetO<string>(-1458814901 ^ -1458804693) + iii + AlsavexStringObfuscator.GetO<string>(-1836720102 ^ -1836726166));
                        lines.Add(AlsavexStringObfuscator.GetO<string>(-728496482 ^ 644757327 ^ -218490457) + Resources.RS_Backsheet + AlsavexStringObfuscator.GetO<string>(-130851409 << 3 ^ -1046811272) + backsheetIDs[designed] + AlsavexStringObfuscator.GetO<string>(-1649402485 << 6 ^ 1812424098) + Resources.RS_Rahmen + AlsavexStringObfuscator.GetO<string>(0) + colorIds[color]);
                        lines.Add(AlsavexStringObfuscator.GetO<string>(457106445 ^ -1209599029 ^ -1395116222) + iii);
                        lines.Add(AlsavexStringObfuscator.GetO<string>(-917821330 << 1 ^ -1835632558) + designedcoding + AlsavexStringObfuscator.GetO<string>(-1145082575 ^ -1145092689) + GetColorName(colorIds[color]));
                        lines.Add(AlsavexStringObfuscator.GetO<string>(833745637 ^ 833739351) + GetCellLine(false));
                    }
                }

                // Forms 0, 1 and 3 get eight more texture entries; their numbers continue from the
                // last variant, for example 24 to 31 after three backsheets or 8 to 15 after one.
                if (designedId == 0 || designedId == 3 || designedId == 1)
                {
                    // The half-cell flag picks which stored type string goes into the design code.
                    var designedtype = _Data.ModuleAreaModel.Data.PvModuleModel.Data.IsHalfCellModule ? AlsavexStringObfuscator.GetO<string>(-1656464442 ^ -1656458550) : AlsavexStringObfuscator.GetO<string>(-1959760108 ^ -108316843 ^ 1924886657);
                    var designedcode = AlsavexStringObfuscator.GetO<string>(833745637 ^ 833739709) + designedtype + AlsavexStringObfuscator.GetO<string>(957205893 ^ 957212591);
                    if (designedId == 1)
                    {
                        // Form 1 replaces the composed code with one fixed stored string.
                        designedcode = AlsavexStringObfuscator.GetO<string>(-2143847473 ^ -2143858177);
                    }

                    for (var color = 0; color <= colorIds.Length - 1; color++)
                    {
                        lines.Add(AlsavexStringObfuscator.GetO<string>(-1847386581 ^ -1847380405) + Convert.ToString(backsheetIDs.Length * colorIds.Length + color) + AlsavexStringObfuscator.GetO<string>(1283853456 ^ 1283859680));
                        lines.Add(AlsavexStringObfuscator.GetO<string>(-1637992829 ^ -1637998859) + Resources.RS_TexturAusBilddatei + AlsavexStringObfuscator.GetO<string>(-1637992829 ^ -1637994015) + Resources.RS_Rahmen + AlsavexStringObfuscator.GetO<string>(0) + colorIds[color]);
                        lines.Add(string.Format(AlsavexStringObfuscator.GetO<string>(18794042 ^ 18803292), module.Id));
                        lines.Add(AlsavexStringObfuscator.GetO<string>(100605917 ^ 100611923) + designedcode + AlsavexStringObfuscator.GetO<string>(1383549349 ^ 1383555387) + GetColorName(colorIds[color]));
                        lines.Add(AlsavexStringObfuscator.GetO<string>(608067993 ^ 608061739) + GetCellLine(true));
                    }
                }

                // The trailer adds fixed lines and three paths inside the user cache folder, so
                // the static start-up directory must be set by this point.
                lines.Add(AlsavexStringObfuscator.GetO<string>(-1909733484 ^ -1909724190));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-1773941029 ^ -1773936053));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-1302984744 ^ -1302975696) + Path.Combine(PhotoplanUserCacheFolderPath, AlsavexStringObfuscator.GetO<string>(975644035 ^ 975636857)));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-112165119 ^ -112176571));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-382566822 << 3 ^ 1234427790));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-1515883039 ^ -1515890423) + Path.Combine(PhotoplanUserCacheFolderPath, AlsavexStringObfuscator.GetO<string>(200717543 ^ 200710481)));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-73245937 ^ -73239281));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-589283321 << 3 ^ -419287518));
                lines.Add(AlsavexStringObfuscator.GetO<string>(-1828819995 ^ -1828829427) + Path.Combine(PhotoplanUserCacheFolderPath, AlsavexStringObfuscator.GetO<string>(906194317 ^ 906183679)));

                foreach (var text in lines)
                {
                    jobFileWriter.WriteLine(text);
                }
            }
            

        }

        /// <summary>
        /// Converts the module's cell type through CellTypeHelper into the integer form used by
        /// IsCellFormOk, GetDasigned and the variant branches.
        /// </summary>
        private int GetPhotoplanCellFormForCellType(ProductsPVModule data)
        {
            return CellTypeHelper.GetIntForCellTypesForPhotoplan(CellTypeHelper.ConvertCellType(data.CellType));
        }

        /// <summary>
        /// Applies six chained replacements in order, each one working on the output of the
        /// previous one, to get the altered name under which output may appear; StartPhotoplan
        /// compares the result with the expected path.
        /// </summary>
        public static string GetCorruptedFileName(string fileName)
        {
            fileName = fileName
                .Replace(AlsavexStringObfuscator.GetO<string>(-1145082575 ^ -1145093235), AlsavexStringObfuscator.GetO<string>(1582061483 ^ 1582070121))
                .Replace(AlsavexStringObfuscator.GetO<string>(-1582005782 ^ -1581994208), AlsavexStringObfuscator.GetO<string>(-1656464442 ^ -1656457962))
                .Replace(AlsavexStringObfuscator.GetO<string>(-1573742263 << 2 ^ -2000008196), AlsavexStringObfuscator.GetO<string>(1037568014 ^ 1037575888))
                .Replace(AlsavexStringObfuscator.GetO<string>(833745637 ^ 833739779), AlsavexStringObfuscator.GetO<string>(-1538969041 ^ -1538974525))
                .Replace(AlsavexStringObfuscator.GetO<string>(1640572956 ^ 1640564456), AlsavexStringObfuscator.GetO<string>(-745756870 ^ -745764416))
                .Replace(AlsavexStringObfuscator.GetO<string>(957205893 ^ 957211271), AlsavexStringObfuscator.GetO<string>(1649991690 ^ 1649987330));
            return fileName;
        }

        /// <summary>
        /// First removes matches of a stored pattern, then replaces every character invalid in file
        /// names or paths with a stored replacement, and finally substitutes a stored default for
        /// an empty result, so the returned name is never empty. A null argument makes
        /// Regex.Replace throw.
        /// </summary>
        public static string GetValidFileName(string fileName)
        {
            fileName = Regex.Replace(fileName, AlsavexStringObfuscator.GetO<string>(1998917388 ^ 1998921756), string.Empty);
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            var invalidCharsRegex = new Regex(AlsavexStringObfuscator.GetO<string>(443976981 ^ 443982419) + Regex.Escape(invalidChars) + AlsavexStringObfuscator.GetO<string>(452376608 ^ 452366416));
            fileName = invalidCharsRegex.Replace(fileName, AlsavexStringObfuscator.GetO<string>(1205435064 ^ 1205433260));
            if (fileName.Equals(string.Empty))
            {
                fileName = AlsavexStringObfuscator.GetO<string>(138528540 << 5 ^ 137947796);
            }

            return fileName;
        }

        /// <summary>
        /// Does nothing when the source folder is missing; otherwise it copies only the top-level
        /// files, and File.Copy throws if a file with the same name already exists in the target
        /// folder.
        /// </summary>
        public void Copy(ModuleAreaModel newAreaModel, string photoplanDir)
        {
            if (!Directory.Exists(Dir))
            {
                return;
            }

            var newDir = GetPhotoPlanJobDirectory(newAreaModel.Data.Id, photoplanDir);
            Directory.CreateDirectory(newDir);
            foreach (var file in Directory.GetFiles(Dir))
            {
                var info = new FileInfo(file);
                File.Copy(file, Path.Combine(newDir, info.Name));
            }

            // A new model is built so that its Dir points at the copied folder, and the copies are
            // then renamed from the old area name to the new one.
            var newModel = new PhotoPlanModel(newAreaModel, photoplanDir, _PvsolStartupDir);
            newModel.RenameFiles(GetValidFileName(_Data.ModuleAreaModel.Data.Name), newAreaModel.Data.Name);
        }

        /// <summary>
        /// The folder path is recomputed from the photoplanDir argument rather than taken from Dir,
        /// so the root the caller passes decides which folder is removed; the helper is called with
        /// true and 5000.
        /// </summary>
        public void DeleteFolder(string photoplanDir)
        {
            var dir = GetPhotoPlanJobDirectory(_Data.ModuleAreaModel.Data.Id, photoplanDir);
            if (Directory.Exists(dir))
            {
                AlsavexDirectory.DeleteSynchronously(dir, true, 5000);
            }
        }

        #endregion
    }
}
