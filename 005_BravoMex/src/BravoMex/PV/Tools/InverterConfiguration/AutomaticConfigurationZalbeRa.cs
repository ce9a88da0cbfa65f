namespace BravoMex.PV.Tools.InverterConfiguration
{
  using QuareTix.Common.Logger;
  using InverterLimitValidation;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using BravoMex.PV.Models;
  using BravoMex.PV.Tools.InverterConfiguration.Validation;

  /// <summary>
  /// The automatic configuration.
  /// </summary>
  public class AutomaticConfigurationZalbeRa
  {
    /// <summary>
    /// _powerOptimizerCompany
    /// </summary>
    private readonly string _powerOptimizerCompany = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa.ToString();

    /// <summary>
    /// The project model.
    /// </summary>
    private readonly ProjectModel _projectModel;

    /// <summary>
    /// The EES logger.
    /// </summary>
    private readonly IAlsavexLogger _alsavexLogger;

    /// <summary>
    /// Gets the minimum absolute power factor.
    /// </summary>
    private double _absMinDimFaktor => this.GetVerschaltungsgrenzenForProject().AbsMinDimFaktor.Value;

    /// <summary>
    /// Gets the power of the U0 pruefstelle.
    /// </summary>
    private double _u0TestPruefstellePower => this.GetVerschaltungsgrenzenForProject().TleerU.Value;

    /// <summary>
    /// Gets the umax mpp pruefstelle.
    /// </summary>
    private double _umaxMppPruefstelle => this.GetVerschaltungsgrenzenForProject().TmaxMppU.Value;

    /// <summary>
    /// Gets the umin mpp pruefstelle.
    /// </summary>
    private double _uminMppTestPruefstelle => this.GetVerschaltungsgrenzenForProject().TminMppU.Value;

    /// <summary>
    /// Initializes a new instance of the <see cref="AutomaticConfigurationZalbeRa"/> class.
    /// </summary>
    /// <param name="projectModel">
    /// The project model.
    /// </param>
    public AutomaticConfigurationZalbeRa(ProjectModel projectModel)
    {
      // Every later project read goes through this reference: the limit properties, the country
      // and grid phase lookups, and the project handed to validation.
      this._projectModel = projectModel;
      // The logger is only written by the catch in GetAutomaticPvSystemZalbeRa.
      this._alsavexLogger = AlsavexLoggingConfiguration.GetLogger<AutomaticConfigurationZalbeRa>();
    }

    /// <summary>
    /// The get verschaltungsgrenzen for project.
    /// </summary>
    /// <returns>
    /// The <see cref="VerschaltungsGrenzen"/>.
    /// </returns>
    private VerschaltungsGrenzen GetVerschaltungsgrenzenForProject()
    {
      // Read fresh on every call, so each limit property (the absolute minimum factor and the
      // three test-point values) reflects the project's current connection limits rather than a
      // value cached at construction.
      return this._projectModel.AllInverterModel.Verschaltungsgrenzen;
    }

    /// <summary>
    /// Erstelle die liste für den pv-anlage für den inverter interface.
    /// </summary>
    /// <param name="m">
    /// The m.
    /// </param>
    /// <returns>
    /// The <see cref="IList"/>.
    /// </returns>
    private List<Area> CreateAreaListForInverterInterface(ModuleAreaList m)
    {
      // One Area per module area, in the list's order; later code works on these copies rather
      // than on the ModuleAreaModel objects, and may temporarily change their Modulanzahl.
      List<Area> areas = new List<Area>();
      foreach (ModuleAreaModel area in m)
      {
        // UsedModulAnzahl supplies the count, the electrical values come from the area's PV
        // module, and the test-point voltages are computed from the module's product data.
        // StromKurzSchluss is not set here, so the fake areas built later copy whatever value Area
        // starts with.
        Area areaListItem = new Area
        {
          AreaId = area.Data.Id,
          ErhoehungU0 = area.Data.PvModuleModel.ErhoehungU0(),
          MaxSystemspannung = area.Data.PvModuleModel.MaxSystemspannung(),
          Modulanzahl = area.UsedModulAnzahl,
          NennleistungInKW = area.Data.PvModuleModel.NennleistungInKw(),
          SpannungImMpp = area.Data.PvModuleModel.SpannungImMpp(),
          StromImMpp = area.Data.PvModuleModel.StromImMpp(),
          PruefstellenResult = this.GetPruefstellenResultsFromModule(area.Data.PvModuleModel.Data)
        };

        areas.Add(areaListItem);
      }

      return areas;
    }

    /// <summary>
    /// The get pruefstellen results from module.
    /// </summary>
    /// <param name="m">
    /// The m.
    /// </param>
    /// <returns>
    /// The <see cref="PruefstellenResultsDTO"/>.
    /// </returns>
    private PruefstellenResultsDTO GetPruefstellenResultsFromModule(ProductsPVModule m)
    {
      // Each voltage is shifted linearly away from its reference of 25: the voltage coefficient
      // divided by 1000, times (limit value minus 25). Example: OpenCircuitVoltage 40,
      // VoltageCoefficient -120 and a U0 limit value of -10 give 40 + (-0.12 × -35) = 44.2. UMax
      // and UMin apply the same shift to the MPP voltage, using the max and min MPP limit values.
      PruefstellenResultsDTO pruefstellenResults = new PruefstellenResultsDTO
      {
        U0 = m.OpenCircuitVoltage + (m.VoltageCoefficient / 1000.0 * (this._u0TestPruefstellePower - 25)),
        UMax = m.MPP_Voltage + ((m.VoltageCoefficient / 1000) * (this._umaxMppPruefstelle - 25)),
        UMin = m.MPP_Voltage + ((m.VoltageCoefficient / 1000) * (this._uminMppTestPruefstelle - 25)),
      };
      return pruefstellenResults;
    }

    /// <summary>
    /// Berechne den dimensionierungsfaktor für speziell für den pv-anlage für den inverter interface.
    /// </summary>
    /// <param name="m">
    /// The m.
    /// </param>
    /// <returns>
    /// The <see cref="double"/>.
    /// </returns>
    private double CalculateDimensioningFactorForInverterInterface(WrModel m)
    {
      // The inverter's maximum dimensioning factor as InverterLimitValidator computes it;
      // GetBestInverter multiplies it by its dimensioningFactor argument to get the upper bound.
      return InverterLimitValidator.GetMaxFactor(m);
    }

    /// <summary>
    /// Es wird die automatische PV-Anlage berechnet.
    /// </summary>
    /// <param name="inverters">
    /// Anfängliche Inverter. Die ersten hier einzusetzenden Wechselrichter. (Anderen werden nicht vorgeschlagen, sind aber im Such-Algorithmus vorhanden.).
    /// </param>
    /// <param name="powerOptimizers">
    /// The power Optimizers.
    /// </param>
    /// <param name="moduleAreaList">
    /// Modul Bereich.
    /// </param>
    /// <param name="data">
    /// The automatic configuration data.
    /// </param>
    /// <returns>
    /// The <see cref="AutomaticPVSystemWithValidation"/>.
    /// </returns>
    public AutomaticPVSystemWithValidation GetAutomaticPvSystemZalbeRa(
      List<ProductsPVInverter> inverters,
      List<ProductsPowerOptimizer> powerOptimizers,
      ModuleAreaList moduleAreaList,
      AutomaticVsDTO data,
      ProductsPVModule productsPvModule,
      List<int> preferredStringLengths = null,
      int nrOfModulesPerPowerOptimizer = 1)
    {
      // Everything below runs inside one try, so an exception from a lookup, the string builder or
      // validation ends in the catch and a null result.
      try
      {
        // Sorted by ascending rated DC output power, so GetPowerOptimizerWrModel tries the
        // smallest optimizer first and returns on the first one that validates.
        powerOptimizers = powerOptimizers.OrderBy(x => x.RatedDCOutputPower).ToList();
        List<Area> areas = this.CreateAreaListForInverterInterface(moduleAreaList);
        string country = this._projectModel.MeteoModel.Data.ClimateLocationModel.Data.Country;
        // Only the codes at, ch, it and fr map to other countries; any other value, including
        // null, leaves Germany, whose name is then matched as a category name prefix.
        string installCountry = "Germany";
        if (country == "at")
        {
          installCountry = "Austria";
        }
        else if (country == "ch")
        {
          installCountry = "Switzerland";
        }
        else if (country == "it")
        {
          installCountry = "Italy";
        }
        else if (country == "fr")
        {
          installCountry = "France";
        }

        bool onePhase = this._projectModel.AcGridModel.IsEinPhasig;

        // && binds tighter than ||, so every category whose name starts with Default is taken. A
        // country category is taken on a multi-phase grid, and on a one-phase grid only when its
        // name contains 1P or Default.
        List<Category> categories = ZalbeRaRules.Get.Categories.Where(x => x.Name.StartsWith("Default") || x.Name.StartsWith(installCountry) && (!onePhase || x.Name.Contains("1P") || x.Name.Contains("Default"))).ToList();

        // Inverters listed in any selected category form the first group and all others the
        // second; the two passes of the loop below search these groups in that order.
        List<ProductsPVInverter> inverterWith1PList = inverters.Where(x => categories.Any(y => y.Inverters.Any(z => z.Item1.Equals(x.Id)))).ToList();
        List<ProductsPVInverter> inverterWith3PList = inverters.Where(x => !inverterWith1PList.Contains(x)).ToList();

        // Shared across both passes and the per-area search; it ends up holding the selection from
        // the last area processed, which the completeness repair uses to look up optimizer rules.
        InverterSelection bestInverterSelection = null;

        // Two passes, one per group. Decrementing inverter1p3p inside the loop makes the
        // for-increment repeat the same pass with a shortened group.
        for (int inverter1p3p = 0; inverter1p3p < 2; inverter1p3p++)
        {
          // A fresh copy of the group each attempt, so an inverter removed from inverterWith1PList
          // or inverterWith3PList after a failed attempt is gone on the next attempt.
          inverters = new List<ProductsPVInverter>();
          inverters.AddRange(inverter1p3p == 0 ? inverterWith1PList : inverterWith3PList);
          // Results of this attempt: AutomaticPvSystem and ValidationWrs are parallel lists, and
          // every add and remove below keeps them at the same index.
          AutomaticPVSystemWithValidation wrModels = new AutomaticPVSystemWithValidation();

          // Total nominal power in kW; e.g. areas of 20 × 0.4 and 10 × 0.3 give 11.
          double allAreaPower = areas.Sum(x => x.NennleistungInKW * x.Modulanzahl);

          List<InverterSelection> inverterSelections = this.GetBestInverter(inverters, allAreaPower, 1.0, 1.0);

          // First try, one inverter carrying all areas: the first selection whose layout validates
          // is returned at once, without the merge, connected-area or allowed-count steps further
          // down.
          foreach (InverterSelection inverterSelection in inverterSelections)
          {
            if (inverterSelection.Success)
            {
              WrModelWithValidation wrModelWithValidation = this.GetPowerOptimizerWrModel(powerOptimizers, inverterSelection, areas, 1, productsPvModule, preferredStringLengths, nrOfModulesPerPowerOptimizer);
              if (wrModelWithValidation is not null)
              {
                wrModels.AutomaticPvSystem.Add(wrModelWithValidation.WrModel);
                wrModels.ValidationWrs.Add(wrModelWithValidation.ValidationWr);

                return wrModels;
              }
            }
          }

          // Fallback: each area gets its own inverter type, and the area is split into as many
          // chunks as that inverter needs.
          foreach (Area area in areas)
          {
            bool inverterSelectionFound = false;
            int sections = 1;
            double dimensioningFactor = 1.0;
            double variationVariable = 1.0;
            // Each failed round raises sections by one, so the 30 rounds try 1 to 30 sections.
            for (int loop = 0; !inverterSelectionFound && loop < 30; loop++)
            {
              // Power is taken for one chunk plus one module; e.g. 45 modules give n = 46, 23 and
              // 16 for 1, 2 and 3 sections.
              int n = (area.Modulanzahl / sections) + 1;
              inverterSelections = this.GetBestInverter(inverters, area.NennleistungInKW * n, dimensioningFactor, variationVariable);
              // Only the top-ranked selection is used; an empty list makes it null and the round
              // counts as failed.
              bestInverterSelection = (inverterSelections is not null) && (inverterSelections.Count > 0) ? inverterSelections?.FirstOrDefault() : null;
              inverterSelectionFound = bestInverterSelection?.Success == true;

              if (!inverterSelectionFound)
              {
                sections++;
              }

              if (sections > 100)
              {
                sections = 1;
                dimensioningFactor += 0.1;
                variationVariable -= 0.1;
              }
            }

            // An area with no fitting inverter after the 30 rounds adds nothing here; if other
            // models exist, its modules are handled by the completeness check below.
            if (inverterSelectionFound)
            {
              //Teile die Anzahl der Module des Bereiches in so viele gleich große Bereiche, wie es die maximale Anzahl an Modulen auf dem Wechselrichter zulässt.
              List<int> areasModulCount = new List<int>();
              if (sections > 1)
              {
                // Chunk size is Modulanzahl divided by sections, rounded up. Example: 45 modules
                // in 4 sections give 12, and the loop yields 12, 12, 12, 9; 9 modules in 4
                // sections give 3, 3, 3, so there can be fewer chunks than sections.
                int moduleCount = area.Modulanzahl / sections;

                if ((area.Modulanzahl % sections) != 0)
                {
                  moduleCount += 1;
                }

                int restModulecount = area.Modulanzahl;

                // The last chunk shrinks to the remainder, so the chunks add up to Modulanzahl.
                while (restModulecount > 0)
                {
                  areasModulCount.Add(moduleCount);
                  restModulecount -= moduleCount;

                  if (restModulecount < moduleCount)
                  {
                    moduleCount = restModulecount;
                  }
                }
              }
              else
              {
                areasModulCount.Add(area.Modulanzahl);
              }

              // Equal chunks become one WrModel whose Quantity is the chunk count, built from a
              // copy of the area holding one chunk; e.g. 3, 3, 3 gives one model of 3 modules with
              // quantity 3.
              if (areasModulCount.All(x => x == areasModulCount[0]))
              {
                Area fakeArea = new Area
                {
                  AreaId = area.AreaId,
                  ErhoehungU0 = area.ErhoehungU0,
                  MaxSystemspannung = area.MaxSystemspannung,
                  NennleistungInKW = area.NennleistungInKW,
                  SpannungImMpp = area.SpannungImMpp,
                  StromImMpp = area.StromImMpp,
                  StromKurzSchluss = area.StromKurzSchluss,
                  PruefstellenResult = area.PruefstellenResult,
                  Modulanzahl = areasModulCount[0]
                };
                // The collection expression passes a single-area list, so multipleAreas is false
                // inside GetPowerOptimizerWrModel.
                WrModelWithValidation wrModelWithValidation = this.GetPowerOptimizerWrModel(powerOptimizers, bestInverterSelection, [fakeArea], areasModulCount.Count, productsPvModule, preferredStringLengths, nrOfModulesPerPowerOptimizer);
                if (wrModelWithValidation is not null)
                {
                  wrModels.AutomaticPvSystem.Add(wrModelWithValidation.WrModel);
                  wrModels.ValidationWrs.Add(wrModelWithValidation.ValidationWr);
                }
              }
              else
              {
                // Unequal chunks get one WrModel of quantity 1 each; e.g. 12, 12, 12, 9 yields
                // four models, which the merge step folds together where IsWrModelTheSame finds
                // them equal.
                for (int i = 0; i < areasModulCount.Count; i++)
                {
                  Area fakeArea = new Area
                  {
                    AreaId = area.AreaId,
                    ErhoehungU0 = area.ErhoehungU0,
                    MaxSystemspannung = area.MaxSystemspannung,
                    NennleistungInKW = area.NennleistungInKW,
                    SpannungImMpp = area.SpannungImMpp,
                    StromImMpp = area.StromImMpp,
                    StromKurzSchluss = area.StromKurzSchluss,
                    PruefstellenResult = area.PruefstellenResult,
                    Modulanzahl = areasModulCount[i]
                  };
                  // A null result drops this chunk without notice; the shortfall shows up in the
                  // module count comparison below.
                  WrModelWithValidation wrModelWithValidation = this.GetPowerOptimizerWrModel(powerOptimizers, bestInverterSelection, [fakeArea], 1, productsPvModule, preferredStringLengths, nrOfModulesPerPowerOptimizer);
                  if (wrModelWithValidation is not null)
                  {
                    wrModels.AutomaticPvSystem.Add(wrModelWithValidation.WrModel);
                    wrModels.ValidationWrs.Add(wrModelWithValidation.ValidationWr);
                  }
                }
              }
            }
          }

          if (wrModels.AutomaticPvSystem.Count > 0)
          {
            // If the last area found no inverter, the first model's inverter stands in, so the
            // rule lookup in the repair loop has an inverter id.
            if (bestInverterSelection is null && wrModels.AutomaticPvSystem.Count > 0)
            {
              bestInverterSelection = new InverterSelection
              {
                Inverter = wrModels.AutomaticPvSystem[0].Data.Inverter.Data.DbInverter
              };
            }

            // Placed modules count each model's modules times its Quantity; e.g. a 3-module model
            // with quantity 3 counts 9.
            int modulesOnInverter = wrModels.AutomaticPvSystem.Sum(x => x.Modulanzahl * x.Data.Quantity);
            int areaModuleCount = areas.Sum(x => x.Modulanzahl);

            //Check whether all modules added
            if (modulesOnInverter != areaModuleCount)
            {
              // Per area, the modules on models listing that area as connected are summed and
              // compared with Modulanzahl; a mismatch triggers a repair for that area.
              for (int index = 0; index < areas.Count; index++)
              {
                Area area = areas[index];

                bool success = false;

                int moreModulesOnInverter = wrModels.AutomaticPvSystem.Where(x => x.ConnectedModulAreaIDs.Contains(area.AreaId)).Sum(x => x.Modulanzahl);
                if (moreModulesOnInverter != area.Modulanzahl)
                {
                  ProjectModel m = this.CalculationProject();
                  // The target is the model with the smallest dimensioning factor, found through
                  // the shared index of the two parallel lists.
                  double minDimFac = wrModels.ValidationWrs.Min(x => x.Dimensionierungsfaktor(m));

                  //Hier nehme ich die [0] da alle min. gleich sind
                  ValidationWr validationWrMinDimFac = wrModels.ValidationWrs.FirstOrDefault(x => x.Dimensionierungsfaktor(m) == minDimFac);
                  int indexOfMinDimFac = wrModels.ValidationWrs.IndexOf(validationWrMinDimFac);
                  WrModel selectedWrModel = wrModels.AutomaticPvSystem[indexOfMinDimFac];
                  // Trackers are tried in order; on each, the area's modules are added with p set
                  // to the index of the string with the fewest modules, using that tracker's first
                  // optimizer and its rule with the chosen inverter. The first success replaces
                  // the tracker in place and ends the loop.
                  foreach (MPPTrackerConfiguration mppTracker in selectedWrModel.Data.ListOfMppTrackers)
                  {
                    int minStrings = mppTracker.Data.Strings.Min(x => x.AnzahlModule);
                    SingleConfiguration stringWithSmallestModuleCount = mppTracker.Data.Strings.FirstOrDefault(x => x.AnzahlModule == minStrings);
                    int indexOfStringWithSmallestModuleCount = mppTracker.Data.Strings.IndexOf(stringWithSmallestModuleCount);
                    ProductsPowerOptimizer powerOptimizer = mppTracker.Data.Strings[0].Data.PowerOptimizer.ProductPowerOptimizer;
                    double maxPower = powerOptimizer.RatedDCOutputPower;
                    SEError seError = SEError.Ok;
                    ProductsPowerOptimizer rulePowerOptimizer = new ProductsPowerOptimizer();
                    OptimizerRule rule = ZalbeRaRules.Get.GetRule(bestInverterSelection.Inverter.Id, [powerOptimizer], ref seError, ref rulePowerOptimizer);
                    // tryFindBestSetting is true here, so the new string is accepted only if,
                    // together with the tracker's last string, it stays within the rule's
                    // optimizer and module maxima.
                    MPPTrackerConfiguration newMpp = AddOptimizerStringAccordingToArea(areas, index, ref indexOfStringWithSmallestModuleCount, maxPower, rule, selectedWrModel, true, powerOptimizer, ref success, mppTracker, ref preferredStringLengths, true, false, nrOfModulesPerPowerOptimizer: nrOfModulesPerPowerOptimizer);

                    if (success)
                    {
                      selectedWrModel.Data.ListOfMppTrackers[selectedWrModel.Data.ListOfMppTrackers.IndexOf(mppTracker)] = newMpp;
                      break;
                    }
                  }

                  // One area that fits on no tracker makes the whole method return null at once,
                  // without trying further passes.
                  if (!success)
                  {
                    return null;
                  }
                }
              }
            }

            //Merge WrModels with same configuration.
            if (wrModels.AutomaticPvSystem.Count > 1)
            {
              // Pairwise merge: a later identical model adds its Quantity to the earlier one and
              // is removed from both parallel lists at the same index; j steps back because the
              // removal shifts the next model into slot j.
              for (int i = 0; i < wrModels.AutomaticPvSystem.Count - 1; i++)
              {
                WrModel wr1 = wrModels.AutomaticPvSystem[i];
                for (int j = i + 1; j < wrModels.AutomaticPvSystem.Count; j++)
                {
                  if (i != j)
                  {
                    WrModel wr2 = wrModels.AutomaticPvSystem[j];
                    if (this.IsWrModelTheSame(wr1, wr2))
                    {
                      wr1.Data.Quantity += wr2.Data.Quantity;
                      int itemIndex = wrModels.AutomaticPvSystem.IndexOf(wr2);
                      wrModels.AutomaticPvSystem.Remove(wr2);
                      wrModels.ValidationWrs.RemoveAt(itemIndex);
                      j--;
                    }
                  }
                }
              }
            }

            if (wrModels.AutomaticPvSystem.Count > 0)
            {
              // Test-point voltages keyed by AreaId for the error check; Dictionary.Add throws on
              // a repeated AreaId, which the catch turns into a null result.
              Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResults = [];
              foreach (Area area in areas)
              {
                pruefstellenResults.Add(area.AreaId, area.PruefstellenResult);
              }

              // Every model is marked as connected to every area before validation.
              foreach (WrModel wr in wrModels.AutomaticPvSystem)
              {
                foreach (Area area in areas)
                {
                  wr.AddConnectedModulAreaID(area.AreaId);
                }
              }

              bool errorOccured = false;

              {
                //Check that the quantity of each inverter is a multiple of its allowed count.
                foreach (System.Guid inverterGuid in (from x in wrModels.AutomaticPvSystem select x.Data.Inverter.Data.DbInverter.Id).Distinct())
                {
                  // Sums the Quantity of all models using this inverter; the total must be a
                  // multiple of the rule's allowed count. Example: quantities 2 and 1 with an
                  // allowed count of 2 give 3 % 2 = 1, so the inverter is dropped and the pass
                  // repeated. An allowed count of 0 throws DivideByZeroException, ending in the
                  // catch.
                  int modulesOnThisInverterRow = wrModels.AutomaticPvSystem.Sum(x => x.Data.Inverter.Data.DbInverter.Id == inverterGuid ? x.Data.Quantity : 0);
                  int allowedCountOfThisInverter = ZalbeRaRules.Get.GetAllowedInverterCount(inverterGuid);
                  if ((modulesOnThisInverterRow % allowedCountOfThisInverter) != 0)
                  {
                    errorOccured = true;
                    if (inverter1p3p == 0)
                    {
                      inverterWith1PList.Remove(inverterWith1PList.FirstOrDefault(x => x.Id == inverterGuid));
                    }

                    if (inverter1p3p == 1)
                    {
                      inverterWith3PList.Remove(inverterWith3PList.FirstOrDefault(x => x.Id == inverterGuid));
                    }

                    // Cancels the for-increment so the same group is searched again without the
                    // removed inverter; break skips the remaining inverters of this attempt.
                    inverter1p3p--;
                    break;
                  }
                }

                // A result is returned only when no ValidationWr reports an error and every
                // inverter count passed; otherwise the loop moves on to the retry or the next
                // pass.
                if ((!wrModels.ValidationWrs.Select(errors => errors.ErrorStrings(this._projectModel, pruefstellenResults, "")).ToList().Any(x => x.Count > 0)) && !errorOccured)
                {
                  return wrModels;
                }
              }
            }
          }
        }

        // Neither group produced a layout without errors.
        return null;
      }
      catch (Exception)
      {
        // Only this fixed message is logged and the exception itself is discarded; callers get
        // null, the same as for no result.
        this._alsavexLogger.Error("Z10010InverterSelection");
        return null;
      }
    }

    /// <summary>
    /// Ermittle anhand der Verschaltungsgrenzen die Verschaltung der Module auf die blockgrößen.
    /// Nutze dabei automatisch die Verkipfung bzw. die maximalen Mpp Tracker des WR.
    /// </summary>
    /// <param name="m">
    /// Die Liste mit den Bereichen der Anlage. (Wird übergeben, evtl um Dachflächen zunächst zu prüfen und erst später auf die ModulAreas zu splitten).
    /// </param>
    /// <param name="o">
    /// Der WR der in der Anlage eingebaut wird.
    /// </param>
    /// <param name="p">
    /// Die Leistungsoptimierer.
    /// </param>
    /// <returns>
    /// The <see cref="WrModel"/>.
    /// </returns>
    private WrModelWithValidation GetPowerOptimizerWrModel(
      List<ProductsPowerOptimizer> p,
      InverterSelection o,
      List<Area> m,
      int nmbOfPowerOptimizerBlocks,
      ProductsPVModule productsPvModule,
      List<int> preferredStringLengths = null,
      int nrOfModulesPerPowerOptimizer = 1)
    {
      // Optimizers are tried in the given order; the first one with a rule for the inverter and a
      // layout without validation errors wins.
      foreach (ProductsPowerOptimizer powerOptimizer in p)
      {
        SEError seError = SEError.Ok;
        ProductsPowerOptimizer powerOptimizer3 = new ProductsPowerOptimizer();
        // A null rule skips this optimizer.
        OptimizerRule rule = ZalbeRaRules.Get.GetRule(o.Inverter.Id, [powerOptimizer], ref seError, ref powerOptimizer3);

        if (rule is not null)
        {
          double maxPower = powerOptimizer.RatedDCOutputPower;
          WrModel wrModel = new WrModel();
          wrModel.Data.Inverter = new InverterWrapper(o.Inverter);
          // Quantity is the number of identical blocks this model stands for, e.g. 3 for three
          // equal chunks.
          wrModel.Data.Quantity = nmbOfPowerOptimizerBlocks;
          wrModel.Data.PowerOptimizerCompany = new Guid(this._powerOptimizerCompany);
          bool multipleAreas = m.Count > 1;

          // All areas are stacked onto this one tracker: each call receives the tracker returned
          // by the previous one, and indexForOptimizerCount, passed by ref, advances by one for
          // each string placed.
          MPPTrackerConfiguration mppTracker = null;
          // One success flag per area; passing successMppAdd[mA] by ref lets the string builder
          // write straight into the array slot.
          bool[] successMppAdd = new bool[m.Count];
          int indexForOptimizerCount = 0;
          for (int mA = 0; mA < m.Count; mA++)
          {
            if (m.Count > mA)
            {
              mppTracker = AddOptimizerStringAccordingToArea(m, mA, ref indexForOptimizerCount, maxPower, rule, wrModel, multipleAreas, powerOptimizer, ref successMppAdd[mA], mppTracker, ref preferredStringLengths, nrOfModulesPerPowerOptimizer: nrOfModulesPerPowerOptimizer);
            }
          }

          //kann nicht hinzugefügt werden??
          if (successMppAdd.All(x => x == false))
          {
            // If no area could be placed, area 0 alone is retried with tryFindBestSetting and
            // ignoreDim, which lifts the rule's minimum optimizer count.
            int mA;
            mA = 0;
            {
              mppTracker = AddOptimizerStringAccordingToArea(m, mA, ref indexForOptimizerCount, maxPower, rule, wrModel, multipleAreas, powerOptimizer, ref successMppAdd[mA], mppTracker, ref preferredStringLengths, tryFindBestSetting: true, ignoreDim: true, nrOfModulesPerPowerOptimizer: nrOfModulesPerPowerOptimizer);
            }
          }

          // Areas still unplaced are appended to the existing tracker, each time with p pointing
          // at its string with the fewest modules and the rule maxima checked against the
          // tracker's last string.
          if (successMppAdd.Any(x => x == false) && mppTracker is not null)
          {
            //füge die anderen strings der trackers hinzu.
            for (int i = 0; i < successMppAdd.Length; i++)
            {
              if (!successMppAdd[i])
              {
                int minStrings = mppTracker.Data.Strings.Min(x => x.AnzahlModule);
                SingleConfiguration stringWithSmallestModuleCount = mppTracker.Data.Strings.FirstOrDefault(x => x.AnzahlModule == minStrings);
                int indexOfStringWithSmallestModuleCount = mppTracker.Data.Strings.IndexOf(stringWithSmallestModuleCount);
                mppTracker = AddOptimizerStringAccordingToArea(m, i, ref indexOfStringWithSmallestModuleCount, maxPower, rule, wrModel, multipleAreas, powerOptimizer, ref successMppAdd[i], mppTracker, ref preferredStringLengths, tryFindBestSetting: true, ignoreDim: false, nrOfModulesPerPowerOptimizer: nrOfModulesPerPowerOptimizer);
              }
            }
          }

          // The model is only completed when every area was placed.
          if (!successMppAdd.Any(x => x == false))
          {
            // Not in series: identical strings are combined. In series: each string with a count
            // above 1 is cut to 1 and copies are added, numbered after the current last string,
            // each with a fresh optimizer copying the first string's optimizer counts; the copies
            // have a count of 1, so the growing loop bound does not split them again.
            if (!mppTracker.Data.Strings.StringsInSeries)
            {
              //Gleiche hinzufügen und eventuell Anzeige überarbeiten.
              mppTracker.Data.Strings.GleicheStraengeZusammenfassen();
            }
            else
            {
              //In diesem fall die Strings aufteilen, der letzte String enthält natürlich die Anzahl an modulen die von areaModule[x]ds Modulen übrigbleiben.
              for (int stringIndex = 0; stringIndex < mppTracker.Data.Strings.Count; stringIndex++)
              {
                SingleConfiguration selectedString = mppTracker.Data.Strings[stringIndex];

                if (selectedString.Data.Strings > 1)
                {
                  int anzahlStraenge = selectedString.Data.Strings;

                  //Dies muss getan werden wenn man an einem mpp tracker zwei gleich lange aber verschieden lange strings (mit verwendung von inSeries) hat.
                  selectedString.Data.Strings = 1;
                  for (int i = 1; i < anzahlStraenge; i++)
                  {
                    //Die Strings sind jetzt getrennt, später werden sie wieder zusammengefügt, dann ist aber die anzahl der strings erhöht.
                    SingleConfiguration inSeriesString = new SingleConfiguration(1, selectedString.Data.NumberInSeries, selectedString.Data.ModuleAreaID, mppTracker.MppTrackerId, mppTracker.InverterConfigurationGuid, mppTracker.Data.Strings.Last().Data.StrangNr + 1, true);

                    inSeriesString.Data.PowerOptimizer = new PowerOptimizer(mppTracker.Data.Strings[0].Data.PowerOptimizer.Data.Strings, mppTracker.Data.Strings[0].Data.PowerOptimizer.Data.NumberInSeries, selectedString.Data.ModuleAreaID, mppTracker.MppTrackerId, mppTracker.InverterConfigurationGuid, 1)
                    {
                      ProductPowerOptimizer = powerOptimizer
                    };

                    mppTracker.Data.Strings.Add(inSeriesString);
                  }
                }
              }
            }

            wrModel.Data.ListOfMppTrackers.Add(mppTracker);

            wrModel.AdaptMPPs();
            ModuleAreaList module = [];
            // Validation needs ModuleAreaModel objects, so each Area becomes one whose direct
            // module count is the Area's (possibly chunked) count and whose PV module is
            // productsPvModule with PowerOptimizer set to null.
            module.AddRange(m.Select(x =>
            {
              ModuleAreaModel moduleArea = new ModuleAreaModel(x.AreaId, x.AreaId.ToString());
              moduleArea.Data.ModulanzahlDirekteEingabe.Value = x.Modulanzahl;
              moduleArea.Data.PvModuleModel.Data = productsPvModule;
              moduleArea.Data.PvModuleModel.Data.PowerOptimizer = null;
              return moduleArea;
            }).ToList());

            ProjectModel calcModel = this.CalculationProject();
            Dictionary<Guid, PruefstellenResultsDTO> pruefstellenResults = [];

            // Keyed by AreaId; a repeated id makes Add throw.
            foreach (Area area in m)
            {
              pruefstellenResults.Add(area.AreaId, area.PruefstellenResult);
            }
            ValidationWr validatedWr = ValidationFactory.GetValidationWr(wrModel, module, calcModel);

            List<InverterError> errorStrings = validatedWr.ErrorStrings(calcModel, pruefstellenResults, "");
            ValidationMPPList validationErrors = validatedWr.MppValidListe(calcModel, pruefstellenResults);
            MppErrors mppErrorStrings = validationErrors.ErrorStrings();
            // Both the inverter-level errors and the MPP-tracker errors must be empty; otherwise
            // the next optimizer is tried.
            if (errorStrings.Count <= 0 && mppErrorStrings.Count <= 0)
            {
              return new WrModelWithValidation
              {
                WrModel = wrModel,
                ValidationWr = validatedWr,
              };
            }
          }
        }
      }

      // No optimizer produced an error-free model, or every rule lookup returned null.
      return null;
    }

    /// <summary>
    /// The add optimizer string according to area.
    /// </summary>
    /// <param name="m">
    /// The m.
    /// </param>
    /// <param name="indexArea">
    /// The index area.
    /// </param>
    /// <param name="p">
    /// The p.
    /// </param>
    /// <param name="maxPower">
    /// The max power.
    /// </param>
    /// <param name="rule">
    /// The rule.
    /// </param>
    /// <param name="wrModel">
    /// The wr model.
    /// </param>
    /// <param name="moreThenOneModuleArea">
    /// The more then one module area.
    /// </param>
    /// <param name="powerOptimizer">
    /// The power optimizer.
    /// </param>
    /// <param name="success">
    /// The success.
    /// </param>
    /// <param name="newMpp">
    /// The new mpp.
    /// </param>
    /// <param name="preferredStringLengths">
    /// The preferred String Lengths.
    /// </param>
    /// <param name="tryFindBestSetting">
    /// The try Find Best Setting.
    /// </param>
    /// <param name="ignoreDim">
    /// The ignore dim.
    /// </param>
    /// <param name="nrOfModulesPerPowerOptimizer">
    /// The nr of modules per power optimizer.
    /// </param>
    /// <returns>
    /// The <see cref="MPPTrackerConfiguration"/>.
    /// </returns>
    private static MPPTrackerConfiguration AddOptimizerStringAccordingToArea(List<Area> m, int indexArea, ref int p, double maxPower, OptimizerRule rule, WrModel wrModel, bool moreThenOneModuleArea, ProductsPowerOptimizer powerOptimizer, ref bool success, MPPTrackerConfiguration newMpp, ref List<int> preferredStringLengths, bool tryFindBestSetting = false, bool ignoreDim = false, int nrOfModulesPerPowerOptimizer = 1)
    {
      // Places the modules of m[indexArea] as optimizer strings. newMpp is the tracker being built
      // (null creates one), p is the string slot that receives the optimizer product and is
      // advanced afterwards, and success is only ever set to true, except where the string fails
      // the maxima check and it is cleared.
      Area area = m[indexArea];

      // An optimizer's rated power must exceed the power of the modules it carries: e.g. a 0.4 kW
      // module with 2 modules per optimizer needs maxPower above 800. Otherwise the tracker comes
      // back unchanged and success is left as it was.
      if (area.NennleistungInKW * 1000 * nrOfModulesPerPowerOptimizer < maxPower)
      {
        int moduleCount = area.Modulanzahl;
        // Integer division, so with 2 modules per optimizer, 21 modules give 10 optimizers.
        int numberOfOptimizers = moduleCount / nrOfModulesPerPowerOptimizer;
        if (preferredStringLengths is not null && preferredStringLengths.Count > 0)
        {
          foreach (int preferredLength in preferredStringLengths)
          {
            int remainder = moduleCount % preferredLength;
          }
        }

        // Below the rule's minimum optimizer count for this module power the area is skipped,
        // unless tryFindBestSetting or ignoreDim is set.
        if (numberOfOptimizers >= rule.GetMinOptimizers(area.NennleistungInKW) || tryFindBestSetting || ignoreDim)
        {
          int timesMax = 1;
          int numberOfModules = 1;
          //Wenn das Produkt der Nennleistungen kleiner als der Max Power Wert ist.
          double sumNennleistungS = moduleCount * area.NennleistungInKW * 1000;
          // One string is enough when optimizers, modules and total nominal power times 1000 are
          // all within the rule's maxima; e.g. 20 modules of 0.4 kW give 8000 to compare with
          // MaxPower.
          if (numberOfOptimizers <= rule.MaxOptimizers && moduleCount <= rule.MaxModules && sumNennleistungS <= rule.MaxPower)
          {
            numberOfModules = moduleCount;
            success = true;
          }
          else
          {
            //Findet die kleinste Menge von Verkipfungen die dem Wr gerecht wird.
            int timesMax1 = (int)(Math.Floor(numberOfOptimizers / (1.0 * rule.MaxOptimizers)) + 1);
            int timesMax2 = (int)(Math.Floor(moduleCount / (1.0 * rule.MaxModules)) + 1);

            timesMax = Math.Max(timesMax1, timesMax2);

            //The number of Modules on the string
            numberOfModules = moduleCount / timesMax;

            // Too much power per string: the length is capped at floor(MaxPower / module power ×
            // 1000) and the string count recomputed. Example: 22 modules of 0.4 kW (8800) with
            // MaxPower 5700 give 14, then floor(45 / 14) + 1 = 4 strings of 45 / 4 = 11. Below the
            // rule's minimum length the minimum is used; if that still exceeds MaxPower, null is
            // returned.
            if ((numberOfModules * area.NennleistungInKW * 1000) > rule.MaxPower)
            {
              numberOfModules = (int)Math.Floor(rule.MaxPower / (area.NennleistungInKW * 1000.0));
              timesMax = (int)(Math.Floor(moduleCount / (1.0 * numberOfModules)) + 1);
              numberOfModules = moduleCount / timesMax;
              if (numberOfModules < rule.GetMinModules(area.NennleistungInKW))
              {
                numberOfModules = rule.GetMinModules(area.NennleistungInKW);
                if ((numberOfModules * area.NennleistungInKW * 1000) > rule.MaxPower)
                {
                  return null;
                }
              }
            }

            // An even split means timesMax equal strings of numberOfModules.
            if (moduleCount % timesMax == 0)
            { //Number of optimizers die nebeneinander stehen passen in ein Vielfaches.
              success = true;
            }
            else
            {
              //trenne den Bereich auf in einen der passt und den Modulen die übrig bleiben.
              int oldCount = m[indexArea].Modulanzahl;
              // Uneven split: the area's Modulanzahl is set to numberOfModules for a first
              // recursive placement, then to the remainder for a second, and set back to oldCount
              // before the combined tracker is returned. Example: 45 modules with 22 per string
              // place 22, then 23. Both recursions pass tryFindBestSetting and ignoreDim as false.
              int count = numberOfModules;
              m[indexArea].Modulanzahl = count;

              newMpp = AddOptimizerStringAccordingToArea(m, indexArea, ref p, maxPower, rule, wrModel, moreThenOneModuleArea, powerOptimizer, ref success, newMpp, ref preferredStringLengths, false, false, nrOfModulesPerPowerOptimizer);
              //Wenn der Errechnete Bereich nicht in den mppTracker passt dann geht man von einem Fehler aus.
              if (newMpp is null)
              {
                // A null from the first recursion ends the placement with null.
                return null;
              }

              int remainingModules = moduleCount - count;

              m[indexArea].Modulanzahl = remainingModules;
              //Dummy Area anlegen um zu prüfen ob man diesen Bereich unterbringen kann.

              newMpp = AddOptimizerStringAccordingToArea(m, indexArea, ref p, maxPower, rule, wrModel, moreThenOneModuleArea, powerOptimizer, ref success, newMpp, ref preferredStringLengths, false, false, nrOfModulesPerPowerOptimizer);

              //Wieder auf den ursprünglichen Wert damit das UI vernünftig arbeitet. Die Modul anzahl wird in der Berechnungs methode später noch aufgeteilt. Zum reparieren der vorhandenen Anlage braucht es den echten Wert.
              m[indexArea].Modulanzahl = oldCount;
              return newMpp;
            }
          }

          if (success)
          {
            // The chosen string length is appended to the list, which is created here if it was
            // null; because it is passed by ref, the new list reaches the caller too.
            preferredStringLengths ??= new List<int>();

            preferredStringLengths.Add(numberOfModules);
            wrModel.AddConnectedModulAreaID(area.AreaId);

            if (newMpp is null)
            {
              // A new tracker starts from timesMax and numberOfModules; with several modules per
              // optimizer its first string is then recounted in optimizers.
              newMpp = new MPPTrackerConfiguration(timesMax, numberOfModules, area.AreaId, wrModel.Data.InverterConfigurationGuid, moreThenOneModuleArea, true, null);
              if (nrOfModulesPerPowerOptimizer > 1)
              {
                // Evenness is read from the first string's NumberInSeries as the constructor set
                // it, before the recount. Example: 21 modules with 2 per optimizer give
                // NumberInSeries 10 with optimizer NumberInSeries 2; if the constructor's value
                // was odd, the extra single-module string below is added.
                bool numberOfModulesinStringIsEven = newMpp.Data.Strings[0].Data.NumberInSeries % 2 == 0;
                newMpp.Data.Strings[0].Data.PowerOptimizer.Data.NumberInSeries = nrOfModulesPerPowerOptimizer;
                // An odd module count leaves one module of each string without a shared optimizer;
                // they get one more optimizer below, carrying them in series.
                newMpp.Data.Strings[0].Data.NumberInSeries = (int)Math.Floor((double)numberOfModules / nrOfModulesPerPowerOptimizer);
                if (!numberOfModulesinStringIsEven)
                {
                  SingleConfiguration stringConfiguration = new SingleConfiguration(1, 1, area.AreaId, newMpp.MppTrackerId, newMpp.InverterConfigurationGuid, 1, true);
                  stringConfiguration.Data.PowerOptimizer = new PowerOptimizer(1, 1, area.AreaId, newMpp.MppTrackerId, newMpp.InverterConfigurationGuid, 1)
                  {
                    ProductPowerOptimizer = powerOptimizer
                  };
                  stringConfiguration.Data.PowerOptimizer.Data.NumberInSeries = timesMax;

                  // Strings with a count above 1 are first split into single strings, numbered
                  // from their StrangNr plus a running offset.
                  if (newMpp.Data.Strings.Any(x => x.Data.Strings > 1))
                  {
                    //Dies muss getan werden wenn man an einem mpp tracker zwei gleich lange aber verschieden lange strings (mit verwendung von inSeries) hat.
                    int strangnr = 0;
                    StringConfigurations singleConfigurations = [];
                    foreach (SingleConfiguration selectedString in newMpp.Data.Strings)
                    {
                      for (int i = 0; i < selectedString.Data.Strings; i++)
                      {
                        SingleConfiguration splitIndivitualString = new SingleConfiguration(1, selectedString.Data.NumberInSeries, selectedString.Data.ModuleAreaID, selectedString.Data.MppTrackerId, selectedString.Data.InverterConfigurationGuid, selectedString.Data.StrangNr + strangnr, true);
                        splitIndivitualString.Data.PowerOptimizer = selectedString.Data.PowerOptimizer;
                        singleConfigurations.Add(splitIndivitualString);
                        strangnr++;
                      }
                    }

                    newMpp.Data.Strings = singleConfigurations;
                  }

                  // StrangNr values are recorded by StrangId before StringsInSeries is switched on
                  // and written back afterwards, so each string keeps its number whatever the
                  // switch does to the numbering.
                  Dictionary<Guid, int> guidXstrangnr = [];
                  foreach (SingleConfiguration singleConfiguration in newMpp.Data.Strings)
                  {
                    guidXstrangnr.Add(singleConfiguration.Data.StrangId, singleConfiguration.Data.StrangNr);
                  }

                  newMpp.Data.Strings.StringsInSeries = true;
                  foreach (SingleConfiguration singleConfiguration in newMpp.Data.Strings)
                  {
                    singleConfiguration.Data.StrangNr = guidXstrangnr[singleConfiguration.Data.StrangId];
                  }

                  // The extra string takes the last string's number.
                  stringConfiguration.Data.StrangNr = newMpp.Data.Strings.Last().Data.StrangNr;
                  newMpp.Data.Strings.Add(stringConfiguration);
                }
              }
            }
            else
            {
              // Appending to an existing tracker: the totals combine this area with the tracker's
              // last string, in modules and in optimizers. Example: 8 new modules, one per
              // optimizer, after a last string with NumberInSeries 10 give 18 and 18, tested
              // against MaxModules and MaxOptimizers.
              int stringGesamtmodulanzahl = area.Modulanzahl + (newMpp.Data.Strings.Last().Data.NumberInSeries * nrOfModulesPerPowerOptimizer);
              int stringGesamtoptimiererzahl = (area.Modulanzahl / nrOfModulesPerPowerOptimizer) + (newMpp.Data.Strings.Last().Data.NumberInSeries);

              bool modulesPassOnString;

              // The maxima are checked only with tryFindBestSetting; without it the string is
              // taken as fitting.
              if (tryFindBestSetting)
              {
                modulesPassOnString = stringGesamtoptimiererzahl <= rule.MaxOptimizers && stringGesamtmodulanzahl <= rule.MaxModules;
              }
              else
              {
                modulesPassOnString = true;
              }

              // On failure, success is cleared and the tracker is returned without the new string.
              if (!modulesPassOnString)
              {
                success = false;
                return newMpp;
              }

              // In these modes, multi-strings are split and StringsInSeries is switched on before
              // appending, keeping the recorded numbers as in the new-tracker branch.
              if (tryFindBestSetting || ignoreDim)
              {
                if (newMpp.Data.Strings.Any(x => x.Data.Strings > 1))
                {
                  //Dies muss getan werden wenn man an einem mpp tracker zwei gleich lange aber verschieden lange strings (mit verwendung von inSeries) hat.
                  int strangnr = 0;
                  StringConfigurations singleConfigurations = [];
                  foreach (SingleConfiguration selectedString in newMpp.Data.Strings)
                  {
                    for (int i = 0; i < selectedString.Data.Strings; i++)
                    {
                      SingleConfiguration singleString = new SingleConfiguration(1, selectedString.Data.NumberInSeries, selectedString.Data.ModuleAreaID, selectedString.Data.MppTrackerId, selectedString.Data.InverterConfigurationGuid, selectedString.Data.StrangNr + strangnr, true)
                      {
                        Data = { PowerOptimizer = selectedString.Data.PowerOptimizer }
                      };
                      singleConfigurations.Add(singleString);
                      strangnr++;
                    }
                  }

                  newMpp.Data.Strings = singleConfigurations;
                }

                Dictionary<Guid, int> guidXstrangnr = [];
                foreach (SingleConfiguration singleConfiguration in newMpp.Data.Strings)
                {
                  guidXstrangnr.Add(singleConfiguration.Data.StrangId, singleConfiguration.Data.StrangNr);
                }

                newMpp.Data.Strings.StringsInSeries = true;
                foreach (SingleConfiguration singleConfiguration in newMpp.Data.Strings)
                {
                  singleConfiguration.Data.StrangNr = guidXstrangnr[singleConfiguration.Data.StrangId];
                }
              }

              // The new string goes in at slot p; its count is timesMax, its optimizer carries
              // nrOfModulesPerPowerOptimizer modules, and its length in optimizers is
              // numberOfModules / nrOfModulesPerPowerOptimizer.
              SingleConfiguration stringConfiguration = newMpp.Data.Strings.AddStrangAndNr(newMpp.MppTrackerId, wrModel.Data.InverterConfigurationGuid, area.AreaId, p, true);
              stringConfiguration.Data.PowerOptimizer.ProductPowerOptimizer = powerOptimizer;
              stringConfiguration.Data.Strings = timesMax;
              stringConfiguration.Data.PowerOptimizer.Data.NumberInSeries = nrOfModulesPerPowerOptimizer;
              stringConfiguration.Data.NumberInSeries = numberOfModules / nrOfModulesPerPowerOptimizer;

              // With several modules per optimizer and an odd numberOfModules, a single-module
              // string with its own optimizer (NumberInSeries timesMax) is appended after
              // splitting and renumbering; here the split strings are numbered from 0.
              if (nrOfModulesPerPowerOptimizer > 1 && numberOfModules % 2 != 0)
              {
                SingleConfiguration stringConfigurationHalfOptimized = new SingleConfiguration(1, 1, area.AreaId, newMpp.MppTrackerId, newMpp.InverterConfigurationGuid, p, true);
                stringConfigurationHalfOptimized.Data.PowerOptimizer = new PowerOptimizer(1, 1, area.AreaId, newMpp.MppTrackerId, newMpp.InverterConfigurationGuid, p)
                {
                  ProductPowerOptimizer = powerOptimizer
                };
                stringConfigurationHalfOptimized.Data.PowerOptimizer.Data.NumberInSeries = timesMax;

                if (newMpp.Data.Strings.Any(x => x.Data.Strings > 1))
                {
                  //Dies muss getan werden wenn man an einem mpp tracker zwei gleich lange aber verschieden lange strings (mit verwendung von inSeries) hat.
                  int strangnr = 0;
                  StringConfigurations singleConfigurations = [];
                  foreach (SingleConfiguration selectedString in newMpp.Data.Strings)
                  {
                    for (int i = 0; i < selectedString.Data.Strings; i++)
                    {
                      SingleConfiguration singleString = new SingleConfiguration(1, selectedString.Data.NumberInSeries, selectedString.Data.ModuleAreaID, selectedString.Data.MppTrackerId, selectedString.Data.InverterConfigurationGuid, strangnr, true);
                      singleString.Data.PowerOptimizer = selectedString.Data.PowerOptimizer;
                      singleConfigurations.Add(singleString);
                      strangnr++;
                    }
                  }

                  newMpp.Data.Strings = singleConfigurations;
                }

                Dictionary<Guid, int> guidXstrangnr = [];
                foreach (SingleConfiguration singleConfiguration in newMpp.Data.Strings)
                {
                  guidXstrangnr.Add(singleConfiguration.Data.StrangId, singleConfiguration.Data.StrangNr);
                }

                newMpp.Data.Strings.StringsInSeries = true;
                foreach (SingleConfiguration singleConfiguration in newMpp.Data.Strings)
                {
                  singleConfiguration.Data.StrangNr = guidXstrangnr[singleConfiguration.Data.StrangId];
                }

                stringConfigurationHalfOptimized.Data.StrangNr = newMpp.Data.Strings.Last().Data.StrangNr;
                newMpp.Data.Strings.Add(stringConfigurationHalfOptimized);
              }
            }

            // Slot p receives the optimizer product, then p moves on so the next placement on this
            // tracker targets the next slot.
            newMpp.Data.Strings[p].Data.PowerOptimizer.ProductPowerOptimizer = powerOptimizer;
            p++;
          }
        }
      }

      return newMpp;
    }

    /// <summary>
    /// The is wr model the same.
    /// </summary>
    /// <param name="m">
    /// The m.
    /// </param>
    /// <param name="o">
    /// The o.
    /// </param>
    /// <returns>
    /// The <see cref="bool"/>.
    /// </returns>
    private bool IsWrModelTheSame(WrModel m, WrModel o)
    {
      // Models count as equal when module count, connected area ids joined in order, MPP text
      // lines and inverter id all match; & evaluates all four comparisons, and the same area ids
      // in another order count as different.
      return (m.Modulanzahl == o.Modulanzahl) &
          string.Join(" ", m.ConnectedModulAreaIDs).Equals(string.Join(" ", o.ConnectedModulAreaIDs)) &
          string.Join("; ", m.MppText).Equals(string.Join("; ", o.MppText)) &
          (m.Data.Inverter.Data.DbInverter.Id == o.Data.Inverter.Data.DbInverter.Id);
    }

    /// <summary>
    /// The create calculation project.
    /// </summary>
    /// <returns>
    /// The <see cref="ProjectModel"/>.
    /// </returns>
    private ProjectModel CalculationProject()
    {
      // Returns the instance given to the constructor; no separate copy is made for calculation.
      return this._projectModel;
    }

    /// <summary>
    /// The absMinDimFaktor is needed (reordering inverter with getDimensioningFactor in WrModel)
    /// Get a sorted list of all inverters that fulfill the dimensioningFactor.
    /// Also an alternative dimensioning unval inverter will be selected.
    /// </summary>
    /// <param name="inverters"></param>
    /// <param name="nomPower"></param>
    /// <param name="dimensioningFactor"></param>
    /// <param name="variationVariable"></param>
    /// <returns></returns>
    private List<InverterSelection> GetBestInverter(List<ProductsPVInverter> inverters, double nomPower, double dimensioningFactor, double variationVariable)
    {
      // bestInverter only records whether any inverter stays at or below its upper bound; if none
      // does, an empty list is returned.
      ProductsPVInverter bestInverter = null;
      double min = double.MaxValue;

      List<InverterSelection> inverterSelections = [];

      foreach (ProductsPVInverter inv in inverters)
      {
        WrModel wr = new WrModel();
        wr.Data.Inverter.Data.DbInverter = inv;

        // Bounds: the inverter's maximum factor times dimensioningFactor, and the project's
        // absolute minimum times variationVariable.
        double absMax = this.CalculateDimensioningFactorForInverterInterface(wr) * dimensioningFactor;
        double absMin = this._absMinDimFaktor * variationVariable;

        // The AC rating divided by 1000 is set against the nominal power in kW.
        double invPower = inv.AC_PowerRating / 1000;

        // Example: 10 kW of modules on an 8000 rating give 10 / 8 = 1.25; with bounds 0.8 and 1.3
        // the inverter is selected with deviation 0.05 and DimFacAboveOne true.
        double invDimFac = nomPower / invPower;

        //Alternative inverter suggestions that did not match exactly the dimensioning factor.
        double deviation = Math.Abs((nomPower / invPower) - absMax);
        bool dimFacAboveOne = invDimFac >= 1.0;
        if (invDimFac <= absMax && invDimFac >= absMin)
        {
          inverterSelections.Add(new InverterSelection()
          {
            Success = true,
            Inverter = inv,
            Deviation = deviation,
            DimFacAboveOne = dimFacAboveOne,
          });
        }

        //Logic for exact matches
        if (deviation < min)
        {
          if (invDimFac <= absMax)
          {
            min = deviation;
            bestInverter = inv;
          }
        }
      }

      if (bestInverter is null)
      {
        return [];
      }

      // false sorts before true, so inverters with a factor below 1 come first, and each group is
      // ordered by ascending distance from the upper bound; callers take entries from the front.
      inverterSelections = inverterSelections.OrderBy(x => x.DimFacAboveOne).ThenBy(x => x.Deviation).ToList();

      return inverterSelections;
    }
  }
}
