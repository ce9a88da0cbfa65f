/*
 * Serializes a weather header plus 8760 hourly values into a fixed binary layout. Header writes
 * the header through BinWriter at the start of a per-instance buffer, and Content or
 * AddContentWithSat fills the hours from HeaderSize onward. Write produces the
 * three-values-per-hour layout (T, G, F) as a byte array, as a .WBV file, or as a header-only
 * rewrite. WriteFull produces the four-value layout, adding H, as a .WBW file. Every call
 * overwrites the shared buffers, so one instance serves one write at a time, and each file write
 * ends with SetAcl.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using BravoMex.Common.Interfaces;
using log4net;

namespace BravoMex.Common
{
    public class WBVFileWriter : IWBVFileWriter
    {
        /// <summary>
        /// The three-float layout: 8760 * 3 * 4 + 2517 = 107637 bytes.
        /// </summary>
        private readonly byte[] m_BinBuffer;
        /// <summary>
        /// The four-float layout: 8760 * 16 + 2517 = 142677 bytes.
        /// </summary>
        private readonly byte[] m_BinBufferWithSat;
        private static readonly ILog Log = LogManager.GetLogger(typeof(WBVFileWriter));

        public WBVFileWriter()
        {
            m_BinBuffer = new byte[(WbvConstants.HoursInYear * 3) * 4 + WbvConstants.HeaderSize];
            m_BinBufferWithSat = new byte[(WbvConstants.HoursInYear * 4) * 4 + WbvConstants.HeaderSize];
        }

        public static int GetHashCode(IWbvHeader header)
        {
            return header.GetHashCode();
        }

        /// <summary>
        /// Truncates toward zero and drops the sign, so -12.9 and 12.9 both give "12".
        /// </summary>
        private string GetString(double val)
        {
            return ((int)Math.Abs(val)).ToString("0");
        }

        public string Hash(WbvFile wbvFile)
        {
            return Hash(wbvFile.Header, wbvFile.Content);
        }


        public string Hash(IWbvHeader header, WbvContent content)
        {
            double gjk = 0;
            double t = 0;
            const int hoursInYear = 12;
            // Samples hours 12, 24, and so on up to 8748, which is 729 values; hour 0 is not
            // included.
            for (var stunde = hoursInYear; stunde < WbvConstants.HoursInYear; stunde += hoursInYear)
            {
                gjk += content.TimeSteps[stunde].G;
                t += content.TimeSteps[stunde].T;
            }

            // A Lat of 48.137 contributes "4813". Years and sums are likewise reduced to whole
            // digits and joined with underscores.
            string hash =
                $"{GetString(header.Lat * 100)}{GetString(header.Lon * 100)}{GetString(header.Alt)}_{GetString(header.TZone)}_{GetString(header.ZeitraumVon.Year)}{GetString(header.ZeitraumBis.Year)}_{GetString(gjk)}{GetString(t)}";

            return hash;
        }



        public byte[] Write(IWbvHeader header, WbvContent content)
        {
            try
            {
                // Stored before serializing because Header writes Hash into the header block.
                header.Hash = Hash(header, content);
                byte[] b1 = Header(header);
                b1.CopyTo(m_BinBuffer, 0);

                Content(content);

                byte[] zipStream;

                // Returns a copy of the whole three-float buffer.
                using (var memStream = new MemoryStream())
                {
                    using (var writer = new BinaryWriter(memStream))
                    {
                        writer.Write(m_BinBuffer);
                    }
                    zipStream = memStream.ToArray();
                }
                return zipStream;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Write(string file, IWbvHeader header, WbvContent content)
        {
            try
            {
                header.Hash = Hash(header, content);
                // Forces the .WBV name for the three-float layout, while WriteFull uses .WBW for
                // the four-float one.
                file = file.Replace(".WBW", ".WBV");
                byte[] b1 = Header(header);
                b1.CopyTo(m_BinBuffer, 0);

                Content(content);

                using (var memStream = new BinaryWriter(new FileStream(file, FileMode.OpenOrCreate)))
                {
                    memStream.Write(m_BinBuffer);
                }

                SetAcl(file);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        public void Write(string file, IWbvHeader header)
        {
            // Rewrites only the first HeaderSize bytes of a file that must already exist. Hash is
            // not recomputed, so the header's current value is written.
            byte[] b = Header(header);

            using (var memStream = new BinaryWriter(new FileStream(file, FileMode.Open)))
            {
                memStream.Write(b, 0, WbvConstants.HeaderSize);
            }

            SetAcl(file);
        }

        public void WriteFull(string file, IWbvHeader header, WbvContent content)
        {
            file = file.Replace(".WBV", ".WBW");
            // The content aggregates are stored into the header before it is serialized.
            header.Tm = content.TMean;
            header.Gm = content.GMean;

            byte[] b1 = Header(header);
            // Header always fills m_BinBuffer. Copying that array to the start of
            // m_BinBufferWithSat carries the header across, and AddContentWithSat then overwrites
            // everything past HeaderSize.
            b1.CopyTo(m_BinBufferWithSat, 0);

            AddContentWithSat(content);

            using (var memStream = new BinaryWriter(new FileStream(file, FileMode.OpenOrCreate)))
            {
                memStream.Write(m_BinBufferWithSat);
            }

            SetAcl(file);
        }

        private static void SetAcl(string file)
        {
            try
            {
                // Grants the world SID Modify rights. Any failure is swallowed, so the write still
                // counts as done.
                var sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                FileSecurity fileSecurity = System.IO.File.GetAccessControl(file);
                fileSecurity.AddAccessRule(new FileSystemAccessRule(sid, FileSystemRights.Modify, AccessControlType.Allow));
                System.IO.File.SetAccessControl(file, fileSecurity);
            }
            catch
            {
                // ignored
            }
        }

        private byte[] Header(IWbvHeader header)
        {
            // Writes into m_BinBuffer from offset 0; GetByteStream hands back that same array.
            var binWriter = new BinWriter(m_BinBuffer);

            // Order and widths fix the byte layout, and changing one shifts every later field. The
            // block must stay within HeaderSize, because hourly data starts there. Sized strings
            // take one extra length byte, so PCode uses 16 bytes and Hash 47.
            binWriter
                .Write(header.Name)
                .WriteGermanUmlauts(header.Kennung)
                .Write(header.Inhalt)
                .Write(header.NMin)
                .Write(header.NMax)
                .Write(header.Ztznint)
                .Write(header.Astronomisch)
                .Write(header.Lat)
                .Write(header.Lon)
                .Write(header.Omegakorrektur)
                .Write(header.Normaussentemp)
                .Write(header.PCode, WbvConstants.ZipCodeLength)
                .Write(header.Country, WbvConstants.CountryCodeLength)
                .Write(header.Bundesland, WbvConstants.BundesLandLength)
                .Write(header.Alt)
                .Write(header.ZeitraumVon)
                .Write(header.ZeitraumBis)
                .Write(header.DSource, WbvConstants.DatasourceLength)
                .Write(header.Gm)
                .Write(header.Tm)
                .Write(header.Mittelwindgeschwindigkeit)
                .Write(header.Strahlungsgenerator)
                .Write(header.TZone)
                .Write(header.Version)
                .Write(header.Wmo, WbvConstants.WmoLength)
                .Write(header.Hash, WbvConstants.HashLength);

            // 170 zero bytes separate the first field group from the later fields.
            for (int i = 0; i < WbvConstants.WbvHeaderDataBufferInBytes; i++)
            {
                binWriter.Write((byte)0);
            }

            binWriter.Write(header.GNearestStationStart);
            binWriter.Write(header.GNearestStationEnd);
            binWriter.Write(header.UncertaintyOfInterpolation);
            binWriter.Write(header.ShareOfSatelliteData);
            binWriter.Write(header.YearToYearVariability);
            binWriter.Write(header.P10, WbvConstants.ShortString);
            binWriter.Write(header.P90, WbvConstants.ShortString);


            // reserve space for further use:
            for (int i = 0; i < 2; i++)
            {
                // Two empty 256-byte slots are kept in reserve.
                binWriter.Write(string.Empty, WbvConstants.ShortString);
            }

            return binWriter.GetByteStream();
        }

        private byte[] Content(WbvContent content)
        {
            var binWriter = new BinWriter(m_BinBuffer);
            binWriter.SetPosition(WbvConstants.HeaderSize);
            // Hour i lands at HeaderSize + 12 * i, with values narrowed from double to float.
            for (int i = 0; i < WbvConstants.HoursInYear; i++)
            {
                TimeStep timeStep = content.TimeSteps[i];
                binWriter
                    .Write((float)timeStep.T)
                    .Write((float)timeStep.G)
                    .Write((float)timeStep.F);
            }

            return binWriter.GetByteStream();
        }

        private byte[] AddContentWithSat(WbvContent content)
        {
            var binWriter = new BinWriter(m_BinBufferWithSat);
            binWriter.SetPosition(WbvConstants.HeaderSize);

            // Hour i lands at HeaderSize + 16 * i, with H as the fourth value.
            for (int i = 0; i < WbvConstants.HoursInYear; i++)
            {
                TimeStep timeStep = content.TimeSteps[i];
                binWriter
                    .Write((float)timeStep.T)
                    .Write((float)timeStep.G)
                    .Write((float)timeStep.F)
                    .Write((float)timeStep.H);
            }

            return binWriter.GetByteStream();
        }
    }
}
