using System.Windows.Forms;

namespace QuareTix.PV.Main.GUI
{
    /// <summary>
    /// Makes the program's open and save file dialogs with the given filter.
    /// </summary>
    public static class FileDialogFactory
    {
        public static OpenFileDialog GetOpenFileDialog(string filter)
        {
            return new OpenFileDialog { Filter = filter, CheckFileExists = true };
        }

        /// <summary>
        /// fileName is the file name offered in the dialog.
        /// </summary>
        public static SaveFileDialog GetSaveFileDialog(string filter, string fileName = null)
        {
            return new SaveFileDialog { Filter = filter, FileName = fileName ?? string.Empty, OverwritePrompt = true };
        }
    }
}
