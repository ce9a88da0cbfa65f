/*
 * Builds the text of an energy-flow SVG chart. It picks an SVG template file from the project's
 * system configuration, reads it, and swaps placeholder words in it for localized labels and
 * simulation figures. The public entry point chooses the off-grid or on-grid builder from the
 * system type. Both builders are plain substring substitutions applied in sequence, and each
 * returns an empty string if anything throws. The XML variant parses that text into an
 * XmlDocument.
 */
using QuareTix.Common;
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Security;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms.Chart
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;
    using Properties = BravoMex.Infrastructure.Resources.Properties;

    /// <summary>
    /// Holds no state. Every call reads its template file from disk again and works only from the
    /// models passed in.
    /// </summary>
    internal class EnergieFlussSvg
    {

        /// <summary>
        /// Returns SVG markup, or an empty string when the chosen builder catches an exception.
        /// fileName only supplies a fallback project title.
        /// </summary>
        public string GenerateEnergieFluss(ProjectModel model, SimulationResultsModel resultsModel, string fileName)
        {
            // Off-grid systems use their own template set and figures. Every other system,
            // including hybrids, goes to the on-grid builder.
            if (model.SystemTypeInfo.HasOffGrid)
            {
                return GenerateEnergieFlussOffgrid(model, resultsModel, fileName);
            }
            else
            {
                return GenerateEnergieFlussOngrid(model, resultsModel, fileName);
            }
        }

        //Generieren Energiediagramm für Ongrid- und Hybrid-Systeme
        private string GenerateEnergieFlussOngrid(ProjectModel model, SimulationResultsModel resultsModel, string fileName)
        {
            // Every step, including file reading and result lookups, is inside this try, so any
            // failure is logged and ends in an empty string rather than an exception.
            try
            {
                bool consumption = model.SystemHasConsumption;
                bool hasAcOrDcBattery = model.SystemHasAcBattery || model.SystemHasDcBattery;
                bool hasElectricCar = model.SystemHasElectricCar;
                bool hasThermal = model.SystemHasPvConsumptionAndThermal;
               

                // The template is chosen by successive overrides, so later checks win. Without
                // battery, car or thermal, consumption picks the consumption or grid-only image. A
                // battery replaces that choice. A DC battery refines it further. Thermal replaces
                // everything. Example: DC battery, car, no thermal gives
                // ImageEnergyFlowWithBatteryDCAndCar.
                string path = consumption ? ProgramManagement.Paths.ImageEnergyFlowWithConsumption : ProgramManagement.Paths.ImageEnergyFlowGridOnly;
                if (hasAcOrDcBattery) //Es gibt Batteriesystem
                {
                    path = hasElectricCar
                        ? ProgramManagement.Paths.ImageEnergyFlowWithBatteryAndCar
                        : ProgramManagement.Paths.ImageEnergyFlowWithBattery;
                    if (model.SystemHasDcBattery)
                    {
                        path = hasElectricCar
                                ? ProgramManagement.Paths.ImageEnergyFlowWithBatteryDCAndCar
                                : ProgramManagement.Paths.ImageEnergyFlowWithBatteryDC;
                    }
                }
                else
                {
                    // A car alone, with no battery, switches to the car-only template.
                    if (hasElectricCar)
                    {
                        path = ProgramManagement.Paths.ImageEnergyFlowWithCar;
                    }
                }

                // The thermal check comes last, so a thermal system discards any battery or car
                // template picked above. A heat pump selects its own image.
                if (hasThermal)
                {
                    path = model.ThermalModel.HasWaermepumpe
                        ? ProgramManagement.Paths.ImageEnergyFlowWithHeatpump
                        : ProgramManagement.Paths.ImageEnergyFlowWithThermal;
                }

                string text = File.ReadAllText(path);

                // The car's amp-hour battery losses fill the VerbrauchEFahrzeug placeholder
                // further down.
                var batteryLosses = resultsModel.Data.ResultsElectricCar.OverallResults.BatteryLossesAh;


                // An empty project title falls back to the file name without its extension, for
                // example "Haus.pvp" gives "Haus". With no file name either, the title stays
                // empty.
                string projekttitel = model.ProjectInfoModel.Data.Projekttitel.Value.Equals("") ? (string.IsNullOrEmpty(fileName) ? "" : Path.GetFileNameWithoutExtension(fileName)) : model.ProjectInfoModel.Data.Projekttitel.Value;

                var abregelung = model.AcGridModel.Data.HasAbregelung;
                var abregelungWR = model.AcGridModel.Data.AbregelungAmWR;
                // When curtailment happens at the inverter, the value comes from the first
                // energy-balance configuration. The results list must then hold at least one
                // entry, or the lookup throws and the method returns an empty string. Otherwise
                // feed-in clipping at the grid connection is used.
                var abregelungGv = abregelungWR
                    ? resultsModel.Data.ResultsEnergyBalanceConfiguration[0].EB_PV15_AbregelungPAC
                    : resultsModel.Data.ResultsConsumption.FeedInClipping;
                var pvEnergie = resultsModel.PVGeneratorenergieACOhneStandby;

                // Grid feed-in shown on the chart. For curtailment at the feed-in point, the
                // clipped energy is added back. Battery energy sent to the grid is then taken out.
                // Example: feed-in 1000 and clipping 50 give 1050, and minus 100 of
                // battery-to-grid discharge that is 950.
                var gvBatteryDischarge = abregelungWR ? resultsModel.Data.ResultsConsumption.GridFeedIn  
                                        : resultsModel.Data.ResultsConsumption.GridFeedIn + abregelungGv;
                gvBatteryDischarge -= resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid;

                var wrStandBy = resultsModel.WrStandBy;

                var carCharge = resultsModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge;
                var batteryCharge = resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge;
                var gv = resultsModel.Data.ResultsConsumption.GridSupply;
                // Grid share of heat pump electricity, the total minus the part covered by PV.
                // Example: 1500 − 600 = 900.
                var thermalCharge = resultsModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption - resultsModel.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption;
                // Grid supply that is left for the household after car, battery and heat pump grid
                // charging are taken out. Example: 3000 − 400 − 200 − 900 = 1500.
                var wr = gv - carCharge - batteryCharge - thermalCharge;

                // Inverter standby consumption. It fills both WrVerlust and PVZuVerbrauch below.
                var wrVerlust = wrStandBy;
                var verbrauch = resultsModel.Data.ResultsConsumption.Consumption;
                // Consumption including inverter standby, computed by the results model from the
                // project model.
                var verbrauchWrStandBy = resultsModel.VerbrauchInclWrStandBy(model);
                var direktverbrauch = resultsModel.Data.ResultsConsumption.DirectOwnConsumption;
                // With surplus consumption enabled, the surplus is added to all three consumption
                // figures so the chart totals include it. Example: consumption 4000 plus surplus
                // 250 shows 4250.
                if (model.ConsumptionModel.HasUeberschuss)
                {
                    verbrauch += resultsModel.Data.ResultsConsumption.Ueberschuss;
                    verbrauchWrStandBy += resultsModel.Data.ResultsConsumption.Ueberschuss;
                    direktverbrauch += resultsModel.Data.ResultsConsumption.Ueberschuss;

                }

                // These two flags are only used after the replacement chain. The chain below
                // substitutes substrings in order, so a placeholder that contains a shorter one
                // must be replaced first. Examples are StromverbrauchInklWrStandby before
                // Stromverbrauch, BatVerlusteAh before BatVerluste, PVLadungKWhBat before
                // PVLadungKWh, HeizstabViaPV before Heizstab, and the RS_ labels before the bare
                // value names such as Netzbezug and AbregelungAmWR. Reordering these lines would
                // leave fragments of the longer names in the SVG. The project title is XML-escaped
                // so characters like & or < do not break the markup.
                bool hasWW = model.ThermalModel.HasWarmwasser;
                bool hasHeizung = model.ThermalModel.HasHeizung;

                //Werte setzen

                text = text.Replace("SVGTitle", Properties.Resources.RS_EnergieFlussGrafik)
                  .Replace("RS_Project", Properties.Resources.RS_Projekt)
                  .Replace("RS_Anfangsladung", Properties.Resources.RS_Anfangsladung)
                .Replace("RS_BatterieVerlusteAh", Properties.Resources.RS_BatterieVerlusteAh)
                .Replace("RS_BatterieVerluste", Properties.Resources.RS_BatterieVerluste)
                .Replace("RS_Fahrzeugverbrauch", Properties.Resources.RS_VerbrauchEFahrzeug)
                .Replace("RS_AlleWerteInKWh", Properties.Resources.RS_Alle_Werte_in_kWh)
                .Replace("RS_Bemerkung", Properties.Resources.RS_KleineAbweichungenIndenSummenKoennenDurchRundungEntstehen)
                .Replace("RS_AbregelungAmWR", Properties.Resources.RS_AbregelungAmWr)
                .Replace("RS_AbregelungAmEinspeisepunkt", Properties.Resources.RS_AbregelungAmEinspeisepunkt)
                .Replace("RS_StandbyVerbrauchWR", Properties.Resources.RS_StandbyVerbrauch + @" " + Properties.Resources.RS_Wechselrichter)
                 .Replace("RS_Einspeisung", Properties.Resources.RS_Netzeinspeisung)
                  .Replace("RS_Netzbezug", Properties.Resources.RS_Netzbezug)
                 .Replace("RS_Verbrauch", Properties.Resources.RS_Verbrauch)
                 .Replace("RS_Therm", Properties.Resources.RS_ThermischeVerluste)
                 .Replace("STANDORTKSE", SecurityElement.Escape(projekttitel))
                        .Replace("PVEnergie", PrepareValue(pvEnergie.ValueInCurrentUnit(0)))
                        .Replace("StromverbrauchInklWrStandby", PrepareValue(verbrauchWrStandBy.ValueInCurrentUnit(0)))
                        .Replace("Stromverbrauch", PrepareValue(verbrauch.ValueInCurrentUnit(0)))
                        .Replace("WrVerlust", PrepareValue(wrVerlust.ValueInCurrentUnit(0)))
                        .Replace("AbregelungAmWR", PrepareValue(abregelungWR ? abregelungGv.ValueInCurrentUnit(0, true) : ""))
                        .Replace("AbregelungAmEinspeisepunkt", PrepareValue(!abregelungWR ? abregelungGv.ValueInCurrentUnit(0) : ""))
                        .Replace("Netzeinspeisenergie", PrepareValue(gvBatteryDischarge.ValueInCurrentUnit(0)))
                        .Replace("PVZuVerbrauch", PrepareValue(wrVerlust.ValueInCurrentUnit(0)))
                        .Replace("EigenverbrauchPV", PrepareValue(direktverbrauch.ValueInCurrentUnit(0)))
                        .Replace("PVLadungKWhBat", PrepareValue(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge.ValueInCurrentUnit(0)))
                        .Replace("PVLadungKWh", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryPVCharge.ValueInCurrentUnit(0)))
                        .Replace("BatLadungbisEntladungEV", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge.ValueInCurrentUnit(0)))
                        .Replace("BatInKWhEV", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.ValueInCurrentUnit(0)))
                        .Replace("BatUmladungLadestation", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge.ValueInCurrentUnit(0)))
                        .Replace("BatLadungbisEntladungEV", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge.ValueInCurrentUnit(0)))
                        .Replace("AnfangsladungEV", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryChargeAtBeginning.ValueInCurrentUnit(0)))
                        .Replace("BatterieverlusteEV", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryLosses.ValueInCurrentUnit(0)))
                        .Replace("VerbrauchEFahrzeugAh", PrepareValue(QuareTix.Common.AlsavexExtensionMethods.Round( model.ElectricVehiclesModel.GetBatteryConsumptionByDrivenDistance(),0).ToString()))
                        .Replace("VerbrauchEFahrzeug", PrepareValue(batteryLosses.ValueInCurrentUnit(0)))
                        .Replace("BatGesamtladungEV", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge.ValueInCurrentUnit(0)))
                        .Replace("BatEntladungEV", PrepareValue(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge.ValueInCurrentUnit(0)))
                        .Replace("BatterieAnfangsladungKwh", PrepareValue(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning.ValueInCurrentUnit(0)))
                        .Replace("BatVerlusteAh", PrepareValue(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh.ValueInCurrentUnit(0)))
                        .Replace("BatVerluste", PrepareValue(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses.ValueInCurrentUnit(0)))
                        .Replace("BatLadungbisEntladungGv", PrepareValue(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid.ValueInCurrentUnit(0)))
                        .Replace("BatLadungbisEntladung", PrepareValue((resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge - resultsModel.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge).ValueInCurrentUnit(0)))
                        .Replace("BatUmladung", PrepareValue(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge.ValueInCurrentUnit(0)))
                        .Replace("Anfangsladung", PrepareValue(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge.ValueInCurrentUnit(0)))
                        .Replace("BatEig", PrepareValue((resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge + resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid).ValueInCurrentUnit(0)))
                        .Replace("BeziehungGV", PrepareValue(wr.ValueInCurrentUnit(0)))
                        .Replace("Rückspeisung", PrepareValue((resultsModel.Data.ResultsConsumption.GridFeedIn - resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischargeToGrid).ValueInCurrentUnit(0)))
                        .Replace("Netzbezug", PrepareValue(resultsModel.Data.ResultsConsumption.GridSupply.ValueInCurrentUnit(0)))
                        .Replace("Warmwasserbedarf", PrepareValue(resultsModel.Data.ResultsThermal.BoilerEnergyDelivery.ValueInCurrentUnit(0)))
                        .Replace("Heizwaermebedarf", PrepareValue(resultsModel.Data.ResultsThermal.HeatingEnergyDemand.ValueInCurrentUnit(0)))
                        .Replace("Heizstabbedarf", PrepareValue(resultsModel.Data.ResultsThermal.WarmWaterEnergyDemand.ValueInCurrentUnit(0)))
                        .Replace("HeizstabViaPV", PrepareValue(resultsModel.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption.ValueInCurrentUnit(0)))
                        .Replace("Heizstab", PrepareValue(resultsModel.Data.ResultsThermal.EnergyUsedInHeatingRod.ValueInCurrentUnit(0)))
                        .Replace("AktHeizungViaNetz", PrepareValue(thermalCharge.ValueInCurrentUnit(0)))
                        .Replace("HeizungViaPV", PrepareValue(resultsModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption.ValueInCurrentUnit(0)))
                        .Replace("ThBedarfAk", PrepareValue(resultsModel.Data.ResultsThermal.HeatpumpThermalEnergyDelivery.ValueInCurrentUnit(0)))
                        .Replace("ThermVerluste", PrepareValue(resultsModel.Data.ResultsThermal.StorageLosses.ValueInCurrentUnit(0)));


                // The feed-in-point curtailment elements are blanked unless curtailment is active
                // at the feed-in point. In that case the template's own text for them is kept.
                if (!abregelung || abregelungWR)
                { //keine Abregelung oder Abregelung am WR
                    text = text.Replace("AbregelungKWh", "").Replace("AbregelungProzent", "").Replace("AbregelungPfeil", "");
                }


                // Without heating, the PelEnergy15 placeholder is cleared. Without warm water,
                // PelEnergy18 is cleared.
                if (!hasHeizung)
                {
                    text = text.Replace("PelEnergy15", "");
                }

                if (!hasWW)
                {
                    text = text.Replace("PelEnergy18", "");

                }

                // At this point the text has every placeholder the chain knows about replaced. It
                // is returned unparsed.
                return text;
            }
            catch (Exception ex)
            {
                // The exception is logged under the tag "GetEnergieFluss" and swallowed. The
                // caller sees only the empty string returned below.
                QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<EnergieFlussSvg>().Error("GetEnergieFluss", ex);
            }
            return "";
        }

        /// <summary>
        /// Builds the off-grid chart. It chooses between two templates by whether a backup
        /// generator exists.
        /// </summary>
        private string GenerateEnergieFlussOffgrid(ProjectModel model, SimulationResultsModel resultsModel, string fileName)
        {
            // The template choice runs before the try block, so an exception here is not caught by
            // this method's handler.
            string path = model.SystemTypeInfo.HasBackUpGenerator
                ? ProgramManagement.Paths.ImageEnergyFlowOffgridWithGenerator
                : ProgramManagement.Paths.ImageEnergyFlowOffgridWithoutGenerator;

            try
            {

                // Same title fallback as the on-grid builder: project title, else the file name
                // without extension, else empty.
                var projekttitel = model.ProjectInfoModel.Data.Projekttitel.Value.Equals("") ? (string.IsNullOrEmpty(fileName) ? "" : Path.GetFileNameWithoutExtension(fileName)) : model.ProjectInfoModel.Data.Projekttitel.Value;

                //SPSTZ Chart needed values 
                var pv = resultsModel.Data.ResultsOffGrid.PVEnergyControlled;

                var wrStandBy = resultsModel.Data.ResultsOffGrid.InverterStandByLosses;
                // The controlled PV energy is what the PVEnergie placeholder shows.
                var p = pv;

                var prepPv = resultsModel.Data.ResultsOffGrid.PVEnergyToLoad;
                var abwurf = resultsModel.Data.ResultsConsumption.ConsumptionLoadShedding;
                var prt = resultsModel.Data.ResultsOffGrid.PVEnergyToBattery;
                var bc = resultsModel.Data.ResultsOffGrid.ClusterEnergyCharge;
                var backupGenL = resultsModel.Data.ResultsOffGrid.BackupGeneratorEnergyToBattery;



                // Berechnung der Anfangsladung
                var battAnfangsladung = resultsModel.Data.ResultsOffGrid.BatteryEnergyToInverterStandby;
                // Standby consumption minus the part supplied from the battery. Example: 300 − 120
                // = 180. The result fills BatterieLadungKwh.
                var battVerl = wrStandBy - battAnfangsladung;

                var battEnt = resultsModel.Data.ResultsOffGrid.ClusterEnergyDischarge;



                //Mit abwurf
                var verbrauch = resultsModel.Data.ResultsOffGrid.ClusterEnergyDischarge;
                var backupGen = resultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy;
                // Generator energy that did not reach the battery. Example: 500 generated and 420
                // to the battery leave 80, shown under BatterieVerlusteKwh.
                var backupGenLosses = backupGen - backupGenL;

                //ohneAbwurf
                var verbrauchGesamt = resultsModel.Data.ResultsConsumption.Consumption - abwurf;

                // Total cluster battery energy, rounded with Math.Round's default midpoint-to-even
                // rule (12.5 gives 12). It is then formatted with ToString in the current culture
                // rather than through ValueInCurrentUnit.
                double b_kwh = Math.Round(model.ClusterConfigurationModel.GesamtBatterieenergieKwh);


                var systemLosses = resultsModel.Data.ResultsOffGrid.SystemLosses;
                var dcAcVerluste = resultsModel.Data.ResultsOffGrid.ClusterDCACLosses;
                var adsLosses = resultsModel.Data.ResultsOffGrid.BatteriesAhLosses;

                // Total losses combine system losses, shed load and inverter standby. Example: 200
                // + 50 + 300 = 550.
                var totalVerluste = systemLosses + abwurf + wrStandBy;
                // Remaining PV energy after the controlled PV and standby are taken out. Example:
                // 10000 − 9000 − 300 = 700. In the chain below, longer names again come first:
                // BoZuBa before Bo, and WechselrichterStandbyVerbrauch before
                // WechselrichterStandby.
                var unused = resultsModel.Data.ResultsOffGrid.PVEnergyAC - pv - wrStandBy;



                //Werte aktualisieren
                return File.ReadAllText(path)
                      .Replace("SVGTitle", Properties.Resources.RS_EnergieFlussGrafik)
                      .Replace("RS_Project", Properties.Resources.RS_Projekt)
                      .Replace("RS_Anfangsladung", Properties.Resources.RS_Anfangsladung)
                    .Replace("RS_BatterieVerlusteAh", Properties.Resources.RS_BatterieVerlusteAh)
                    .Replace("RS_BatterieVerluste", Properties.Resources.RS_BatterieVerluste)
                    .Replace("RS_Systemverluste", Properties.Resources.RS_Systemverluste)
                    .Replace("RS_Lastabwurf", Properties.Resources.RS_Lastabwurf)
                    .Replace("RS_AlleWerteInKWh", Properties.Resources.RS_Alle_Werte_in_kWh)
                    .Replace("RS_Bemerkung", Properties.Resources.RS_KleineAbweichungenIndenSummenKoennenDurchRundungEntstehen)
                    .Replace("RS_AbregelungAmWR", Properties.Resources.RS_AbregelungAmWr)
                    .Replace("RS_StandbyVerbrauchWR", Properties.Resources.RS_StandbyVerbrauch + @" " + Properties.Resources.RS_Wechselrichter)
                    .Replace("STANDORTKSE", SecurityElement.Escape(projekttitel))
                    .Replace("PVEnergie", PrepareValue(p.ValueInCurrentUnit(0)))
                    .Replace("PVZuPV", PrepareValue(prepPv.ValueInCurrentUnit(0)))
                    .Replace("PVZuPB", PrepareValue(prt.ValueInCurrentUnit(0)))
                    .Replace("BatterieEigenVerbrauchKwh", PrepareValue(verbrauch.ValueInCurrentUnit(0)))
                    .Replace("WechselrichterStandbyVerbrauch", PrepareValue(battAnfangsladung.ValueInCurrentUnit(0)))
                    .Replace("Lastabwurf", PrepareValue(abwurf.ValueInCurrentUnit(0)))
                    .Replace("BatterieVerlusteKwh", PrepareValue(backupGenLosses.ValueInCurrentUnit(0)))

                    .Replace("BoZuBa", PrepareValue(backupGenL.ValueInCurrentUnit(0)))
                    .Replace("Bo", PrepareValue(backupGen.ValueInCurrentUnit(0)))

                    .Replace("BatterieAnfangsladungKwh", PrepareValue(b_kwh.ToString()))
                    .Replace("WechselrichterStandby", PrepareValue(wrStandBy.ValueInCurrentUnit(0)))

                    .Replace("BatterieLadungKwh", PrepareValue(battVerl.ValueInCurrentUnit(0)))
                    .Replace("PSOVerbrauch", PrepareValue(bc.ValueInCurrentUnit(0)))
                    .Replace("BatterieEntladungKwh", PrepareValue(battEnt.ValueInCurrentUnit(0)))

                    .Replace("DCACLossesKWh", PrepareValue(dcAcVerluste.ValueInCurrentUnit(0)))
                    .Replace("BatterieVerlusteAh", PrepareValue(adsLosses.ValueInCurrentUnit(0)))

                    .Replace("SystemverlusteKwh", PrepareValue(systemLosses.ValueInCurrentUnit(0)))
                    .Replace("Gesamtverluste", PrepareValue(totalVerluste.ValueInCurrentUnit(0)))
                    .Replace("VerbrauchEingespeichertEnergieToPso", PrepareValue(verbrauchGesamt.ValueInCurrentUnit(0)))

                    .Replace("UnusedPVEnergy", PrepareValue(unused.ValueInCurrentUnit(0)));
            }
            catch (Exception ex)
            {
                // The exception is logged under its own tag, "GetEnergieFluss_SPSTZ", and the
                // method falls through to return an empty string.
                QuareTix.Common.Logger.AlsavexLoggingConfiguration.GetLogger<EnergieFlussSvg>().Error("GetEnergieFluss_SPSTZ", ex);
            }

            return "";
        }


        /// <summary>
        /// Turns a value string made of a lone decimal separator into one with a trailing zero: "."
        /// becomes ".0" and "," becomes ",0". Every other string, such as "12", is returned
        /// unchanged.
        /// </summary>
        private string PrepareValue(string s)
        {
            if (s == "." || s == "," )
            {
                return s + "0";
            }
            return s;
        }

        /// <summary>
        /// Parses the generated SVG into an XmlDocument. When the builder returned an empty string,
        /// LoadXml throws an XmlException because there is no root element, so errors reach this
        /// caller as exceptions.
        /// </summary>
        public XmlDocument GetEnergieFlussAsXml(ProjectModel model, SimulationResultsModel resultsModel, string fileName)
        {
            var svg = GenerateEnergieFluss(model, resultsModel, fileName);
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities in the template are not fetched while
            // parsing.
            doc.XmlResolver = null;
            doc.LoadXml(svg);
            return doc;
        }
    }
}
