#region

using System;
using System.IO;
using System.Text.RegularExpressions;

using QuareTix.Common.Logger;

#endregion

namespace QuareTix.Common
{
    public static class FileFunctions
    {
        /// <summary>
        /// Removes all illegal characters from a string so it may be used as filename.
        /// A ?filevesprojectname=?_2009_01_Test!08-Case+1%3a+Pass%2c+Final+20080122+-+LV 
        /// will be converted to _2009_01_Test!08-Case+1%3a+Pass%2c+Final+20080122+-+LV
        /// </summary>
        /// <param name="input">The string to clean up.</param>
        /// <returns>The cleaned up string.</returns>
        public static string AdjustPath(string input)
        {
            // Keeps word characters, spaces and Latin-1 letters from the ranges shown. The \xD7
            // and \xF7 signs are left out of the ranges, so they are removed.
            string regexString = @"(?:[^\w\xC0-\xD6\xD8-\xF6\xF8-\xFF\ ]|_.-)";
            return Regex.Replace(input, regexString, string.Empty);
        }

        /// <summary>
        /// Adds the Directory Seperator ("\") to the file name if it is missing.
        /// </summary>
        /// <param name="filename">The file name to improve.</param>
        /// <returns>A proper file name path that ends with the deviceseperator.</returns>
        public static string IncludeSlash(string filename)
        {
            var seperator = Path.DirectorySeparatorChar.ToString();
            // EndsWith with a string argument compares using the current culture.
            if (!filename.EndsWith(seperator)) {
                filename += Path.DirectorySeparatorChar;
            }
            return filename;
        }

        /// <summary>
        /// Checks if a file is currently locked for reading.
        /// </summary>
        /// <param name="file">The file that should be checked.</param>
        public static bool IsFileLockedForReading(string file)
        {
            // A file that does not exist is reported as not locked.
            if (!File.Exists(file)) {
                return false;
            }

            var fileInfo = new FileInfo(file);
            FileStream stream = null;

            try {
                stream =
                    fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
            } catch (Exception) {
                return true;
            } finally {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified file is locked for writing.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>
        /// 	<c>true</c> if the specified file is locked; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFileLockedForWriting(string file)
        {
            if (!File.Exists(file)) {
                return false;
            }

            var fileInfo = new FileInfo(file);
            FileStream stream = null;

            try {
                // FileShare.None makes the open fail if any other handle is open, so even a reader
                // in another process counts as a write lock.
                stream = fileInfo.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            } catch (Exception) {
                return true;
            } finally {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified directory is locked.
        /// </summary>
        /// <param name="dir">The directory.</param>
        /// <returns>
        /// 	<c>true</c> if the specified directory is locked; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsDirLocked(string dir)
        {
            try {
                // This only shows whether the ACL can be read. An unreadable ACL, a missing
                // directory or a bad path all report true.
                Directory.GetAccessControl(dir);
                return false;
            } catch (Exception) {
                return true;
            }

        }

        /// <summary>
        /// Checks wether the file is read only.
        /// Is faster than to check the FileStream.
        /// </summary>
        public static bool IsFileReadOnly(string filePath)
        {
            // Throws for a missing file, rather than returning false.
            return (File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }

        /// <summary>
        /// Sets a given file to read only
        /// </summary>
        public static bool SetReadOnly(string filePath, bool bReadOnly)
        {
            try {
                if (bReadOnly) {
                    // Sets the flag without touching the other attributes. Any exception becomes a
                    // false result.
                    if (!IsFileReadOnly(filePath)) {
                        FileAttributes attributes = File.GetAttributes(filePath);
                        File.SetAttributes(filePath, attributes | FileAttributes.ReadOnly);
                    }
                } // End bReadOnly 
                else {
                    FileAttributes attributes = File.GetAttributes(filePath);
                    File.SetAttributes(filePath, attributes & ~FileAttributes.ReadOnly);
                }

                return true;
            } catch {
                return false;
            } // End Try

        }

        /// <summary>
        /// Sichert eine Datei vor dem Laden an einen anderen Ort
        /// </summary>
        /// <param name="filePath">Pfad des Originals</param>
        /// <param name="backupPath">Pfad des Backups</param>
        public static bool BackupFile(string filePath, string backupPath, IAlsavexLogger logger)
        {
            bool backupDone = false;

            // A failed delete is only logged. The overwriting copy below still gets a chance to
            // replace the file.
            if (File.Exists(backupPath)) {
                try {
                    File.Delete(backupPath);
                } catch (Exception ex) {
                    if (logger != null) {
                        logger.Error("Couldn't delete " + backupPath + " before creating BackupFile", ex);
                    }
                }
            }

            try {
                // Overwrite is true, so an existing backup is replaced. Success is reported only
                // if the copy completes.
                File.Copy(filePath, backupPath, true);
                backupDone = true;
            } catch (Exception ex) {
                if (logger != null) {
                    logger.Error("Couldn't copy " + filePath + " to " + backupPath, ex);
                }
            } // End Try

            return backupDone;
        }

        /// <summary>
        /// Checks if the file has provvigo/alsavex file extension.
        /// </summary>
        public static bool FileHasProjectFileExtension(string file)
        {
            string extension = Path.GetExtension(file);

            // GetExtension returns the last extension only, so "a.alsavex.bak" does not match. Case is
            // ignored, so ".ALSAVEX" matches.
            return extension != null && extension.Equals(".alsavex", StringComparison.OrdinalIgnoreCase);
        }
    }
}
