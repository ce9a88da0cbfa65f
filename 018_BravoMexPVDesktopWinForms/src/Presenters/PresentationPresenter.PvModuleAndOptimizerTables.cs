/*
 * Builds the report tables that describe the PV modules and power optimizers of the current
 * project. Each top-level method creates an outer table with CreateDataTableHeader(0) and adds one
 * child table per product, and an overload taking that product fills the child row by row in fixed
 * sections. Both paths read the projectModel and getDbEntriesService fields of the partial class.
 * A power optimizer whose navigation property or Company is missing is loaded from the database by
 * id and version before its rows are written, because its table reads Company.Name.
 */
using QuareTix.Common;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Results;
using static QuareTix.PV.Main.Results.ResultsGroup;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;
using BravoMex.PV.Calculation.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BravoMex.PV.Desktop.WinForms.Presenters
{
    public partial class PresentationPresenter : IDisposable
    {
        /// <summary>
        /// Returns a container holding one child table per module from GetDistinctPvModules, in
        /// that order; a project without modules yields a container with no children.
        /// </summary>
        private ResultsTable CreateDataTablePvMoudle()
        {
            // The outer container is created with argument 0, while each per-product table below
            // uses 3.
            ResultsTable dataTable = CreateDataTableHeader(0);
            foreach (var pvModule in projectModel.PvGeneratorModel.GetDistinctPvModules())
            {
                dataTable.Tables.Add(CreateDataTablePvMoudle(pvModule));
            }

            return dataTable;
        }

        /// <summary>
        /// Fills one module table in this order: identity, electrical data, STC values, part-load
        /// values, further parameters, mechanical data; the order of AddRow calls is the row order
        /// in the output.
        /// </summary>
        private ResultsTable CreateDataTablePvMoudle(ProductsPVModule currentPvModule)
        {
            // The view model supplies most displayed values, but the fill factor, efficiency and
            // two-diode calculation below work on the raw module object.
            var pvModuleViewModel = new ProductPvModuleViewModel<ProductsPVModule>();
            pvModuleViewModel.SetViewModel(currentPvModule);

            ResultsTable resultsTable = CreateDataTableHeader(3);
            // The title joins the module label, name and version with " - ", so a module named X
            // in version 2 gets "<label> - X - 2".
            resultsTable.TableName = string.Format("{0} - {1} - {2}",
                Resources.RS_PVModul,
                pvModuleViewModel.Name,
                pvModuleViewModel.Version);
            resultsTable.AddRow(Resources.RS_Hersteller,
                pvModuleViewModel.Company.Name);
            resultsTable.AddRow(Resources.RS_Lieferbar,
                pvModuleViewModel.IsAvailable.ToYesNoString());
            resultsTable.AddEmptyRow();
            resultsTable.AddHeaderRow(Resources.RS_ElektrischeDaten);
            resultsTable.AddRow(Resources.RS_Zelltyp,
                pvModuleViewModel.CellType.GetDisplayName());
            resultsTable.AddRow(Resources.RS_HalbzellenModul,
                pvModuleViewModel.IsHalfCellModule.ToYesNoString());
            resultsTable.AddRow(Resources.RS_AnzahlZellen,
                pvModuleViewModel.CellCount);
            resultsTable.AddRow(Resources.RS_AnzahlBypassdioden,
                pvModuleViewModel.DiodeCount);
            resultsTable.AddRow(Resources.RS_VerlustspannungProBypassdiode,
                pvModuleViewModel.LossVoltagePerBypassDiode, "[V]");
            // The optimizer rows appear only when both id and version are set; with either
            // missing, a single row answering no is written instead.
            if (pvModuleViewModel.PowerOptimizerId.HasValue
                && pvModuleViewModel.PowerOptimizerVersion.HasValue)
            {
                var powerOptimizer = pvModuleViewModel.PowerOptimizer;
                // The null-conditional covers both an absent optimizer and one whose Company is
                // not loaded; either case triggers the lookup by id and version.
                if (powerOptimizer?.Company == null)
                {
                    powerOptimizer = getDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(
                        pvModuleViewModel.PowerOptimizerId.Value,
                        pvModuleViewModel.PowerOptimizerVersion.Value
                    );
                }

                // The yes row is written before the manufacturer and model rows so the three stay
                // grouped under the electrical data header.
                resultsTable.AddRow(Resources.RS_IntegrierterPoweroptimizer,
                    true.ToYesNoString());
                resultsTable.AddRow(Resources.RS_PoweroptimizerHersteller,
                    powerOptimizer.Company.Name);
                resultsTable.AddRow(Resources.RS_PoweroptimizerModell,
                    string.Format("{0} - {1}",
                        powerOptimizer.Name,
                        powerOptimizer.Version));
            }
            else
                resultsTable.AddRow(Resources.RS_IntegrierterPoweroptimizer,
                    false.ToYesNoString());
            resultsTable.AddRow(Resources.RS_NurTrafoWechselrichterGeeignet,
                pvModuleViewModel.OnlyTransformerInverter.ToYesNoString());
            resultsTable.AddEmptyRow();
            resultsTable.AddHeaderRow(Resources.RS_Kennwerte_bei_STC);
            // STC values are rounded to two decimals, for example 31.456 V becomes 31.46 V.
            resultsTable.AddRow(Resources.RS_SpannungImMPP,
                pvModuleViewModel.MPP_Voltage.Round(2), "[V]");
            resultsTable.AddRow(Resources.RS_StromImMPP,
                pvModuleViewModel.MPP_Current.Round(2), "[A]");
            resultsTable.AddRow(Resources.RS_Leerlaufspannung,
                pvModuleViewModel.OpenCircuitVoltage.Round(2), "[V]");
            resultsTable.AddRow(Resources.RS_Kurzschlussstrom,
                pvModuleViewModel.ShortCircuitCurrent.Round(2), "[A]");
            resultsTable.AddRow(Resources.RS_ErhoehungLeerlaufspannungVorStabilisierung,
                pvModuleViewModel.IncreaseU0.Round(2), "[%]");
            resultsTable.AddRow(Resources.RS_Nennleistung,
                pvModuleViewModel.SpecifiedOutputPower.Round(2), "[W]");
            resultsTable.AddRow(Resources.RS_Fuellfaktor,
                Convert.ToDouble(currentPvModule.CalculateFillFactor()).Round(2), "[%]");
            // The efficiency is scaled by 100 for the percent unit, so 0.21337 is shown as 21.34.
            resultsTable.AddRow(Resources.RS_Wirkungsgrad,
                (currentPvModule.CalculateModuleEfficiency() * 100).Round(2), "[%]");
            resultsTable.AddEmptyRow();

            // A true StandardPartLoadOperation marks part-load values as calculated, which appends
            // the calculated suffix to the header and chooses the standard source text.
            var withLoads = Convert.ToBoolean(pvModuleViewModel.StandardPartLoadOperation);
            var pvModuleCalculator = new PVModuleCalculator(currentPvModule);
            // Whether the two-diode model applies is decided by the calculator from the module and
            // its cell count, and this choice selects both the source text and the branch below.
            var is2DModelPossible = pvModuleCalculator.Is2DModelPossible(pvModuleViewModel.CellCount);
            resultsTable.AddHeaderRow(string.Concat(Resources.RS_Teillastkennwerte,
                                                    withLoads
                                                        ? " (" + Resources.RS_berechnet + ")"
                                                        : ""));
            // The source row reads standard with the two-diode or the alternative part-load label
            // when values are calculated, and the manufacturer/own label otherwise.
            resultsTable.AddRow(Resources.RS_Quelle_der_Werte, withLoads
                                                                  ? string.Format("{0} ({1})",
                                                                                  Resources.RS_Standard,
                                                                                  is2DModelPossible
                                                                                      ? Resources.RS_Teillast_ZweiDioden
                                                                                      : Resources.RS_Teillast_PVSOL)
                                                                  : Resources.RS_Hersteller_Eigene);
            // Two-diode parameters are shown only when values are calculated and the model is
            // possible; every other case, including calculated values without the model, falls
            // through to the stored part-load values.
            if (withLoads && is2DModelPossible)
            {
                var dictionaryLabels = new Dictionary<string, string>();
                // The temperature coefficients, stored per kelvin in mV and mA, become relative
                // coefficients: a voltage coefficient of -120 with an open-circuit voltage of 40
                // gives -120 / 40 / 1000 = -0.003 per kelvin. The labels dictionary is passed by
                // reference but not read afterwards here.
                var modCalc = pvModuleCalculator.Berechne2DParameter(ref dictionaryLabels,
                    pvModuleViewModel.VoltageCoefficient / pvModuleViewModel.OpenCircuitVoltage / 1000,
                    pvModuleViewModel.CurrentCoefficient / pvModuleViewModel.ShortCircuitCurrent / 1000,
                    pvModuleViewModel.CellCount);
                // The "E" format prints scientific notation with six decimals, such as
                // 1.230000E-003, using the current culture's decimal separator.
                resultsTable.AddRow(Resources.RS_Serienwiderstand_Rs,
                    Convert.ToDouble(modCalc.Rs).ToString("E"), "[Ω]");
                resultsTable.AddRow(Resources.RS_Parallelwiderstand_Rp,
                    Convert.ToDouble(modCalc.Rp).ToString("E"), "[Ω]");
                resultsTable.AddRow(Resources.RS_Saettiungsstrom_ParameterCs1,
                    Convert.ToDouble(modCalc.CS1).ToString("E"), "[A]");
                // The exponent 2.5 is formatted with the current culture so the unit reads A/2.5
                // or A/2,5 to match the separator of the surrounding numbers.
                double d = 2.5;
                var unit = d.ToString(CultureInfo.CurrentCulture);
                resultsTable.AddRow(Resources.RS_Saettiungsstrom_ParameterCs2,
                    Convert.ToDouble(modCalc.CS2).ToString("E"), $@"[A/{unit}]");
                resultsTable.AddRow(Resources.RS_Photostrom_Parameter_C1,
                    Convert.ToDouble(modCalc.C1).ToString("E"), "[A/W]");
                resultsTable.AddRow(Resources.RS_Photostrom_Parameter_C2,
                    Convert.ToDouble(modCalc.C2).ToString("E"), "[1/K]");
                resultsTable.AddRow(Resources.RS_Photostrom,
                    Convert.ToDouble(modCalc.Iph).ToString("E"), "[A]");
            }
            else
            {
                // Stored part-load values: irradiance rounded to whole units, voltages and
                // currents to four decimals.
                resultsTable.AddRow(Resources.RS_Einstrahlung,
                    pvModuleViewModel.G2.Round(0), "[W/m²]");
                resultsTable.AddRow(Resources.RS_SpannungImMPPBeiTeillast,
                    pvModuleViewModel.Umpp2.Round(4), "[V]");
                resultsTable.AddRow(Resources.RS_StromImMPPBeiTeillast,
                    pvModuleViewModel.Impp2.Round(4), "[A]");
                resultsTable.AddRow(Resources.RS_LeerlaufspannungBeiTeillast,
                    pvModuleViewModel.Uoc2.Round(4), "[V]");
                resultsTable.AddRow(Resources.RS_KurzschlussstromBeiTeillast,
                    pvModuleViewModel.Isc2.Round(4), "[A]");
            }
            resultsTable.AddEmptyRow();
            resultsTable.AddHeaderRow(Resources.RS_WeitereParameter);
            // Temperature coefficients keep the stored per-kelvin units shown in the unit column,
            // not the relative values passed to the two-diode calculation.
            resultsTable.AddRow(Resources.RS_Temperaturkoeffizient_Uoc,
                pvModuleViewModel.VoltageCoefficient.Round(2), "[mV/°K]");
            resultsTable.AddRow(Resources.RS_Temperaturkoeffizient_Isc,
                pvModuleViewModel.CurrentCoefficient.Round(2), "[mA/°K]");
            resultsTable.AddRow(Resources.RS_Temperaturkoeffizient_Pmpp,
                pvModuleViewModel.OutputpowerCoefficient.Round(2), "[%/°K]");
            resultsTable.AddRow(Resources.RS_Winkelkorrekturfaktor_IAM,
                pvModuleViewModel.IAM.Round(0), "[%]");
            // A null or zero bifaciality factor omits the row entirely rather than printing zero.
            if (pvModuleViewModel.BifacialityFactor != null && pvModuleViewModel.BifacialityFactor > 0)
            {
                resultsTable.AddRow(Resources.RS_BifazialitaetsFaktor,
                    pvModuleViewModel.BifacialityFactor.Value.Round(2), "[%]");
            }
            resultsTable.AddRow(Resources.RS_MaximaleSystemspannung,
                pvModuleViewModel.MaxSysVoltage.Round(1), "[V]");
            resultsTable.AddEmptyRow();
            resultsTable.AddHeaderRow(Resources.RS_MechanischeDaten);
            // Mechanical dimensions and weight are written unrounded as stored.
            resultsTable.AddRow(Resources.RS_Breite, pvModuleViewModel.Width, "[mm]");
            resultsTable.AddRow(Resources.RS_Hoehe, pvModuleViewModel.Height, "[mm]");
            resultsTable.AddRow(Resources.RS_Tiefe,
                pvModuleViewModel.DepthOfPanel, "[mm]");
            resultsTable.AddRow(Resources.RS_Rahmenbreite,
                pvModuleViewModel.WidthOfFrame, "[mm]");
            resultsTable.AddRow(Resources.RS_Gewicht, pvModuleViewModel.Weight, "[kg]");

            return resultsTable;
        }

        /// <summary>
        /// Collects power optimizers from two sources, those attached to inverters and those
        /// integrated in modules, and writes one child table for each entry.
        /// </summary>
        private ResultsTable CreateDataTablePowerOptimizers()
        {
            var resultsTable = CreateDataTableHeader(0);
            // Only modules with both optimizer id and version are kept, and the comparer reduces
            // modules that share an optimizer to one, so each module-integrated optimizer is
            // looked up once.
            var moduleWithPowerOptimizers = projectModel.PvGeneratorModel.GetDistinctPvModules()
                .Where(_ => _.PowerOptimizerId.HasValue && _.PowerOptimizerVersion.HasValue)
                .Distinct(new ProductsPvModuleContainSamePowerOptimizerComparer()).ToList();
            var powerOptimizers = new List<ProductsPowerOptimizer>();
            foreach (var pvModule in moduleWithPowerOptimizers.Where(_ => _.PowerOptimizerId.HasValue))
            {
                // As in the per-module table, a null navigation property or one without a loaded
                // Company triggers the lookup, because the table for it reads Company.Name.
                var powerOptimizer = pvModule.PowerOptimizer;
                if (powerOptimizer?.Company == null)
                    powerOptimizer = getDbEntriesService.GetDbEntry<ProductsPowerOptimizer>(pvModule.PowerOptimizerId.Value, pvModule.PowerOptimizerVersion.Value);
                powerOptimizers.Add(powerOptimizer);
            }

            // The module-side optimizers are appended after the inverter-side ones without
            // comparing the two lists, so an optimizer found in both sources produces two tables.
            var powerOptimizerAll = projectModel.AllInverterModel.GetDistinctProductsPowerOptimizers();
            powerOptimizerAll.AddRange(powerOptimizers);
            foreach (var powerOptimizer in powerOptimizerAll)
            {
                resultsTable.Tables.Add(CreateDataTablePowerOptimizers(powerOptimizer));
            }

            return resultsTable;
        }

        /// <summary>
        /// Fills one optimizer table with identity, then electrical limits and MPP range; unlike
        /// the module table, these values are written without rounding.
        /// </summary>
        private ResultsTable CreateDataTablePowerOptimizers(ProductsPowerOptimizer curPowerOptimizers)
        {
            ResultsTable resultsTable = CreateDataTableHeader(3);
            var powerOptimizerModel = new ProductPowerOptimizerViewModel<ProductsPowerOptimizer>();
            powerOptimizerModel.SetViewModel(curPowerOptimizers);
            // The title uses the same label - name - version pattern as the module tables.
            resultsTable.TableName = string.Format("{0} - {1} - {2}",
                Resources.RS_Poweroptimizer,
                powerOptimizerModel.Name,
                powerOptimizerModel.Version);
            resultsTable.AddRow(Resources.RS_Hersteller,
                powerOptimizerModel.Company.Name);
            resultsTable.AddRow(Resources.RS_Lieferbar,
                powerOptimizerModel.IsAvailable.ToYesNoString());
            resultsTable.AddEmptyRow();
            resultsTable.AddHeaderRow(Resources.RS_ElektrischeDaten);
            resultsTable.AddRow(Resources.RS_Modulintegriert,
                powerOptimizerModel.ModuleIntegrated.ToYesNoString());
            // The mode enum is written through its display name rather than its raw value.
            resultsTable.AddRow(Resources.RS_OptimizerMode,
                powerOptimizerModel.PowerOptimizerMode.GetDisplayName());
            resultsTable.AddRow(Resources.RS_DCNennleistung,
                powerOptimizerModel.RatedDCOutputPower, "[W]");
            resultsTable.AddRow(Resources.RS_MaxEingangsspannung,
                powerOptimizerModel.MaxInputVoltage, "[V]");
            resultsTable.AddRow(Resources.RS_MaxAusgangsspannung,
                powerOptimizerModel.MaxOutputVoltage, "[V]");
            resultsTable.AddRow(Resources.RS_MaxEingangsstrom,
                powerOptimizerModel.MaxInputCurrent, "[A]");
            resultsTable.AddRow(Resources.RS_MaxAusgangsstrom,
                powerOptimizerModel.MaxOutputCurrent, "[A]");
            resultsTable.AddRow(Resources.RS_MinMPPSpannung,
                powerOptimizerModel.U_MPP_Min, "[V]");
            resultsTable.AddRow(Resources.RS_MaxMPPSpannung,
                powerOptimizerModel.U_MPP_Max, "[V]");
            // The open-circuit voltage reduction and the maximum string mismatch are both shown
            // with a percent unit.
            resultsTable.AddRow(Resources.RS_VocReduction,
                powerOptimizerModel.VocReduction, "[%]");
            resultsTable.AddRow(Resources.RS_MaximalerStringMismatch,
                powerOptimizerModel.MaxMismatch, "[%]");

            return resultsTable;
        }
    }
}
