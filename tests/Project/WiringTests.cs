using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using Newtonsoft.Json;
using QuareTix.PV.Main;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class WiringTests
    {
        /// <summary>
        /// The automatic string design's final check of a found inverter (AutomaticVsPlanner
        /// IsWrModelValid, the filter of PvSystemBoundary) limits the modules in series by the
        /// module's maximum system voltage, as the planner's tracker calculations do: a new
        /// project's 400 W module (U0 45 V at -10 °C, +3 %: 46.35 V) with a maximum system voltage
        /// of 330 V allows 7 in series, so 8 + 7 modules on the default 5 kW inverter (6.0 kW,
        /// factor 1.2) are not a valid design.
        /// </summary>
        [Fact]
        public void AutomaticDesignRejectsStringsAboveTheModulesMaxSystemVoltage()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                var wr = model.AllInverterModel.UsedInverters[0];
                var trackers = wr.Data.ListOfMppTrackers;
                trackers[0].Data.Strings[0].Data.NumberInSeries = 8;
                trackers[1].Data.Strings[0].Data.NumberInSeries = 7;
                var dto = NewDto(model, area, 15, 330);
                var plannerType = typeof(PvSystemBoundary).Assembly.GetType("PvSystemPlanning.AutomaticVsPlanner");
                var planner = Activator.CreateInstance(plannerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { dto }, null);

                Assert.False((bool)plannerType.GetMethod("IsWrModelValid").Invoke(planner, new object[] { wr }));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The automatic wiring (PvSystemBoundary.AutomatischeVerschaltung) tries string lengths
        /// around the optimum in turn (0, -1, 1, ...); on an inverter of many trackers all but the
        /// last two take only the key layouts, the optimum plus that offset. A 25 kW inverter of 19
        /// trackers of at most 5 modules (optimum 5, no free tracker) takes 150 modules of 400 W as
        /// 2 x 75, the key trackers one shorter than the optimum (the offset was set on a field the
        /// planner never read, so every pass took the optimum, too much power, and the search over
        /// all layouts is too large: nothing was proposed).
        /// </summary>
        [Fact]
        public void AutomaticWiringTriesStringsShorterThanTheOptimum()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                var inverter = JsonConvert.DeserializeObject<ProductsPVInverter>(JsonConvert.SerializeObject(model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter));
                inverter.AC_PowerRating = inverter.MaxAC_Power = 25000;
                inverter.MaxDC_Power = 40000;
                inverter.MaxCurrentDC = 300;
                inverter.MPPT1_NrOf = 19;
                inverter.MPPT2_NrOf = 0;
                inverter.MPPT1_MaxPower = 1700;
                inverter.MPPT1_U_MPP_Max = 200;
                var dto = NewDto(model, area, 150, area.Data.PvModuleModel.MaxSystemspannung());
                dto.Inverters = new List<ProductsPVInverter> { inverter };
                dto.AnzahlWrTypen = 1;
                dto.FilterToleranzConfigurations = true;
                var limits = model.AllInverterModel.Verschaltungsgrenzen;
                dto.Schieflast = new SchieflastDTO { AllowedSchieflast = limits.Schieflast.Value, HasSchieflast = limits.IstSchieflast, DreiPhasigesNetz = model.AcGridModel.IsDreiPhasig };

                var proposals = new PvSystemBoundary(dto).AutomatischeVerschaltung(60, true).Result;

                Assert.NotEmpty(proposals);
                var wr = Assert.Single(proposals[0]);
                Assert.Equal(2, wr.Data.Quantity);
                Assert.Equal(Enumerable.Repeat(4, 18).Concat(new[] { 3 }), wr.Data.ListOfMppTrackers.Select(m => m.Data.Strings.NrOfModules));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The proposals' score (PunkteAnlagenWr) takes a plant of module inverters, one inverter
        /// entry with one module as WRVerschaltung.IsModulWr says, as such, so its inverter count
        /// scores more the more inverters it has: 20 single-module inverters at the optimal sizing
        /// factor (1.15 between 1.0 and 1.2) reach the highest score.
        /// </summary>
        [Fact]
        public void ProposalScoreRatesModuleInvertersByTheirCount()
        {
            var wr = new WrModel();
            wr.Data.Quantity = 20;
            wr.Data.ListOfMppTrackers.Add(new MPPTrackerConfiguration(1, 1, Guid.NewGuid(), wr.Data.InverterConfigurationGuid));
            var system = new AutomaticPvSystem { wr };
            system.Dimensionierungsfaktoren.Add(wr.Data.InverterConfigurationGuid, 1.15);
            system.SetValues(0);
            var score = new PunkteAnlagenWr(new PunkteDTO { MaxAnzahlWr = 20, AbsMaxDimFaktor = 1.4, AbsMinDimFaktor = 0.9, RelMaxFaktor = 1.2, RelMinFaktor = 1.0, IsNormalVerschaltung = true });

            Assert.True(score.Points(system) >= score.MaxPoints(), $"{score.Points(system)} of {score.MaxPoints()}");
        }

        /// <summary>
        /// A tracker's parallel strings are each a string of the 3D shading model, so the diffuse
        /// layout (Visual3DShadingModel.GetPvSystemsForDiffuse) keys every one of them, as the
        /// direct-shading layout does: an area on one tracker of 2 strings finds the modules of
        /// both under the keys the shading model gives them (027 GetPvModulIndicesForRefModule,
        /// "system_inverter_mpp_string_substring"), so its diffuse shading is averaged over them.
        /// </summary>
        [Fact]
        public void AreaFindsTheModulesOfEveryParallelStringInThe3DShadingModel()
        {
            var area = new ModuleAreaModel(Guid.NewGuid(), "A");
            var wr = new WrModel();
            wr.Data.ListOfMppTrackers.Add(new MPPTrackerConfiguration(2, 2, area.Data.Id, wr.Data.InverterConfigurationGuid));
            var shading = new Visual3DShadingModel();
            var inverter = shading.NewInverterSystem().NewInverter();
            inverter.Data.ConnectedModelInv = wr;
            var mpp = inverter.NewMPP();
            mpp.NewStr().Data.Substrings.Add(new Visual3DShadingConfigurationSubstringModel { Data = { ModuleAreaId = area.Data.Id, PVModuleIndices = { 0, 1 } } });
            mpp.NewStr().Data.Substrings.Add(new Visual3DShadingConfigurationSubstringModel { Data = { ModuleAreaId = area.Data.Id, PVModuleIndices = { 2, 3 } } });
            var diffuse = new List<double> { 0.1, 0.2, 0.3, 0.4 };

            var modules = QuareTix.PV.Plantbuilder.MainPlantBuilder.GetPvModulIndicesForRefModule(area, shading.GetPvSystemsForDiffuse(diffuse), null, shading);

            Assert.Equal(new[] { 0, 1, 2, 3 }, modules);
            Assert.Equal(0.25, QuareTix.PV.Plantbuilder.MainPlantBuilder.GetAverageOfDiffuseShadows(diffuse, modules), 6);
        }

        // the string design's limits as the inverter page hands them on, for the area's modules
        /// <summary>
        /// The automatic wiring ranks its proposals by the mean deviation of the trackers' module
        /// counts from their mean (PvSystemBoundary.FilterToleranzFaktor, DiffMPP): 11 modules
        /// on 3 trackers as 4 + 4 + 3 deviate less from the mean 3.67 (0.44) than 5 + 3 + 3
        /// (0.89). The mean was taken as a whole number (3), so both came out at 0.67.
        /// </summary>
        [Fact]
        public void AutomaticWiringRatesTheEvenestTrackerSplitBest()
        {
            AutomaticPvSystem NewSystem(params int[] modulesPerTracker)
            {
                var wr = new WrModel();
                wr.Data.Quantity = 1;
                var areaId = Guid.NewGuid();
                foreach (int modules in modulesPerTracker)
                {
                    wr.Data.ListOfMppTrackers.Add(new MPPTrackerConfiguration(1, modules, areaId, wr.Data.InverterConfigurationGuid));
                }
                return new AutomaticPvSystem { wr };
            }
            var even = NewSystem(4, 4, 3);
            var uneven = NewSystem(5, 3, 3);

            typeof(PvSystemBoundary).GetMethod("FilterToleranzFaktor", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(new PvSystemBoundary(new AutomaticVsDTO()), new object[] { new List<AutomaticPvSystem> { even, uneven } });

            Assert.Equal(4.0 / 9, even.DiffMPP, 6);
            Assert.Equal(8.0 / 9, uneven.DiffMPP, 6);
        }

        /// <summary>
        /// The automatic string design's final check of a found inverter (AutomaticVsPlanner
        /// IsWrModelValid) limits a tracker's strings by the IEC 60364 short-circuit factor k1 of
        /// its settings, as the planner's tracker calculations and the wiring checks do: a tracker
        /// of 27 A (short circuit 28 A) takes 2 strings of the new project's module (12.9 A, short
        /// circuit 13.8 A), but with the check on (k1 1.25) only 1 (28 / 13.8 / 1.25 = 1.6).
        /// </summary>
        [Fact]
        public void AutomaticDesignFinalCheckAppliesTheIec60364ShortCircuitFactor()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                var wr = model.AllInverterModel.UsedInverters[0];
                var inverter = JsonConvert.DeserializeObject<ProductsPVInverter>(JsonConvert.SerializeObject(wr.Data.Inverter.Data.DbInverter));
                inverter.MPPT1_MaxCurrent = 27;
                inverter.MPPT1_MaxShortCircuitCurrent = 28;
                inverter.MPPT1_MaxPower = 6000;
                inverter.MaxCurrentDC = 60;
                wr.Data.Inverter = new InverterWrapper(inverter, wr.Data.Inverter.ParallelEntry);
                var trackers = wr.Data.ListOfMppTrackers;
                trackers[0].Data.Strings[0].Data.Strings = 2;
                trackers[0].Data.Strings[0].Data.NumberInSeries = 7;
                trackers[1].Data.Strings[0].Data.Strings = 0;
                var limits = model.AllInverterModel.Verschaltungsgrenzen;
                var plannerType = typeof(PvSystemBoundary).Assembly.GetType("PvSystemPlanning.AutomaticVsPlanner");
                Func<bool> isValid = () =>
                {
                    // the design's input as AutomaticVsFactory builds it, k1 from the settings
                    var dto = NewDto(model, area, 14, area.Data.PvModuleModel.MaxSystemspannung());
                    dto.Iec60364K1 = limits.GetIEC60364K1();
                    var planner = Activator.CreateInstance(plannerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { dto }, null);
                    return (bool)plannerType.GetMethod("IsWrModelValid").Invoke(planner, new object[] { wr });
                };

                Assert.True(isValid());
                limits.IstIEC60364_K1 = true;
                Assert.False(isValid());
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        private static AutomaticVsDTO NewDto(BravoMex.PV.Models.ProjectModel model, ModuleAreaModel area, int modules, double maxSystemVoltage)
        {
            var limits = model.AllInverterModel.Verschaltungsgrenzen;
            var pv = area.Data.PvModuleModel;
            var dto = new AutomaticVsDTO
            {
                AbsMaxFaktor = limits.AbsMaxDimFaktor.Value, RelMaxFaktor = limits.RelMaxDimFaktor.Value, AbsMinFaktor = limits.AbsMinDimFaktor.Value, RelMinFaktor = limits.RelMinDimFaktor.Value,
                AbsMaxIWr = limits.AbsMaxIwr.Value, RelMaxIWr = limits.RelMaxIwr.Value, AbsMaxMppUFaktor = limits.AbsMaxMppUFaktor.Value, RelMaxMppUFaktor = limits.RelMaxMppUFaktor.Value,
                AbsMinMppUFaktor = limits.AbsMinMppUFaktor.Value, RelMinMppUFaktor = limits.RelMinMppUFaktor.Value, VerschiebeFaktor = model.AcGridModel.Data.Verschiebefaktor.Value,
            };
            dto.Arealiste.Add(area.Data.Id, new Area
            {
                AreaId = area.Data.Id, Modulanzahl = modules, MaxSystemspannung = maxSystemVoltage, ErhoehungU0 = pv.ErhoehungU0(), NennleistungInKW = pv.NennleistungInKw(), SpannungImMpp = pv.SpannungImMpp(),
                StromImMpp = pv.StromImMpp(), StromKurzSchluss = pv.Strom_KurzSchluss(), PruefstellenResult = new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 },
            });
            return dto;
        }

        /// <summary>
        /// Of the tracker layouts holding the same number of modules the automatic design keeps the
        /// evenest (003 WrBerechnung.GroupValues by IndexObj.Diff, the distance of each tracker's
        /// modules from the mean per tracker), as the proposals' ranking by DiffMPP measures it:
        /// 11 modules of 400 W on an inverter of three equal trackers (3 to 5 in series, one string
        /// each) are proposed as 4 + 4 + 3 (distance 1.33 from the mean 3.67), not 5 + 3 + 3
        /// (2.67). The mean was taken as a whole number (3), so both came out at 2 and the
        /// lopsided layout, found first, was the only one proposed.
        /// </summary>
        [Fact]
        public void AutomaticDesignKeepsTheEvenestTrackerSplitOfAModuleCount()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                var pv = area.Data.PvModuleModel;
                var inverter = JsonConvert.DeserializeObject<ProductsPVInverter>(JsonConvert.SerializeObject(model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter));
                (inverter.MPPT1_NrOf, inverter.MPPT2_NrOf, inverter.MPPT1_MaxCurrent, inverter.MPPT1_MaxShortCircuitCurrent, inverter.MPPT1_MaxPower) = (3, 0, 15, 0, 3000);
                (inverter.MPPT1_U_MPP_Min, inverter.MPPT1_U_MPP_Max, inverter.MaxCurrentDC, inverter.MaxDC_Power) = (80, 200, 45, 6000);
                inverter.AC_PowerRating = inverter.MaxAC_Power = 4000;
                var limits = model.AllInverterModel.Verschaltungsgrenzen;
                var dto = NewDto(model, area, 11, pv.MaxSystemspannung());
                dto.Inverters = new List<ProductsPVInverter> { inverter };
                dto.AnzahlWrTypen = 1;
                dto.Schieflast = new SchieflastDTO { AllowedSchieflast = limits.Schieflast.Value, HasSchieflast = limits.IstSchieflast, DreiPhasigesNetz = model.AcGridModel.IsDreiPhasig };

                var proposals = new PvSystemBoundary(dto).AutomatischeVerschaltung(60, true).Result;

                var wr = Assert.Single(Assert.Single(proposals));
                Assert.Equal(new[] { 3, 4, 4 }, wr.Data.ListOfMppTrackers.Select(m => m.Data.Strings.NrOfModules).OrderBy(n => n));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The automatic optimizer design (AutomaticConfigurationZalbeRa, two modules per
        /// optimizer) splits an area of 30 modules over 2 strings of 15 (rule: at most 20 modules
        /// a string); the odd module of each string goes onto one more optimizer, which carries
        /// the 2 left over modules in series, as the branch adding to an existing tracker does
        /// (timesMax). The tracker holds all 30 modules (it took one module for the 2 left over:
        /// 29).
        /// </summary>
        [Fact]
        public void OptimizerDesignWiresTheOddModuleOfEveryString()
        {
            var method = typeof(AutomaticConfigurationZalbeRa).GetMethod("AddOptimizerStringAccordingToArea", BindingFlags.Static | BindingFlags.NonPublic);
            var area = new Area { AreaId = Guid.NewGuid(), Modulanzahl = 30, NennleistungInKW = 0.4 };
            var rule = new BravoMex.PV.Tools.InverterConfiguration.Validation.OptimizerRule { MinOptimizers = 1, MaxOptimizers = 25, MaxModules = 20, MaxPower = 100000 };
            var optimizer = new ProductsPowerOptimizer { RatedDCOutputPower = 1000 };
            var args = new object[] { new List<Area> { area }, 0, 0, 1000.0, rule, new WrModel(), false, optimizer, false, null, null, false, false, 2 };

            var mpp = (MPPTrackerConfiguration)method.Invoke(null, args);

            Assert.True((bool)args[8]);
            Assert.Equal(30, mpp.Data.Strings.NrOfModules);
        }

        /// <summary>
        /// The optimizer design's retry adding an area to a tracker (tryFindBestSetting) keeps to
        /// the rule: 10 more modules on a tracker whose string holds 15 would make 25 in series,
        /// above the rule's 20 a string, so the area is not added.
        /// </summary>
        [Fact]
        public void OptimizerDesignRetryDoesNotAddAStringAboveTheRulesMaximum()
        {
            var method = typeof(AutomaticConfigurationZalbeRa).GetMethod("AddOptimizerStringAccordingToArea", BindingFlags.Static | BindingFlags.NonPublic);
            var areas = new List<Area> { new Area { AreaId = Guid.NewGuid(), Modulanzahl = 15, NennleistungInKW = 0.4 }, new Area { AreaId = Guid.NewGuid(), Modulanzahl = 10, NennleistungInKW = 0.4 } };
            var rule = new BravoMex.PV.Tools.InverterConfiguration.Validation.OptimizerRule { MinOptimizers = 1, MaxOptimizers = 25, MaxModules = 20, MaxPower = 100000 };
            var optimizer = new ProductsPowerOptimizer { RatedDCOutputPower = 1000 };
            var wrModel = new WrModel();
            var first = new object[] { areas, 0, 0, 1000.0, rule, wrModel, true, optimizer, false, null, null, false, false, 1 };
            var mpp = (MPPTrackerConfiguration)method.Invoke(null, first);
            var retry = new object[] { areas, 1, 0, 1000.0, rule, wrModel, true, optimizer, false, mpp, null, true, false, 1 };

            method.Invoke(null, retry);

            Assert.False((bool)retry[8]);
            Assert.Equal(15, mpp.Data.Strings.NrOfModules);
        }

        /// <summary>
        /// The wiring table's list of string layouts for a tracker (005's ValidationMppTracker
        /// ValidCombinations) offers as design layouts only strings of at least the relative
        /// minimum in series, also on a free tracker: the default inverter's 90 V MPP minimum and a
        /// module of 29 V at the hot test point give 3 (absolute, -5 %) and 4 (relative) in series,
        /// so strings of 3 are tolerance layouts only (on a free tracker they were design layouts).
        /// </summary>
        [Fact]
        public void FreeTrackerListsNoDesignLayoutBelowTheRelativeMinimumInSeries()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;
                var wr = model.AllInverterModel.UsedInverters[0];
                var tracker = wr.Data.ListOfMppTrackers[1];
                tracker.Data.Strings.Clear();
                var testPoints = new Dictionary<Guid, PruefstellenResultsDTO> { { areas[0].Data.Id, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 29 } } };
                var check = new ValidationMppTracker(wr, tracker, areas, model, testPoints);
                var limits = check.Grenzen[areas[0].Data.Id];

                var design = check.ValidCombinations(false, areas[0].Data.Id).Skip(1).TakeWhile(x => !x.StartsWith("----")).ToList();

                Assert.Equal((3, 4), (limits.AbsMinInReihe, limits.RelMinInReihe));
                Assert.NotEmpty(design);
                Assert.All(design, x => Assert.True(int.Parse(x.Split(' ')[2]) >= limits.RelMinInReihe, x));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The automatic design pairs the module counts the inverters take to the total; two equal
        /// halves are a pair too: one inverter of 10 modules (and its multiple 20) gives 2 x 10 for
        /// 20 modules.
        /// </summary>
        [Fact]
        public void AutomaticDesignPairsTwoEqualHalves()
        {
            var plannerType = typeof(PvSystemBoundary).Assembly.GetType("PvSystemPlanning.AutomaticVsPlanner");
            var planner = Activator.CreateInstance(plannerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { new AutomaticVsDTO() }, null);
            plannerType.GetField("totalModuleCount", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(planner, 20);
            plannerType.GetField("distinctModuleCounts", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(planner, new List<int> { 0, 10, 20 });

            plannerType.GetMethod("FindMatchingModuleCounts", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(planner, null);

            Assert.Contains(10, (List<int>)plannerType.GetField("matchingModuleCounts", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(planner));
        }

        /// <summary>
        /// A fixed-voltage inverter's layouts are reduced to one per module total in blocks of
        /// 50000 (WrBerechnung.GroupValues); the layouts after the last full block are kept too:
        /// 50001 layouts of distinct totals stay 50001.
        /// </summary>
        [Fact]
        public void LayoutGroupingKeepsTheLayoutsAfterTheLastFullBlock()
        {
            var calculation = (WrBerechnung)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(WrBerechnung));
            var layouts = new List<IndexObj>();
            for (var sum = 0; sum <= 50000; sum++)
            {
                var layout = new IndexObj(0, 0);
                layout.Fill(new List<int>(), null, null, sum, System.Threading.CancellationToken.None);
                layouts.Add(layout);
            }
            typeof(WrBerechnung).GetField("_indexListe", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(calculation, layouts);
            typeof(WrBerechnung).GetField("_input", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(calculation, new AutomaticVsDTO());

            typeof(WrBerechnung).GetMethod("GroupValues", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(calculation, null);

            Assert.Equal(50001, calculation.GetPossibleModulNumbers(0).Count);
        }
    }
}
