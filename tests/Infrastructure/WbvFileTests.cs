using System;
using System.IO;
using BravoMex.Common;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    public class WbvFileTests
    {
        [Fact]
        public void ClimateFileWrittenIsReadBack()
        {
            var file = Path.Combine(Path.GetTempPath(), "climate_" + Guid.NewGuid().ToString("N") + ".WBV");
            var header = new WbvHeader
            {
                Name = "Berlin",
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

                Assert.Equal("Berlin", read.Header.Name);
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

        /// <summary>
        /// Header texts are written in code page 1252 (BinWriter) and read back in it: a site name
        /// with š, – or Ž came back as control characters, and the P90 link's header rewrite stored '?'.
        /// </summary>
        [Fact]
        public void ClimateFileSiteNameIsReadBackInTheWritersCodePage()
        {
            var file = Path.Combine(Path.GetTempPath(), "climate_" + Guid.NewGuid().ToString("N") + ".WBV");
            var header = new WbvHeader
            {
                Name = "Košice – Žilina",
                Inhalt = "ZS",
                ZeitraumVon = new DateTime(2005, 1, 1),
                ZeitraumBis = new DateTime(2005, 12, 31),
                Ztznint = 1,
            };

            try
            {
                new WBVFileWriter().Write(file, header, new WbvContent());

                Assert.Equal("Košice – Žilina", WbvHeaderReader.GetHeader(file).Name);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
