/*
 * Converts a finished simulation's results into an in-memory SimResultsXML object tree and writes
 * it to a file as XML. Save walks resultsModel.Data one section at a time: meteo, consumption,
 * off-grid, modules, fields, inverters, clusters, battery system, electric car, thermal, three
 * energy-balance lists and module areas. It creates each XML node or array before filling it. Each
 * time series passes through SaveResults, which turns a SimulationResult into a ResultType holding
 * text for every monthly value plus the yearly value. The file is opened only after the whole tree
 * is built, so an exception while copying leaves the target file untouched.
 */
using QuareTix.Common;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;

namespace QuareTix.PV.Main.Serialization
{
    /// <summary>
    /// Has no fields, so each Save call builds its own tree and one instance can be reused for any
    /// number of files.
    /// </summary>
    class SaveSimResults
    {
        /// <summary>
        /// Expects resultsModel, its Data and every section object read below to be non-null. That
        /// covers ResultsMeteo, ResultsConsumption, ResultsOffGrid, ResultsBatterySystem with
        /// OverallResults and GroupResults, ResultsElectricCar, ResultsThermal and all the list
        /// collections. Only individual SimulationResult values may be null, because SaveResults
        /// handles that case. A missing section throws NullReferenceException before the file is
        /// created.
        /// </summary>
        internal void Save(string fileName, SimulationResultsModel resultsModel)
        {
            // Each section below assigns a fresh child node before setting its members, so the
            // code never depends on what the SimResultsXML constructor initialises.
            SimResultsXML simRes = new SimResultsXML();

            // The two model strings are copied as they are, bypassing SaveResults, so they reach
            // the file unchanged.
            simRes.ModelString = resultsModel.Data.ModelString;
            simRes.ModelStringWithoutShadow = resultsModel.Data.ModelStringWithoutShadow;

            // Model properties are mapped onto XML members with different names. The XML class
            // members, not the model names, decide what the file contains, so renaming either side
            // means updating this mapping by hand.
            simRes.MeteoResults = new SimResultsXMLMeteoResults();
            simRes.MeteoResults.EinstrahlungHor = SaveResults(resultsModel.Data.ResultsMeteo.IrradiationGlobalHorizontal);
            simRes.MeteoResults.Aussentemperatur = SaveResults(resultsModel.Data.ResultsMeteo.AmbientTemperature);

            // The consumption node is assigned before any of its members; setting VerbrauchResults
            // members first would dereference null.
            simRes.VerbrauchResults = new SimResultsXMLVerbrauchResults();
            simRes.VerbrauchResults.Eigenverbrauch = SaveResults(resultsModel.Data.ResultsConsumption.OwnConsumption);
            simRes.VerbrauchResults.Verbrauch = SaveResults(resultsModel.Data.ResultsConsumption.Consumption);

            // A null series becomes a ResultType from its parameterless constructor rather than
            // null, so each property here always receives an object.
            simRes.VerbrauchResults.VerbrauchGeregelt = SaveResults(resultsModel.Data.ResultsConsumption.ConsumptionLoadShedding);
            simRes.VerbrauchResults.Netzbezug = SaveResults(resultsModel.Data.ResultsConsumption.GridSupply);
            simRes.VerbrauchResults.NetzbezugOhneBatterieLadung = SaveResults(resultsModel.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge);
            simRes.VerbrauchResults.Netzeinspeisung = SaveResults(resultsModel.Data.ResultsConsumption.GridFeedIn);
            simRes.VerbrauchResults.NetzeinspeisungImErstenJahrMitDegradation = SaveResults(resultsModel.Data.ResultsConsumption.GridFeedInWithDegradation);
            simRes.VerbrauchResults.Solaredeckungsrate = SaveResults(resultsModel.Data.ResultsConsumption.SolarCoverageRatio);
            simRes.VerbrauchResults.Eigenverbrauchsanteil = SaveResults(resultsModel.Data.ResultsConsumption.OwnConsumptionRatio);
            simRes.VerbrauchResults.DirekterEigenverbrauch = SaveResults(resultsModel.Data.ResultsConsumption.DirectOwnConsumption);
            simRes.VerbrauchResults.EinspeiseAbregelung = SaveResults(resultsModel.Data.ResultsConsumption.FeedInClipping);
            simRes.VerbrauchResults.UeberschussKWh = SaveResults(resultsModel.Data.ResultsConsumption.ExcessEnergyInKWh);
            simRes.VerbrauchResults.UeberschussProz = SaveResults(resultsModel.Data.ResultsConsumption.ExcessEnergyInPercent);
            simRes.VerbrauchResults.UeberschussBilanz = SaveResults(resultsModel.Data.ResultsConsumption.ExcessEnergyBalance);
            simRes.VerbrauchResults.UeberschussVerbrauch = SaveResults(resultsModel.Data.ResultsConsumption.Ueberschuss);

            //Off-Grid-Werte
            simRes.OffGridResults = new SimResultsXMLOffGridResults();
            // The names flip direction: ClusterEnergyGiven receives the discharge series and
            // ClusterEnergyTaken receives the charge series.
            simRes.OffGridResults.ClusterEnergyGiven = SaveResults(resultsModel.Data.ResultsOffGrid.ClusterEnergyDischarge);
            simRes.OffGridResults.ClusterEnergyTaken = SaveResults(resultsModel.Data.ResultsOffGrid.ClusterEnergyCharge);
            simRes.OffGridResults.Zusatzgeneratorenergie = SaveResults(resultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy);
            simRes.OffGridResults.Brennstoffverbrauch = SaveResults(resultsModel.Data.ResultsOffGrid.BackupGeneratorFuelConsumption);
            simRes.OffGridResults.PVGeneratorenergie_geregelt = SaveResults(resultsModel.Data.ResultsOffGrid.PVEnergyControlled);
            simRes.OffGridResults.PVGeneratorenergie_Direktgenutzt = SaveResults(resultsModel.Data.ResultsOffGrid.PVEnergyUsedDirectly);
            simRes.OffGridResults.Systemswirkungsgrad = SaveResults(resultsModel.Data.ResultsOffGrid.SystemEfficiency);
            simRes.OffGridResults.Systemverluste = SaveResults(resultsModel.Data.ResultsOffGrid.SystemLosses);
            simRes.OffGridResults.PVGeneratorenergieAC = SaveResults(resultsModel.Data.ResultsOffGrid.PVEnergyAC);
            simRes.OffGridResults.SpezJahresErtrag = SaveResults(resultsModel.Data.ResultsOffGrid.SpecificAnnualEnergyYield);

            // These five series are copied the same way as the totals above; none of them is
            // combined or derived here.
            simRes.OffGridResults.WrStandBy = SaveResults(resultsModel.Data.ResultsOffGrid.InverterStandByLosses);
            simRes.OffGridResults.PVzuBatt = SaveResults(resultsModel.Data.ResultsOffGrid.PVEnergyToBattery);
            simRes.OffGridResults.PVzuLast = SaveResults(resultsModel.Data.ResultsOffGrid.PVEnergyToLoad);
            simRes.OffGridResults.GenzuBatt = SaveResults(resultsModel.Data.ResultsOffGrid.BackupGeneratorEnergyToBattery);
            simRes.OffGridResults.GenZuWrStandby = SaveResults(resultsModel.Data.ResultsOffGrid.BackupGeneratorEnergyToInverterStandby);

            //Modul Ergebnisse
            simRes.PVModuleResult = new SimResultsXMLPVModuleResult[resultsModel.Data.ResultsPVModule.Count];

            // The array was sized from Count before the loop, and i advances in step with the
            // enumeration. This works only while the collection yields exactly Count items.
            // Example: three modules give an array of length 3, filled at indices 0, 1 and 2 in
            // the collection's own order.
            int i = 0;
            // The declared loop type makes foreach cast each element to ResultsPVModule, so an
            // element of another type would throw InvalidCastException.
            foreach (ResultsPVModule module in resultsModel.Data.ResultsPVModule)
            {
                simRes.PVModuleResult[i] = new SimResultsXMLPVModuleResult();
                simRes.PVModuleResult[i].EinstrahlungGeneigt = SaveResults(module.IrradiationOnTiltedPlane);
                simRes.PVModuleResult[i].Modultemperatur = SaveResults(module.ModuleTemperature);
                simRes.PVModuleResult[i].EinstrahlungGeneigtOhneVerschattungUndReflexion = SaveResults(module.IrradiationOnTiltedPlaneWithoutShadingAndReflection);

                i++;
            }

            //PV-Feld Ergebnisse
            simRes.PVFeldResult = new SimResultsXMLPVFeldResult[resultsModel.Data.ResultsPVFeld.Count];

            // Uses the same size-then-fill pattern as the module section, with j as the index.
            // Each field entry carries only the Uoc and Umpp series.
            int j = 0;
            foreach (ResultsPVFeld pv in resultsModel.Data.ResultsPVFeld)
            {
                simRes.PVFeldResult[j] = new SimResultsXMLPVFeldResult();
                simRes.PVFeldResult[j].Uoc = SaveResults(pv.Uoc);
                simRes.PVFeldResult[j].Umpp = SaveResults(pv.Umpp);
                j++;
            }

            //WR Ergebnisse
            simRes.InverterResult = new SimResultsXMLInverterResult[resultsModel.Data.ResultsInverter.Count];

            // k indexes the inverter array. No identifier is written per entry, so an inverter's
            // position in the file, taken from the enumeration order, is the only link back to it.
            // The same holds for modules, fields and clusters.
            int k = 0;
            foreach (ResultsInverter inv in resultsModel.Data.ResultsInverter)
            {
                simRes.InverterResult[k] = new SimResultsXMLInverterResult();
                simRes.InverterResult[k].PVGeneratorenergieAC = SaveResults(inv.PVEnergyAC);
                simRes.InverterResult[k].WrStandBy = SaveResults(inv.InverterStandbyLosses);
                simRes.InverterResult[k].OutputCurrentAC = SaveResults(inv.OutputCurrentAC);

                simRes.InverterResult[k].PR = SaveResults(inv.PR);
                simRes.InverterResult[k].SpezJahresErtrag = SaveResults(inv.SpecificAnnualEnergyYield);
                simRes.InverterResult[k].MeteoReflexion = SaveResults(inv.IrradiationLossesDueToReflexionForPRCalculation);
                simRes.InverterResult[k].MeteoGlobalAufModul = SaveResults(inv.IrradiationOnTiltedPlaneForPRCalculation);
                // DCPower is a single number rather than a SimulationResult, so it is formatted
                // directly with ToInvString and stored as a string.
                simRes.InverterResult[k].DCPower = inv.DCPower.ToInvString();
                k++;
            }

            //Batterie Ergebnisse
            simRes.ClusterResult = new SimResultsXMLClusterResult[resultsModel.Data.ResultsCluster.Count];

            // Cluster entries follow the order of ResultsCluster via l, and each carries four
            // series.
            int l = 0;
            foreach (ResultsCluster cluster in resultsModel.Data.ResultsCluster)
            {
                simRes.ClusterResult[l] = new SimResultsXMLClusterResult();
                simRes.ClusterResult[l].SOC = SaveResults(cluster.SOC);
                simRes.ClusterResult[l].BatterieSchonbetrieb = SaveResults(cluster.BatteryPreservationMode);
                simRes.ClusterResult[l].Zyklenbelastung = SaveResults(cluster.BatteryCycleLoad);
                simRes.ClusterResult[l].LebensdauerBatterie = SaveResults(cluster.BatteryLifeTime);

                l++;
            }

            // The battery-system node has one fixed overall block plus one entry per group. The
            // overall block copies ten series; BatteryBatteryCharge is set only on the per-group
            // entries, not here.
            simRes.BatterySystemResult = new SimResultsXMLBatterySystemResult();
            simRes.BatterySystemResult.OverallResults = new SimResultsXMLBatterySystemResultOverallResults();
            simRes.BatterySystemResult.OverallResults.BatteryDischarge = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge);
            simRes.BatterySystemResult.OverallResults.BatteryGridCharge = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge);
            simRes.BatterySystemResult.OverallResults.BatteryPVCharge = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge);
            simRes.BatterySystemResult.OverallResults.BatteryTotalCharge = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge);
            simRes.BatterySystemResult.OverallResults.BatteryLosses = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses);
            simRes.BatterySystemResult.OverallResults.BatteryLossesAh = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh);
            simRes.BatterySystemResult.OverallResults.BatteryAnfangsLadung = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning);
            simRes.BatterySystemResult.OverallResults.Lebensdauer = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.LifeTime);
            simRes.BatterySystemResult.OverallResults.Soc10 = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.Soc10);
            simRes.BatterySystemResult.OverallResults.Zyklenbelastung = SaveResults(resultsModel.Data.ResultsBatterySystem.OverallResults.CycleLoad);

            // Group results are read by index, so GroupResults must offer both Count and an
            // indexer. With zero groups the array is empty but non-null, and the loop body never
            // runs.
            var batterySystemsCount = resultsModel.Data.ResultsBatterySystem.GroupResults.Count;

            // The array is created before the loop because every element is assigned by index;
            // elements start as null until the loop fills them.
            simRes.BatterySystemResult.BatterySystemResults = new SimResultsXMLBatterySystemResultBatterySystemResults[batterySystemsCount];
            for (int counter = 0; counter < batterySystemsCount; counter++)
            {
                simRes.BatterySystemResult.BatterySystemResults[counter] = new SimResultsXMLBatterySystemResultBatterySystemResults();
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryDischarge = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryDischarge);
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryGridCharge = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryGridCharge);
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryBatteryCharge = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryBatteryCharge);
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryPVCharge = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryPVCharge);
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryTotalCharge = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryTotalCharge);
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryLosses = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryLosses);
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryLossesAh = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryLossesAh);
                simRes.BatterySystemResult.BatterySystemResults[counter].BatteryAnfangsLadung = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].BatteryChargeAtBeginning);
                simRes.BatterySystemResult.BatterySystemResults[counter].Lebensdauer = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].LifeTime);
                simRes.BatterySystemResult.BatterySystemResults[counter].Soc10 = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].Soc10);
                simRes.BatterySystemResult.BatterySystemResults[counter].Zyklenbelastung = SaveResults(resultsModel.Data.ResultsBatterySystem.GroupResults[counter].CycleLoad);
            }

            //Elektroauto Ergebnisse
            simRes.ElectricCarResult = new SimResultsXMLElectricCarResult();
            // The electric car results use the battery-system layout, but here the overall block
            // also includes BatteryBatteryCharge, giving eleven series at both levels.
            simRes.ElectricCarResult.OverallResults = new SimResultsXMLElectricCarResultOverallResults();
            simRes.ElectricCarResult.OverallResults.BatteryDischarge = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge);
            simRes.ElectricCarResult.OverallResults.BatteryGridCharge = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge);
            simRes.ElectricCarResult.OverallResults.BatteryBatteryCharge = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge);
            simRes.ElectricCarResult.OverallResults.BatteryPVCharge = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryPVCharge);
            simRes.ElectricCarResult.OverallResults.BatteryTotalCharge = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge);
            simRes.ElectricCarResult.OverallResults.BatteryLosses = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryLosses);
            simRes.ElectricCarResult.OverallResults.BatteryLossesAh = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryLossesAh);
            simRes.ElectricCarResult.OverallResults.BatteryAnfangsLadung = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.BatteryChargeAtBeginning);
            simRes.ElectricCarResult.OverallResults.Lebensdauer = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.LifeTime);
            simRes.ElectricCarResult.OverallResults.Soc10 = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.Soc10);
            simRes.ElectricCarResult.OverallResults.Zyklenbelastung = SaveResults(resultsModel.Data.ResultsElectricCar.OverallResults.CycleLoad);

            // Same indexed loop as for the battery groups. The name counter is reused, but each
            // for loop scopes its own variable.
            var carGroupsCount = resultsModel.Data.ResultsElectricCar.GroupResults.Count;
            simRes.ElectricCarResult.CarGroupResults = new SimResultsXMLElectricCarResultCarGroupResults[carGroupsCount];
            for (int counter = 0; counter < carGroupsCount; counter++)
            {
                simRes.ElectricCarResult.CarGroupResults[counter] = new SimResultsXMLElectricCarResultCarGroupResults();
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryDischarge = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryDischarge);
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryGridCharge = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryGridCharge);
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryBatteryCharge = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryBatteryCharge);
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryPVCharge = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryPVCharge);
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryTotalCharge = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryTotalCharge);
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryLosses = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryLosses);
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryLossesAh = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryLossesAh);
                simRes.ElectricCarResult.CarGroupResults[counter].BatteryAnfangsLadung = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].BatteryChargeAtBeginning);
                simRes.ElectricCarResult.CarGroupResults[counter].Lebensdauer = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].LifeTime);
                simRes.ElectricCarResult.CarGroupResults[counter].Soc10 = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].Soc10);
                simRes.ElectricCarResult.CarGroupResults[counter].Zyklenbelastung = SaveResults(resultsModel.Data.ResultsElectricCar.GroupResults[counter].CycleLoad);
            }

            //Thermische Ergebnisse
            simRes.ThermalResult = new SimResultsXMLThermalResult();
            // Thermal results are one fixed set of eleven series with no per-item arrays.
            // ResultsThermal itself must be non-null; only its individual series may be null.
            simRes.ThermalResult.HeatingEnergyDemand = SaveResults(resultsModel.Data.ResultsThermal.HeatingEnergyDemand);
            simRes.ThermalResult.WarmWaterEnergyDemand = SaveResults(resultsModel.Data.ResultsThermal.WarmWaterEnergyDemand);
            simRes.ThermalResult.BoilerEnergyDemand = SaveResults(resultsModel.Data.ResultsThermal.BoilerEnergyDemand);
            simRes.ThermalResult.BoilerEnergyDelivery = SaveResults(resultsModel.Data.ResultsThermal.BoilerEnergyDelivery);
            simRes.ThermalResult.BoilerFuelConsumption = SaveResults(resultsModel.Data.ResultsThermal.BoilerFuelConsumption);
            simRes.ThermalResult.EnergyUsedInHeatingRod = SaveResults(resultsModel.Data.ResultsThermal.EnergyUsedInHeatingRod);
            simRes.ThermalResult.StorageLosses = SaveResults(resultsModel.Data.ResultsThermal.StorageLosses);
            simRes.ThermalResult.HeatpumpThermalEnergyDelivery = SaveResults(resultsModel.Data.ResultsThermal.HeatpumpThermalEnergyDelivery);
            simRes.ThermalResult.HeatpumpElectricalEnergyConsumption = SaveResults(resultsModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption);
            simRes.ThermalResult.HeatpumpElectricalSolarEnergyConsumption = SaveResults(resultsModel.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption);
            simRes.ThermalResult.HeatpumpCop = SaveResults(resultsModel.Data.ResultsThermal.HeatpumpCop);

            // The PV-field energy-balance entries come from ResultsEnergyBalanceMeteo. The
            // numbered EB_ members are copied one-to-one, so their order in the output follows the
            // XML class, not the order of these assignments.
            simRes.EnergiebilanzResultsPVFeld = new SimResultsXMLEnergiebilanzResultsPVFeld[resultsModel.Data.ResultsEnergyBalanceMeteo.Count];

            int m = 0;
            // m indexes the array and advances once per enumerated entry, so the array length and
            // the collection's Count must agree.
            foreach (EnergiebilanzResultsPVFeld ebPv in resultsModel.Data.ResultsEnergyBalanceMeteo)
            {
                simRes.EnergiebilanzResultsPVFeld[m] = new SimResultsXMLEnergiebilanzResultsPVFeld();
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo0_GlobalstrahlungHorizontal = SaveResults(ebPv.EB_Meteo0_GlobalstrahlungHorizontal);
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo1_AbweichungVomStandardspektrum = SaveResults(ebPv.EB_Meteo1_AbweichungVomStandardspektrum);
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo2_Aufständerung = SaveResults(ebPv.EB_Meteo2_Aufständerung);
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo2_a_Bodenreflexion = SaveResults(ebPv.EB_Meteo2_a_Bodenreflexion);
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo3_Verschattung = SaveResults(ebPv.EB_Meteo3_Verschattung);
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo4_Reflexion = SaveResults(ebPv.EB_Meteo4_Reflexion);
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo4a_BacksideIrradiance = SaveResults(ebPv.EB_Meteo4a_BacksideIrradiance);
                simRes.EnergiebilanzResultsPVFeld[m].EB_Meteo5_GlobalstrahlungAufModul = SaveResults(ebPv.EB_Meteo5_GlobalstrahlungAufModul);
                m++;
            }

            // The wiring energy balance has one member per loss or energy step. Two names differ
            // between model and XML: EB_PV1a_Bifaciality becomes EB_PV1a_PVBifaciality, and
            // EB_PV11_MöglichePVEnergie becomes EB_PV11_MoeglichePVEnergie. A text search for one
            // name will not find the other.
            simRes.EnergiebilanzResultsVerschaltung = new SimResultsXMLEnergiebilanzResultsVerschaltung[resultsModel.Data.ResultsEnergyBalanceConfiguration.Count];

            int n = 0;
            // n indexes the array, with the same count-must-match rule as the earlier loops.
            foreach (ResultsEnergyBalanceConfiguration ebPvMod in resultsModel.Data.ResultsEnergyBalanceConfiguration)
            {
                simRes.EnergiebilanzResultsVerschaltung[n] = new SimResultsXMLEnergiebilanzResultsVerschaltung();
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV0_PVGlobalstrahlung = SaveResults(ebPvMod.EB_PV0_PVGlobalstrahlung);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV1a_PVBifaciality = SaveResults(ebPvMod.EB_PV1a_Bifaciality);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV1_Verschmutzung = SaveResults(ebPvMod.EB_PV1_Verschmutzung);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV2_STCKonversion = SaveResults(ebPvMod.EB_PV2_STCKonversion);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV3_PVNennenergie = SaveResults(ebPvMod.EB_PV3_PVNennenergie);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV4_3D_Modulabschattung = SaveResults(ebPvMod.EB_PV4_3D_Modulabschattung);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV4_Teillast = SaveResults(ebPvMod.EB_PV4_Teillast);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV5_Temperatur = SaveResults(ebPvMod.EB_PV5_Temperatur);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV6_DiodenVerluste = SaveResults(ebPvMod.EB_PV6_DiodenVerluste);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV7_MismatchUser = SaveResults(ebPvMod.EB_PV7_MismatchUser);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV8_MismatchVerschaltung = SaveResults(ebPvMod.EB_PV8_MismatchVerschaltung);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV8a_PowerOptimizerVerluste = SaveResults(ebPvMod.EB_PV8a_PowerOptimizerVerluste);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV9_Stringverkabelung = SaveResults(ebPvMod.EB_PV9_Stringverkabelung);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV10_VerkabelungDC = SaveResults(ebPvMod.EB_PV10_VerkabelungDC);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV11_MoeglichePVEnergie = SaveResults(ebPvMod.EB_PV11_MöglichePVEnergie);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV12a_DcKopplungPvInBatt = SaveResults(ebPvMod.EB_PV12a_DcKopplungPvInBatt);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV12b_DcKopplungBattZuLast = SaveResults(ebPvMod.EB_PV12b_DcKopplungBattZuLast);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV12c_AbregelungPDcStart = SaveResults(ebPvMod.EB_PV12c_AbregelungPDcStart);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV12_AbregelungU = SaveResults(ebPvMod.EB_PV12_AbregelungU);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV13_AbregelungI = SaveResults(ebPvMod.EB_PV13_AbregelungI);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV14_AbregelungPDC = SaveResults(ebPvMod.EB_PV14_AbregelungPDC);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV15_AbregelungPAC = SaveResults(ebPvMod.EB_PV15_AbregelungPAC);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV16_MPPAnpassung = SaveResults(ebPvMod.EB_PV16_MPPAnpassung);
                simRes.EnergiebilanzResultsVerschaltung[n].EB_PV17_ErzeugtePVEnergie = SaveResults(ebPvMod.EB_PV17_ErzeugtePVEnergie);
                n++;
            }

            // The inverter energy balance uses o as its index; its nine series keep the same
            // member names on both sides.
            simRes.EnergiebilanzResultsWr = new SimResultsXMLEnergiebilanzResultsWr[resultsModel.Data.ResultsEnergyBalanceInverter.Count];

            int o = 0;
            foreach (ResultsEnergyBalanceInverter ebInv in resultsModel.Data.ResultsEnergyBalanceInverter)
            {
                simRes.EnergiebilanzResultsWr[o] = new SimResultsXMLEnergiebilanzResultsWr();
                simRes.EnergiebilanzResultsWr[o].EB_WR0_EingangsEnergie = SaveResults(ebInv.EB_WR0_EingangsEnergie);
                simRes.EnergiebilanzResultsWr[o].EB_WR1a_DcKopplungPvInBatt = SaveResults(ebInv.EB_WR1a_DcKopplungPvInBatt);
                simRes.EnergiebilanzResultsWr[o].EB_WR1b_DcKopplungBattZuLast = SaveResults(ebInv.EB_WR1b_DcKopplungBattZuLast);
                simRes.EnergiebilanzResultsWr[o].EB_WR1_AbweichungUzuUnenn = SaveResults(ebInv.EB_WR1_AbweichungUzuUnenn);
                simRes.EnergiebilanzResultsWr[o].EB_WR2_DCAC = SaveResults(ebInv.EB_WR2_DCAC);
                simRes.EnergiebilanzResultsWr[o].EB_WR3_Eigenverbrauch = SaveResults(ebInv.EB_WR3_Eigenverbrauch);
                simRes.EnergiebilanzResultsWr[o].EB_WR4_VerkabelungAC = SaveResults(ebInv.EB_WR4_VerkabelungAC);
                simRes.EnergiebilanzResultsWr[o].EB_WR5_PVEnergieAC = SaveResults(ebInv.EB_WR5_PVEnergieAC);
                simRes.EnergiebilanzResultsWr[o].EB_WR6_EingespeisteEnergie = SaveResults(ebInv.EB_WR6_EingespeisteEnergie);
                o++;
            }

            // Module-area results come from a key/value collection. Unlike the position-only
            // arrays above, each entry stores its key so the area can be identified.
            simRes.ModulflaechenResults = new SimResultsXMLModulflaechenResults[resultsModel.Data.ResultsModuleAreas.Count];

            int p = 0;
            foreach (var modulArea in resultsModel.Data.ResultsModuleAreas)
            {
                simRes.ModulflaechenResults[p] = new SimResultsXMLModulflaechenResults();
                // The key is converted with ToString, and that text form is what ends up in
                // Guid_Area.
                simRes.ModulflaechenResults[p].Guid_Area = modulArea.Key.ToString();
                simRes.ModulflaechenResults[p].PerformanceRatio = SaveResults(modulArea.Value.PR);
                simRes.ModulflaechenResults[p].PVEnergyAC = SaveResults(modulArea.Value.PVEnergyAC);
                simRes.ModulflaechenResults[p].SpecificAnnualEnergyYield = SaveResults(modulArea.Value.SpecificAnnualEnergyYield);
                p++;
            }

            // Like DCPower, this is a single number formatted directly with ToInvString. It is the
            // last value set before writing.
            simRes.AvailablePVEnergyWithoutShadow = resultsModel.Data.AvailablePVEnergyWithoutShadow.ToInvString();

            // StreamWriter(string) creates the file or overwrites an existing one. The using block
            // closes it even if serialization throws, which can leave a partly written file.
            using (System.IO.TextWriter writer = new System.IO.StreamWriter(fileName))
            {
                // The serializer sees only the XML classes and strings built above, never the
                // model objects, so changes to the model do not alter the output until this
                // mapping changes.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SimResultsXML));
                serializer.Serialize(writer, simRes);
            }
        }

        /// <summary>
        /// Converts one SimulationResult into a ResultType. MonthlyValues gets one ValueType per
        /// element of MonthlyValuesSI, holding its number as text, and YearlyValue holds the
        /// formatted YearlyValueSI. Example: twelve monthly values produce twelve ValueType
        /// objects, index 0 holding the first one.
        /// </summary>
        private ResultType SaveResults(SimulationResult simulationResult)
        {
            // Returning a bare ResultType instead of null lets Save assign results without checks.
            // MonthlyValues and YearlyValue stay at whatever the ResultType constructor sets.
            if (simulationResult == null)
            {
                return new ResultType();
            }

            ResultType resultType = new ResultType();

            // ValueType here is the XML value class, not System.ValueType, which is abstract and
            // could not be constructed. The list first holds empty placeholders that the second
            // loop fills.
            var values = new System.Collections.Generic.List<ValueType>();
            // An empty MonthlyValuesSI gives a zero-length MonthlyValues array, and only
            // YearlyValue carries data.
            for (int counter = 0; counter < simulationResult.MonthlyValuesSI.Length; counter++)
            {
                values.Add(new ValueType());
            }
            // The array is fixed in length from this point on, so every later write must stay
            // within the count taken from MonthlyValuesSI above.
            resultType.MonthlyValues = values.ToArray();
            resultType.YearlyValue = simulationResult.YearlyValueSI.ToInvString();

            // This second pass writes each monthly number into the placeholder at the same index.
            // It relies on MonthlyValuesSI keeping its length between the two loops, since i is
            // never checked against the array length.
            int i = 0;
            foreach (double t in simulationResult.MonthlyValuesSI)
            {
                // Each double is stored as a string via ToInvString; the file keeps only that
                // text, not the numeric value.
                resultType.MonthlyValues[i].value = t.ToInvString();
                i++;
            }

            return resultType;
        }
    }
}
