/*
 * Runs the project file dialogs and remembers the last folder used across calls, starting from the
 * user projects directory. The save dialog proposes the current file name, or a name derived from
 * the project title when there is none, and reopens itself after an error while reading the chosen
 * path. An interlocked flag and a shared lock object are exposed for autosave coordination.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.PV.Main.GUI;
using BravoMex.PV.Main.ProgramManagement;

namespace QuareTix.PV.Main
{
    /// <summary>
    /// Management of serialization process.
    /// </summary>
    public class SerializationManager
    {
        /// <summary>
        /// Last folder chosen in either dialog; shared by open and save so both start where the
        /// user last was.
        /// </summary>
        private static string _startupDirectory;
        /// <summary>
        /// Ending of the project files (without the dot).
        /// </summary>
        public const string PVProjectExtension = "alsavex";
        public static string ProjFilter
        {
            get
            {
                // Builds the dialog filter by replacing "*." in the resource string with the
                // product name.
                return Resources.RS_PVSOLProjektDateiEndung.Replace("*.", ProgramManagement.AppInfo.ProductName);
            }
        }
        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is not confirmed with OK.
        /// </summary>
        public static string ShowSaveFileDialog(string filter)
        {
            if (String.IsNullOrEmpty(_startupDirectory))
            {
                _startupDirectory = ProgramManagement.Paths.UserProjectsDir;
            }

            string sName = string.Empty;
            var oDlg = FileDialogFactory.GetSaveFileDialog(filter, Path.GetFileNameWithoutExtension(ProjectController.FileName));
            if (string.IsNullOrEmpty(ProjectController.FileName))
            {
                // With no current file, the suggested name is the project title passed through
                // AdjustPath.
                oDlg.FileName = QuareTix.Common.FileFunctions.AdjustPath(ProjectController.ProjectModel.ProjectInfoModel.Data.Projekttitel.Value);
            }
            oDlg.InitialDirectory = _startupDirectory;
            oDlg.RestoreDirectory = true;

            if (oDlg.ShowDialog() != DialogResult.OK) return sName;

            try
            {
                sName = oDlg.FileName;
                _startupDirectory = Path.GetDirectoryName(oDlg.FileName);
            }
            catch (PathTooLongException)
            {
                QuareTix.Common.Forms.Helper.AlsavexMessageBox.Show(Resources.RS_PfadZuLang);
                // After the message, the dialog is shown again by recursion; this repeats until a
                // path is read without error or the user cancels.
                return ShowSaveFileDialog(filter);
            }
            catch (Exception)
            {
                QuareTix.Common.Forms.Helper.AlsavexMessageBox.Show(Resources.RSNochmalSpeichern);
                return ShowSaveFileDialog(filter);
            }

            return sName;
        }
        /// <summary>
        /// Same folder handling as the save dialog but with no retry; returns an empty string
        /// unless OK is pressed.
        /// </summary>
        public static string ShowOpenFileDialog(string filter)
        {
            if (String.IsNullOrEmpty(_startupDirectory))
            {
                _startupDirectory = ProgramManagement.Paths.UserProjectsDir;
            }
            string name = string.Empty;

            var oDlg = FileDialogFactory.GetOpenFileDialog(filter);
            oDlg.InitialDirectory = _startupDirectory;
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                name = oDlg.FileName;
                _startupDirectory = Path.GetDirectoryName(oDlg.FileName);
            }
            return name;
        }
        public static object AutosaveLockObject = new object();
        private static long _autoSaveCurrentlyRunning = 0;
        /// <summary>
        /// Backed by a long so Interlocked can read and swap it atomically across threads: 1 means
        /// running, 0 means not.
        /// </summary>
        public static bool AutoSaveCurrentlyRunning
        {
            get { return Interlocked.Read(ref _autoSaveCurrentlyRunning) == 1; }
            set { Interlocked.Exchange(ref _autoSaveCurrentlyRunning, value ? 1 : 0); }
        }
    }
}
