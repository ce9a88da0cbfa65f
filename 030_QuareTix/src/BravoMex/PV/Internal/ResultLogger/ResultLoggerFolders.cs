using System;
using System.Configuration;
using System.IO;

namespace BravoMex.PV.Internal.ResultLogger
{
    /// <summary>
    /// The result logger's folders, under the folder named by the app setting or environment
    /// variable ResultLoggerDir; without it under the user's home, in ~/ResultLogger. The project
    /// and result folders are created when first asked for.
    /// </summary>
    public static class ResultLoggerFolders
    {
        public const string SettingName = "ResultLoggerDir";

        public static string Root =>
            ConfigurationManager.AppSettings[SettingName]
            ?? Environment.GetEnvironmentVariable(SettingName)
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "ResultLogger");

        /// <summary>The saved result folders, one per run.</summary>
        public static string Results => Folder("Results");

        /// <summary>The projects (.pvprj) simulated without 3D.</summary>
        public static string Projects => Folder("Projekte");

        /// <summary>The 3D projects (.p3d).</summary>
        public static string Projects3D => Folder("_3D_Projekte");

        /// <summary>Where simulated projects are saved when "simulate and save" is chosen.</summary>
        public static string SavedProjects => Folder("DefaultUser");

        /// <summary>The ini with the last choices; read and written only if it exists.</summary>
        public static string IniFile => Path.Combine(Root, "ResultLogger.ini");

        private static string Folder(string name)
        {
            return Directory.CreateDirectory(Path.Combine(Root, name)).FullName;
        }
    }
}
