using System;
using System.IO;

namespace BravoMex.Common
{
    /// <summary>
    /// WBV Header Reader
    /// </summary>
    public class WbvHeaderReader
    {
        #region Member
        /// <summary>
        /// One reader per thread, so parallel GetHeader calls do not share a stream; the static
        /// constructor only initializes it on the first thread, so every entry point assigns it
        /// before use.
        /// </summary>
        [ThreadStatic]
        private static IBinReader binaryR;
        /// <summary>
        /// Not thread-static: a message written by one thread can be overwritten or read by
        /// another.
        /// </summary>
        private static string lastMessage;
        #endregion

        #region Constructors

        static WbvHeaderReader()
        {
            binaryR = new BinReader();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public WbvHeaderReader()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="file">WBV Dateiname.</param>
        /// <param name="binReader">Binary Reader.</param>
        public WbvHeaderReader(IBinReader binReader, string file)
        {
            binaryR = binReader;
            GetHeader(file);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="file">WBV Dateiname.</param>
        public WbvHeaderReader(string file)
        {
            // Replaced again inside GetHeader(file), so this buffer is never the one used.
            binaryR = new BinReader(new Byte[WbvConstants.HeaderSize]);
            GetHeader(file);
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gibt ein WbvHeader Objekt mit den ausgelesenen Daten zurück.
        /// </summary>
        /// <param name="br">Binary Reader</param>
        /// <param name="file">Full Path WBV-Datei</param>
        public static WbvHeader GetHeader(IBinReader br, string file)
        {
            // Overwritten by GetHeader(file), which always creates its own BinReader, so br has no
            // effect on the read.
            binaryR = br;
            return GetHeader(file);
        }

        /// <summary>
        /// Gibt ein WbvHeader Objekt mit den ausgelesenen Daten zurück.
        /// </summary>
        /// <param name="file">Full Path WBV-Datei</param>
        public static WbvHeader GetHeader(string file)
        {
            // Runs before the existence check, so a missing file still replaces the current
            // thread's reader.
            binaryR = new BinReader(new Byte[WbvConstants.HeaderSize]);

            WbvHeader header = new WbvHeader();

            // Check if file exsists
            if (!File.Exists(file))
            {
                lastMessage = string.Format("WBV Header Reader file {0} does not exist!", file);
                // LastMessage holds the path; the thrown exception carries no file name.
                throw new FileNotFoundException();
            }
            try
            {
                // Only the first HeaderSize bytes are loaded; a shorter file yields a shorter
                // array, and reading past it fails inside the try with an exception that is not
                // caught here.
                var b = ReadWbvFile(file);

                // Set binary reader stream
                binaryR.SetByteStream(b);
                binaryR.SetPosition(0);

                // Read order must match the on-disk layout exactly; each read advances the
                // position, so inserting, removing or reordering a call shifts every later field.
                header.Name = binaryR.ReadString();
                header.Kennung = binaryR.ReadString();
                header.Inhalt = binaryR.ReadString();
                header.NMin = binaryR.ReadInt();
                header.NMax = binaryR.ReadInt();
                header.Ztznint = binaryR.ReadInt();
                header.Astronomisch = binaryR.ReadBool();
                header.Lat = binaryR.ReadReal();
                header.Lon = binaryR.ReadReal();
                header.Omegakorrektur = binaryR.ReadReal();
                header.Normaussentemp = binaryR.ReadReal();
                header.PCode = binaryR.ReadString(WbvConstants.ZipCodeLength);
                header.Country = binaryR.ReadString(WbvConstants.CountryCodeLength);
                header.Bundesland = binaryR.ReadString(WbvConstants.BundesLandLength);
                header.Alt = binaryR.ReadReal();
                header.ZeitraumVon = binaryR.ReadDate();
                header.ZeitraumBis = binaryR.ReadDate();
                header.DSource = binaryR.ReadString(WbvConstants.DatasourceLength);
                header.Gm = binaryR.ReadReal();
                header.Tm = binaryR.ReadReal();
                header.Mittelwindgeschwindigkeit = binaryR.ReadReal();
                header.Strahlungsgenerator = binaryR.ReadInt();

                header.TZone = binaryR.ReadReal();

                // tzone prüfen, bei ungültigem Wert die ganzzahlige Zeitzone übernehmen
                if ((Math.Abs(header.TZone) > 12 | header.TZone == 0) & Math.Abs(header.Ztznint) < 13)
                {
                    header.TZone = header.Ztznint;
                }

                header.Version = binaryR.ReadByte();
                header.Wmo = binaryR.ReadString(WbvConstants.WmoLength);
                // A failure reading the hash leaves Hash as "" and continues, though the position
                // after a failed read depends on the reader.
                try
                {
                    var sHash = binaryR.ReadString(WbvConstants.HashLength);
                    if (sHash.Split('-').Length == 8)
                    {
                        header.Hash = sHash;
                    }
                }
                catch (Exception)
                {
                    header.Hash = "";
                }

                // Skips the reserved block byte by byte so that the nearest-station offsets are
                // read from their fixed position.
                for (Int32 i = 0; i < WbvConstants.WbvHeaderDataBufferInBytes; i++)
                {
                    // One Byte
                    binaryR.ReadByte();
                }

                // GNearestStation
                header.GNearestStationStart = binaryR.ReadInt();

                // GNearestStation
                header.GNearestStationEnd = binaryR.ReadInt();

                // UncertaintyOfInterpolation
                header.UncertaintyOfInterpolation = binaryR.ReadReal();

                // ShareOfSatelliteData
                header.ShareOfSatelliteData = binaryR.ReadReal();

                // YearToYearVariability
                header.YearToYearVariability = binaryR.ReadReal();

                // P10 000P000.WBV/MET
                header.P10 = binaryR.ReadString(WbvConstants.ShortString);

                // P90 000P000.WBV/MET
                header.P90 = binaryR.ReadString(WbvConstants.ShortString);

                return header;
            }
            catch (UnauthorizedAccessException e)
            {
                // Only access errors are swallowed; the partly filled header is returned and the
                // caller must check LastMessage to tell it apart from a full read.
                lastMessage = e.ToString();
                return header;
            }
        }

        /// <summary>
        /// Enthält die Last Message wenn eine Save/Load Methode fehl schlägt. 
        /// </summary>
        public static string LastMessage
        {
            get { return lastMessage; }
            set { lastMessage = value; }
        }

        /// <summary>
        /// Reads from file and returns a byte array containing the wbv header information.
        /// </summary>
        /// <param name="fileName"></param>
        /// <exception cref="FileNotFoundException"></exception>
        private static byte[] ReadWbvFile(String fileName)
        {
            // FileShare.Read lets other readers keep the file open while the header is read.
            using (var fileStream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] fileBytes;

                // create a BinaryReader
                using (var binReader = new BinaryReader(fileStream))
                {
                    // Read the header bytes into the buffer.
                    fileBytes = binReader.ReadBytes(WbvConstants.HeaderSize);
                }

                return fileBytes;
            }
        }

        public void Dispose()
        {
        }
        #endregion

    }
}
