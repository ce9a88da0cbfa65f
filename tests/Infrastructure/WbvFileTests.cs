using System;
using System.IO;
using BravoMex.Common;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    public class WbvFileTests
    {
        /// <summary>
        /// A climate file written is read back. The site name is longer than the 255 characters its
        /// slot holds, so the writer cuts it, and it holds š, – and Ž: header texts are written in
        /// code page 1252 (BinWriter) and read back in it (they came back as control characters),
        /// and the reader takes the whole slot (it took only 254 characters and then threw).
        /// </summary>
        [Fact]
        public void ClimateFileWrittenIsReadBack()
        {
            var file = Path.Combine(Path.GetTempPath(), "climate_" + Guid.NewGuid().ToString("N") + ".WBV");
            string name = "Košice – Žilina" + new string('a', 240) + "bcdefgh";
            var header = new WbvHeader
            {
                Name = name,
                Inhalt = "ZS",
                Lat = 52.52,
                Lon = 13.4,
                Alt = 34,
                PCode = "10115",
                ZeitraumVon = new DateTime(2005, 1, 1),
                ZeitraumBis = new DateTime(2005, 12, 31),
                Ztznint = 1,
                TZone = 0,
            };
            var content = new WbvContent();
            for (var hour = 0; hour < WbvConstants.HoursInYear; hour++)
            {
                content.TimeSteps[hour].T = hour % 24 - 5;
                content.TimeSteps[hour].G = hour % 24 * 10;
                content.TimeSteps[hour].F = hour % 24 * 4;
            }

            try
            {
                new WBVFileWriter().Write(file, header, content);
                var read = WbvFileReader.GetFileContent(file);

                Assert.Equal(name.Substring(0, 255), read.Header.Name);
                Assert.Equal("10115", read.Header.PCode);
                Assert.Equal(52.52, read.Header.Lat);
                Assert.Equal(new DateTime(2005, 12, 31), read.Header.ZeitraumBis);
                // A time zone of 0 is replaced by the whole-hour zone.
                Assert.Equal(1, read.Header.TZone);
                Assert.Equal(7, read.Content.TimeSteps[36].T);
                Assert.Equal(120, read.Content.TimeSteps[36].G);
                Assert.Equal(48, read.Content.TimeSteps[36].F);
                Assert.Equal(-999, read.Content.TimeSteps[36].H);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MissingFileRaisesFileNotFoundAndNamesIt()
        {
            var file = Path.Combine(Path.GetTempPath(), "missing_" + Guid.NewGuid().ToString("N") + ".WBV");

            Assert.Throws<FileNotFoundException>(() => WbvHeaderReader.GetHeader(file));
            Assert.Contains(file, WbvHeaderReader.LastMessage);
        }
    }
}
