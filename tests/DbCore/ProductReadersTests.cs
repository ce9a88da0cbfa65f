using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.DB.Core.OfflineDatabase;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;
using QuareTix.PV.DB;
using Xunit;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// Inverter data sheets read for the product import (012 OndFile).
    /// </summary>
    [Collection("Offline database")]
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
                "Model=Acme 5000, EU",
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
                Assert.Equal("Acme 5000, EU", ond.Model); // a text with a comma is read whole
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
        /// A file whose first line is not the inverter header is refused: none of its keys is read.
        /// </summary>
        [Fact]
        public void OndFile_WithoutTheHeader_IsNotRead()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".OND");
            File.WriteAllLines(path, new[] { "[NOT AN INVERTER FILE]", "Manufacturer=Acme Power", "PNomConv=5.0" });
            try
            {
                OndFile ond = OndFile.ParseFromFile(path);

                Assert.Null(ond.Manufacturer);
                Assert.Equal(0.0, ond.PNomConv);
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

        /// <summary>
        /// Ticking standard low-light behaviour in the module editor re-validates every low-light
        /// field, so an error left on the low-light short-circuit current is cleared with the others.
        /// </summary>
        [Fact]
        public void PvModuleEditor_TickingStandardLowLight_ClearsTheLowLightShortCircuitCurrentError()
        {
            var module = new ProductPvModuleViewModel<ProductsPVModule>();
            module.InitDefaultValues();
            module.Validator = new ValidatorHelper().CreateValidator(DbEntryType.PvModule);
            module.StandardPartLoadOperation = false;
            module.Isc2 = 30;

            module.StandardPartLoadOperation = true;

            Assert.False(module.HasErrors);
        }

        /// <summary>
        /// A change of the open-circuit voltage in the module editor re-validates the rules that
        /// read it: the low-light voltage's limit (shown at G2 too) no longer keeps a module that a
        /// higher voltage allows from being saved, and a system voltage below it is refused.
        /// </summary>
        [Fact]
        public void PvModuleEditor_OpenCircuitVoltage_ReValidatesTheRulesThatReadIt()
        {
            var module = new ProductPvModuleViewModel<ProductsPVModule>();
            module.InitDefaultValues();
            module.Validator = new ValidatorHelper().CreateValidator(DbEntryType.PvModule);
            module.StandardPartLoadOperation = false;
            module.OpenCircuitVoltage = 37.1;
            module.G2 = 200;
            module.Uoc2 = 37.0; // above 37.1 V scaled to 200 W/m² (36.97 V)
            Assert.True(module.HasErrors);

            module.OpenCircuitVoltage = 40; // allows 39.86 V
            Assert.False(module.HasErrors);

            module.MaxSysVoltage = 45;
            module.OpenCircuitVoltage = 46;
            Assert.True(module.HasErrors);
        }

        /// <summary>
        /// A module read with the id and version of its power optimizer but without the optimizer
        /// itself (as the database reader gives it) keeps its optimizer link when the module
        /// editor saves it.
        /// </summary>
        [Fact]
        public void PvModuleEditor_ModuleWithoutItsLoadedOptimizer_KeepsTheOptimizerLink()
        {
            var optimizerId = Guid.NewGuid();
            var module = new ProductPvModuleViewModel<ProductsPVModule>();
            module.SetViewModel(new ProductsPVModule { PowerOptimizerId = optimizerId, PowerOptimizerVersion = 2 });

            var saved = module.GetDatabaseEntry();

            Assert.Equal(optimizerId, saved.PowerOptimizerId);
            Assert.Equal(2, saved.PowerOptimizerVersion);
        }

        /// <summary>
        /// In the inverter editor a change of a maximum current re-validates the short-circuit
        /// current that must not be below it (and the DC pair each other), so a stale error no
        /// longer keeps a valid inverter from being saved and a too high current is flagged.
        /// </summary>
        [Fact]
        public void InverterEditor_CurrentChange_ReValidatesTheShortCircuitCurrentRules()
        {
            var inverter = new ProductPvInverterViewModel<ProductsPVInverter>();
            inverter.InitDefaultValues(); // maximum currents 11 A
            inverter.MPPT2_NrOf = 1;
            inverter.MPPT3_NrOf = 1;
            inverter.MPPT2_MaxCurrent = 11;
            inverter.MPPT3_MaxCurrent = 11;
            inverter.Validator = new ValidatorHelper().CreateValidator(DbEntryType.Inverter);
            inverter.MaxShortCircuitCurrentDC = 10;
            inverter.MPPT1_MaxShortCircuitCurrent = 10;
            inverter.MPPT2_MaxShortCircuitCurrent = 10;
            inverter.MPPT3_MaxShortCircuitCurrent = 10;
            Assert.True(inverter.HasErrors);

            inverter.MaxCurrentDC = 9;
            inverter.MPPT1_MaxCurrent = 9;
            inverter.MPPT2_MaxCurrent = 9;
            inverter.MPPT3_MaxCurrent = 9;
            Assert.False(inverter.HasErrors);

            inverter.MaxCurrentDC = 30; // above its short-circuit current
            Assert.True(inverter.HasErrors);
            inverter.MaxShortCircuitCurrentDC = 40;
            Assert.False(inverter.HasErrors);
        }

        /// <summary>
        /// The shipped car (the default of new e-mobility projects, 025 ProjectController) read
        /// from the shipped sample rows passes its editor's validation unchanged.
        /// </summary>
        [Fact]
        public void ShippedCar_PassesItsEditorsValidation()
        {
            string file = Path.Combine(Path.GetTempPath(), "cars_" + Guid.NewGuid().ToString("N") + ".sdf");
            string connectionString = string.Format(AlsavexConnectionStrings.ConnectionStringSqlServerCe(), file);
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "025_BravoMex", "Data", "Databases", "ProductDatabase.sql")))
                dir = dir.Parent;
            try
            {
                new SqlCeEngine(connectionString).CreateDatabase();
                using (var connection = new SqlCeConnection(connectionString))
                {
                    connection.Open();
                    new SqlCeCommand(File.ReadAllText(Path.Combine(dir.FullName, "025_BravoMex", "Data", "Databases", "ProductDatabase.sql")), connection).ExecuteNonQuery();
                }
                var car = new OfflineDatabaseAccess(new DateTime(2030, 1, 1), file).GetDbEntryInLatestVersion<ProductsCarAndStation>(Guid.Parse("9dadbdb6-c418-40b3-8c59-8b2c5db8e1e1"));

                Assert.Empty(new ValidatorHelper().ValidateDbEntry(car).Errors.Select(e => e.PropertyName));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
