/*
 * Stores a string-keyed dictionary of StuecklistenData and a list of StuecklistenEntry objects in
 * one text file. The first section has one line per dictionary entry, with key, Artikelnummer and
 * visibility joined by "!##!". A line holding only "!##!" follows, and after it comes one JSON
 * entry per line. Load tries the current path and then a file of the same name in the old-version
 * ini folder. Loading adds to the existing contents and does not replace them. Save always writes
 * to the current path, retries the write, and shows an error message when it fails.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using QuareTix.Common;
    using QuareTix.Common.Helper;
    using QuareTix.Common.Logger;
    using Newtonsoft.Json;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main.ProgramManagement.Interfaces;
    using BravoMex.PV.Models;

    internal class StuecklisteIni : IStueckliste
    {
        private Stueckliste _fixierteListe;
        private Dictionary<string, StuecklistenData> _stuecklistenWerte;
        /// <summary>
        /// The same marker delimits fields within dictionary lines and, standing alone on a line,
        /// separates the two sections.
        /// </summary>
        private readonly string _separator;

        public StuecklisteIni()
        {
            _separator = "!##!";
            FixierteListe = new Stueckliste();
            StuecklistenWerte = new Dictionary<string, StuecklistenData>();
        }

        public Stueckliste FixierteListe
        {
            get { return _fixierteListe; }
            set { _fixierteListe = value; }
        }

        public Dictionary<string, StuecklistenData> StuecklistenWerte
        {
            get { return _stuecklistenWerte; }
            set { _stuecklistenWerte = value; }
        }

        /// <summary>
        /// Loads the ini file for Stückliste
        /// </summary>
        public void Load()
        {
            // Any exception, including one from a malformed line, is logged and swallowed. Entries
            // added before the failure stay loaded.
            try
            {
                string fileName = ProgramManagement.Paths.StuecklistenIniFilePath;

                // When the current file is missing, the old folder's copy is read instead. With
                // neither present, nothing is loaded.
                if (!File.Exists(fileName))
                {
                    string shortFileName = Path.GetFileName(fileName);
                    fileName = IniSettingsController.GetPathOfFileExpectedInOldVersionsIniFolder(shortFileName);


                    if (!File.Exists(fileName))
                        return; // Keine Datei vorhanden
                }

                LoadFromFile(fileName);
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<StuecklisteIni>().Error("Fehler Laden Stückliste", ex);
            }
        }

        private void LoadFromFile(string fileName)
        {
            string[] lines = File.ReadAllLines(fileName);

            // Every line before the first separator-only line is a dictionary line. Every line
            // after it is JSON.
            bool firstLine = true;

            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i] == _separator)
                {
                    firstLine = false;
                    continue;
                }

                if (firstLine)
                {
                    // items[1] is the Artikelnummer and items[2] is visibility parsed with ToBool.
                    // For example, "A!##!4711!##!True" gives key "A" and Artikelnummer "4711". A
                    // line with fewer than three parts throws, which ends the whole load.
                    var items = lines[i].Split(new string[] { _separator }, StringSplitOptions.None);

                    // For a repeated key the first occurrence wins. Keys already present before
                    // loading are kept.
                    if (!StuecklistenWerte.ContainsKey(items[0]))
                        StuecklistenWerte.Add(
                            items[0],
                            new StuecklistenData(items[2].ToBool(), items[1]));
                }
                else
                {
                    var anEntry = JsonConvert.DeserializeObject<StuecklistenEntry>(lines[i]);
                    // Entries are matched by ID. The first entry with a given ID is kept and later
                    // ones are dropped.
                    if (!FixierteListe.Exists(e => e.ID == anEntry.ID)) // Vermeidet doppelte-Einträge
                        FixierteListe.Add(anEntry);
                }
            }
        }

        /// <summary>
        /// The target is always the current path, so a file loaded from the old folder is written
        /// to the new location.
        /// </summary>
        public void Save()
        {
            var fragmentFileName = ProgramManagement.Paths.StuecklistenIniFilePath;

            try
            {
                StringBuilder sb = new StringBuilder();

                foreach (var stuecklistenWert in StuecklistenWerte)
                {
                    sb.AppendLine(stuecklistenWert.Key + _separator +
                                  stuecklistenWert.Value.Artikelnummer + _separator +
                                  stuecklistenWert.Value.IsVisible);
                }

                // The separator line is written even when the dictionary is empty. The file then
                // starts with it, and every following line is read as JSON.
                sb.AppendLine(_separator);


                for (int i = 0; i < FixierteListe.Count; i++)
                {
                    // Each entry must serialize to a single line, because LoadFromFile
                    // deserializes line by line.
                    sb.AppendLine(JsonConvert.SerializeObject(FixierteListe[i]));
                }

                // Use retry while saving file because of conflicts with OneDrive
                Retry.Do(() => File.WriteAllText(fragmentFileName, sb.ToString()), TimeSpan.FromMilliseconds(100), 5);
            }
            catch (Exception e)
            {
                var logger = AlsavexLoggingConfiguration.GetLogger<StuecklisteIni>();
                logger.Error("System hat keine Schreibberechtigung für " + fragmentFileName, e);

                var message = new StringBuilder();
                bool isOneDriveError = false;

                // When any inner exception message contains the in-use text, the message shows the
                // in-use notice instead of the generic could-not-save text and leaves out the
                // restart hint.
                if (e is AggregateException agEx)
                {
                    if (agEx.InnerExceptions.Any(ie => ie.Message.ToLower().Contains("file being used by another process")))
                    {
                        message.AppendLine(Resources.RS_IniDateiAufOneDriveGeradeInBenutzung + Environment.NewLine + fragmentFileName).AppendLine();
                        isOneDriveError = true;
                    }
                }

                if (!isOneDriveError)
                {
                    message.AppendFormat(Resources.RS_KonnteDateiNichtSpeichern, Path.GetFileName(fragmentFileName)).AppendLine().AppendLine();
                }

                // The note about write access and the directory name are included in both cases.
                message.AppendLine(Resources.RS_Hinweis + "Auf das Verzeichnis konnte nicht geschrieben werden.");
                message.AppendFormat(Resources.RS_SieBenoetigenSchreibrechteFuerDasVerzeichnis_, Path.GetDirectoryName(fragmentFileName)).AppendLine().AppendLine();

                if (!isOneDriveError)
                {
                    message.AppendLine(Resources.RS_EinNeustartVonPVSOLKoennteDasProblemBeheben).AppendLine();
                }

                ProgramManagement.ShowErrorWithMantisReporting(message.ToString(), e);
            }
        }
    }

}
