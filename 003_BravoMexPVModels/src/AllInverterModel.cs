/*
 * Keeps the inverter wiring setups of a project in Data.Verschaltungen and answers queries over
 * them, such as inverter counts, groups of identical inverters and distinct inverter and optimizer
 * products. Most queries first flatten every setup into one WRVerschaltung through UsedInverters
 * or ListWr. CorrectList, DeleteVs and CopyVs change Data.Verschaltungen so that it matches a
 * module area list, and they create replacement setups through AllInverterController.New with the
 * given default inverter. Serialization is opt-in, so only Data is written to JSON; the flag,
 * limits, criteria and unbalanced-load list are not.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    [Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptIn)]
    public class AllInverterModel
    {
        public AllInverterModel(System.Guid moduleAreaId)
        {
            Data = new AllInverterModelData(moduleAreaId);
            Verschaltungsgrenzen = new VerschaltungsGrenzen();
            Verschaltungskriterien = new VerschaltungsKriterien();
        }
        

        [Newtonsoft.Json.JsonProperty]
        public AllInverterModelData Data { get; set; }
        
        public bool HasImportedAndChangedInverters { get; set; } = false;

        /// <summary>
        /// Adds up Quantity over every WrModel of every setup, so a single entry with Quantity 3
        /// counts as three inverters; the result is 0 when there are no setups.
        /// </summary>
        public int AnzahlWR => Data.Verschaltungen.Aggregate(0, (current1, vs) => vs.Aggregate(current1, (current, inverter) => current + inverter.Data.Quantity));

        public List<IGrouping<(System.Guid Iid, int Index), WrModel>> SameInverters
        {
            get
            {
                var retvalue = new List<IGrouping<(System.Guid Iid, int Index), WrModel>>();

                foreach (WRVerschaltung vs in Data.Verschaltungen)
                {
                    foreach (IGrouping<(System.Guid Iid, int Index), WrModel> theGroup in vs.SameInverters)
                    {
                        // For each (Iid, Index) key only the first group met in setup order is
                        // kept. A later setup's group with the same key is dropped rather than
                        // merged, so its members do not appear in the result.
                        var found = retvalue.Any(g => g.Key.Equals(theGroup.Key));
                        if (!found)
                        {
                            retvalue.Add(theGroup);
                        }
                    }
                }
                return retvalue;
            }
        }

        public IEnumerable<ProductsPVInverter> GetDistinctProductsPvInverters()
        {
            // DbEntryMinimalComparer removes duplicates, so several wiring entries of one database
            // inverter yield that product once.
            return UsedInverters.Select(x => x.Data.Inverter.Data.DbInverter).Distinct(new DbEntryMinimalComparer<ProductsPVInverter>());
        }

        /// <summary>
        /// Matches on the database inverter Id and adds up quantities, so two entries of the same
        /// product with Quantity 2 and 1 give 3.
        /// </summary>
        public int _GetCountInverterId(System.Guid InverterId)
        {
            int summe = 0;
            foreach (WRVerschaltung verschaltung in Data.Verschaltungen)
            {
                foreach (WrModel wrModel in verschaltung)
                {
                    if (wrModel.Data.Inverter.Data.DbInverter.Id == InverterId)
                    {
                        summe += wrModel.Data.Quantity;
                    }
                }
            }

            return summe;
        }


        public WRVerschaltung UsedInverters
        {
            get
            {
                // A new WRVerschaltung is filled on every access, so each use walks all setups
                // again.
                WRVerschaltung wRVerschaltung = new WRVerschaltung();

                foreach (WRVerschaltung vs in Data.Verschaltungen)
                {
                    wRVerschaltung.AddRange(vs);
                }
                return wRVerschaltung;
            }
        }


        public WrModel GetInverterByInverterConfigurationId(System.Guid inverterConfigurationId)
        {
            // Null when no inverter carries that configuration id.
            return UsedInverters.FirstOrDefault(wrModel => wrModel.Data.InverterConfigurationGuid == inverterConfigurationId);
        }

        /// <summary>
        /// A module area id is marked for deletion when it is no longer in the area list; when
        /// it appears in a second wiring setup that setup is removed, the first setup that holds
        /// it keeps it, and each other area left without wiring gets a new setup.
        /// </summary>
        public void CorrectList(ModuleAreaList areaList, ProductsPVInverter newDefaultInverter)
        {
            // used holds the area ids already claimed, so the first setup in list order that names
            // an area keeps it.
            List<System.Guid> used = new List<System.Guid>();
            List<System.Guid> toBeDeleted = new List<System.Guid>();
            List<WRVerschaltung> duplicates = new List<WRVerschaltung>();

            foreach (WRVerschaltung verschaltungen in Data.Verschaltungen)
            {
                foreach (System.Guid modulAreaId in verschaltungen.ConnectedModulAreaIDs)
                {
                    if (areaList.ModulfeldIdListe.Contains(modulAreaId))
                    {
                        // Example: setups A{1,2} and B{2,3} with area list {1,2,3}. A claims 1 and
                        // 2. B meets 2 in used and becomes a duplicate, while 3 is still claimed
                        // for B. Later B is removed, 2 is skipped because A holds it, and 3 gets a
                        // new setup.
                        if (used.Contains(modulAreaId))
                        {
                            if (!duplicates.Contains(verschaltungen))
                            {
                                duplicates.Add(verschaltungen);
                            }
                        }
                        else
                        {
                            used.Add(modulAreaId);
                        }
                    }
                    else
                    {
                        // Ids that are missing from the area list are only collected here and are
                        // deleted after the duplicates are gone.
                        toBeDeleted.Add(modulAreaId);
                    }
                }
            }
            foreach (WRVerschaltung duplicate in duplicates)
            {
                Data.Verschaltungen.Remove(duplicate);
                foreach (System.Guid free in duplicate.ConnectedModulAreaIDs)
                {
                    // An area gets a new setup only if it is still in the list and no remaining
                    // setup names it, so areas kept by the first setup are not wired twice.
                    if (areaList.ModulfeldIdListe.Contains(free) && VsForModulArea(Data.Verschaltungen, free) == null)
                    {
                        AllInverterController.New(Data.Verschaltungen, areaList, free, newDefaultInverter);
                    }
                }
            }
            foreach (System.Guid id in toBeDeleted)
            {
                DeleteVs(Data.Verschaltungen, areaList, id, newDefaultInverter);
            }
        }
        public bool HasInverterWithMoreThanOnePhase(WRVerschaltungen verschaltung)
        {
            return verschaltung.Any(anVs => anVs.HasInverterWithMoreThanOnePhase);
        }
        public bool HasInverterWith3Phase(WRVerschaltungen verschaltung)
        {
            return verschaltung.Any(anVs => anVs.HasInverterWith3Phase);
        }
        public WRVerschaltung ListWr(WRVerschaltungen verschaltung)
        {
            WRVerschaltung vs_WrModel = new WRVerschaltung();

            foreach (WRVerschaltung anVs in verschaltung)
            {
                vs_WrModel.AddRange(anVs);
            }
            return vs_WrModel;
        }
        public WRVerschaltung VsForModulArea(WRVerschaltungen verschaltungen, System.Guid anModuleAreaID)
        {
            // Returns null when no setup lists the area, otherwise the first matching setup in
            // list order.
            WRVerschaltung aktVs = verschaltungen.FirstOrDefault(verschaltung => verschaltung.ConnectedModulAreaIDs.Contains(anModuleAreaID));
            return aktVs;
        }

        public Dictionary<ProductsPowerOptimizer, int> GetUsedPowerOptimizerWithCount(WRVerschaltungen verschaltungen, Dictionary<ProductsPowerOptimizer, int> alist = null)
        {
            // When a dictionary is passed in, counts are added to it and the same instance is
            // returned, which lets callers total several lists into one dictionary.
            Dictionary<ProductsPowerOptimizer, int> retvalue = alist == null ? new Dictionary<ProductsPowerOptimizer, int>() : alist;

            foreach (WrModel wrModel in ListWr(verschaltungen))
            {
                retvalue = wrModel.GetUsedPowerOptimizerWithCount(retvalue);
            }

            return retvalue;
        }

        public List<ProductsPowerOptimizer> GetDistinctProductsPowerOptimizers()
        {
            return GetUsedPowerOptimizerWithCount(Data.Verschaltungen).Select(x => x.Key).Distinct().ToList();
        }
        


        public void RemoveVs(WRVerschaltungen listOfVerschaltungen)
        {
            foreach (WRVerschaltung vs in listOfVerschaltungen)
            {
                Data.Verschaltungen.Remove(vs);
            }
        }

        public void DeleteVs(WRVerschaltungen listOfVerschaltungen, ModuleAreaList areaList, System.Guid modulfeldId, ProductsPVInverter newDefaultInverter)
        {
            WRVerschaltung vsForDelId = VsForModulArea(listOfVerschaltungen, modulfeldId);
            // An area without any setup leaves the wiring unchanged.
            if (vsForDelId == null)
            {
                return;
            }

            List<System.Guid> frees = vsForDelId.ConnectedModulAreaIDs;

            frees.Remove(modulfeldId);

            // AllInverterController.New is asked for a new setup for each remaining area of the
            // removed setup. These are added to listOfVerschaltungen before the old setup is
            // removed.
            foreach (System.Guid free in frees)
            {
                AllInverterController.New(listOfVerschaltungen, areaList, free, newDefaultInverter);
            }
            Data.Verschaltungen.Remove(vsForDelId);
        }

        public void CopyVs(WRVerschaltungen listOfVerschaltungen, System.Guid modulfeldId, System.Guid newGuid)
        {
            WRVerschaltung vsForModule = VsForModulArea(listOfVerschaltungen, modulfeldId);
            if (vsForModule == null)
            {
                return;
            }

            WRVerschaltung newVs = new WRVerschaltung();

            newVs.Assign(vsForModule, newGuid);

            // The copy goes directly after its source. For example, with three setups and the
            // source at index 2, 2 + 1 equals Count and the copy is appended. If the source is not
            // in Data.Verschaltungen, IndexOf gives -1 and the copy lands at position 0, or is
            // appended when the list is empty.
            int index = Data.Verschaltungen.IndexOf(vsForModule);

            if (index + 1 == Data.Verschaltungen.Count)
            {
                Data.Verschaltungen.Add(newVs);
            }
            else
            {
                Data.Verschaltungen.Insert(index + 1, newVs);
            }
        }

        public WRVerschaltung Other(WRVerschaltungen listOfVerschaltungen, WRVerschaltung selWRVerschaltung)
        {
            WRVerschaltung others = new WRVerschaltung();

            // Setups are skipped by Equals against the selected one, and the models of all the
            // others go into one flat list.
            foreach (WRVerschaltung anVs in listOfVerschaltungen.Where(anVS => !anVS.Equals(selWRVerschaltung)))
            {
                others.AddRange(anVs);
            }

            return others;
        }
        
        public List<WrSchieflast> SchieflastListe { get; set; }
        
        public VerschaltungsGrenzen Verschaltungsgrenzen { get; set; }
        
        public VerschaltungsKriterien Verschaltungskriterien { get; set; }
    }
}
