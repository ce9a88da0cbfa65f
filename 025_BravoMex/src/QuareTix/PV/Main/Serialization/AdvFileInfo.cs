#region Usings
using System.Text;
using System.Security.Cryptography;
using System.IO;
#endregion


namespace QuareTix.PV.Main.Serialization
{
    /// <summary>
    /// Erweiterte Dateiinfo-Klasse
    /// </summary>
    public class AdvFileInfo
    {
        public FileInfo FileInfo;
        public string Hash;

        public AdvFileInfo(FileInfo fileInfo)
        {
            // Hash stays empty if reading the file throws, since the constructor computes it at
            // once.
            Hash = string.Empty;
            FileInfo = fileInfo;
            Get_Hash();
        }

        /// <summary>
        /// Hash der Datei ermitteln
        /// </summary>
        private void Get_Hash()
        {
            // Opening the file throws for a missing or locked file, so construction fails rather
            // than producing an object without a hash.
            using (var stream = File.OpenRead(FileInfo.FullName))
            {
                Hash = CalculateMd5(stream);
            }
        }

        public override string ToString()
        {
            return FileInfo.Name + " / " + Hash;
        }

        /// <summary>
        /// Berechnet den MD5-hash eines FileStreams relativ zum Anfang der Datei
        /// </summary>
        /// <param name="inFileStream">Geöffneter FileStream</param>
        /// <returns>MD5 als String</returns>
        private string CalculateMd5(FileStream inFileStream)
        {
            var sb = new StringBuilder();
            if (inFileStream != null)
            {
                // Hashing starts from the beginning regardless of where the caller left the stream
                // position.
                inFileStream.Seek(0, SeekOrigin.Begin);
                using (var md5Hash = MD5.Create())
                {
                    // Compute the hash of the stream
                    byte[] data = md5Hash.ComputeHash(inFileStream);

                    // Loop through each byte of the hashed data 
                    // and format each one as a hexadecimal string
                    foreach (var b in data)
                    {
                        // Each byte becomes two lowercase hex digits, so an MD5 hash always gives
                        // a 32-character string.
                        sb.Append(b.ToString("x2"));
                    }
                    // The position is reset so the caller can read the stream again after hashing.
                    inFileStream.Seek(0, SeekOrigin.Begin);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Equals-Methode
        /// </summary>
        /// <param name="obj">zu vergleichende Dateiinfo</param>
        /// <returns>true wenn gleich</returns>
        public override bool Equals(object obj)
        {
            var inFile = obj as AdvFileInfo;
            if (inFile == null)
                return false;
            // Files are equal when their content hashes match; names and paths are ignored.
            var value = Hash.Equals(inFile.Hash);

            return value;
        }
    }
}
