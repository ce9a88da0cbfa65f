/*
 * Tests UnitConvert against a fresh copy of the shipped unit data. The constructor copies the XML
 * to a unique temp file, loads a repository from it and sets the static current system and
 * group-separator option, and Dispose deletes the copy. Because the repository, system and
 * separator are static, each test relies on the constructor having reset them. Tests that detach,
 * assign or flip units change only their own copy.
 */
using System;
using System.Globalization;
using System.IO;
using BravoMex.Common.UnitConversion;
using BravoMex.Common.UnitConversion.Internal;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    /// <summary>
    /// UnitConvert over the unit data shipped with 014 (UnitConverterData.xml), each test on its own copy.
    /// </summary>
    public class UnitConversionTests : IDisposable
    {
        private readonly string dataFile;

        public UnitConversionTests()
        {
            // A GUID in the name keeps each test's copy apart, so changes saved by one test never
            // reach the shipped file or another test.
            dataFile = Path.Combine(Path.GetTempPath(), "units_" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UnitConverterData.xml"), dataFile);
            UnitConvert.Repository = new UnitConverterRepository(dataFile);
            UnitConvert.CurrentSystem = UnitSystem.PVSOLSystem;
            // Group separators are needed for the formatting test's expected '1,234,567'.
            UnitConvert.WithGroupSeparator = true;
        }

        public void Dispose()
        {
            File.Delete(dataFile);
        }

        [Fact]
        public void ConvertsBetweenUnitsOfTheCurrentSystem()
        {
            // 7.2 MJ in SI is 2 kWh, the standard energy unit of the program's own unit system; 20 °C is 293.15 K.
            Assert.Equal(2.0, UnitConvert.ToUserValue(7.2e6, Quantity.Energie), 9);
            // Celsius to kelvin adds 273.15, so 20 becomes 293.15.
            Assert.Equal(293.15, UnitConvert.ToSIvalue(20, "°C"), 9);
            // 1 km is 1000 m; here the unit is looked up in the repository instead of being passed
            // by symbol.
            Assert.Equal(1000.0, UnitConvert.ToSIvalue(1, UnitConvert.Repository.GetUnit("km")), 9);
        }

        [Fact]
        public void FormatsWithGroupSeparatorAndStandardUnitSymbol()
        {
            // -1234567 kWh in joules (3.6e6 J per kWh) converts back to -1234567 in the standard
            // energy unit, printed with one decimal place and invariant-culture group separators.
            var text = UnitConvert.ToUserValueAndUnitWithDecimalPlaces(-1234567 * 3.6e6, Quantity.Energie, 1, CultureInfo.InvariantCulture);
            Assert.Equal("-1,234,567.0 kWh", text);
        }

        [Fact]
        public void ParsesADotAsTheDecimalMarkUnderAGermanCulture()
        {
            // Under de-DE the dot would be a group separator, yet the test expects 1.5 km, which
            // is 1500 m.
            Assert.Equal(1500.0, UnitConvert.ToSIvalue("1.5", "km", CultureInfo.GetCultureInfo("de-DE")), 9);
        }

        [Fact]
        public void UnknownUnitSymbolIsRejected()
        {
            // An unknown symbol throws ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => UnitConvert.ToSIvalue(1, "furlong"));
        }

        [Fact]
        public void StandardUnitRules()
        {
            var repository = UnitConvert.Repository;
            var system = UnitSystem.PVSOLSystem.Id;
            var kWh = repository.GetUnit("kWh");
            var ws = repository.GetUnit("Ws");

            // A sole assignment counts as the standard unit whatever its flag.
            repository.DetachUnit(repository.GetAssignedUnit(system, Quantity.Energie.ID, kWh.ID));
            // With the kWh assignment detached, Wh is the only energy unit left in the system.
            Assert.Equal("Wh", UnitConvert.GetStandardUnit(Quantity.Energie).Symbol);

            // Several assignments and none of them standard: no standard unit.
            repository.AssignUnit(system, Quantity.Energie.ID, ws.ID, false);
            // Ws is added with its standard flag false, so neither remaining assignment is marked
            // standard.
            Assert.Throws<ArgumentException>(() => UnitConvert.GetStandardUnit(Quantity.Energie));
        }

        [Fact]
        public void FlippedStandardUnitIsSavedToTheDataFile()
        {
            var system = UnitSystem.PVSOLSystem.Id;
            var kWh = UnitConvert.Repository.GetUnit("kWh");
            // The flip is made on the repository loaded from this test's copy.
            UnitConvert.Repository.FlipStandardUnit(UnitConvert.Repository.GetAssignedUnit(system, Quantity.Energie.ID, kWh.ID));

            // A fresh repository reads only the data file, so Wh being the standard unit
            // afterwards shows the flip was written to it.
            UnitConvert.Repository = new UnitConverterRepository(dataFile);
            Assert.Equal("Wh", UnitConvert.GetStandardUnit(Quantity.Energie).Symbol);
        }
    }
}
