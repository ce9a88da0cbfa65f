using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace QuareTix.Common.Helper
{
    /// <summary>
    /// Allows to Write, Read and Delete *.Ini files.
    /// </summary>
    public class IniFile
    {
        private string path;
        private string ExeName;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="IniPath">Path to the *.ini file. If it is null the apps location and name is used with .ini as extension.</param>
        public IniFile(string IniPath = null)
        {
            // The executing assembly's name serves as the default file name and the default
            // section.
            ExeName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            // A relative path resolves against the current directory at construction. Without a
            // full path, the profile API would look in the Windows directory.
            path = (new FileInfo((IniPath ?? ExeName + ".ini"))).FullName.ToString();
        }

        /// <summary>
        /// Read a value.
        /// </summary>
        /// <param name="Key">Key to value</param>
        /// <param name="Section">Section to belong the value</param>
        /// <returns>Value as string.</returns>
        public string Read(string Key, string Section = null)
        {
            // The buffer holds 254 characters plus the terminator. Longer values come back
            // truncated.
            var RetVal = new StringBuilder(255);
            // A missing key returns the empty default.
            GetPrivateProfileString(Section ?? ExeName, Key, "", RetVal, 255, path);
            return RetVal.ToString();
        }

        /// <summary>
        /// Write a value.
        /// </summary>
        /// <param name="Key">Key to value.</param>
        /// <param name="Value">The new value.</param>
        /// <param name="Section">Section to belong the value.</param>
        public void Write(string Key, string Value, string Section = null)
        {
            WritePrivateProfileString(Section ?? ExeName, Key, Value, path);
        }

        /// <summary>
        /// Delete a value.
        /// </summary>
        /// <param name="Key">Key to value.</param>
        /// <param name="Section">Section to value.</param>
        public void DeleteKey(string Key, string Section = null)
        {
            // Writing a null value removes the key.
            Write(Key, null, Section ?? ExeName);
        }

        /// <summary>
        /// Delete a complet section.
        /// </summary>
        /// <param name="Section">Section to delete.</param>
        public void DeleteSection(string Section = null)
        {
            // Writing a null key removes the whole section with all its keys.
            Write(null, null, Section ?? ExeName);
        }

        /// <summary>
        /// Check the value exists.
        /// </summary>
        /// <param name="Key">Key to value.</param>
        /// <param name="Section">Section to value.</param>
        /// <returns>True value exitsts.</returns>
        public bool KeyExists(string Key, string Section = null)
        {
            // A key stored with an empty value counts as missing.
            return Read(Key, Section).Length > 0;
        }

        #region PINVOKE

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern long WritePrivateProfileString(string p0, string p1, string p2, string p3);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString(string p0, string p1, string p2, StringBuilder p3, int p4, string p5);

        #endregion  
    }
}
