/*
 * Builds an energy-flow diagram as SVG markup. It loads a template file and replaces its
 * placeholder tokens with localized labels, the escaped project name and formatted simulation
 * results. GenerateEnergieFluss picks the off-grid or grid-connected path from the system type.
 * Each path chooses a template from the configured components, derives the shown quantities from
 * the project and results models, and runs one long chain of ordinal string replacements.
 * Exceptions raised while filling a template are logged, and a small red error SVG is returned in
 * its place. GetEnergieFlussAsXml parses the same string into an XmlDocument.
 */
using System;
using System.IO;
using System.Xml;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.Common;
using QuareTix.Common.Logger;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// Has no fields, so every call works only from its arguments and one instance can render any
    /// number of projects.
    /// </summary>
    internal class EnergieFlussSvg
    {
        /// <summary>
        /// Returns SVG text in both branches, either the filled template or the fixed error SVG
        /// when filling it fails.
        /// </summary>
        public string GenerateEnergieFluss(ProjectModel model, SimulationResultsModel resultsModel, string fileName)
        {
            // An off-grid system always takes the off-grid templates, whatever its battery or car
            // flags say, because those flags are only read on the grid-connected path.
            if (model.SystemTypeInfo.HasOffGrid) // Offgrid
            {
                return GenerateEnergieFlussOffgrid(model, resultsModel, fileName);
            }

            return GenerateEnergieFlussGridConnected(model, resultsModel, fileName);
        }

        /// <summary>
        /// Selects one of seven grid-connected templates, computes the displayed quantities and
        /// substitutes them. Placeholders that the chosen template lacks are simply not found, so
        /// every template shares one replacement chain.
        /// </summary>
        private string GenerateEnergieFlussGridConnected(ProjectModel model, SimulationResultsModel results, string fileName)
        {
            try
            {
                bool hasConsumption = model.SystemHasConsumption;
                // True for an AC battery, a DC battery or both, so this one flag gates both
                // battery branches below.
                bool hasAcStorage = model.SystemHasAcBattery || model.SystemHasDcBattery;
                bool hasElectricCar = model.SystemHasElectricCar;

                // Starts from the consumption or grid-only template and lets storage and car
                // override it. No consumption, storage or car gives the grid-only template. A DC
                // battery with a car gives the DC-and-car template. An AC battery alone with a car
                // gives the battery-and-car template. When both battery kinds are set, the DC
                // template wins.
                var imagePath = hasConsumption ? ProgramManagement.Paths.ImageEnergyFlowWithConsumption : ProgramManagement.Paths.ImageEnergyFlowGridOnly;
                if (hasAcStorage)
                {
                    if (model.SystemHasDcBattery)
                    {
                        imagePath = hasElectricCar
                            ? ProgramManagement.Paths.ImageEnergyFlowWithBatteryDCAndCar
                            : ProgramManagement.Paths.ImageEnergyFlowWithBatteryDC;
                    }
                    else
                    {
                        imagePath = hasElectricCar
                            ? ProgramManagement.Paths.ImageEnergyFlowWithBatteryAndCar
                            : ProgramManagement.Paths.ImageEnergyFlowWithBattery;
                    }
                }
                else if (hasElectricCar)
                {
                    imagePath = ProgramManagement.Paths.ImageEnergyFlowWithCar;
                }

                // Reads the whole template into memory. A missing or unreadable file throws here,
                // which ends in the catch block and the error SVG.
                var text = System.IO.File.ReadAllText(imagePath);


                // Only used to fill the EV_AhVerlust placeholder.
                SimulationResult batteryLossesAh = results.Data.ResultsElectricCar.OverallResults.BatteryLossesAh;
                // An empty project title falls back to the file name without extension, and to an
                // empty name when no file name is given. A null title Value throws on Equals and
                // leads to the error SVG. The name is later entity-escaped with "&" first, so the
                // ampersands added by the later entities are not escaped twice. For example, Tom &
                // <Jerry> becomes Tom &amp; &lt;Jerry&gt;.
                string name = model.ProjectInfoModel.Data.Projekttitel.Value.Equals("")
                    ? (string.IsNullOrEmpty(fileName) ? "" : Path.GetFileNameWithoutExtension(fileName))
                    : model.ProjectInfoModel.Data.Projekttitel.Value;
                // Only decides below whether the three note placeholders are blanked.
                var isInPercentages = model.AcGridModel.Data.IstProzentualeAbregelung;
                var clippingAtInverter = model.AcGridModel.Data.AbregelungAmWR;
                // Curtailment comes from the first energy-balance configuration when clipping
                // happens at the inverter, and from the feed-in clipping result otherwise. In the
                // template it appears as CurtailmentValue in the first case and as
                // CurtailmentValueRelative in the second. The other token gets the literal "0",
                // which PrepareString turns into "0,  ".
                var curtailment = clippingAtInverter
                    ? results.Data.ResultsEnergyBalanceConfiguration[0].EB_PV15_AbregelungPAC
                    : results.Data.ResultsConsumption.FeedInClipping;

                SimulationResult pvProduction = results.PVGeneratorenergieAC;

                // With clipping at the feed-in point, the displayed self feed-in is GridFeedIn
                // combined with curtailment through SimulationResult.Summe. With clipping at the
                // inverter, it is GridFeedIn alone.
                var selfFeedIn = !clippingAtInverter
                    ? SimulationResult.Summe(results.Data.ResultsConsumption.GridFeedIn, curtailment)
                    : results.Data.ResultsConsumption.GridFeedIn;

                SimulationResult inverterStandBy = results.WrStandBy;
                SimulationResult batteryLossesGridEv = results.Data.ResultsElectricCar.OverallResults.BatteryGridCharge;
                SimulationResult batteryLossesGridStorage = results.Data.ResultsBattery.BatteryGridCharge;

                // Built from grid supply through two SimulationResult.Differenz steps, taking out
                // the EV grid charge and then the storage grid charge. Only fills the
                // EinspeisungVerbrauchValue placeholder.
                SimulationResult calculationValue = SimulationResult.Differenz(
                    SimulationResult.Differenz(results.Data.ResultsConsumption.GridSupply, batteryLossesGridEv),
                    batteryLossesGridStorage);

                // Refers to the same inverter standby result and supplies the value for the
                // CalculationValue placeholder.
                SimulationResult simulationResult = inverterStandBy;

                // string.Replace is ordinal and case-sensitive, replaces every occurrence and also
                // scans text inserted by earlier steps, so order matters. A token contained in a
                // longer one must come after it. That is why RS_BatterieVerlusteAh precedes
                // RS_BatterieVerluste, RS_VerbrauchEFahrzeug precedes RS_Verbrauch,
                // CurtailmentValueRelative precedes CurtailmentValue, SpVaLosseGridValue precedes
                // LosseGridValue, and the EV and storage discharge tokens precede DischargeValue.
                // Reversing one pair would leave fragments such as a label followed by "Ah".
                text = text.Replace(
                        "EnergieflussDokumentTitel",
                        Resources.RS_EnergieFlussGrafik)
                    .Replace(
                        "RS_Projekt",
                        Resources.RS_Projekt)
                    .Replace(
                        "RS_Anfangsladung",
                        Resources.RS_Anfangsladung)
                    .Replace(
                        "RS_BatterieVerlusteAh",
                        Resources.RS_BatterieVerlusteAh)
                    .Replace(
                        "RS_BatterieVerluste",
                        Resources.RS_BatterieVerluste)
                    .Replace(
                        "RS_VerbrauchEFahrzeug",
                        Resources.RS_VerbrauchEFahrzeug)
                    .Replace(
                        "Alle_Werte_in_kWh",
                        Resources.RS_Alle_Werte_in_kWh)
                    .Replace(
                        "Kleine_Abweichungen_in_Summen",
                        Resources.RS_KleineAbweichungenIndenSummenKoennenDurchRundungEntstehen)
                    .Replace(
                        "RS_AbregelungAmWr",
                        Resources.RS_AbregelungAmWr)
                    .Replace(
                        "RS_AbregelungAmEinspeisepunkt",
                        Resources.RS_AbregelungAmEinspeisepunkt)
                    .Replace(
                        "RS_StandbyVerbrauch",
                        Resources.RS_StandbyVerbrauch + "\n" + Resources.RS_Wechselrichter)
                    .Replace(
                        "RS_Netzeinspeisung",
                        Resources.RS_Netzeinspeisung)
                    .Replace(
                        "RS_Netzbezug",
                        Resources.RS_Netzbezug)
                    .Replace(
                        "RS_Verbrauch",
                        Resources.RS_Verbrauch)
                    .Replace(
                        "ProjektName",
                        name
                            .Replace(
                                "&",
                                "&amp;")
                            .Replace(
                                "<",
                                "&lt;")
                            .Replace(
                                ">",
                                "&gt;")
                            .Replace(
                                "\"",
                                "&quot;")
                            .Replace(
                                "'",
                                "&apos;"))
                    .Replace(
                        "KonsumValue",
                        PrepareString(results.Data.ResultsConsumption.Consumption.ValueInCurrentUnit()))
                    .Replace("VerbrauchInclStandBy",
                        PrepareString(results.VerbrauchInclWrStandBy(model).ValueInCurrentUnit()))
                    .Replace(
                        "PVproductionValue",
                        PrepareString(pvProduction.ValueInCurrentUnit()))
                    .Replace("INV_StandByValue", PrepareString(inverterStandBy.ValueInCurrentUnit()))
                    .Replace(
                        "CurtailmentValueRelative",
                        PrepareString((!clippingAtInverter ? curtailment.ValueInCurrentUnit() : "0")))
                    .Replace(
                        "CurtailmentValue",
                        PrepareString((clippingAtInverter ? curtailment.ValueInCurrentUnit(0, true) : "0")))
                    .Replace(
                        "SelfFeedInValue",
                        PrepareString(selfFeedIn.ValueInCurrentUnit()))
                    .Replace("CalculationValue", PrepareString(simulationResult.ValueInCurrentUnit()))
                    .Replace(
                        "DirectUtilisationValue",
                        PrepareString(results.Data.ResultsConsumption.DirectOwnConsumption.ValueInCurrentUnit()))
                    .Replace(
                        "toEVValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryPVCharge.ValueInCurrentUnit()))
                    .Replace(
                        "toSpeVaValue",
                        PrepareString(results.Data.ResultsBattery.BatteryPVCharge.ValueInCurrentUnit()))
                    .Replace(
                        "StorageUnitDischargeValue",
                        PrepareString(results.Data.ResultsBattery.BatteryDischarge.ValueInCurrentUnit()))
                    .Replace(
                        "SpVaLosseGridValue",
                        PrepareString(results.Data.ResultsBattery.BatteryGridCharge.ValueInCurrentUnit()))
                    .Replace(
                        "LosseGridValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.ValueInCurrentUnit()))
                    .Replace(
                        "toEVValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge.ValueInCurrentUnit()))
                    .Replace(
                        "EVDischargeValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryDischarge.ValueInCurrentUnit()))
                    .Replace(
                        "EVChargeBeginningValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryChargeAtBeginning.ValueInCurrentUnit()))
                    .Replace(
                        "LossesValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryLosses.ValueInCurrentUnit()))
                    .Replace(
                        "EV_AhVerlust",
                        PrepareString(batteryLossesAh.ValueInCurrentUnit()))
                    .Replace(
                        "DriveKmValue",
                        PrepareString(model.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance().Round(0).ToString()))
                    .Replace(
                        "EVTotallChargeValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge.ValueInCurrentUnit()))
                    .Replace(
                        "EVDischargeValue",
                        PrepareString(results.Data.ResultsElectricCar.OverallResults.BatteryDischarge.ValueInCurrentUnit()))
                    .Replace(
                        "SpVaStart",
                        PrepareString(results.Data.ResultsBattery.BatteryChargeAtBeginning.ValueInCurrentUnit()))
                    .Replace(
                        "LossesValue",
                        PrepareString(results.Data.ResultsBattery.BatteryLosses.ValueInCurrentUnit()))
                    .Replace(
                        "LossesAhValue",
                        PrepareString(results.Data.ResultsBattery.BatteryLossesAh.ValueInCurrentUnit()))
                    .Replace(
                        "DirectValue",
                        PrepareString(SimulationResult.Differenz(results.Data.ResultsBattery.BatteryDischarge, results.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge).ValueInCurrentUnit()))
                    .Replace(
                        "toSpVaValue",
                        PrepareString(results.Data.ResultsBattery.BatteryTotalCharge.ValueInCurrentUnit()))
                    .Replace(
                        "DischargeValue",
                        PrepareString(results.Data.ResultsBattery.BatteryDischarge.ValueInCurrentUnit()))
                    .Replace(
                        "EinspeisungVerbrauchValue",
                        PrepareString(calculationValue.ValueInCurrentUnit()))
                    .Replace("EinspeisungValue", PrepareString(results.Data.ResultsConsumption.GridFeedIn.ValueInCurrentUnit()))
                    .Replace("BezugValue", PrepareString(results.Data.ResultsConsumption.GridSupply.ValueInCurrentUnit()));


                // The three note placeholders are blanked unless curtailment is given in percent
                // and happens at the feed-in point. In that one case they stay in the text exactly
                // as the template has them.
                if (!isInPercentages ||
                    clippingAtInverter) //if clippingAtInverter we do not want this remark to be displayed when percentages are used
                {
                    // Each note token is replaced with an empty string, so its template text
                    // disappears from the output.
                    text = text.Replace(
                        "WR_Datensparmodus",
                        "");
                    text = text.Replace(
                        "Abregelung_Note",
                        "");
                    text = text.Replace(
                        "Clipping_Note",
                                                "");
                }

                // Returned as a string; GetEnergieFlussAsXml parses it when a document is needed.
                return text;
            }
            catch (Exception ex)
            {
                // Any exception from reading, from a missing result or from formatting is logged
                // with the exception attached, and is not rethrown.
                AlsavexLoggingConfiguration.GetLogger<EnergieFlussSvg>().Error("Problem while loading Templates", ex);
            }

            // Fixed, well-formed 100 by 100 SVG with red text, so callers, GetEnergieFlussAsXml
            // included, still get parseable markup after a failure.
            return "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"100\" height=\"100\"><text x=\"10\" y=\"50\" fill=\"red\">Bitte Parameter neu einlesen.</text></svg>";
        }

        /// <summary>
        /// Fills one of two off-grid templates. Several displayed values are combined from off-grid
        /// results with SimulationResult.Summe and SimulationResult.Differenz instead of being read
        /// directly.
        /// </summary>
        private string GenerateEnergieFlussOffgrid(
            ProjectModel model,
            SimulationResultsModel results,
            string fileName)
        {
            // The template depends only on whether a backup generator exists. This lookup runs
            // before the try block, so an exception here is not caught by this method.
            var imagePath = model.SystemTypeInfo.HasBackUpGenerator
                ? ProgramManagement.Paths.ImageEnergyFlowOffgridWithGenerator
                : ProgramManagement.Paths.ImageEnergyFlowOffgridWithoutGenerator;

            try
            {
                // Same title-or-file-name rule as the grid-connected path: an empty title uses the
                // file name without extension, and a null Value throws and ends in the error SVG.
                string name = model.ProjectInfoModel.Data.Projekttitel.Value.Equals("")
                    ? (string.IsNullOrEmpty(fileName) ? "" : Path.GetFileNameWithoutExtension(fileName))
                    : model.ProjectInfoModel.Data.Projekttitel.Value;
                // The controlled PV energy is the production figure. selfFeedIn below refers to
                // the same result and is what fills PVproductionValue.
                SimulationResult pvProduction = results.Data.ResultsOffGrid.PVEnergyControlled;

                SimulationResult inverterStandBy = results.Data.ResultsOffGrid.InverterStandByLosses;

                SimulationResult selfFeedIn = pvProduction;
                // Fills DirectUtilisationValue.
                SimulationResult directlyUsed = results.Data.ResultsOffGrid.PVEnergyToLoad;

                // Shown as KonsumValue. It also feeds overallConsumption and inverterLoss below.
                SimulationResult consumptionLoadShedding = results.Data.ResultsConsumption.ConsumptionLoadShedding;

                SimulationResult batteryCharge = results.Data.ResultsOffGrid.PVEnergyToBattery;
                SimulationResult batteryChargeGrid = results.Data.ResultsOffGrid.ClusterEnergyCharge;
                SimulationResult generatorBatteryCharge = results.Data.ResultsOffGrid.BackupGeneratorEnergyToBattery;

                SimulationResult batteryChargeEnergyToInverterStandby = results.Data.ResultsOffGrid.BatteryEnergyToInverterStandby;
                // Inverter standby combined with the battery energy that went to standby, through
                // Differenz. It fills the InverterStandbyValueChargedFromStorUnit placeholder.
                SimulationResult loss = SimulationResult.Differenz(inverterStandBy, batteryChargeEnergyToInverterStandby);
                SimulationResult gridSimulation = results.Data.ResultsOffGrid.ClusterEnergyDischarge;
                // Same result as gridSimulation, so DirectValue and DischargeValue both show the
                // cluster discharge energy.
                SimulationResult batteryDischargeByGrid = gridSimulation;
                SimulationResult generatorGeneratorUtilisation = results.Data.ResultsOffGrid.BackupGeneratorEnergy;
                // Generator energy combined with the generator's battery charge through Differenz.
                // It fills gen_gridChargeValue.
                SimulationResult generatorGridCharge = SimulationResult.Differenz(generatorGeneratorUtilisation, generatorBatteryCharge);
                // Consumption combined with load shedding through Differenz. It fills the
                // lowercase consumptionValue token, which is distinct from KonsumValue because the
                // replacements are case-sensitive.
                SimulationResult overallConsumption = SimulationResult.Differenz(results.Data.ResultsConsumption.Consumption, consumptionLoadShedding);

                // Math.Round uses banker's rounding, so 12.5 kWh becomes 12 and 13.5 becomes 14.
                // The result is written into SpVaStart with the current culture's ToString.
                double storageCapacity = Math.Round(model.ClusterConfigurationModel.GesamtBatterieenergieKwh);
                SimulationResult systemLoss = results.Data.ResultsOffGrid.SystemLosses;
                SimulationResult acdcLosses = results.Data.ResultsOffGrid.ClusterDCACLosses;
                SimulationResult ahLosses = results.Data.ResultsOffGrid.BatteriesAhLosses;
                // System losses, load shedding and inverter standby chained with two Summe calls.
                // The result fills InverterLossValue.
                SimulationResult inverterLoss = SimulationResult.Summe(SimulationResult.Summe(systemLoss, consumptionLoadShedding), inverterStandBy);
                // AC PV energy combined with the controlled PV energy and then with inverter
                // standby, through two Differenz calls. The result fills CurtailmentValue.
                SimulationResult clippingAtInverter = SimulationResult.Differenz(SimulationResult.Differenz(results.Data.ResultsOffGrid.PVEnergyAC, pvProduction), inverterStandBy);
                
                // The same ordering rule applies here: RS_BatterieVerlusteAh must precede
                // RS_BatterieVerluste, and StorageUnitDischargeValue must precede DischargeValue.
                // Only the project name is entity-escaped. Resource labels and formatted values
                // are inserted as they are, so they must hold no XML markup characters for the
                // result to parse.
                var text = System.IO.File.ReadAllText(imagePath).Replace(
                            "EnergieflussDokumentTitel",
                            Resources.RS_EnergieFlussGrafik)
                        .Replace(
                            "RS_Projekt",
                            Resources.RS_Projekt)
                        .Replace(
                            "RS_Anfangsladung",
                            Resources.RS_Anfangsladung)
                        .Replace(
                            "RS_BatterieVerlusteAh",
                            Resources.RS_BatterieVerlusteAh)
                        .Replace(
                            "RS_BatterieVerluste",
                            Resources.RS_BatterieVerluste)
                        .Replace(
                            "RS_Systemverluste",
                            Resources.RS_Systemverluste)
                        .Replace(
                            "RS_Lastabwurf",
                            Resources.RS_Lastabwurf)
                        .Replace(
                            "Alle_Werte_in_kWh",
                            Resources.RS_Alle_Werte_in_kWh)
                        .Replace(
                            "Kleine_Abweichungen_in_Summen",
                            Resources.RS_KleineAbweichungenIndenSummenKoennenDurchRundungEntstehen)
                        .Replace(
                            "RS_AbregelungAmWr",
                            Resources.RS_AbregelungAmWr)
                        .Replace(
                            "RS_StandbyVerbrauch",
                            Resources.RS_StandbyVerbrauch + "\n" + Resources.RS_Wechselrichter)
                        .Replace(
                            "ProjektName",
                            name
                                .Replace(
                                    "&",
                                    "&amp;")
                                .Replace(
                                    "<",
                                    "&lt;")
                                .Replace(
                                    ">",
                                    "&gt;")
                                .Replace(
                                    "\"",
                                    "&quot;")
                                .Replace(
                                    "'",
                                    "&apos;"))
                        .Replace(
                            "PVproductionValue",
                            PrepareString(selfFeedIn.ValueInCurrentUnit()))
                        .Replace(
                            "DirectUtilisationValue",
                            PrepareString(directlyUsed.ValueInCurrentUnit()))
                        .Replace(
                            "toSpeVaValue",
                            PrepareString(batteryCharge.ValueInCurrentUnit()))
                        .Replace(
                            "DirectValue",
                            PrepareString(batteryDischargeByGrid.ValueInCurrentUnit()))
                        .Replace(
                            "StorageUnitDischargeValue",
                            PrepareString(batteryChargeEnergyToInverterStandby.ValueInCurrentUnit()))
                        .Replace(
                            "KonsumValue",
                            PrepareString(consumptionLoadShedding.ValueInCurrentUnit()))
                        .Replace(
                            "gen_totalvalue",
                            PrepareString(generatorGeneratorUtilisation.ValueInCurrentUnit()))
                        .Replace(
                            "gen_chargeValue",
                            PrepareString(generatorBatteryCharge.ValueInCurrentUnit()))
                        .Replace(
                            "gen_gridChargeValue",
                            PrepareString(generatorGridCharge.ValueInCurrentUnit()))
                        .Replace(
                            "SpVaStart",
                            PrepareString(storageCapacity.ToString()))
                        .Replace(
                            "INV_StandByValue",
                            PrepareString(inverterStandBy.ValueInCurrentUnit()))
                        .Replace(
                            "InverterStandbyValueChargedFromStorUnit",
                            PrepareString(loss.ValueInCurrentUnit()))
                        .Replace(
                            "toSpVaValue",
                            PrepareString(batteryChargeGrid.ValueInCurrentUnit()))
                        .Replace(
                            "DischargeValue",
                            PrepareString(gridSimulation.ValueInCurrentUnit()))
                        .Replace(
                            "LossesValue",
                            PrepareString(acdcLosses.ValueInCurrentUnit()))
                        .Replace(
                            "LossesAhValue",
                            PrepareString(ahLosses.ValueInCurrentUnit()))
                        .Replace(
                            "ESS_verlustValue",
                            PrepareString(systemLoss.ValueInCurrentUnit()))
                        .Replace(
                            "InverterLossValue",
                            PrepareString(inverterLoss.ValueInCurrentUnit()))
                        .Replace(
                            "consumptionValue",
                            PrepareString(overallConsumption.ValueInCurrentUnit()))
                        .Replace(
                            "CurtailmentValue",
                            PrepareString(clippingAtInverter.ValueInCurrentUnit()));
                // Returns the filled off-grid SVG. The grid-only note tokens are never touched on
                // this path.
                return text;
            }
            catch (Exception ex)
            {
                // Logs under the same message as the grid-connected path and falls through to the
                // error SVG.
                AlsavexLoggingConfiguration.GetLogger<EnergieFlussSvg>().Error("Problem while loading Templates", ex);
            }

            // Same fixed error SVG as the grid-connected path.
            return "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"100\" height=\"100\"><text x=\"10\" y=\"50\" fill=\"red\">Bitte Parameter neu einlesen.</text></svg>";
        }


        /// <summary>
        /// Appends a comma and two spaces only to the exact strings "0" and "0.00"; for example,
        /// "0.00" becomes "0.00,  ". Any other text, including "0,00" or "0.0", is returned
        /// unchanged.
        /// </summary>
        private string PrepareString(string input)
        {
            // Exact ordinal comparison, so a zero formatted with a comma decimal separator does
            // not match.
            if (input == "0" || input == "0.00")
            {
                return input + ",  ";
            }

            return input;
        }

        /// <summary>
        /// Parses the generated SVG into an XmlDocument. On a generation failure it parses the
        /// error SVG instead.
        /// </summary>
        public XmlDocument GetEnergieFlussAsXml(ProjectModel model, SimulationResultsModel resultsModel, string fileName)
        {
            var content = GenerateEnergieFluss(model, resultsModel, fileName);
            var doc = new XmlDocument();
            // LoadXml throws an XmlException when the filled template is not well-formed, for
            // example when an unescaped label brings in a raw "&" or "<". That exception is not
            // caught here.
            doc.LoadXml(content);
            return doc;
        }
    }
}
