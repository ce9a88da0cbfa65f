/*
 * Loads a weather file in two passes. The header comes from WbvHeaderReader.GetHeader, then the
 * whole file is read into a per-thread byte array and the hourly block after HeaderSize is
 * decoded. The header's Inhalt picks the layout: "ZS" has three floats per hour, "ZS_Sat" has two,
 * and any other value has four. Columns a layout lacks are filled with -999, and errors are
 * traced, along with any inner exception, and rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BravoMex.Common
{
    public class WbvFileReader
    {
        public WbvHeader WbvHeader;

        /// <summary>
        /// Kept per thread, so concurrent reads on different threads use separate buffers. The Read
        /// methods decode whatever ReadFileStream last stored on the calling thread.
        /// </summary>
        [ThreadStatic]
        private static byte[] m_Filestream;

        public static WbvFile GetFileContent(string file)
        {
            try
            {
                var wbvFile = new WbvFile
                {
                    Header = WbvHeaderReader.GetHeader(file)
                };
                ReadFileStream(file);
                WbvContent content;
                switch (wbvFile.Header.Inhalt)
                {
                    case "ZS":
                        content = ReadMES();
                        break;
                    case "ZS_Sat":
                        content = ReadSat();
                        break;
                    default:
                        content = ReadAnlagenpaket();
                        break;
                }

                // Only the step array is taken over; it replaces the empty steps the WbvFile
                // constructor made.
                wbvFile.Content.TimeSteps = content.TimeSteps;

                return wbvFile;
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
                if (ex.InnerException != null)
                {
                    Trace.TraceError(ex.InnerException.ToString());
                }
                throw;
            }
        }

        private static WbvContent ReadAnlagenpaket()
        {
            var content = new WbvContent();

            var reader = new BinReader(m_Filestream);
            reader.SetPosition(WbvConstants.HeaderSize);

            for (int i = 0; i < WbvConstants.HoursInYear; i++)
            {
                // 16 bytes per hour, matching WBVFileWriter.AddContentWithSat, so hour 1 starts at
                // 2533.
                var timeStep = new TimeStep
                {
                    T = reader.ReadSingle(),
                    G = reader.ReadSingle(),
                    F = reader.ReadSingle(),
                    H = reader.ReadSingle()
                };

                content.TimeSteps[i] = timeStep;
            }

            return content;
        }

        private static WbvContent ReadSat()
        {
            var content = new WbvContent();

            var reader = new BinReader(m_Filestream);
            reader.SetPosition(WbvConstants.HeaderSize);

            for (int i = 0; i < WbvConstants.HoursInYear; i++)
            {
                // 8 bytes per hour; F and H are absent and set to -999.
                var timeStep = new TimeStep
                {
                    T = reader.ReadSingle(),
                    G = reader.ReadSingle(),
                    F = -999,
                    H = -999
                };

                content.TimeSteps[i] = timeStep;
            }

            return content;
        }

        private static WbvContent ReadMES()
        {
            var content = new WbvContent();
            var reader = new BinReader(m_Filestream);
            reader.SetPosition(WbvConstants.HeaderSize);

            for (int i = 0; i < WbvConstants.HoursInYear; i++)
            {
                // 12 bytes per hour, matching WBVFileWriter.Content.
                var timeStep = new TimeStep
                {
                    T = reader.ReadSingle(),
                    G = reader.ReadSingle(),
                    F = reader.ReadSingle(),
                    H = -999
                };

                content.TimeSteps[i] = timeStep;
            }

            return content;
        }

        private static void ReadFileStream(string file)
        {
            using (BinaryReader reader = new BinaryReader(File.Open(file, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                // Reads the entire file, so its length must fit in an int.
                m_Filestream = reader.ReadBytes((int)reader.BaseStream.Length);
            }
        }
    }
}
