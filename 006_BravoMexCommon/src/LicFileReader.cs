/*
 * Returns null when the file is missing; otherwise parses its first 255 bytes as one
 * length-prefixed string.
 */
using System.IO;

namespace BravoMex.Common
{
    public class LicFileReader
    {
        public static string GetSNR(string file)
        {
            if (!File.Exists(file))
            {
                return null;
            }

            string snr;
            using (var fileReader = new BinaryReader(File.Open(file, FileMode.Open)))
            {
                var binReader = new BinReader(fileReader.ReadBytes(255));
                snr = binReader.ReadString();
            }

            return snr;
        }
    }
}
