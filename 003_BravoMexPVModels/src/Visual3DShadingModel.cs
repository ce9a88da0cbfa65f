namespace BravoMex.PV.Models
{
    using QuareTix.Common.Logger;
    using Newtonsoft.Json;
    using PV;
    using SharpDX;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;

    [JsonObject(MemberSerialization.OptIn)]
    public class Visual3DShadingModel
    {
        [JsonProperty]
        public Visual3DShadingModelData Data;

        private IAlsavexLogger _logger = null;

        public Visual3DShadingModel()
        {
            Data = new Visual3DShadingModelData();
            _logger = AlsavexLoggingConfiguration.GetLogger<Visual3DShadingModel>();
        }

        /// <summary>
        /// fügt ein neues Invertersystem dem Projekt hinzu und gibt auf das erstelltes Modell wieder
        /// </summary>
        /// <returns>erstelltes InverterSystem</returns>
        public Visual3DShadingConfigurationInverterSystemModel NewInverterSystem()
        {
            var newInverterSystem = new Visual3DShadingConfigurationInverterSystemModel();
            Data.InverterSystems.Add(newInverterSystem);

            return newInverterSystem;
        }

        /// <summary>
        /// weist einem neuen Beschattungsstapel einen Index im Statischen WM BM zu
        /// </summary>
        /// <param name="i"></param>
        public void SetWrIndexMapper(int i)
        {
            // Keys run on from the last entry, so after adding 3, 5 and 8 the mapper holds 0→3,
            // 1→5, 2→8. Keys stay dense only while entries are added through this method.
            var key = Data.WmIndexMapper.Count > 0
                ? Data.WmIndexMapper.Last().Key + 1 : 0;

            Data.WmIndexMapper.Add(new KeyValuePair<int, int>(key, i));
        }

        /// <summary>
        /// liefert das WM BM Model zu einem Kabelindex innerhalb der Beschattung
        /// </summary>
        /// <param name="kabelIndex"></param>
        /// <returns></returns>
        public int GetKabelIndexModelClass(int kabelIndex)
        {
            foreach (var pair in Data.WmIndexMapper)
            {
                if (pair.Key == kabelIndex)
                    return pair.Value;
            }

            // -1 means no shading stack has been assigned to this cable index.
            return -1;
        }

        /// <summary>
        /// weist dem Beschattungsviewer die Beschattungsraten und den Diffusen zu
        /// </summary>
        /// <param name="dirShadows"> die Direkten Beschattungsraten </param>
        /// <param name="difShadows"> der Diffuse </param>
        public void SetShadows(List<List<ShadingRate>> dirShadows, List<double> difShadows)
        {
            Data.Shadows = dirShadows;
            Data.DifShadow = difShadows;
            // Marks the cache as stale, so the next GetPvSystems rebuilds the merged layout from
            // these shadows.
            Data.WrVerschaltungenFromCacheIsValid = true;
        }

        /// <summary>
        /// liefert gezielt ein Beschattungsinvertersystem
        /// </summary>
        /// <param name="connectedInvSys"></param>
        /// <returns></returns>
        public Visual3DShadingConfigurationInverterSystemModel GetInverterSystem(object connectedInvSys)
        {
            if(connectedInvSys == null)
            {
                return null;
            }

            foreach (var invSys in Data.InverterSystems)
            {
                // Matches by reference, not by equality.
                if(invSys.Data.ConnectedModelInvSys == connectedInvSys)
                    return invSys;
            }

            return null;
        }

        /// <summary>
        /// ruft auf die zum Rechnen verwendeten PV Anlage auf
        /// </summary>
        /// <returns>falls Beschattungsraten gesetzt sind, wird eine reduzierte Anlage zurückgegeben</returns>
        public WRVerschaltungen GetPvSystems()
        {
            WRVerschaltungen pvSystems = new WRVerschaltungen();

            foreach (var invSys in Data.InverterSystems)
            {
                WRVerschaltung invSystem = new WRVerschaltung();
                foreach (var inv in invSys.Data.Inverters)
                {
                    // The connected model is cast to WrModel without a check, so any other type
                    // throws here.
                    var oldInverter = (WrModel)inv.Data.ConnectedModelInv;
                    var inverter = new WrModel { WithPolyStringConnection = oldInverter.WithPolyStringConnection };
                    inverter.Data.PowerOptimizerCompany = oldInverter.Data.PowerOptimizerCompany;  // PowerOptimizer müssen dupliziert werden

                    // The optimizer company and the poly-string flag are set before Copy, so the
                    // new inverter carries them from the start.
                    inverter.Copy(oldInverter, oldInverter.Data.InverterConfigurationGuid, Guid.Empty, true);
                    invSystem.Add(inverter);

                    // Das schnelle "copieren" von Inverter-Modellen verursacht eine Desynchronisation der Ausrichtungs-IDs, es wird daher eine künstliche Neusynchroniserung versucht
                    inverter.SynchronizeConnectedModulAreaID();
                }
                pvSystems.Add(invSystem);
            }

            if (Data.Shadows != null && Data.DifShadow != null)
            {
                bool hasShadows = Data.Shadows.Count > 0 && Data.DifShadow.Count > 0;

                // The cache is rebuilt when shadows were set since the last build or no cache
                // exists yet, and only if both shadow lists are non-empty. A failed rebuild
                // returns null or an empty list, which leaves the previous cache in place.
                if ((Data.WrVerschaltungenFromCacheIsValid || Data.WrVerschaltungenFromCache == null) && hasShadows)
                {
                    var values = GetWrVerschaltungenFromCache(pvSystems);
                    if (values != null && values.Count > 0)
                    {
                        Data.WrVerschaltungenFromCache = values;
                    }
                }

                // The cached, reduced layout wins over the plain copy whenever one exists, even if
                // this call did not rebuild it.
                if (Data.WrVerschaltungenFromCache != null && Data.WrVerschaltungenFromCache.Count > 0)
                {
                    return Data.WrVerschaltungenFromCache;
                }
            }

            return pvSystems;
        }

        /// <summary>
        /// die PV Anlage wird lediglich nach den ID klassifiziert
        /// die optimisation wird genutzt, da im Simulationskern die Ergebnisse nach der Anlagenstruktur gespeichert werden
        /// </summary>
        /// <param name="difShadows"></param>
        /// <returns></returns>
        public WRVerschaltungen GetPvSystemsForDiffuse(List<double> difShadows)
        {
            WRVerschaltungen pvSystems = new WRVerschaltungen();

            foreach (var invSys in Data.InverterSystems)
            {
                WRVerschaltung invSystem = new WRVerschaltung();
                foreach (var inv in invSys.Data.Inverters)
                {
                    var oldInverter = (WrModel)inv.Data.ConnectedModelInv;
                    var inverter = new WrModel();
                    // Each copy starts with Quantity 1. Merging identical inverters later raises
                    // this count.
                    inverter.Data.Quantity = 1;
                    inverter.Data.NrOfConnectionsToPhase1 = oldInverter.Data.NrOfConnectionsToPhase1;
                    inverter.Data.NrOfConnectionsToPhase2 = oldInverter.Data.NrOfConnectionsToPhase2;
                    inverter.Data.NrOfConnectionsToPhase3 = oldInverter.Data.NrOfConnectionsToPhase3;
                    inverter.Data.Inverter = oldInverter.Data.Inverter;

                    // The MPP list and area IDs are shared with the source inverter, not copied,
                    // so changing them here also changes the source.
                    inverter.Data.ListOfMppTrackers = oldInverter.Data.ListOfMppTrackers;
                    inverter.Data.InverterConfigurationGuid = oldInverter.Data.InverterConfigurationGuid;
                    
                    inverter.Data.AutomaticConfigurationCode = oldInverter.Data.AutomaticConfigurationCode;

                    inverter.Data.ConnectedModuleAreaIDs = oldInverter.Data.ConnectedModuleAreaIDs;

                    invSystem.Add(inverter);
                }

                pvSystems.Add(invSystem);
            }

            return GetWrVerschaltungen_AsIdentifiers(pvSystems, difShadows);
        }

        /// <summary>
        /// setzt die Beschattungsgruppen nach dem zuvor bestimmten Identifier zusammen 
        /// </summary>
        /// <param name="pvSystems"></param>
        /// <param name="difShadows"></param>
        /// <returns></returns>
        WRVerschaltungen GetWrVerschaltungen_AsIdentifiers(WRVerschaltungen pvSystems, List<double> difShadows)
        {
            UnicodeEncoding ByteConverter = new UnicodeEncoding();
            Data.ShadowConfigurations = new Dictionary<string, Visual3DShadingConfigurationSubstringModel>();

            List<string> difConfigurationIdentifiers = new List<string>();
            // Each diffuse value is hashed on its own, so list position i gives the identifier of
            // global module index i. The text comes from double.ToString, which depends on the
            // current culture.
            foreach (var d in difShadows)
            {
                var temp = new MemoryStream();
                WriteStringToMemoryStream(temp, ByteConverter, d.ToString());
                difConfigurationIdentifiers.Add(ComputeHashMD5(temp));
            }
          
            WRVerschaltungen clone = new WRVerschaltungen();
            int r = 0;
            foreach (var wr in pvSystems)
            {
                WRVerschaltung clone_row = new WRVerschaltung();

                // Für jeden Mpp muss der Schattenindentifier gesetzt werden,
                // es werden also die einzelnen Datenströme der Moduleindices/Strings gesandt.
                // Hierbei ist zu beachten, das für MPP , Strings, Substrings, mehrere Einträge der Globalen Modul ist möglich sind.
                List<string> mppIdentifier = new List<string>();
                int s = 0;
                foreach (var wrOld in wr)
                {
                    var ms = new MemoryStream();

                    foreach (var mpp in wrOld.Data.ListOfMppTrackers)
                    {
                        // s counts inverters within the row and r counts rows, so (r, s, mpp
                        // index) addresses the same MPP in the shading model.
                        var backendMpp = this.GetMppClean(r, s, wrOld.Data.ListOfMppTrackers.IndexOf(mpp));

                        var strings = mpp.GetStringsWithSubstrings(false);
                        int x1 = 0;
                        int x2 = 0;

                        foreach (var str in strings)
                        {
                            int x3 = 0;
                            foreach (var sub in str)
                            {
                                var idxStr = str.IndexOf(sub);

                                // diese werden außerhalb des MPP von allen aufrufenden Methoden genutzt,
                                // deshalb wird hiermit vorberechnet und abgespeichert
                                // um Speicher zu sparen werden die PV Indices pro MPP nur für die Kombination definiert
                                int moduleCount = sub.Data.Strings;
                                int seriesCount = sub.Data.NumberInSeries;

                                // x1 is the running offset of backend strings across string
                                // groups, and x3 is the substring position within the group. x2
                                // keeps only the module count of the last substring in the group.
                                IncludeModuleIndices(backendMpp, idxStr, moduleCount, seriesCount, x1, x3, difConfigurationIdentifiers, ms, ByteConverter);

                                x3++;
                                x2 = moduleCount;
                            }

                            x1 += x2;
                        }
                    }

                    // Two inverters get equal hashes only when they have the same sequence of
                    // diffuse identifiers across all their modules.
                    mppIdentifier.Add(ComputeHashMD5(ms));
                    s++;
                }

                // für jeden Index muss die Hashbildung GENAU WIE auf Frontend gemacht werden
                // es kann ein Doppeleintrag vorliegen, falls WR strukturell dupliziert vorliegen
                // dann müssen die Zuordnungsvariablen, sowie auch die Anzahl "angepasst" werden
                Dictionary<string, WrModel> mapTempWrCount = new Dictionary<string, WrModel>();
                foreach (var wrOld in wr)
                {
                    int idxWr = wr.IndexOf(wrOld);
                    string identifierWr = mppIdentifier[idxWr];
                    if (mapTempWrCount.ContainsKey(identifierWr))
                    {
                        // A repeated hash does not add an entry, it only raises the count of the
                        // first inverter with that hash.
                        mapTempWrCount[identifierWr].Data.Quantity++;
                    }
                    else
                    {
                        // dann wurde noch kein identischer WR gefunden, daher muessen z.B. alle Verschaltungsidentifier
                        // zusammen mit den Eigenschaften eingetragen werden
                        var TempWrCount = new WrModel();
                        TempWrCount.Data.Quantity = 1;
                        TempWrCount.Data.NrOfConnectionsToPhase1 = wrOld.Data.NrOfConnectionsToPhase1;
                        TempWrCount.Data.NrOfConnectionsToPhase2 = wrOld.Data.NrOfConnectionsToPhase2;
                        TempWrCount.Data.NrOfConnectionsToPhase3 = wrOld.Data.NrOfConnectionsToPhase3;
                        TempWrCount.Data.Inverter = wrOld.Data.Inverter;
                        TempWrCount.Data.ListOfMppTrackers = wrOld.Data.ListOfMppTrackers;
                        TempWrCount.Data.InverterConfigurationGuid = wrOld.Data.InverterConfigurationGuid;
                        TempWrCount.Data.AutomaticConfigurationCode = wrOld.Data.AutomaticConfigurationCode;
                        TempWrCount.Data.ConnectedModuleAreaIDs = wrOld.Data.ConnectedModuleAreaIDs;
                        mapTempWrCount.Add(identifierWr, TempWrCount);

                        foreach (var mpp in wrOld.Data.ListOfMppTrackers)
                        {
                            var idxMpp = wrOld.Data.ListOfMppTrackers.IndexOf(mpp);

                            var strings = this.GetMppClean(r, idxWr, idxMpp).Data.Strings;

                            foreach (var str in strings)
                            {
                                var idxStr = strings.IndexOf(str);

                                foreach (var sub in str.Data.Substrings)
                                {
                                    var idxSub = str.Data.Substrings.IndexOf(sub);

                                    // The key uses the merged inverter position (Count - 1), while
                                    // the substring is looked up by its original position idxWr.
                                    // Add throws if the same key appears twice.
                                    Data.ShadowConfigurations.Add(GetIdentificationString(r, mapTempWrCount.Count - 1, idxMpp, idxStr, idxSub),
                                        GetSubstringClean(r, idxWr, idxMpp, idxStr, idxSub)
                                        );
                                }
                            }
                        }
                    }
                }

                // Zusammenbau zur Rückgabe des Iterators
                foreach (var newWr in mapTempWrCount)
                {
                    clone_row.Add(newWr.Value);
                }

                clone.Add(clone_row);
                r++;
            }

            return clone;
        }

        /// <summary>
        /// eine PV Anlage wird um Module für die direkten Beschattungsraten erweitert
        /// jedes Substring wird als eigenständiger PV Verschaltung definiert um den maximalen PV Err. "one size fits all" zu bestimmen
        /// der später im Diag.Slider verwendet wird um auf die Beschattungsdaten "reduziert" zuzugreifen,
        /// der PV Err. ist unverändert im MM gespeichert, da sich die PV Eigenschaften nicht ändern.
        /// </summary>
        /// <returns></returns>
        WRVerschaltungen GetWrVerschaltungenFromCache(WRVerschaltungen pvSystems)
        {
            try
            {
                // Cleared first, so an exception or an invalid setup does not leave the cache
                // marked as fresh.
                Data.WrVerschaltungenFromCacheIsValid = false;

                UnicodeEncoding ByteConverter = new UnicodeEncoding();
                // Replaced on every rebuild, so stale keys from a previous merge cannot remain.
                Data.ShadowConfigurations = new Dictionary<string, Visual3DShadingConfigurationSubstringModel>();

                List<string> configurationIdentifiers = GetConfigurationIdentifiers(ByteConverter);
                if (configurationIdentifiers == null)
                {
                    _logger.Error(StringResources.Error_GetWrVerschaltungenFromCache_Invalid_Shadow_Setup);
                    // An empty result makes GetPvSystems keep the old cache or fall back to the
                    // plain copy.
                    return new WRVerschaltungen();
                }

                // Für jeden MPP mit gleichen Konfigurationsidentifier, wird ein konfigurierter MPP zusammengebaut
                WRVerschaltungen clone = new WRVerschaltungen();
                int r = 0;
                foreach (var wr in pvSystems)
                {
                    WRVerschaltung clone_row = new WRVerschaltung();

                    // Für jeden Mpp muss der Schattenindentifier gesetzt werden,
                    // es werden also die einzelnen Datenströme der Moduleindices/Strings gesandt.
                    // Hierbei ist zu beachten, das für MPP , Strings, Substrings, mehrere Einträge der Globalen Modul ist möglich sind.
                    List<string> mppIdentifier = GenerateMppIdentifier(wr, ByteConverter, r, configurationIdentifiers);

                    // für jeden Index muss die Hashbildung GENAU WIE auf Frontend gemacht werden
                    // es kann ein Doppeleintrag vorliegen, falls WR strukturell dupliziert vorliegen
                    // dann müssen die Zuordnungsvariablen, sowie auch die Anzahl "angepasst" werden
                    Dictionary<string, WrModel> mapTempWrCount = new Dictionary<string, WrModel>();
                    foreach (var wrOld in wr)
                    {
                        int idxWr = wr.IndexOf(wrOld);
                        string identifierWr = mppIdentifier[idxWr];
                        if (mapTempWrCount.ContainsKey(identifierWr))
                        {
                            mapTempWrCount[identifierWr].Data.Quantity++;
                        }
                        else
                        {
                            // dann wurde noch kein identischer WR gefunden, daher muessen z.B. alle Verschaltungsidentifier
                            // zusammen mit den Eigenschaften eingetragen werden
                            var TempWrCount = new WrModel { WithPolyStringConnection = wrOld.WithPolyStringConnection };
                            TempWrCount.Data.PowerOptimizerCompany = wrOld.Data.PowerOptimizerCompany;  // Die Anzahl von PowerOptimizern muss auch kopiert werden, damit InverterOutput-Power korrekt geliefert wird.
            
                            TempWrCount.Copy(wrOld, wrOld.Data.InverterConfigurationGuid, Guid.Empty, true);
                            // Copy may take over the source quantity, so the count is reset to 1
                            // afterwards. Duplicates then raise it.
                            TempWrCount.Data.Quantity = 1;

                            // Auch nach Auftrennung der Strings, MPPs und des Inv., müssen die Module-Area-IDs für die Synchronisierung erhalten bleiben.
                            foreach (var mppTracker in TempWrCount.Data.ListOfMppTrackers)
                            {
                                foreach (var str in mppTracker.Data.Strings)
                                {
                                    if (!TempWrCount.ConnectedModulAreaIDs.Contains(str.Data.ModuleAreaID))
                                    {
                                        TempWrCount.AddConnectedModulAreaID(str.Data.ModuleAreaID);
                                    }
                                }
                            }

                            // Die IDs müssen dupliziert werden, damit DAT_MeteoID auf Eingabeseite bzw. die ModuleInverterSlice auf Backend-Seite die korrekten Werte liefert.
                            for (int k = 0; k < wrOld.Data.ListOfMppTrackers.Count; k++)
                            {
                                // A new list per MPP, so the merged inverter does not share
                                // MeteoID with the source.
                                TempWrCount.Data.ListOfMppTrackers[k].Data.MeteoID = new List<int>();
                                for (int x2 = 0; x2 < wrOld.Data.ListOfMppTrackers[k].Data.MeteoID.Count; x2++)
                                {
                                    TempWrCount.Data.ListOfMppTrackers[k].Data.MeteoID.Add(wrOld.Data.ListOfMppTrackers[k].Data.MeteoID[x2]);
                                }
                            }

                            mapTempWrCount.Add(identifierWr, TempWrCount);
                            foreach (var mpp in wrOld.Data.ListOfMppTrackers)
                            {
                                var idxMpp = wrOld.Data.ListOfMppTrackers.IndexOf(mpp);

                                var strings = mpp.GetStringsWithSubstrings(false);

                                // ein Mpp wird mit seinem Strings und Substrings  abgespeichert, analog zum Backend
                                var backendMpp = this.GetMppClean(r, idxWr, wrOld.Data.ListOfMppTrackers.IndexOf(mpp));

                                foreach (var backendStr in backendMpp.Data.Strings)
                                {
                                    int idxStr = backendMpp.Data.Strings.IndexOf(backendStr);

                                    foreach (var backendSub in backendStr.Data.Substrings)
                                    {
                                        int idxSub = backendStr.Data.Substrings.IndexOf(backendSub);

                                        string key = GetIdentificationString(r, mapTempWrCount.Count - 1, idxMpp, idxStr, idxSub);
                                        // Guarded here, unlike the diffuse path, so a repeated key
                                        // keeps its first substring instead of throwing.
                                        if (!Data.ShadowConfigurations.ContainsKey(key))
                                        {
                                            // Dereferenzierte Abgespeicherung;
                                            Visual3DShadingConfigurationSubstringModel backendSubCopy = GetSubstringClean(r, idxWr, idxMpp, idxStr, idxSub);
                                            Data.ShadowConfigurations.Add(key, backendSubCopy);
                                        }
                                    }
                                }

                                foreach (var str in strings)
                                {
                                    foreach (var sub in str)
                                    {
                                        if (!wrOld.ConnectedModulAreaIDs.Contains(sub.Data.ModuleAreaID))
                                        {
                                            // This adds area IDs to the source inverter, not to
                                            // the merged copy.
                                            wrOld.AddConnectedModulAreaID(sub.Data.ModuleAreaID);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Zusammenbau zur Rückgabe des Iterators
                    foreach (var newWr  in mapTempWrCount )
                    {
                        clone_row.Add(newWr.Value);
                    }

                    clone.Add(clone_row);
                    r++;
                }

                return clone;

            }
            catch (Exception e)
            {
                _logger.Error(StringResources.Error_GetWrVerschaltungenFromCache, e);
            }

            // Reached only after an exception, which is logged, and yields an empty layout.
            return new WRVerschaltungen();
        }

        /// <summary>
        /// isoliere ist für jede Beschattungszeitreihe und für das Direkt - Diffuse Szenario notwendig
        /// </summary>
        /// <returns></returns>
        List<string> GetConfigurationIdentifiers(UnicodeEncoding ByteConverter)
        {
            List<string> configurationIdentifiers = new List<string>();
            foreach (var shadow in Data.Shadows)
            {
                // es wird ein Pseudo Key gebaut, der über den Etragsstrom und die Einstrahlungswerte geht
                var temp = new MemoryStream();
                foreach (var row in shadow)
                {
                    // Time and the two shading values are concatenated with no separator, so
                    // different values can produce the same text.
                    WriteStringToMemoryStream(temp, ByteConverter, string.Format("{0}{1}{2}", row.Time, row.Horizontal, row.Vertical));
                }

                int shadowIdx = Data.Shadows.IndexOf(shadow);
                // Each direct shading series needs a diffuse value at the same index. A shorter
                // diffuse list makes the whole setup invalid.
                if (shadowIdx < 0 || shadowIdx >= Data.DifShadow.Count)
                {
                    _logger.Error(string.Format("error, try to access ({0})/({1}) of shadow expressions within ({2}) diff expressions.", shadowIdx, Data.Shadows.Count, Data.DifShadow.Count));
                    return null;
                }

                WriteStringToMemoryStream(temp, ByteConverter, string.Format("{0}", Data.DifShadow[shadowIdx]));
                configurationIdentifiers.Add(ComputeHashMD5(temp));
            }

            return configurationIdentifiers;
        }

        /// <summary>
        /// mithilfe der ID vom Backend wird genau ein Inv.Str.Sub gebündelt
        /// </summary>
        /// <returns></returns>
        List<string> GenerateMppIdentifier(WRVerschaltung wr, UnicodeEncoding ByteConverter, int r, List<string> difConfigurationIdentifiers)
        {
            List<string> mppIdentifier = new List<string>();
            int s = 0;
            foreach (var wrOld in wr)
            {
                var ms = new MemoryStream();
                // The inverter type id and version go into the hash first, so different inverter
                // types never merge.
                WriteStringToMemoryStream(ms, ByteConverter, string.Format("{0}{1}", wrOld.Data.Inverter.Data.DbInverter.Id, wrOld.Data.Inverter.Data.DbInverter.Version));
                foreach (var mpp in wrOld.Data.ListOfMppTrackers)
                {
                    int idxMpp = wrOld.Data.ListOfMppTrackers.IndexOf(mpp);
                    var backendMpp = this.GetMppClean(r, s, idxMpp);
                    foreach (var str in backendMpp.Data.Strings)
                    {
                        foreach (var sub in str.Data.Substrings)
                        {
                            int idxSub = str.Data.Substrings.IndexOf(sub);
                            for (int i = 0; i < sub.Data.PVModuleIndices.Count; i++)
                            {
                                int pvModel = sub.Data.PVModuleIndices[i];
                               
                                try
                                {
                                    // A module index outside the identifier list raises an
                                    // exception that the empty catch swallows, so that module
                                    // simply adds nothing to the hash.
                                    string DiffuserIdentifier = difConfigurationIdentifiers[pvModel];
                                    WriteStringToMemoryStream(ms, ByteConverter, string.Format("{0}{1}{2}{3}", idxMpp, idxSub, DiffuserIdentifier, sub.Data.ModuleAreaId));
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

                mppIdentifier.Add(ComputeHashMD5(ms));
                s++;
            }

            return mppIdentifier;
        }

        /// <summary>
        /// ist für alle indirektenStrom Wetterszenarien notwendig
        /// im sterilen Fall vor Bildung der Beschattung exsistiert lediglich ein Zeitreihe,
        /// alle Strings werden daher direkt verwendet.
        /// </summary>
        void IncludeModuleIndices(Visual3DShadingConfigurationMPPModel backendMpp, int num1, int num2, int num3, int num4, int num5,
            List<string> DiffuserIdentifier, MemoryStream ms, UnicodeEncoding ByteConverter)
        {
            if (backendMpp != null)
            {
                for (int x1 = 0; x1 < num2; x1++)
                {
                    for (int x2 = 0; x2 < num3; x2++)
                    {
                        // Expects num4 + num2 backend strings and at least num3 module indices per
                        // substring. Otherwise this throws.
                        int pvModel = backendMpp.Data.Strings[x1 + num4].Data.Substrings[num5].Data.PVModuleIndices[x2];
                        string identifier = DiffuserIdentifier[pvModel];
                        // A null identifier is written as an empty string, so it adds no bytes to
                        // the hash.
                        WriteStringToMemoryStream(ms, ByteConverter, identifier ?? "");
                    }
                }
            }
        }

        /// <summary>
        /// fördert die Liste der globalen PV-Module Indizes, welche zum Shadow zugehörig sind.
        /// wird nicht referenziert, sondern expressis verbis zurückgegeben.
        /// gibt leere Liste zurück, falls der Key nicht exitiert
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<int> GetListOfModulesByVerschaltungsString(string id)
        {
            if (Data.ShadowConfigurations == null)
                return new List<int>();

            if (!Data.ShadowConfigurations.ContainsKey(id))
                return new List<int>();

            List<int> outValues = new List<int>();
            // Returns a copy, so callers cannot change the stored index list.
            outValues.AddRange(Data.ShadowConfigurations[id].Data.PVModuleIndices);

            return outValues;
        }


        /// <summary>
        /// hängt einen MD5 Hashcode
        /// einer Datenstruktur
        /// an
        /// </summary>
        /// <param name="ms"></param>
        /// <returns></returns>
        string ComputeHashMD5(MemoryStream ms)
        {
            // The stream is rewound first, because the writes leave the position at the end and
            // hashing from there would always give the digest of no data.
            ms.Seek(0, SeekOrigin.Begin);
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] bytes = x.ComputeHash(ms);
            StringBuilder stb = new StringBuilder();
            foreach (byte item in bytes)
            {
                // Produces 32 lowercase hex characters, two per byte of the 16-byte digest.
                stb.Append(item.ToString("x2").ToLower());
            }

            return stb.ToString();
        }

        /// <summary>
        /// in einen Eingangsdatenstrom werden Strings eingelesen
        /// ohne Zeilenumbruch und Kopfzeilen
        /// </summary>
        /// <param name="ms"></param>
        /// <param name="ByteConverter"></param>
        /// <param name="s"></param>
        void WriteStringToMemoryStream(MemoryStream ms, UnicodeEncoding ByteConverter, string s)
        {
            // Uses UTF-16 bytes and no delimiter, so "1"+"23" and "12"+"3" produce the same bytes.
            var bytes = ByteConverter.GetBytes(s);
            ms.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// gibt einen eindeutigen Schlüssel auf Datenstrukturebene für die Beschattung wieder
        /// </summary>
        /// <param name="idInvSys"></param>
        /// <param name="idInv"></param>
        /// <param name="idMpp"></param>
        /// <param name="idString"></param>
        /// <param name="idSubstring"></param>
        /// <returns></returns>
        string GetIdentificationString(int idInvSys, int idInv, int idMpp, int idString, int idSubstring)
        {
            // For example, (0, 2, 1, 0, 3) gives "0_2_1_0_3". The underscores keep (1, 12) apart
            // from (11, 2).
            return idInvSys.ToString() + "_" + idInv.ToString() + "_" + idMpp.ToString() + "_" + idString.ToString() + "_" + idSubstring.ToString();
        }

        /// <summary>
        /// Greift auf einen MPP von einem Wechelrichter, direkt auf Basis des Beschattungsmodels zu.
        /// </summary>
        /// <param name="idInvSys"></param>
        /// <param name="idInv"></param>
        /// <param name="idMpp"></param>
        /// <returns></returns>
        public Visual3DShadingConfigurationMPPModel GetMppClean(int idInvSys, int idInv, int idMpp)
        {
            return Data.InverterSystems[idInvSys].Data.Inverters[idInv].Data.MPPs[idMpp];
        }

        /// <summary>
        /// Greift auf ein Substring von einem Wechelrichter, direkt auf Basis des Beschattungsmodels zu.
        /// </summary>
        /// <param name="idInvSys"></param>
        /// <param name="idInv"></param>
        /// <param name="idMpp"></param>
        /// <param name="idString"></param>
        /// <param name="idSubstring"></param>
        /// <returns></returns>
        public Visual3DShadingConfigurationSubstringModel GetSubstringClean(int idInvSys, int idInv, int idMpp, int idString, int idSubstring)
        {
            return Data.InverterSystems[idInvSys].Data.Inverters[idInv].Data.MPPs[idMpp].Data.Strings[idString].Data.Substrings[idSubstring];
        }

        public Visual3DShadingConfigurationSubstringModel GetSubstringMapper(int idInvSys, int idInv, int idMpp, int idString, int idSubstring)
        {
            if(Data.ShadowConfigurations == null)
            {
                return GetSubstringClean(idInvSys, idInv, idMpp, idString, idSubstring);
            }
            // Once the merge has run, a missing key throws KeyNotFoundException rather than
            // falling back to GetSubstringClean.
            return Data.ShadowConfigurations[GetIdentificationString(idInvSys,idInv,idMpp,idString,idSubstring)];
        }

    }
}
