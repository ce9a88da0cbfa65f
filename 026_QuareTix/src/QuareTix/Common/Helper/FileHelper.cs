/*
 * Gives the folder of the running assembly, so files shipped beside it can be located.
 */
using System;
using System.Reflection;
using System.Security.Principal;
using System.IO;
using System.Windows.Forms;

namespace QuareTix.Common.Helper
{
    public class FileHelper
    {
        #region --AssemblyDirectory--

        /// <summary>
        /// get path of dir where executable file is running
        /// </summary>
        /// <returns>path</returns>
        public static string AssemblyDirectory
        {
            get
            {
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                // CodeBase is a file URI, so escaped sequences such as %20 are turned back into
                // spaces before the file name is stripped.
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        #endregion --AssemblyDirectory--
    }
}
