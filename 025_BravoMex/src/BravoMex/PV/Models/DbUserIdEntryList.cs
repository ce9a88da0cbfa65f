/*
 * Keeps a list of database user id entries stored as JSON at a given path, with ids in upper case
 * and unique regardless of case. Load clears the list and, when the path is missing, falls back to
 * the same file name in an older ini folder. It reads the file with retries and merges the entries
 * through Add, so duplicates collapse into one. Save upper-cases the ids, writes with retries and
 * reads the file back to check its content. On failure it logs the error, shows a composed message
 * and returns false rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using Newtonsoft.Json;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;

namespace BravoMex.PV.Models
{
    internal class DbUserIdEntryList : List<DbUserIdEntry>, IDbUsers
    {
        private readonly string _dbUserIdsFilePath;

        public DbUserIdEntryList(string dbUserIdsFilePath)
        {
            _dbUserIdsFilePath = dbUserIdsFilePath;
        }

        public void Load()
        {
            Clear();

			var filePath = _dbUserIdsFilePath;

			if (!File.Exists(filePath))
            {
                // Um Anwender, die noch auf ältere Versionen als Version 17.4 mit der Datenhaltung im Ordner 
                // C:\Program Files (x86)\BravoMex\PVSOL\2013\InpFiles\DbUserIds.json
                // zu verweisen, wenn die Datei 'DbUserIds.json' nicht unter
                // C:\ProgramData\BravoMex\PVSOL\InpFiles\DbUserIds.json
                // existiert den Umstieg zu erleichtern, wird hier die alte Datei geladen, wenn sie existiert.

			    var dbUserIds = Path.GetFileName(filePath);
			    filePath = IniSettingsController.GetPathOfFileExpectedInOldVersionsIniFolder(dbUserIds);

                // With neither file present the list simply stays empty and no error is raised.
                if (!File.Exists(filePath))
                    return;
            }

            string json;

            try
            {
                // Retry.Do gets the read, a 110 ms interval and a count of 5; if the read still
                // fails, the exception is logged and rethrown to the caller.
                json = Retry.Do(() => File.ReadAllText(filePath), TimeSpan.FromMilliseconds(110), 5);
            }
            catch (Exception ex)
            {
                IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<DbUserIdEntryList>();
                logger.Error("Die Datei '" + filePath + "' konnte nicht eingelesen werden. Siehe Details in der innerException.", ex);
                throw;
            }

            // An empty file, or one holding JSON null, leaves the list empty.
            if (!string.IsNullOrEmpty(json))
            {
                var entries = JsonConvert.DeserializeObject<List<DbUserIdEntry>>(json);

                if (entries != null)
                {
					foreach (var e in this)
						e.Id = e.Id.ToUpper();

					// This resolves to the class's own AddRange, which sends each entry through
					// Add, so entries in the file that repeat an id ignoring case merge into one.
					AddRange(entries);
                }
            }
        }

        /// <summary>
        /// isFirstId only adds lines to the error text, saying the file is required and that the
        /// program starts offline.
        /// </summary>
        public bool Save(bool isFirstId = false)
        {
			foreach (var e in this)
				e.Id = e.Id.ToUpper();

			var json = JsonConvert.SerializeObject(this);

            try
            {
                Retry.Do(() => File.WriteAllText(_dbUserIdsFilePath, json), TimeSpan.FromMilliseconds(100), 5);

                // A read-back that differs from what was written throws, so it takes the same
                // error path as a failed write.
                var jsonRead = File.ReadAllText(_dbUserIdsFilePath);

                if (!jsonRead.Equals(json))
                    throw new Exception("Inhalt stimmt nicht");
            }
            catch (Exception ex)
            {
                IAlsavexLogger logger = AlsavexLoggingConfiguration.GetLogger<DbUserIdEntryList>();
                logger.Error("Beim Speichern der Datei '" + _dbUserIdsFilePath + "' ist ein Fehler aufgetreten. Siehe Details in der innerException.", ex);


                var strb = new StringBuilder();

                var inUse = false;

                // The in-use text is chosen only for an AggregateException with an inner message
                // containing "in use"; every other failure, the content mismatch included, gets
                // the generic could-not-save text.
                if (ex is AggregateException ios && ios.InnerExceptions.Any(ie => ie.Message.ToLower().Contains("in use")))
                {
                    strb.AppendLine(Infrastructure.Resources.Properties.Resources.RS_IniDateiAufOneDriveGeradeInBenutzung + System.Environment.NewLine + _dbUserIdsFilePath).AppendLine();
					inUse = true;
				}
                else
                {
                    strb.AppendFormat(Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern, Path.GetFileName(_dbUserIdsFilePath)).AppendLine().AppendLine();
                }

                if (isFirstId)
                {
                    strb.AppendLine(Infrastructure.Resources.Properties.Resources.RS_FuerDieVerwendungVonPvsolIstDieDateiZwingendErforderlich).AppendLine();
                }

                strb.AppendLine(Infrastructure.Resources.Properties.Resources.RS_Hinweis + " Sie benötigen Schreibrechte für das Verzeichnis:");
                strb.AppendFormat(Infrastructure.Resources.Properties.Resources.RS_SieBenoetigenSchreibrechteFuerDasVerzeichnis_, Path.GetDirectoryName(_dbUserIdsFilePath)).AppendLine().AppendLine();

                if (isFirstId)
                {
                    strb.AppendLine(Infrastructure.Resources.Properties.Resources.RS_PVSOLStartetImOfflineModus);
                }

                if (!inUse)    // Bei inUse kommt "Eine beliebige" Fehlermeldung, bei der ein Neustart der Datenbank sicher nichts helfen wird.
                {
                    strb.AppendLine(Infrastructure.Resources.Properties.Resources.RS_EinNeustartVonPVSOLKoennteDasProblemBeheben).AppendLine();
                }

                // The user sees the message together with the exception, and the caller learns of
                // the failure through the false return, not an exception.
                ProgramManagement.ShowErrorWithMantisReporting(strb.ToString(), ex);

				return false;
            }

			return true;
        }

        /// <summary>
        /// Ids match ignoring case, and a match only copies the new Name: adding "ab1" when "AB1"
        /// exists renames AB1. This hides List.Add, so code holding the object as a
        /// List&lt;DbUserIdEntry&gt; skips the check.
        /// </summary>
        public void Add(DbUserIdEntry dbUserIdEntry)
        {
            var entry = Find(x => x.Id.Equals(dbUserIdEntry.Id, StringComparison.InvariantCultureIgnoreCase));

            if (entry != null)
            {
                entry.Name = dbUserIdEntry.Name;
                return;
            }

			dbUserIdEntry.Id = dbUserIdEntry.Id.ToUpper();
			base.Add(dbUserIdEntry);
        }

        public void AddRange(IEnumerable<DbUserIdEntry> dbUserIdEntries)
        {
            foreach (var entry in dbUserIdEntries)
                Add(entry);
        }

		/// <summary>
		/// Builds a new list on each access, so changes to it do not reach the entries.
		/// </summary>
		public List<string> Ids { get { return this.Select(e => e.Id).ToList(); } }

		/// <summary>
		/// Unlike Add, matching here is exact and case-sensitive, so a lower-case id does not find
		/// an upper-cased entry.
		/// </summary>
		public void Remove(string id)
        {
            var entry = Find(x => x.Id == id);

            if (entry != null)
                Remove(entry);
        }

        /// <summary>
        /// Replaces the contents, and duplicates within the given list merge through Add.
        /// </summary>
        public void Assign(List<DbUserIdEntry> dbUserIdEntriesToAssign)
        {
            Clear();
            AddRange(dbUserIdEntriesToAssign);
        }
    }
}
