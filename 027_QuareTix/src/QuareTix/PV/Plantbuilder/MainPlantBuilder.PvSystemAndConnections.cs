/*
 * Builds the photovoltaic part of a simulation plant and wires its component ports together
 * through Plant.AddConnection. BuildPVSytem first adds an energy balance and a PV generator. It
 * then reads direct and diffuse shading from 3D binary files when
 * SimulateWithShadowsAndShadingAvailable holds, and adds one reference module with meteo data per
 * module area. Next it builds each inverter circuit: a distributor, inverters, boost converters
 * and their balance zones. The diffuse shading list is changed in place per module area before the
 * circuits read it. A module offset is threaded by reference through every circuit.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Calculation.Simulation;
using BravoMex.PV.Models;
using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;

namespace QuareTix.PV.Plantbuilder
{
    public abstract partial class MainPlantBuilder
    {
        /// <summary>
        /// Errors are logged, not rethrown, so callers see failure only through Plant, which is set
        /// to null on a shading count mismatch or on cancellation.
        /// </summary>
        protected void BuildPVSytem(ProjectModel model, Verteiler gesamtverteiler, string visu3DAbschGradeDirPath, string visu3DAbschGradeDiffPath)
        {
            try
            {
                var eBilanz = AddEnergiebilanz();
                var pvGenerator = AddPVGenerator();
                
                // 3D shading needs all three: a system type with 3D, direct shading values in the
                // 3D model, and an existing direct shading file.
                ShadingAvailableIn3D = model.SystemTypeInfo.Has3D && model.Visual3DModel.Data.HasDirectShadingValues &&
                    File.Exists(visu3DAbschGradeDirPath);

                List<List<ShadingRate>> listOfDirectShadows = SimulateWithShadowsAndShadingAvailable ? GetDirectShadowValuesFrom3DBinary(visu3DAbschGradeDirPath) : null;
                List<double> listOfDiffuseShadows = SimulateWithShadowsAndShadingAvailable ? GetDiffuseShadowValuesFrom3DBinary(visu3DAbschGradeDiffPath) : null;

                if (SimulateWithShadowsAndShadingAvailable)
                {
                    // The direct and diffuse lists are matched entry for entry, so differing
                    // counts, or both empty, abort the build. The finally block still runs on this
                    // return.
                    if (listOfDirectShadows.Count != listOfDiffuseShadows.Count || (listOfDirectShadows.Count == 0 && listOfDiffuseShadows.Count == 0))
                    {
                        Plant = null;
                        return;
                    }
                }

                // One converter instance serves every module area. Each area's MeteoData and
                // PVRefModulData are adjusted and handed to AddRefModulWithRadiation before the
                // next Convert call.
                var convertMeteoModelToSimulationData
                    = new ConvertModelToSimulationData();

                model.Visual3DModel.Data.Visual3DShadingModel.SetShadows(listOfDirectShadows, listOfDiffuseShadows);

                var verschaltungen = new VerschaltungsGetter(model).GetVerschaltung(model, !SimulateWithShadowsAndShadingAvailable);

                ModuleAreaList modulAreas = model.PvGeneratorModel.Data.ModuleAreaList;
                for (int index = 0; index < modulAreas.Count; index++)
                {
                    ModuleAreaModel modulArea = modulAreas[index];
                    // The area's Id string is handed to the balance zone together with its
                    // position in the list.
                    var eBilanzMeteo = AddEBilanzZoneMeteo(eBilanz, index, modulArea.Data.Id.ToString());

                    var average = 0.0;

                    if (ShadingAvailableIn3D)
                    {
                        // These are the module positions inside the diffuse list that belong to
                        // this area's strings.
                        List<int> moduleIndices = GetPvModulIndicesForRefModule(modulArea, verschaltungen, model.AllInverterModel, model.Visual3DModel.Data.Visual3DShadingModel);
                        // This subtracts the area's minimum diffuse shading from those list
                        // entries, which BuildVerschaltungen later reads. Example: entries 0.2 and
                        // 0.35 become 0 and 0.15, and average is 0.2. It returns 0 when the
                        // diffuse list is null, which is the case when shadow simulation is off.
                        average = SimulateDiffuseShadowsOnlyModuleMode(listOfDiffuseShadows, moduleIndices);
                    }

                    convertMeteoModelToSimulationData.Convert(model, modulArea);

                    // ToInvString gives the index in invariant form, for example "0" for the first
                    // area, on both the meteo and the reference module data.
                    convertMeteoModelToSimulationData.MeteoData.ModelflaechenNr = index.ToInvString();
                    convertMeteoModelToSimulationData.PVRefModulData.ModelflaechenNr = index.ToInvString();
                    convertMeteoModelToSimulationData.PVRefModulData.ForKennlinie = false;

                    convertMeteoModelToSimulationData.MeteoData.EBilanz = eBilanz;
                    convertMeteoModelToSimulationData.MeteoData.EBilanzMeteo = eBilanzMeteo;
                    convertMeteoModelToSimulationData.MeteoData.DiffuseOnly = average > 0;
                    // Only a positive minimum replaces the shading percentage that Convert
                    // produced; otherwise the converted value is kept.
                    convertMeteoModelToSimulationData.MeteoData.VerschattungProzent = average > 0 ? average : convertMeteoModelToSimulationData.MeteoData.VerschattungProzent;

                    AddRefModulWithRadiation(pvGenerator, convertMeteoModelToSimulationData.MeteoData, convertMeteoModelToSimulationData.PVRefModulData);
                }

                var schiebefaktor = model.AcGridModel.Data.Verschiebefaktor.Value;
                // 1.0 means no AC limitation.
                var acLimitateProzent = 1.0;

                // Limitation applies only if it is enabled and either the system has no
                // consumption or the limit sits at the inverter.
                if (model.AcGridModel.Data.HasAbregelung && (!model.SystemTypeInfo.HasConsumption || model.AcGridModel.Data.AbregelungAmWR))
                {
                    if (model.AcGridModel.Data.IsClippingRelativeToInstalledDCPower)
                    {
                        // The relative setting is taken as it stands, as a fraction between 0 and
                        // 1.
                        acLimitateProzent = model.AcGridModel.ProzentualeAbregelungZwischen0und1;
                    }
                    else
                    {
                        var abregelungInKW = model.AcGridModel.AbsoluteAbregelungInKW;
                        // The absolute limit is turned into a fraction of generator power and
                        // capped at 1. Example: a limit of 7 against a Generatorleistung of 10
                        // gives 0.7; a limit of 12 gives min(1.0, 1.2) = 1.0.
                        acLimitateProzent = Math.Min(1.0, abregelungInKW / model.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung);
                    }
                }

                // Shared by every circuit through ref. Each inverter advances it, so the second
                // circuit starts where the first ended.
                var moduleOffset = 0;

                for (int i = 0; i < verschaltungen.Count; i++)
                {
                    WRVerschaltung verschaltungModelWr = verschaltungen[i];

                    var verschaltungverteiler = AddVerschaltungverteiler(gesamtverteiler, i);
                    BuildVerschaltungen(pvGenerator,
                        model.PvGeneratorModel.Data.ModuleAreaList,
                        verschaltungverteiler,
                        i,
                        verschaltungModelWr,
                        schiebefaktor,
                        acLimitateProzent,
                        model.AllCablesModel,
                        model.AcGridModel,
                        ref moduleOffset,
                        eBilanz,
                        listOfDirectShadows, listOfDiffuseShadows, ShadingAvailableIn3D, model.Visual3DModel.Data.Visual3DShadingModel);
                }
            }
            catch (NullReferenceException nullReferenceException)
            {
                // BuildVerschaltungen sets Plant to null when cancellation is requested, so a
                // NullReferenceException raised while cancellation is pending ends the build
                // quietly instead of being logged.
                if (CancellationToken.IsCancellationRequested) 
                {
                    return;
                }
                Logger.Error($"{nameof(BuildPVSytem)}", nullReferenceException);
            }
            catch (Exception ex)
            {
                Logger.Error($"{nameof(BuildPVSytem)}", ex);
            }
            finally
            {
                // Runs on every exit, including the early returns above.
                GC.Collect();
            }
        }

        /// <summary>
        /// Gets indices of PV modules for a reference module.
        /// </summary>
        public static List<int> GetPvModulIndicesForRefModule(ModuleAreaModel modulFeld, WRVerschaltungen verschaltungen, AllInverterModel verschaltungsmodel, Visual3DShadingModel visual3DShadingModel)
        {
            // Collects, for every inverter connected to this module area, the module indices of
            // each shading substring that lies on the area. It looks them up by a composite key in
            // the shading model.
            List<int> _shadedIndices = new List<int>();

            // Counts every inverter in the list, connected or not, so it matches the inverter
            // position the shading model uses.
            int indexOfWr = 0;

            foreach (var wr in verschaltungen)
            {
                foreach (var connectedModulArea in wr.ConnectedModulAreaIDs)
                {
                    if (modulFeld.Data.Id == connectedModulArea)
                    {
                        // Advances once per copy of a tracker. A tracker with quantity 2 therefore
                        // takes two consecutive mppNr values for GetMppClean.
                        int mppNr = 0;
                        foreach (var mpp in wr)
                        {        
                            for (int mppQs = 0; mppQs < mpp.Data.Quantity; mppQs++)
                            {
                                // Restarts for each tracker copy and counts every list entry,
                                // including those with no string on this area, so positions stay
                                // aligned with the shading configuration.
                                int stringNr = 0;
                                mpp.MppOrStrangListForModulArea(modulFeld.Data.Id);
                                foreach (var mppListe in mpp.GetMppListe())
                                {
                                    // Only string lists holding at least one string of this area
                                    // are looked up.
                                    if (mppListe.Data.Strings.Where(s => s.Data.ModuleAreaID == connectedModulArea).ToList().Count > 0)
                                    {
                                        Visual3DShadingConfigurationMPPModel visual3DShadingMPPString = visual3DShadingModel.GetMppClean(indexOfWr, mppNr, stringNr);

                                        foreach (Visual3DShadingConfigurationStringModel selfStrings in visual3DShadingMPPString.Data.Strings)
                                        {
                                            int selfStringIndex = visual3DShadingMPPString.Data.Strings.IndexOf(selfStrings);
                                            foreach (var selfModule in selfStrings.Data.Substrings)
                                            {
                                                if (selfModule.Data.ModuleAreaId == modulFeld.Data.Id)
                                                {
                                                    // The key uses the tracker's position in the
                                                    // inverter, not mppNr, so copies of one tracker
                                                    // share this part of the key.
                                                    int mppQsIndex = wr.IndexOf(mpp);
                                                    int verschaltungsIndex = selfStrings.Data.Substrings.IndexOf(selfModule);
                                                    // The five parts are inverter, tracker, string list,
                                                    // string and substring position. For example
                                                    // "0_1_0_2_3" is the fourth substring of the third
                                                    // string in the first list of the second tracker on
                                                    // the first inverter.
                                                    string key = $"{indexOfWr}_{mppQsIndex}_{stringNr}_{selfStringIndex}_{verschaltungsIndex}";
                                                    _shadedIndices.AddRange(visual3DShadingModel
                                                        .GetListOfModulesByVerschaltungsString(key));
                                                }
                                            }
                                        }
                                    }
                                    stringNr++;
                                }
                                mppNr++;
                            }
                        }
                    }
                }
                indexOfWr++;
            }
            return _shadedIndices;
        }

        /// <summary>
        /// Returns the mean of the diffuse values whose list positions appear in moduleIndices. A
        /// null list, or any negative selected value, gives 0. Example: values 0.1, -1, 0.3 with
        /// indices {0, 2} give 0.2; with indices {1} they give 0.
        /// </summary>
        public static double GetAverageOfDiffuseShadows(List<double> difShadows, List<int> moduleIndices)
        {
            if (difShadows == null)
            {
                return 0;
            }
            int index = 0;
            List<double> difShadowsByString = new List<double>();

            foreach (var shadow in difShadows)
            {
                // Any scans the whole index list for each value, so cost grows with values times
                // indices.
                if (!moduleIndices.Any(s => s == index))
                {
                    index++;
                    continue;
                }
                else
                {
                    if (shadow < 0)
                    {
                        return 0;
                    }
                    difShadowsByString.Add(shadow);
                }
                index++;
            }
            return difShadowsByString.Average();
        }

        /// <summary>
        /// Finds the smallest diffuse value among the listed module positions, subtracts it from
        /// each of those entries in place, rounded to 3 decimals, and returns it. Example: values
        /// 0.2, 0.5, 0.35 with indices {0, 2} become 0, 0.5, 0.15, and 0.2 is returned. Unlisted
        /// entries are not changed.
        /// </summary>
        private static double SimulateDiffuseShadowsOnlyModuleMode(List<double> difShadows, List<int> listOfModules)
        {
            if (difShadows == null)
            {
                return 0;
            }
            int index = 0;

            // Infinity marks that no listed position has been seen yet.
            double localMinDiffuse = double.PositiveInfinity;

            foreach (var shadow in difShadows)
            {
                if (!listOfModules.Any(s => s == index))
                {
                    index++;
                    continue;
                }
                else
                {
                    // A selected value of zero or below ends the method with 0 and leaves the list
                    // unchanged, so the area is not put into diffuse-only mode.
                    if (shadow <= 0)
                    {
                        return 0;
                    }

                    if (shadow < localMinDiffuse)
                    {
                        localMinDiffuse = shadow;
                    }
                }
                index++;
            }

            // No position matched, so there is nothing to subtract.
            if (double.IsPositiveInfinity(localMinDiffuse))
            {
                return 0;
            }

            for(int i = 0; i < difShadows.Count; i++)
            {
                if (listOfModules.Any(s => s == i))
                {
                    difShadows[i] = Math.Round(difShadows[i] - localMinDiffuse, 3);
                }
            }
            return localMinDiffuse;
        }

        /// <summary>
        /// Adds each inverter of one circuit, its cable, distributor line, sun elevation port and
        /// boost converter stage, then its balance zone. Cancellation is checked before each
        /// inverter.
        /// </summary>
        private void BuildVerschaltungen(PVGenerator gen, ModuleAreaList modulAreaList, Verteiler verschaltungverteiler, int verschaltungIndex,
            WRVerschaltung verschaltungWr, double schiebefaktor, double acLimitateProzent, AllCablesModel allCablesModel,
            AcGridModel acGridModel,
            ref int moduleOffset, EnergieBilanz eBilanz, List<List<ShadingRate>> listOfDirectShadows, List<double> listOfDiffuseShadows, bool shadingAvailableIn3D, Visual3DShadingModel visual3DShadingModel)
        {
            for (int k = 0; k < verschaltungWr.Count; k++)
            {
                if (CancellationToken.IsCancellationRequested)
                {
                    // Setting Plant to null signals to the caller that the build was abandoned.
                    Plant = null;
                    return;
                }
                WrModel wrModel = verschaltungWr[k];

                //create and visualize Wechselrichter component
                var wechselrichter = AddWr(verschaltungIndex, k, wrModel, schiebefaktor, acLimitateProzent, acGridModel);
                // Both the cable and the boost converter stage get the offset before this inverter
                // advances it.
                CreateWechselrichterkabel(moduleOffset, wechselrichter, allCablesModel, acGridModel, shadingAvailableIn3D, visual3DShadingModel);

                //connect the Wechselrichter to the Verschaltungsverteiler
                ConnectVerschaltungverteilerWechselrichter(verschaltungverteiler, wechselrichter);

                //connect the sun elevation input of the Wechselrichter
                AddHoehenWinkelSonnePort(wechselrichter);

                //add HSS for WR
                var hochsetzsteller = CreateWRSchaltung(gen, modulAreaList, verschaltungIndex, k, moduleOffset, wrModel, allCablesModel, acGridModel,
                    eBilanz, listOfDirectShadows, listOfDiffuseShadows, shadingAvailableIn3D, visual3DShadingModel);

                ConnectWechselrichterHochsetzsteller(wechselrichter, hochsetzsteller);

                // The balance zone gets the inverter's input and output energy, efficiency and AC
                // cable losses and its count.
                var bilanzWr = AddEBilanzZoneWR(eBilanz, verschaltungIndex, k);

                Plant.AddConnection(wechselrichter.Ea, bilanzWr.EWRInput);
                Plant.AddConnection(wechselrichter.Eb, bilanzWr.EWROutput);
                Plant.AddConnection(wechselrichter.EverlustEtaAnpassung, bilanzWr.EetaAnpassungVerlust);
                Plant.AddConnection(wechselrichter.EverlustACKabel, bilanzWr.EkabelACVerlust);
                Plant.AddConnection(wechselrichter.OutAnzahlWR, bilanzWr.AnzahlWR);

                // In 3D mode the offset moves by the inverter's quantity, so each copy has its own
                // range of positions; otherwise it moves by one per inverter entry.
                if (shadingAvailableIn3D) 
                {
                    moduleOffset = moduleOffset + wrModel.Data.Quantity;
                }
                else 
                {
                    moduleOffset += 1;
                }
            }
        }

        protected void BuildZusatzgenerator(Inselnetz inselnetz, BackupGeneratorModel backupGenerator)
        {
            // The generator is created from the backup model first, because its ports are needed
            // for the island grid connection.
            var zusatzgenerator = AddZusatzgenerator(backupGenerator);

            ConnectBackupgeneratorInselnetz(zusatzgenerator, inselnetz);
        }

        protected void ConnectBatterieCluster(Batterie batterie, ClusterV2 cluster, string initialU, string averageSocValue)
        {
            Plant.AddConnection(batterie.PBatIn, cluster.OutPbatt);
            Plant.AddConnection(batterie.PBatOut, cluster.InPBat);
            Plant.AddConnection(batterie.OutPMaxNext, cluster.InPMaxBat);
            // The third argument is passed as an initial value for the connection, here the
            // starting voltage and the average state of charge.
            Plant.AddConnection(batterie.OutU, cluster.InUbatt, initialU);
            Plant.AddConnection(batterie.SOCOut, cluster.InSOC, averageSocValue);
        }

        protected void ConnectClusterInselnetz(ClusterV2 cluster, AnschlussBatterieWechselrichter anschlussBatterieWechselrichter, string averageSocValue)
        {
            Plant.AddConnection(cluster.InUcluster, anschlussBatterieWechselrichter.OutUcluster);
            Plant.AddConnection(cluster.InIcluster_soll, anschlussBatterieWechselrichter.OutIsoll);
            Plant.AddConnection(cluster.OutIcluster_ist, anschlussBatterieWechselrichter.InIist);
            Plant.AddConnection(cluster.OutSOC, anschlussBatterieWechselrichter.InSOC, averageSocValue);
            // The load strategy connection starts at "-1".
            Plant.AddConnection(cluster.OutLoadStrategy, anschlussBatterieWechselrichter.InLoadStrategy, "-1");
        }

        protected void ConnectConstante(PVFeld pvFeld, PVGenerator pvGen, KonstanteVorgabe u)
        {
            // Only the constant's output is connected to the field's tracker current input; pvGen
            // is not used.
            Plant.AddConnection(u.wertOut, pvFeld.InIFeldTracker);
        }

        protected void ConnectMppTrackerPVFeld(MPPTracker mpp, PVGenerator pvGen, PVFeld pvf, BilanzzonePVFeld bilanzPV)
        {
            Plant.AddConnection(pvf.OutKennlinie, mpp.InKennlinie);
            // AddPort puts the balance zone on the same STC power connection, so one output feeds
            // both the tracker and the balance.
            Plant.AddConnection(pvf.STCPower, mpp.InSTCPower).AddPort(bilanzPV.STCPower);
            Plant.AddConnection(pvf.InIFeldTracker, mpp.OutIFeld);
            Plant.AddConnection(pvf.InPPoptimizerAbregelung, mpp.OutPPoptimizerAbregelung);
            Plant.AddConnection(pvf.TotalArea, bilanzPV.TotalArea);
            Plant.AddConnection(pvf.EverlustVerschmutzung, bilanzPV.Verschmutzung);
            Plant.AddConnection(pvf.RatioBifaciality, bilanzPV.RatioBifaciality);
            Plant.AddConnection(pvf.Eideal, bilanzPV.Eideal);
            Plant.AddConnection(pvf.RatioPmppZuPmppUnverschattet, bilanzPV.RatioPmppZuPmppUnverschattet);
            Plant.AddConnection(pvf.EverlustTemperatur, bilanzPV.EtempVerlust);
            Plant.AddConnection(pvf.EverlustDioden, bilanzPV.EdiodenVerlust);
            Plant.AddConnection(pvf.EverlustMismatchUser, bilanzPV.EmismatchUserVerlust);
            Plant.AddConnection(pvf.EverlustMismatch, bilanzPV.EmismatchVerlust);
            Plant.AddConnection(pvf.EverlustPowerOptimizer, bilanzPV.EPowerOptimizerVerlust);
            Plant.AddConnection(pvf.EgewinnOhmisch, bilanzPV.EohmischGewinn);
            Plant.AddConnection(pvf.EverlustStringVerkabelung, bilanzPV.EstringVerkabelungVerlust);
            Plant.AddConnection(pvf.EverlustDCKabel, bilanzPV.EkabelDCVerlust);

            // From here on, the tracker's input, output and each clipping loss feed the PV balance
            // zone.
            Plant.AddConnection(mpp.Ea, bilanzPV.EtrackerInput);
            Plant.AddConnection(mpp.Eb, bilanzPV.EtrackerOutput);
            Plant.AddConnection(mpp.EverlustAbregelungPdcStart, bilanzPV.EabregelungPdcStartVerlust);
            Plant.AddConnection(mpp.EverlustAbregelungU, bilanzPV.EabregelungUVerlust);
            Plant.AddConnection(mpp.EverlustAbregelungI, bilanzPV.EabregelungIVerlust);
            Plant.AddConnection(mpp.EverlustAbregelungP, bilanzPV.EabregelungPVerlust);
            Plant.AddConnection(mpp.EverlustAbregelungPAC, bilanzPV.EabregelungPACVerlust);
        }

        protected void ConnectNetzVerteiler(Netz netz, Verteiler verteiler)
        {
            Plant.AddConnection(verteiler.InU0, netz.OutUnetz);
            Plant.AddConnection(verteiler.OutI0, netz.InInetz);
        }

        protected void ConnectVerbraucherInselnetz(int i, Verbraucher verbraucher, Inselnetz inselnetz)
        {
            // Picks the i-th AnschlussVerbraucher in PartInterfaces order, so i must be below the
            // number of such interfaces.
            var anschlussVerbraucher = inselnetz.PartInterfaces.Where(p => p is AnschlussVerbraucher).ToArray()[i] as AnschlussVerbraucher;
            Plant.AddConnection(verbraucher.OutI, anschlussVerbraucher.InIver_soll);
            Plant.AddConnection(verbraucher.InU, anschlussVerbraucher.OutUver);
        }

        protected void ConnectVerschaltungverteilerWechselrichter(Verteiler verschaltungverteiler, Wechselrichter wechselrichter)
        {
            // A line is created on the distributor and named after the inverter, so each inverter
            // gets its own line.
            Leitung leitung = new Leitung(verschaltungverteiler, SimDict.Leitung + wechselrichter.Name);

            Plant.AddConnection(leitung.OutU, wechselrichter.InUNetz);
            Plant.AddConnection(leitung.InI, wechselrichter.OutIAC);
        }

        protected void ConnectWechselrichterHochsetzsteller(Wechselrichter wechselrichter, Hochsetzsteller hss)
        {
            Plant.AddConnection(hss.OutUDC, wechselrichter.InUDC);
            Plant.AddConnection(hss.OutIDC, wechselrichter.InIDC);
            Plant.AddConnection(hss.OutPDCTest, wechselrichter.InPDCTest);
            Plant.AddConnection(hss.OutSTCPower, wechselrichter.InSTCPower);
            Plant.AddConnection(hss.InPDCmaxACAbregelung, wechselrichter.OutPDCmaxACAbregelung);
        }

        protected void ConnectHochsetzstellerMPPTracker(Hochsetzsteller wechselrichterHochsetzsteller, MPPTracker mppTracker)
        {
            // A connection part is created on the boost converter for each tracker and named after
            // the tracker.
            var anschlussHss = new AnschlussHochsetzsteller(wechselrichterHochsetzsteller, SimDict.AnschlussHochsetzsteller + mppTracker.Name);

            Plant.AddConnection(mppTracker.OutUDC, anschlussHss.InTrackerUDC);
            Plant.AddConnection(mppTracker.OutIDC, anschlussHss.InTrackerIDC);
            Plant.AddConnection(mppTracker.OutPDCTest, anschlussHss.InTrackerPDCTest);
            Plant.AddConnection(mppTracker.OutSTCPower, anschlussHss.InSTCPower);
            Plant.AddConnection(mppTracker.InPDCmaxACAbregelung, anschlussHss.OutPDCmaxACAbregelung);
        }

        private void ConnectBackupgeneratorInselnetz(Zusatzgenerator zusatzgenerator, Inselnetz inselnetz)
        {
            Plant.AddConnection(zusatzgenerator.InI, inselnetz.OutIgen_ist);
            Plant.AddConnection(zusatzgenerator.InU, inselnetz.OutUgen);
        }

        private void AddHoehenWinkelSonnePort(Wechselrichter wechselrichter)
        {
            // One shared sun elevation connection gets a port for every inverter added.
            _sunElevationConnection.AddPort(wechselrichter.hoehenWinkelSonneIn);
        }
    }
}
