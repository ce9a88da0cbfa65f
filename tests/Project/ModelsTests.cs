using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    public class ModelsTests
    {
        /// <summary>
        /// Night is 0 to 6 o'clock and 20 o'clock to the day's end: a constant 1000 W gives 10 hours
        /// a night, 3650 kWh a year.
        /// </summary>
        [Fact]
        public void NightConsumptionCountsTheHoursFromEightPm()
        {
            var list = new ConsumptionListModel(false);
            list.Data.AddRange(Enumerable.Repeat(1000.0, 8760));

            Assert.Equal(3650, list.NachtverbrauchInKwh, 6);
        }

        /// <summary>
        /// The monthly sums of an hourly profile take every hour of their month: a constant 1 gives
        /// 744 for January and for December, and the months add up to the year.
        /// </summary>
        [Fact]
        public void MonthlySumsTakeEveryHourOfTheMonth()
        {
            var list = new ConsumptionListModel(false);
            list.Data.AddRange(Enumerable.Repeat(1.0, 8760));

            var months = list.Monate.Data;

            Assert.Equal(12, months.Count);
            Assert.Equal(744, months[0]);
            Assert.Equal(744, months[11]);
            Assert.Equal(8760, months.Sum());
        }

        /// <summary>
        /// A day's consumption runs from its hour 0 to its hour 23: one day at 1000 W all day gives
        /// a highest daily consumption of 24 kWh.
        /// </summary>
        [Fact]
        public void HighestDailyConsumptionSumsTheDayFromMidnight()
        {
            var list = new ConsumptionListModel(false);
            list.Data.AddRange(Enumerable.Range(0, 8760).Select(h => h / 24 == 100 ? 1000.0 : 0.0));

            Assert.Equal(24, list.MaximalerTagesverbrauchInKwh, 6);
        }

        /// <summary>
        /// The highest load's longest run counts a run that lasts to the end of the year: a constant
        /// 500 W keeps its peak all 8760 hours.
        /// </summary>
        [Fact]
        public void PeakLoadRunLastingToTheYearsEndIsCounted()
        {
            var list = new ConsumptionListModel(false);
            list.Data.AddRange(Enumerable.Repeat(500.0, 8760));

            Assert.Equal(8760, list.LaengstesIntervallInFolge(500));
        }

        /// <summary>
        /// An economy file of the old format keeps its monthly savings apart from its monthly
        /// feed-in pay, as the current format's loader does.
        /// </summary>
        [Fact]
        public void OldEconomyFileKeepsItsMonthlySavingsApartFromItsFeedInPay()
        {
            var file = Path.GetTempFileName();
            try
            {
                var old = new QuareTix.PV.Serialization.PVEconomy { Input = new QuareTix.PV.Serialization.PVEconomyInput { MonatlicheEinsparungen = new[] { "1", "2" }, MonatlicheVerguetung = new[] { "3", "4" } } };
                using (var writer = new StreamWriter(file))
                    new XmlSerializer(typeof(QuareTix.PV.Serialization.PVEconomy)).Serialize(writer, old);
                var economy = new EconomyPersistierung { EconomyModel = new EconomyModel() };

                economy.LoadOldEconomy(file);

                Assert.Equal(new[] { 1.0, 2.0 }, economy.EconomyModel.Data.MonatlicheEinsparungen);
                Assert.Equal(new[] { 3.0, 4.0 }, economy.EconomyModel.Data.MonatlicheVerguetung);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// The car is away every day from 8 to 17 o'clock and on Sunday until 22 o'clock: the
        /// shortest stay at home is Sunday 22 o'clock to Monday 8 o'clock, 10 hours.
        /// </summary>
        [Fact]
        public void ShortestChargingTimeAcrossTheWeekBoundaryCountsTheHoursAtHome()
        {
            var car = new ElectricCarAndStationModel();
            for (int h = 0; h < 168; h++)
            {
                int hour = h % 24;
                car.Data.Availability[h] = !(hour >= 8 && hour < (h / 24 == 6 ? 22 : 17));
            }

            Assert.Equal(10, car.GetKürzesteLadezeitInDerWoche());
        }

        /// <summary>
        /// The car leaves at Monday 0:00 until 18 o'clock, is away from 7 to 18 o'clock on the other
        /// days and on Sunday until 21 o'clock: the shortest stay at home, Sunday 21 o'clock to
        /// Monday 0:00, is 3 hours.
        /// </summary>
        [Fact]
        public void ShortestChargingTimeCountsAStayEndingWithADepartureAtMondayMidnight()
        {
            var car = new ElectricCarAndStationModel();
            for (int h = 0; h < 168; h++)
            {
                int hour = h % 24;
                car.Data.Availability[h] = h >= 165 || (h >= 18 && h < 156 && (hour < 7 || hour >= 18));
            }

            Assert.Equal(3, car.GetKürzesteLadezeitInDerWoche());
        }

        /// <summary>
        /// The DC main line counts as set when any MPP tracker's cable has a DC connection, not
        /// only the last one.
        /// </summary>
        [Fact]
        public void DcConnectorIsSetWhenAnyTrackerHasOne()
        {
            var cables = new AllCablesModel(null, new SystemTypeInfo());
            var inverterCable = new CablesPerInverterModel(null);
            inverterCable.Data.ListOfCablesPerMppTrackers.Add(new CablesPerMppTrackerModel(System.Guid.NewGuid()) { DcConnectionType = DcConnectionType.GCB });
            inverterCable.Data.ListOfCablesPerMppTrackers.Add(new CablesPerMppTrackerModel(System.Guid.NewGuid()));
            cables.Data.ListOfCablesPerInverter.Add(inverterCable);

            Assert.True(cables.DcConnectorSet);
        }

        /// <summary>
        /// A copied PV area's cables keep each tracker's DC connection type, so the copy's DC main
        /// line counts with its resistance as the source's does.
        /// </summary>
        [Fact]
        public void CopiedInverterCablesKeepTheDcConnectionType()
        {
            var source = new CablesPerInverterModel(null);
            source.Data.ListOfCablesPerMppTrackers.Add(new CablesPerMppTrackerModel(System.Guid.NewGuid()) { DcConnectionType = DcConnectionType.GCB });
            source.Data.ListOfCablesPerMppTrackers[0].Data.CableLength_Dc.Value = 20;
            var target = new CablesPerInverterModel(null);
            target.Data.ListOfCablesPerMppTrackers.Add(new CablesPerMppTrackerModel(System.Guid.NewGuid()));

            target.Copy(source);

            double expected = source.Data.ListOfCablesPerMppTrackers[0].GetGetResistance_Dc();
            Assert.True(expected > 0);
            Assert.Equal(expected, target.Data.ListOfCablesPerMppTrackers[0].GetGetResistance_Dc());
        }

        /// <summary>
        /// Two PV areas with the same default losses count as equal, so an older project's areas
        /// share one loss model.
        /// </summary>
        [Fact]
        public void AreasWithTheSameLossesCountAsEqual()
        {
            var generator = new PvGeneratorModel();
            generator.Data.ModuleAreaList.Add(new ModuleAreaModel(System.Guid.NewGuid(), "A"));
            generator.Data.ModuleAreaList.Add(new ModuleAreaModel(System.Guid.NewGuid(), "B"));

            Assert.True(generator.AllPvModuleLossesAreEqual());
        }

        /// <summary>
        /// A four-tracker inverter set to MPP 1.2.3 and MPP 4 is found as that combination, not as
        /// the first one with as many groups (MPP 1.2 and MPP 3.4).
        /// </summary>
        [Fact]
        public void InverterParallelSettingIsFoundByItsGroups()
        {
            var combinations = new ParallelbetriebKombinationen(4, 1, InverterWrapper.Parallelbetrieb.Parallelbetrieb);
            var inverter = new WrModel();
            foreach (var group in new[] { new[] { 0, 1, 2 }, new[] { 3 } })
            {
                var tracker = new MPPTrackerConfiguration(1, 9, System.Guid.NewGuid(), inverter.Data.InverterConfigurationGuid);
                tracker.Data.RelatedMpps.AddRange(group);
                inverter.Data.ListOfMppTrackers.Add(tracker);
            }

            var found = combinations.GetKombinationen[combinations.ReconvertParallelEintrag(inverter)];

            Assert.Equal(new[] { 0, 1, 2 }, found[0]);
        }

        /// <summary>
        /// A country is named in the UI language: Spanish and Portuguese UIs take the Spanish and
        /// Portuguese names (their three-letter language names are spa and por).
        /// </summary>
        [Fact]
        public void CountryIsNamedInTheSpanishAndPortugueseUiLanguage()
        {
            var country = new Country { DEU = "Deutschland", ESP = "Alemania", PRT = "Alemanha" };
            var culture = System.Globalization.CultureInfo.CurrentUICulture;
            try
            {
                System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
                Assert.Equal("Alemania", BravoMex.PV.ProjectModel.Extensions.CountryExtension.GetCountryName(country));
                System.Globalization.CultureInfo.CurrentUICulture = new System.Globalization.CultureInfo("pt-PT");
                Assert.Equal("Alemanha", BravoMex.PV.ProjectModel.Extensions.CountryExtension.GetCountryName(country));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentUICulture = culture;
            }
        }

        /// <summary>
        /// A duplicated consumption group keeps the names of its legacy load profiles, as it keeps
        /// those of its other consumers.
        /// </summary>
        [Fact]
        public void DuplicatedConsumptionGroupKeepsItsLegacyProfileNames()
        {
            var group = new ConsumptionGroupModel(1);
            var profile = new DelphiConsumptionModel(false);
            profile.Data.Name = "Bakery";
            group.Data.Lastprofil.Add(profile.Data);

            var copy = new ConsumptionGroupModel(2);
            copy.Assign(group);

            Assert.Equal("Bakery", copy.Data.Lastprofil[0].Name);
        }

        /// <summary>
        /// One inverter made for several module areas (the inverters page's shared inverter) takes
        /// every area: with more areas than MPP trackers it connects them by polystrings, also
        /// when there is just one area more (two areas on a one-tracker inverter).
        /// </summary>
        [Fact]
        public void SharedInverterTakesEveryAreaWithOneAreaMoreThanTrackers()
        {
            var areas = new ModuleAreaList();
            areas.NewArea();
            areas.NewArea();
            var wirings = new WRVerschaltungen();

            int index = AllInverterController.GenerateAnlagenWr(wirings, areas, new ProductsPVInverter { MPPT1_NrOf = 1 }, areas);

            Assert.Equal(areas.ModulfeldIdListe, wirings[index][0].ConnectedModulAreaIDs);
        }

        /// <summary>
        /// An area held by two wirings stays with the first: the later wiring is removed, and the
        /// first keeps its inverter and its other areas.
        /// </summary>
        [Fact]
        public void AreaInTwoWiringsStaysWithTheFirstWiring()
        {
            var areas = new ModuleAreaList();
            areas.NewArea();
            areas.NewArea();
            var model = new AllInverterModel(areas[0].Data.Id);
            var wirings = model.Data.Verschaltungen;
            wirings.Clear();
            AllInverterController.GenerateAnlagenWr(wirings, areas, new ProductsPVInverter { MPPT1_NrOf = 2 }, areas);
            var first = wirings[0];
            AllInverterController.New(wirings, areas, areas[1].Data.Id, new ProductsPVInverter { MPPT1_NrOf = 1 });

            model.CorrectList(areas, new ProductsPVInverter { MPPT1_NrOf = 1 });

            Assert.Same(first, Assert.Single(wirings));
        }

        /// <summary>
        /// Electric cars read back from JSON replace the car a new model starts with.
        /// </summary>
        [Fact]
        public void ElectricCarsReadBackFromJsonGetNoExtraCar()
        {
            var cars = new ElectricVehiclesModel();
            cars.ListOfCars[0].Data.AnzahlFahrzeuge = 2;

            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<ElectricVehiclesModel>(Newtonsoft.Json.JsonConvert.SerializeObject(cars));

            Assert.Equal(2, Assert.Single(copy.ListOfCars).Data.AnzahlFahrzeuge);
        }

        /// <summary>
        /// Payment positions read back from JSON replace the empty position a new sequence starts with.
        /// </summary>
        [Fact]
        public void PaymentPositionsReadBackFromJsonGetNoExtraPosition()
        {
            var sequence = new PaymentSequenceModel();
            sequence.Data.Positionen[0].Data.Betrag = 500;

            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<PaymentSequenceModel>(Newtonsoft.Json.JsonConvert.SerializeObject(sequence));

            Assert.Equal(500, Assert.Single(copy.Data.Positionen).Data.Betrag);
        }

        /// <summary>
        /// A consumption series is written to JSON as its values alone: its figures worked out
        /// from them (monthly sums and the like) are left out.
        /// </summary>
        [Fact]
        public void ConsumptionSeriesIsWrittenToJsonAsItsValues()
        {
            var list = new ConsumptionListModel(true);

            var json = Newtonsoft.Json.Linq.JObject.Parse(Newtonsoft.Json.JsonConvert.SerializeObject(list));

            Assert.Equal(new[] { "Data" }, json.Properties().Select(p => p.Name));
            Assert.Equal(8760, json["Data"].Count());
        }

        /// <summary>
        /// A named vehicle with its default values (100 kW motor, 10 kW charging, 7 kW
        /// discharging, stored in W) passes the vehicle rules.
        /// </summary>
        [Fact]
        public void VehicleWithItsDefaultValuesPassesTheVehicleRules()
        {
            var car = new ProductsCarAndStation();
            car.InitDefaultValues();
            car.Name = "Car";

            var result = new ProductsCarAndStationValidator().Validate(car);

            Assert.True(result.IsValid, string.Join("; ", result.Errors));
        }

        /// <summary>
        /// Deleting one of three substrings wired in series leaves the other two on the strings
        /// they were on, as two substrings still form a series.
        /// </summary>
        [Fact]
        public void DeletedSubstringLeavesTheOthersOnTheirStrings()
        {
            var strings = new StringConfigurations { StringsInSeries = true };
            strings.Add(new SingleConfiguration(1, 10, System.Guid.Empty, System.Guid.Empty, System.Guid.Empty, 0));
            strings.Add(new SingleConfiguration(1, 10, System.Guid.Empty, System.Guid.Empty, System.Guid.Empty, 0));
            strings.Add(new SingleConfiguration(1, 10, System.Guid.Empty, System.Guid.Empty, System.Guid.Empty, 1));

            strings.DeleteString(strings[0]);

            Assert.True(strings.StringsInSeries);
            Assert.Equal(new[] { 0, 1 }, strings.Select(s => s.Data.StrangNr));
        }
    }
}
