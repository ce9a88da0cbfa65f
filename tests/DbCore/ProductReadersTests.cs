using System;
using System.IO;
using BravoMex.Infrastructure.Shared;
using Xunit;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// Inverter data sheets read for the product import (012 OndFile).
    /// </summary>
    public class ProductReadersTests
    {
        [Fact]
        public void OndFile_IsReadByKey_WithItsEfficiencyCurvePoints()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".OND");
            File.WriteAllLines(path, new[]
            {
                "[PVCEC ONDULEUR]",
                "Manufacturer=Acme Power",
                "PNomConv=5.0",
                "NbInputs=2",
                "P_Ond_SS_V1=360",
                "NB_VAL=2",
                "PT1=(500.0,470.0)",
                "PT2=(5000.0,4850.0)",
                "NbMPPT=1",
            });
            try
            {
                OndFile ond = OndFile.ParseFromFile(path);

                Assert.Equal("Acme Power", ond.Manufacturer);
                Assert.Equal(5.0, ond.PNomConv);
                Assert.Equal(2, ond.NbInputs);
                Assert.Equal(new[] { Tuple.Create(500.0, 470.0), Tuple.Create(5000.0, 4850.0) }, ond.TCubicProfiles[0]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// An inverter imported from an OND file keeps the file's nominal AC power as its rating
        /// and its maximum AC output as its maximum, as the DC powers pair nominal and maximum.
        /// </summary>
        [Fact]
        public void OndImport_TakesNominalAndMaximumAcPowerFromTheirOwnKeys()
        {
            var inverter = new BravoMex.PV.Models.ProductsPVInverter();

            BravoMex.PV.Models.ProductsPVInverterExtensions.MapOndFileToPvInverter(inverter, new OndFile { PNomConv = 4.6, PMaxOUT = 5.0 });

            Assert.Equal(4600, inverter.AC_PowerRating, 6);
            Assert.Equal(5000, inverter.MaxAC_Power, 6);
        }
    }
}
