/*
 * Uses the Ionic.Zip library to extract, inspect and build zip archives of project files.
 * UnzipFiles extracts an archive into a directory, either entry by entry while collecting the
 * names it skips for path length or location, or all at once after checking that every entry stays
 * inside the target; on any failure it empties the directory and retries with
 * System.IO.Compression. IsInsideDirectory is the containment check shared by the extraction
 * methods. ExtractProjectInfos reads an image and XML metadata from selected entries into a
 * preview object, ZipFiles builds an archive while reporting progress, and the two check methods
 * compare archive entry names against lists of local files.
 */
using BravoMex.Infrastructure.Common.Interfaces;
using Ionic.Zip;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using QuareTix.Common.Logger;

namespace QuareTix.Common
{
    /// <summary>
    /// Instance methods keep no state of their own; each opens and disposes its own ZipFile, so one
    /// instance can be reused for several calls.
    /// </summary>
    public class Zipper
    {
        /// <summary>
        /// Callback type for ZipFiles progress; it receives a value between 21 and 80, and the
        /// second argument is always null in this file.
        /// </summary>
        public delegate void ProgressChangedEvnt(int progress, object obj);

        private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<Zipper>();

        /// <summary>
        /// Unzips zip file to target directory.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="directoryName"></param>
        /// <param name="unzipSimResults">The unzip Sim results is used to exclude the Simresult-Files, wich are not needed in the Detail-Mode and are in the end always some Gigs big.</param>
        /// <returns></returns>
        public List<string> UnzipFiles(string fileName, string directoryName, bool unzipSimResults, AvoidPathTooLongException avoidPathTooLongExceptions = null)
        {
            
            // Starts as a decrypted string so the error message has something to name if the
            // failure occurs before the first entry is read.
            var currentZipEntryFileName = StringCipher.Decrypt("h8T4ZvZKNB3GVZQZ0yfHCVEKs6BX9G//44ZXgPmBTK0=");
            try
            {
                using (var zip = new ZipFile(fileName))
                {
                    zip.AlternateEncodingUsage = ZipOption.Always;
                    zip.AlternateEncoding = Encoding.UTF8;
                    // UTF-8 is forced for entry names, and a threshold of -1 turns off parallel
                    // deflate in this library.
                    zip.ParallelDeflateThreshold = -1;
                    if (avoidPathTooLongExceptions != null)
                    {
                        // Cleared so a reused options object reports only the entries skipped by
                        // this call.
                        avoidPathTooLongExceptions.IgnoredFiles.Clear();
                        foreach (var zipEntry in zip.Entries)
                        {
                            currentZipEntryFileName = zipEntry.FileName;
                            
                            // A string of CountPathExtraCharacters letters is inserted as an extra
                            // path segment so the length test also counts those characters plus
                            // one separator. Example: directory C:\proj (7 chars), count 10, entry
                            // a/b.xml (7 chars) gives 7 + 1 + 10 + 1 + 7 = 26.
                            var temp = new string('a', avoidPathTooLongExceptions.CountPathExtraCharacters);

                            // 260 is the Windows MAX_PATH limit; an entry whose combined path
                            // reaches it is skipped and reported rather than extracted.
                            if ((Path.Combine(directoryName, temp, zipEntry.FileName)).Length >= 260)
                            {
                                avoidPathTooLongExceptions.IgnoredFiles.Add(zipEntry.FileName);
                            }
                            else if (!IsInsideDirectory(directoryName, zipEntry.FileName))
                            {
                                // Entries that would resolve outside directoryName are likewise
                                // skipped and reported, never written.
                                avoidPathTooLongExceptions.IgnoredFiles.Add(zipEntry.FileName);
                            }
                            else
                            {
                                // Extracted one at a time so skipped entries never reach the disk;
                                // existing files are overwritten.
                                zipEntry.Extract(directoryName, ExtractExistingFileAction.OverwriteSilently);
                            }
                        }
                    }
                    else
                    {
                        foreach (var zipEntry in zip.Entries)
                        {
                            currentZipEntryFileName = zipEntry.FileName;
                            // Every entry is checked before anything is written, so one escaping
                            // entry throws before extraction starts; the catch below then clears
                            // the directory and runs the fallback extractor.
                            if (!IsInsideDirectory(directoryName, zipEntry.FileName))
                            {
                                throw new IOException("Zip entry lies outside the target directory: " + zipEntry.FileName);
                            }
                        }
                        zip.ExtractAll(directoryName, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the archive name and the last entry reached, then continues with recovery
                // instead of rethrowing.
                Logger.Error(StringCipher.Decrypt("FUB5ZvVTCV8GhaHHYeWo+1FGoo0QFrQ+") + fileName + StringCipher.Decrypt("eZKAlCUfaZFMMcdeK9qkgA==") + currentZipEntryFileName, ex);
                Logger.Error(StringCipher.Decrypt("HdpaMNvcU40h/NGvq3Y/KafGfmD1kYsh"));

            
                // Recovery deletes each file directly under directoryName and each subdirectory
                // recursively, leaving the directory itself, so the fallback starts from an empty
                // target.
                var di = new DirectoryInfo(directoryName);

                var fiArray = di.GetFiles();
                foreach (var fi in fiArray)
                {
                    fi.Delete();
                }

                var subDiArray = di.GetDirectories();
                foreach (var subDi in subDiArray)
                {
                    subDi.Delete(true);
                }

                Logger.Error(StringCipher.Decrypt("8finF4YEMtVhBFnC7jB96jVqQczii2/X"));
                // This overload of ExtractToDirectory throws if a target file already exists,
                // which is why the directory is emptied first; an exception here is not caught and
                // reaches the caller.
                System.IO.Compression.ZipFile.ExtractToDirectory(fileName, directoryName); // Fallback to standard .NET unzip: Allows more & longer file paths
            }

            // Returns skipped entry names only when options were passed, otherwise a new empty
            // list; after the fallback path the list still holds names collected before the
            // failure.
            return avoidPathTooLongExceptions != null ? avoidPathTooLongExceptions.IgnoredFiles : new List<string>();
            
        }

        /// <summary>
        /// Normalizes directoryName to a full path ending in exactly one separator (null or empty
        /// means the current directory), resolves the entry against it and accepts the result if it
        /// starts with that prefix, ignoring case. The trailing separator keeps C:\outer from
        /// matching C:\out. Example: base C:\out\ and entry ..\x.txt resolve to C:\x.txt, which
        /// fails. The second test accepts an entry such as . that resolves to the base itself,
        /// whose full path lacks the trailing separator.
        /// </summary>
        private static bool IsInsideDirectory(string directoryName, string entryName)
        {
            var baseDir = Path.GetFullPath(string.IsNullOrEmpty(directoryName) ? "." : directoryName)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var target = Path.GetFullPath(Path.Combine(baseDir, entryName));
            return target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
                || string.Equals(target + Path.DirectorySeparatorChar, baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Entry names are copied into a list before the ZipFile is disposed.
        /// </summary>
        public List<string> GetListOfFilesInZip(string fileName)
        {
            List<string> ret = new List<string>();
            using (var zip = new ZipFile(fileName))
            {
                ret = zip.EntryFileNames.ToList<string>();
            }
            return ret;
        }

        public string ExtractSingleFile(string zipFileName, string filenameToExtract, string targetDirectory)
        {
            //returns the extracted file with its target path, if no file was extracted an empty string is returned.

            using (var zip = new ZipFile(zipFileName))
            {
                foreach (var file in zip.Entries)
                {
                    // Contains is a substring match on the entry's archive path, so the first
                    // entry whose name includes the search text is taken, e.g. a.xml also matches
                    // dir/data.xml; entries that would resolve outside targetDirectory are passed
                    // over.
                    if (file.FileName.Contains(filenameToExtract) && IsInsideDirectory(targetDirectory, file.FileName))
                    {
                        file.Extract(targetDirectory, ExtractExistingFileAction.OverwriteSilently);
                        // Built from filenameToExtract rather than from the entry name, so it
                        // points at the extracted file when the search text is the entry's full
                        // path within the archive.
                        return Path.Combine(targetDirectory, filenameToExtract);
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// An options object for UnzipFiles rather than an exception: it carries the number of
        /// extra path characters to reserve and collects the names of skipped entries.
        /// </summary>
        public class AvoidPathTooLongException
        {
            public int CountPathExtraCharacters;
            public List<string> IgnoredFiles;

            /// <summary>
            /// The public constructor chains here so IgnoredFiles starts as an empty list rather
            /// than null.
            /// </summary>
            private AvoidPathTooLongException() {
                IgnoredFiles = new List<string>();
            }
            public AvoidPathTooLongException(int countPathExtraCharacters) : this() {
                CountPathExtraCharacters = countPathExtraCharacters;
            }
        }

        /// <summary>
        /// Heuristic for speeding up loading of zip preview
        /// </summary>
        /// <param name="zipFileName"></param>
        /// <returns></returns>
        public IProjectInfoForPreview ExtractProjectInfos(string zipFileName, CancellationToken cancellationToken)
        {
            // Every return below hands back the partly filled object, so a cancelled call yields
            // what was read so far with the remaining properties null.
            var pInfo = new ProjectInfoForPreview();

            if(cancellationToken.IsCancellationRequested)
            {
                return pInfo;
            }

            // First pass loads each entry whose path contains this decrypted name as an image; a
            // later match replaces an earlier one.
            var filename = StringCipher.Decrypt("faqUGctk0H/ifri77RppIA==");

            using (var zip = new ZipFile(zipFileName))
            {
                foreach (var file in zip.Entries)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return pInfo;
                    }
                    if (file.FileName.Contains(filename))
                    {
                        using (var ms = new MemoryStream())
                        {
                            file.Extract(ms);
                            ms.Seek(0, SeekOrigin.Begin);
                            // Copied into a new Bitmap so the image stays usable after the memory
                            // stream and the loaded image are disposed.
                            using (var img = Image.FromStream(ms))
                            {
                                pInfo.ProjektAbbildung = new Bitmap(img);
                            }
                        }
                    }
                }
            }
            if (cancellationToken.IsCancellationRequested)
            {
                return pInfo;
            }
            // Second pass reopens the archive and stops at the first entry whose path contains
            // this other decrypted name, reading metadata from it as XML.
            filename = StringCipher.Decrypt("DwDsBU3/5BX8qNO9kuApsw==");

            using (var zip = new ZipFile(zipFileName))
            {
                foreach (var file in zip.Entries)
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return pInfo;
                    }
                    if (file.FileName.Contains(filename))
                    {
                        using (var ms = new MemoryStream())
                        {
                            file.Extract(ms);

                            ms.Seek(0, SeekOrigin.Begin);
                            var xdoc = XDocument.Load(ms);
                            // The embedded base64 picture is used only when the first pass found
                            // no image; any failure decoding it is swallowed and leaves the
                            // picture null.
                            if (pInfo.ProjektAbbildung == null)
                            {
                                try
                                {
                                    // The base64 text is taken from the first child element of the
                                    // selected node.
                                    var pictureXml = xdoc.XPathSelectElement(StringCipher.Decrypt("lJVagLLp01cGfOQx1LcN9zLrS7NdTcVJgB9tDyBtx/A="))?.FirstNode as XElement;
                                    if (pictureXml != null)
                                    {
                                        var base64 = pictureXml.Value;

                                        if (!string.IsNullOrEmpty(base64))
                                        {
                                            var xmlHelper = new XmlHelper();
                                            pInfo.ProjektAbbildung = xmlHelper.Base64ToImage(base64);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }

                            var titleXml = xdoc.XPathSelectElement(StringCipher.Decrypt("A8Gx2R2dWLINRY6HBbxauUBodwB/EAhwxm24g9Y3I2Y="));
                            if ((titleXml != null) && (titleXml.FirstNode != null)) pInfo.ProjektTitel = (titleXml.FirstNode as XElement).Value;

                            // Unlike the title, description and address, which come from the
                            // node's first child element, this value is the selected node's own
                            // text, which includes all descendant text.
                            var artXml = xdoc.XPathSelectElement(StringCipher.Decrypt("5N3W6XwcSFDKW4J5kjbecjkyd/kInNVj87fSJibXOC8="));
                            if (artXml != null) pInfo.AnlagenArt = artXml.Value;

                            var beschreibungsXml = xdoc.XPathSelectElement(StringCipher.Decrypt("u1k8+sOMpvgcxE7L1VRoBFKPXlMHx3sdYe/07Q9zubE="));
                            if ((beschreibungsXml != null) && (beschreibungsXml.FirstNode != null)) pInfo.Projektbeschreibung = (beschreibungsXml.FirstNode as XElement).Value;

                            var anschriftXml = xdoc.XPathSelectElement(StringCipher.Decrypt("vsxedTjKYY2YLWA13qKoyBTA2JVPzvzyNVWBof0IPB0="));
                            if ((anschriftXml != null) && (anschriftXml.FirstNode != null)) pInfo.Anschrift = (anschriftXml.FirstNode as XElement).Value;

                            var programmversionXml = xdoc.XPathSelectElement(StringCipher.Decrypt("65vqovgfTaTcoGUImzJLHWy5LW8c/eAdVt4e6mDkTVo="));
                            if ((programmversionXml != null) && (programmversionXml.FirstNode != null))
                            {
                                pInfo.ProgrammVersion = (programmversionXml.FirstNode as XElement).Value;
                                // Removes every occurrence of a decrypted substring from the
                                // version text.
                                pInfo.ProgrammVersion = pInfo.ProgrammVersion.Replace(StringCipher.Decrypt("J+B4MO53IZ5XQPTAkGK0cg=="), "");
                            }
                            // Returns after the first matching metadata entry; later matches are
                            // not read.
                            return pInfo;
                        }
                    }
                }
            }
            return pInfo;
        }

        /// <summary>
        /// Builds an archive at desFileName from loose files placed at the archive root and from
        /// folders stored under TargetPathInArchive or, when that is empty, under the source
        /// folder's last path segment; progress is reported during Save when a callback is given.
        /// </summary>
        public void ZipFiles(List<string> fileList, List<FolderToZip> folderList, string desFileName, ProgressChangedEvnt progressChange = null)
        {
            if (File.Exists(desFileName))
            {
                try
                {
                    // Deleted first because the ZipFile constructor reads an existing archive of
                    // that name; a failed delete is only logged.
                    File.Delete(desFileName);
                }
                catch (Exception)
                {
                    Logger.Error(StringCipher.Decrypt("QUc2H+d5+bxekwp6l4KoMYGC/Midngfzfqg8Q+EuzJY=") + desFileName + StringCipher.Decrypt("Xe1ztL9ymeGnKzh53UtILYvZNYchgOVwOxdsIunXpoE="));
                }
            }
            using (var zip = new ZipFile(desFileName))
            {
                zip.AlternateEncodingUsage = ZipOption.Always;
                zip.AlternateEncoding = Encoding.UTF8;
                zip.ParallelDeflateThreshold = -1;

                // One step per loose file and per folder, then increased by each folder's
                // top-level file count; it is the divisor in the progress formula.
                int maxCount = fileList.Count + folderList.Count;

                foreach (var filee in fileList)
                {
                    // An empty archive directory puts each file at the archive root under its own
                    // file name.
                    zip.AddFile(filee, string.Empty);
                }

                foreach (var folder in folderList)
                {
                    // Splitting on the platform separator gives proj as the last part for
                    // C:\data\proj but an empty last part for C:\data\proj\.
                    var pathPart = folder.SourcePath.Split(Path.DirectorySeparatorChar);
                    var targetFolder = folder.TargetPathInArchive;
                    if (string.IsNullOrEmpty(targetFolder))
                    {
                        //Ordnerpfad muss angepasst werden, sonst ist .<Ordner> im Zip
                        targetFolder = pathPart[pathPart.Length - 1];
                        if (targetFolder.IsEmpty())
                        {
                            targetFolder = pathPart[pathPart.Length - 2];
                        }
                    }

                    //maxCount wird für Fortschritt verwendet, deshalb müssen die Dateien in den Ordnern zu maxCount dazu gerechnet werden
                    int cntFiles = Directory.EnumerateFiles(folder.SourcePath).Count();
                    // EnumerateFiles counts only files directly in the folder, while AddDirectory
                    // adds the folder recursively, so nested files push the raw progress value
                    // past the cap applied below.
                    maxCount += cntFiles;
                    zip.AddDirectory(folder.SourcePath, targetFolder);
                }

                // Checked again just before Save, which writes desFileName; a failed delete is
                // only logged.
                if (File.Exists(desFileName))
                {
                    try
                    {
                        File.Delete(desFileName);
                    }
                    catch (Exception)
                    {
                        Logger.Error("Existing zip file could not be deleted.");
                    }
                }


                // Counts progress events; starting at 1 makes the first report count one completed
                // step.
                int zipfortschritt = 1;

                if (progressChange != null)
                {
                    // Progress is kept in the band 20 to 80: startPR is the offset and maxPR its
                    // width.
                    int maxPR = 60;
                    int startPR = 20;

                    zip.SaveProgress += delegate(object sender, SaveProgressEventArgs e)
                    {
                        // Only Saving_EntryBytesRead events count, and this library can raise that
                        // event more than once per entry, so the counter may outrun maxCount.
                        if (e.EventType == ZipProgressEventType.Saving_EntryBytesRead)
                        {
                            // Integer arithmetic: with maxCount 10 and the counter at 4, 20 +
                            // (60*4/10 + 1) = 45; because the +1 sits inside the parentheses the
                            // first report is at least 21.
                            int progress = startPR + (maxPR*zipfortschritt/maxCount + 1);
                            // Capped at 80 because the counter can exceed maxCount.
                            if (progress > maxPR + startPR)
                            {
                                progress = startPR + maxPR;
                            }

                            progressChange(progress, null);
                            zipfortschritt++; // nach jeder Datei (inkl. die bereits hinzugefügten Ordner ohne Inhalt)
                        }
                    };
                }
                // Writes the archive to desFileName and raises SaveProgress during this call.
                zip.Save();
            }
        }

        /// <summary>
        /// Maps each local path to entry form by removing a common prefix and replacing one
        /// decrypted substring with another, then requires every mapped name to appear among the
        /// archive's entry names by exact string match.
        /// </summary>
        public bool CheckIfAllFilesAreInZip(string zipPath, List<string> fileList)
        {
            using (var zip = new ZipFile(zipPath))
            {
                var zipEntries = zip.EntryFileNames;
                var unzippedEntries = new List<string>();

                // The common path is the directory of the first file whose path contains a
                // decrypted marker; when none matches, GetDirectoryName gets null and returns
                // null, and the prefix below is then the decrypted suffix alone.
                string commonPath = Path.GetDirectoryName(fileList.FirstOrDefault(x => x.Contains(StringCipher.Decrypt("tLN5ESOkXiohvNo43hU52y+yF+CsXfGq"))));
                foreach (var file in fileList)
                {
                    string zfile = file.Replace(commonPath + StringCipher.Decrypt("/YjPZLb48+05yN/9egum4ZfauaBPu70V3vRif/DQcmk="), "").Replace(StringCipher.Decrypt("Uj2bdcMTloor54tc3OTIUw=="), StringCipher.Decrypt("d994v0SxB+GSMMW5P6B8zA=="));
                    unzippedEntries.Add(zfile);
                }

                foreach (string entry in unzippedEntries)
                {
                    if (!zipEntries.Contains(entry))
                    {
                        // Stops at the first local file that has no matching entry.
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Reverse of the check above: each archive entry must match a file found under
        /// unzippedFolderPath (mapped to entry form the same way), be listed in ignoredFiles, or
        /// end with the exempt suffix.
        /// </summary>
        public bool CheckIfAllFilesOfZipAreInUnzippedFolder(string zipPath, string unzippedFolderPath, List<string> ignoredFiles)
        {
            using (var zip = new ZipFile(zipPath))
            {
                var zipEntries = zip.EntryFileNames;
                // Searches all subdirectories with a decrypted search pattern.
                var filesInDirectory = Directory.EnumerateFiles(unzippedFolderPath, StringCipher.Decrypt("SojsIb7d6zsGYAY6kr8+3w=="), SearchOption.AllDirectories).ToList();

                var unzippedEntries = new List<string>();

                string commonPath = Path.GetDirectoryName(filesInDirectory.FirstOrDefault(x => x.Contains(StringCipher.Decrypt("6jSgIWkKJl+CKgh6pxDFsQ=="))));
                foreach (var file in filesInDirectory)
                {
                    string zfile = file.Replace(commonPath + StringCipher.Decrypt("s3KmwyYn93ZXFKIAGZRO5XxDyKBn1mho"), "").Replace(StringCipher.Decrypt("dDeVzqKvWgjsXcrvVvoBDw=="), StringCipher.Decrypt("PPNnvb3/quMjN8MTuRwhlw=="));
                    unzippedEntries.Add(zfile);
                }

                foreach (string entry in zipEntries)
                {
                    if (!entry.EndsWith(StringCipher.Decrypt("6bOpHs4nBtC+KNV8HGV8wA==")) && !unzippedEntries.Contains(entry) && !ignoredFiles.Contains(entry)) // MasterTag.xml is added after zipping
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Rewrites the first entry whose name contains ProjectData.xml with the content of each
        /// child of the GebäudeInformationen node emptied, then saves the archive back to
        /// pathToZip.
        /// </summary>
        public static void RemovePrivateDataFromProject(string pathToZip)
        {
            using (var zip = new ZipFile(pathToZip))
            {
                var zipEntry = zip.Entries.FirstOrDefault(x => x.FileName.Contains("ProjectData.xml"));
                if (zipEntry != null)
                {
                    Stream ms = new MemoryStream();
                    zipEntry.Extract(ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    var doc = new XmlDocument();
                    doc.Load(ms);

                    // local-name() matches elements whatever their XML namespace; when any step is
                    // missing the list is null and the document is re-added unchanged.
                    var projectInfoNodeList = doc.DocumentElement?.SelectSingleNode("//*[local-name()='Projektiermodul']/*[local-name()='Projektierung']/*[local-name()='GebäudeInformationen']")?.ChildNodes;
                    // Setting InnerText replaces each child's content, nested elements included,
                    // with empty text.
                    projectInfoNodeList?.Cast<XmlNode>().ToList().ForEach(xNode => xNode.InnerText = "");

                    zip.RemoveEntry(zipEntry);
                    var ms1 = new MemoryStream();
                    doc.Save(ms1);

                    ms1.Seek(0, SeekOrigin.Begin);
                    // The new entry always goes to Berichte/ProjectData.xml, whatever folder the
                    // matched entry was in.
                    zip.AddEntry("Berichte/ProjectData.xml", ms1);
                    // The library reads the added stream during Save, so ms1 must still be open at
                    // this point.
                    zip.Save();
                }
            }
        }

        /// <summary>
        /// Describes one folder for ZipFiles: its source path on disk and its folder name inside
        /// the archive, where null or empty means the name is taken from the source path.
        /// </summary>
        public class FolderToZip
        {
            public string SourcePath;
            public string TargetPathInArchive;

            private FolderToZip()
            {
                TargetPathInArchive = string.Empty;
            }

            public FolderToZip(string sourcePath) : this()
            {
                SourcePath = sourcePath;
            }
            public FolderToZip(string sourcePath, string targetPathInArchive)
            {
                SourcePath = sourcePath;
                TargetPathInArchive = targetPathInArchive;
            }
        }

        /// <summary>
        /// Property bag returned by ExtractProjectInfos; any property not found in the archive
        /// stays null.
        /// </summary>
        public class ProjectInfoForPreview : IProjectInfoForPreview
        {
            private Image _projektAbbildung;
            private string _projektTitel;
            private string _anlagenArt;
            private string _projektbeschreibung;
            private string _anschrift;
            private string _programmVersion;

            public Image ProjektAbbildung
            {
                get { return _projektAbbildung; }
                set { _projektAbbildung = value; }
            }
            public string ProjektTitel
            {
                get { return _projektTitel; }
                set { _projektTitel = value; }
            }
            public string AnlagenArt
            {
                get { return _anlagenArt; }
                set { _anlagenArt = value; }
            }
            public string Projektbeschreibung
            {
                get { return _projektbeschreibung; }
                set { _projektbeschreibung = value; }
            }
            public string Anschrift
            {
                get { return _anschrift; }
                set { _anschrift = value; }
            }
            public string ProgrammVersion
            {
                get { return _programmVersion; }
                set { _programmVersion = value; }
            }
        }
    }
}
