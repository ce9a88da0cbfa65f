/*
 * Regression tests that simulate all projects and compare each result file with the same-named
 * file in the newest earlier results folder. Each file is reduced to an MD5 hash of its text,
 * keyed by bare file name, so the two folders line up by name. Any difference saves the temporary
 * results into a timestamped "ChangedResults" folder and fails the test, listing the changed
 * names. With no difference, the temporary folder is deleted. The two tests differ in the
 * separator used to find the earlier folder and in the last flag passed to Simuliere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using QuareTix.PV.Main.Tests;
using NUnit.Framework;

namespace QuareTix.PV.ResultLogger
{
    using BravoMex.PV.Internal.ResultLogger;

    [TestFixture]
    public class ResultLoggerTests : TestBase
    {
        /// <summary>
        /// TestFunktion, die das Ergebnis-Logging prüft.
        /// Logt zum aktuellen Zeitpunkt für alle Premium- und Standardprojekte die Ergebnisse.
        /// Vergleicht die Ergebnisse mit denen des letzten Simulationslaufs.
        /// </summary>
        [Test]
        [Apartment(ApartmentState.STA)]
        [Category("OneHour")]
        public void LogResults()
        {
            ResultLogger resLoggerTest = new ResultLogger();
            // The time is taken once at the start, so the saved folder name shows when the test
            // began, not when the simulation ended.
            DateTime dtn = DateTime.Now;
            string trennzeichen = "-";

            // der Ordner "Results" soll die aktuell erzeugten Ergebnise enthalten
            string directoryPathResults = resLoggerTest.DirResults + @"\";
            // Im Ordner "tempResults" sollen die Ergebnise der Geschützten Standardanlagen bzw. Ergebnisse, die zu testen sind enthalten sein
            string directoryPathTempResults = resLoggerTest.DirTempResults;
            string pfadDateien = directoryPathResults + resLoggerTest.GetKalenderWocheUndJahrBezeichnung();
            // The baseline folder is found before the logger is initialised and the simulation
            // runs.
            string directoryNameOfLastSimResults = GetDirectoryNameOfLastResults(directoryPathResults, trennzeichen);

            // A later Replace of "Quellen" with the separator only matters if that word occurs in
            // the path.
            resLoggerTest.InitResultLogger(true, ResultLogger.ProjectType.All);

            // The target path is the calendar-week-and-year label plus the separator;
            // "ChangedResults" and a 14-digit time are appended later.
            string newdirectoryPath = pfadDateien + trennzeichen; // Test für alle Projekt Typen

            // Ordner für letzte Simu finden
            var fileTexts = GetSimuResultsFileText(directoryNameOfLastSimResults.Replace(@"Quellen", trennzeichen));

            //Simulieren
            resLoggerTest.Simuliere(resLoggerTest.projects.ToList(), true, false);

            //jetzt prüfen
            var fileTextsTemp = GetSimuResultsFileText(directoryPathTempResults);
            bool ergebnisseGeaendert = false;
            List<string> geaenderteDateien = new List<string>();
            string meldung;

            // Only names present in both sets are compared. A file that exists on just one side
            // never fails the test.
            foreach (var file in fileTexts)
            {
                if (fileTextsTemp.ContainsKey(file.Key))
                {
                    bool geaendert = file.Value != fileTextsTemp[file.Key];
                    // The OR accumulates, so a single changed file is enough to mark the whole run
                    // as changed.
                    ergebnisseGeaendert |= geaendert;
                    if (geaendert)
                    {
                        geaenderteDateien.Add(file.Key);
                    }
                }
            }

            if (ergebnisseGeaendert)
            {
                // The time is written in digits only, so no ':' or '/' ends up in the folder name.
                resLoggerTest.SaveResults(newdirectoryPath + @"ChangedResults" + dtn.ToString("yyyyMMddHHmmss"), true);
            }
            else
            {
                // Without changes, the temporary output is discarded instead of kept.
                resLoggerTest.TempDirLoeschen();
            }

            meldung = "";
            foreach (string datei in geaenderteDateien)
            {
                // Names are joined with no separator, so "a.csv" and "b.csv" give the message
                // "a.csvb.csv".
                meldung = meldung + datei;
            }
            // The assertion comes last, so saving or deleting has already happened before a
            // failure throws.
            Assert.IsTrue(!ergebnisseGeaendert, meldung);
        }

        [Test]
        [Category("OneMinute")]
        [Apartment(ApartmentState.STA)]
        public void LogResultsMinute()
        {
            Console.WriteLine("test");
            ResultLogger resLoggerTest = new ResultLogger();
            DateTime dtn = DateTime.Now;
            // Only folders whose path contains ';' count as candidates for the earlier results
            // here, unlike the '-' in LogResults.
            string trennzeichen = @";";

            // der Ordner "Results" soll die aktuell erzeugten Ergebnise enthalten
            string directoryPathResults = resLoggerTest.DirResults + @"\";
            // Im Ordner "tempResults" sollen die Ergebnise der Geschützten Standardanlagen bzw. Ergebnisse, die zu testen sind enthalten sein
            string directoryPathTempResults = resLoggerTest.DirTempResults;
            string pfadDateien = directoryPathResults + resLoggerTest.GetKalenderWocheUndJahrBezeichnung();
            string directoryNameOfLastSimResults = GetDirectoryNameOfLastResults(directoryPathResults, trennzeichen);

            resLoggerTest.InitResultLogger(true, ResultLogger.ProjectType.All);

            string newdirectoryPath = pfadDateien + trennzeichen; // Test für alle Projekt Typen

            // Ordner für letzte Simu finden
            var fileTexts = GetSimuResultsFileText(directoryNameOfLastSimResults.Replace(@"Quellen", trennzeichen));

            //Simulieren
            resLoggerTest.Simuliere(resLoggerTest.projects.ToList(), true, true);

            //jetzt prüfen
            var fileTextsTemp = GetSimuResultsFileText(directoryPathTempResults);
            bool ergebnisseGeaendert = false;
            List<string> geaenderteDateien = new List<string>();
            string meldung;
            foreach (var file in fileTexts)
            {
                if (fileTextsTemp.ContainsKey(file.Key))
                {
                    bool geaendert = file.Value != fileTextsTemp[file.Key];
                    ergebnisseGeaendert |= geaendert;
                    if (geaendert)
                    {
                        geaenderteDateien.Add(file.Key);
                    }
                }
            }
            if (ergebnisseGeaendert)
            {
                resLoggerTest.SaveResults(newdirectoryPath + @"ChangedResults" + dtn.ToString("yyyyMMddHHmmss"), true);
            }
            else
            {
                resLoggerTest.TempDirLoeschen();
            }

            meldung = "";
            foreach (string datei in geaenderteDateien)
            {
                meldung = meldung + datei;
            }
            Assert.IsTrue(!ergebnisseGeaendert, meldung);
        }

        private Dictionary<string, string> GetSimuResultsFileText(string directoryPath)
        {
            // Only top-level files are read; subfolders are ignored, and a missing directory
            // throws.
            string[] fileArray = Directory.GetFiles(directoryPath);
            Dictionary<string, string> fileCollection = new Dictionary<string, string>();
            foreach (string name in fileArray)
            {
                string text = File.ReadAllText(name);
                // The key is the bare file name, so results from different folders match by name
                // alone.
                fileCollection.Add(Path.GetFileName(name), GetMD5Hash(text));
            }
            return fileCollection;
        }

        private Dictionary<string, string> GetSimuResultsFileText(string directoryPath, string anlageParameterkennungOhneTyp)
        {
            string[] fileArray = Directory.GetFiles(directoryPath);
            Dictionary<string, string> fileCollection = new Dictionary<string, string>();
            foreach (string name in fileArray)
            {
                if (name.ToLower().Contains(anlageParameterkennungOhneTyp.ToLower()))
                {
                    string text = File.ReadAllText(name);
                    fileCollection.Add(Path.GetFileName(name), GetMD5Hash(text));
                }
            }
            if (fileCollection.Count == 0)
            {
                fileCollection.Add(Path.GetFileName(directoryPath), "");
            }
            return fileCollection;
        }

        private string GetMD5Hash(string text)
        {
            MD5 md5 = MD5.Create();

            byte[] input = Encoding.ASCII.GetBytes(text);
            byte[] hash = md5.ComputeHash(input);

            // MD5 yields 16 bytes, which Base64 turns into a 24-character string; equal strings
            // mean equal ASCII bytes for comparison purposes.
            return Convert.ToBase64String(hash);
        }

        private string GetDirectoryNameOfLastResults(string directoryPath, string trennzeichen)
        {
            // The start value of 1 Jan 1900 ensures any real folder's write time is later.
            DateTime letztesDatum = new DateTime(1900, 1, 1);
            string letzterDirPath = directoryPath;
            foreach (string dirPath in Directory.GetDirectories(directoryPath))
            {
                // Folders named for the first simulation run are skipped, and only folders
                // containing the given separator qualify.
                if (!dirPath.Contains("erster Simulationslauf") && dirPath.Contains(trennzeichen))
                {
                    DirectoryInfo di = new DirectoryInfo(dirPath);
                    // The choice rests on the folder's last write time, not its name. Because the
                    // comparison is strict, a tie keeps the folder listed first.
                    DateTime dt = di.LastWriteTime;
                    if (dt > letztesDatum)
                    {
                        letzterDirPath = dirPath;
                        letztesDatum = dt;
                    }
                }
            }
            // If no subfolder qualifies, the input path itself comes back, so the top-level files
            // of Results become the baseline.
            return letzterDirPath;
        }
    }
}
