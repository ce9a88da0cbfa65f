using System;
using System.IO;
using BravoMex.Common;
using Xunit;

namespace BravoMex.PV.Tests.Compositors
{
    /// <summary>
    /// Plain slips in the parts that write and read the program's files.
    /// </summary>
    public class LogicSlipsTests
    {
        /// <summary>
        /// The climate file writer cuts a longer location name to the 255 characters its name slot
        /// holds; the header reader reads the name back (it took only 254 of them and then threw,
        /// so such a climate file could not be opened).
        /// </summary>
        [Fact]
        public void ClimateFileWithTheLongestNameIsReadBack()
        {
            var file = Path.Combine(Path.GetTempPath(), "climate_" + Guid.NewGuid().ToString("N") + ".WBV");
            var header = new WbvHeader
            {
                Name = new string('a', 250) + "bcdefgh",
                Inhalt = "ZS",
                ZeitraumVon = new DateTime(2005, 1, 1),
                ZeitraumBis = new DateTime(2005, 12, 31),
                Ztznint = 1,
            };

            try
            {
                new WBVFileWriter().Write(file, header, new WbvContent());

                Assert.Equal(new string('a', 250) + "bcdef", WbvFileReader.GetFileContent(file).Header.Name);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
