using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class PlantChecksTests
    {
        /// <summary>
        /// One section of the on-grid plant check; CheckAll itself first works out the modules' test
        /// voltages through the engine's results file, whose separators are hidden strings.
        /// </summary>
        private static IEnumerable<Error> OnGrid(string check, BravoMex.PV.Models.ProjectModel model) =>
            (IEnumerable<Error>)typeof(OnGridUeberpruefung).GetMethod(check, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new OnGridUeberpruefung(), new object[] { model });

        /// <summary>
        /// A car that leaves every day after two hours at home and drives 100 km a trip at 16 kWh
        /// per 100 km needs 8 kW to recharge; its station's 3.7 kW (stored in W, as 3700) is too
        /// little, and the check says so.
        /// </summary>
        [Fact]
        public void CarWhoseStationChargesTooSlowlyForItsTripsIsReported()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobility);
                var car = model.ElectricVehiclesModel.ListOfCars[0];
                car.Data.CarAndStation.LadeLeistung = 3700;
                car.Data.CarAndStation.VerbrauchInKwhPro100km = 16;
                car.Data.GewuenschteReichweiteProWoche = 700;
                car.Data.HasAutomatischePhasenumschaltung = true;
                for (int h = 0; h < 168; h++)
                {
                    car.Data.Availability[h] = h % 24 >= 22;
                }

                var errors = OnGrid("CheckElectricCars", model);

                Assert.Contains(errors, e => e.ErrorText.Contains("RS_FehlerElektroAutoLadeleistung"));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The tariff check hints at a demand tariff of another country than the climate location
        /// under surplus feed-in, the concept the demand tariff belongs to (the economy page shows
        /// it only there); under full feed-in, where the page hides it, there is nothing to check.
        /// </summary>
        [Fact]
        public void DemandTariffOfAnotherCountryIsHintedUnderSurplusFeedIn()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var economy = model.EconomyModel.Data;
                economy.DemandTariffModel.Data.CountryIso = model.MeteoModel.Data.ClimateLocationModel.Data.Country + "X";
                bool Hinted(Einspeisekonzept concept)
                {
                    economy.BilanzierungsModel.Data.Einspeisekonzept = concept;
                    return System.Linq.Enumerable.Any(OnGrid("CheckTarif", model), e => e.ErrorText == BravoMex.Infrastructure.Resources.Properties.Resources.RS_BitteBezugstarifPruefen);
                }

                Assert.True(Hinted(Einspeisekonzept.Ueberschusseinspeisung));
                Assert.False(Hinted(Einspeisekonzept.Volleinspeisung));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A DC-coupled battery system needs one system per inverter of the inverter entry it is
        /// connected to: the check reads that inverter from the battery system's identifier as the
        /// battery system writes it ("WR-0; String-0" for the first entry), so one system on an
        /// entry of two inverters is reported.
        /// </summary>
        [Fact]
        public void TooFewDcCoupledBatterySystemsForTheirInverterEntryAreReported()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithBatteries);
                model.AllInverterModel.Data.Verschaltungen[0][0].Data.Quantity = 2;
                var battery = model.BatterySystemModel.ListOfBatterySystems[0];
                battery.BatterySystem = new ProductsBatterySystemOngrid
                {
                    NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.DcIntermediate, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 },
                };

                var errors = OnGrid("CheckBatteryGeneral", model);

                Assert.Contains(errors, e => e.ErrorText.Contains("RS_AnzahlAngeschlossenerDCBatteriesysteme1"));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check (005's ValidationWr) reports an inverter's maximum DC power as exceeded
        /// only above it, as the automatic wiring and the tracker checks do: 18 modules of 400 W on
        /// an inverter of 7200 W maximum DC power give no such error. A generator current above the
        /// inverter's maximum DC short-circuit current, which ValidationWr marks critical, is listed
        /// as an error (a critical result was dropped).
        /// </summary>
        [Fact]
        public void GeneratorAtTheInvertersMaxDcPowerIsWithinIt()
        {
            var model = Tests.Project.ProjectFileTests.NewProject();
            var inverter = model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter;
            var (maxDcPower, maxCurrent, maxShortCircuitCurrent) = (inverter.MaxDC_Power, inverter.MaxCurrentDC, inverter.MaxShortCircuitCurrentDC);
            try
            {
                inverter.MaxDC_Power = 7200;
                var area = model.PvGeneratorModel.Data.ModuleAreaList;
                var testPoints = new Dictionary<System.Guid, PruefstellenResultsDTO> { { area[0].Data.Id, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 } } };

                var errors = new OnGridUeberpruefung().CheckVerschaltung(model.AllInverterModel.Data.Verschaltungen, false, area, model, testPoints);
                (inverter.MaxCurrentDC, inverter.MaxShortCircuitCurrentDC) = (1, 2);
                var currentErrors = new OnGridUeberpruefung().CheckVerschaltung(model.AllInverterModel.Data.Verschaltungen, false, area, model, testPoints);

                Assert.DoesNotContain(errors, e => e.Typ == ErrorType.Error && e.ErrorText.Contains("RS_MaxLeistungWRUeberschritten."));
                Assert.Contains(currentErrors, e => e.Typ == ErrorType.Error && e.ErrorText.Contains("RS_MaxKurzschlussStromUeberschritten"));
            }
            finally
            {
                (inverter.MaxDC_Power, inverter.MaxCurrentDC, inverter.MaxShortCircuitCurrentDC) = (maxDcPower, maxCurrent, maxShortCircuitCurrent);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A 3D plant's inverters without modules in the project (Visual3DXmlReader
        /// HandleInvsWithoutModules) are kept in the project's phase imbalance list, which every
        /// imbalance check adds to the plant's inverters (SchieflastFactory): one more single-phase
        /// 5 kW inverter beside three balanced ones gives 5 kVA, above the 4.6 kVA limit, on the
        /// second check as on the first (the calculation counted the list's own entries down, so
        /// from the second check on they were left out and nothing was reported).
        /// </summary>
        [Fact]
        public void PhaseImbalanceOfInvertersWithoutModulesIsReportedOnEveryCheck()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList;
                var wr = model.AllInverterModel.UsedInverters[0];
                model.AllInverterModel.Verschaltungsgrenzen.IstSchieflast = true;
                model.AllInverterModel.SchieflastListe = new List<WrSchieflast>();
                typeof(QuareTix.PV.Main.Visual3D.Visual3DXmlReader).GetMethod("HandleInvsWithoutModules", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new QuareTix.PV.Main.Visual3D.Visual3DXmlReader(), new object[] { new WRVerschaltung { wr } });
                wr.Data.Quantity = 3;
                var testPoints = new Dictionary<Guid, PruefstellenResultsDTO> { { area[0].Data.Id, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 } } };
                bool Reported() => new OnGridUeberpruefung().CheckVerschaltung(model.AllInverterModel.Data.Verschaltungen, false, area, model, testPoints)
                    .Any(e => e.ErrorText == BravoMex.Infrastructure.Resources.Properties.Resources.RS_DiePhasendifferenzZwischenDenWechselrichternSchieflastUeberschreitetDasMaximum);

                Assert.True(Reported());
                Assert.True(Reported());
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check of an inverter of the optimizer maker (005's OptimizerMppTracker, on
        /// the rules that the program reads at start from Common/ZalbeRaRules.json): a string of 21
        /// modules, each on one of the shipped optimizers, on the new project's inverter is above
        /// the shipped rule's maximum of 20 modules a string, and the check says so.
        /// </summary>
        [Fact]
        public void OptimizerStringAboveTheRulesMaximumIsReported()
        {
            var model = ProjectFileTests.NewProject();
            var wr = model.AllInverterModel.UsedInverters[0];
            var inverter = wr.Data.Inverter.Data.DbInverter;
            var maker = inverter.CompanyId;
            try
            {
                BravoMex.PV.Tools.InverterConfiguration.Validation.ZalbeRaRules.Init(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ZalbeRaRulesFilePath);
                inverter.CompanyId = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa;
                var area = model.PvGeneratorModel.Data.ModuleAreaList;
                var tracker = wr.Data.ListOfMppTrackers[0];
                var optimizers = new SingleConfiguration(1, 21, area[0].Data.Id, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 0);
                optimizers.AddPowerOptimizer(ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>());
                tracker.Data.Strings.Clear();
                tracker.Data.Strings.Add(optimizers);
                var testPoints = new Dictionary<Guid, PruefstellenResultsDTO> { { area[0].Data.Id, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 } } };

                var errors = new OnGridUeberpruefung().CheckVerschaltung(model.AllInverterModel.Data.Verschaltungen, false, area, model, testPoints);

                Assert.Contains(errors, e => e.ErrorText.Contains(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Maximale_Anzahl_Module_pro_Strang_von__0__überschritten));
            }
            finally
            {
                inverter.CompanyId = maker;
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The same check with the inverter's second tracker left without strings: the unused
        /// tracker has no string powers to compare, and the string on the first is still reported.
        /// </summary>
        [Fact]
        public void OptimizerStringIsReportedBesideAnUnusedTracker()
        {
            var model = ProjectFileTests.NewProject();
            var wr = model.AllInverterModel.UsedInverters[0];
            var inverter = wr.Data.Inverter.Data.DbInverter;
            var maker = inverter.CompanyId;
            try
            {
                BravoMex.PV.Tools.InverterConfiguration.Validation.ZalbeRaRules.Init(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.ZalbeRaRulesFilePath);
                inverter.CompanyId = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa;
                var area = model.PvGeneratorModel.Data.ModuleAreaList;
                var tracker = wr.Data.ListOfMppTrackers[0];
                var optimizers = new SingleConfiguration(1, 21, area[0].Data.Id, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 0);
                optimizers.AddPowerOptimizer(ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>());
                tracker.Data.Strings.Clear();
                tracker.Data.Strings.Add(optimizers);
                wr.Data.ListOfMppTrackers[1].Data.Strings.Clear();
                var testPoints = new Dictionary<Guid, PruefstellenResultsDTO> { { area[0].Data.Id, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 } } };

                var errors = new OnGridUeberpruefung().CheckVerschaltung(model.AllInverterModel.Data.Verschaltungen, false, area, model, testPoints);

                Assert.Contains(errors, e => e.ErrorText.Contains(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Maximale_Anzahl_Module_pro_Strang_von__0__überschritten));
            }
            finally
            {
                inverter.CompanyId = maker;
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check's phase balance (Schieflast.CalculateSchieflast) hands each inverter
        /// entry its connections per phase, which the circuit diagram writes beside the inverter
        /// (WrModel.GetPhasenText): the whole groups of three single-phase inverters go one to
        /// each phase, as the entry's own count (WrSchieflast.resultPhasen) holds. Three of the new
        /// project's single-phase inverters on its three-phase grid are one on each of L1, L2 and
        /// L3 (as four are 2 + 1 + 1); a count divisible by three had no phase at all.
        /// </summary>
        [Fact]
        public void ThreeSinglePhaseInvertersAreConnectedOneToEachPhase()
        {
            var model = ProjectFileTests.NewProject();
            try
            {
                var wr = model.AllInverterModel.UsedInverters[0];
                wr.Data.Quantity = 3;
                var area = model.PvGeneratorModel.Data.ModuleAreaList;
                var testPoints = new Dictionary<Guid, PruefstellenResultsDTO> { { area[0].Data.Id, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 } } };

                new OnGridUeberpruefung().CheckVerschaltung(model.AllInverterModel.Data.Verschaltungen, false, area, model, testPoints);

                Assert.Equal(new[] { "1 L1-N", "1 L2-N", "1 L3-N" }, wr.GetPhasenText());
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}
