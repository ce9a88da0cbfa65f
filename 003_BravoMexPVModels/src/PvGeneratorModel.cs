/*
 * Holds the PV generator data as the only JSON-serialized member and offers helpers over its
 * module-area list. CopyListe snapshots the module areas into a private, unserialized list.
 * CopyPvModuleLossesModel later restores degradation and losses from that snapshot, so CopyListe
 * must run first.
 */
using System.Collections.Generic;
using System.Linq;
using QuareTix.Common;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PvGeneratorModel
    {
        private PvGeneratorModelData _data;
        [JsonProperty]
        public PvGeneratorModelData Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private List<ModuleAreaModel> moduleAreaTempList;

        #region Constructors (1)

        public PvGeneratorModel()
        {
            Data = new PvGeneratorModelData();
        }

        #endregion Constructors

        #region Methods (4)
        // Public Methods (4) 

        public IEnumerable<ProductsPVModule> GetDistinctPvModules()
        {
            // Which modules count as duplicates is decided by DbEntryMinimalComparer.
            return Data.ModuleAreaList.Select(x => x.Data.PvModuleModel.Data).Distinct(new DbEntryMinimalComparer<ProductsPVModule>());
        }

        public void CopyListe(string roofTempPath)
        {
            moduleAreaTempList = new List<ModuleAreaModel>();
            foreach (var moduleArea in Data.ModuleAreaList)
            {
                var newMA = new ModuleAreaModel(moduleArea.Data.Id, moduleArea.Data.Name);
                newMA.Assign(moduleArea, moduleArea.Data.Name, roofTempPath);
                moduleAreaTempList.Add(newMA);
            }
        }

        public bool AllPvModuleLossesAreEqual()
        {
            bool result = true;
            // The list needs at least one area, or index 0 fails. Each area is compared with the
            // first through Equals, so a single area gives true.
            var firstMA = this.Data.ModuleAreaList[0];
            foreach (var ma in this.Data.ModuleAreaList)
            {
                result = result && ma.Data.PvModuleLossesModel.Equals(firstMA.Data.PvModuleLossesModel);
            }
            return result;
        }

        public void CopyPvModuleLossesModel()
        {
            for (int i = 0; i < Data.ModuleAreaList.Count; i++)
            {
                var ma = this.Data.ModuleAreaList[i];
                // Areas are matched to the snapshot by position. Areas beyond the snapshot's
                // length keep their current degradation and losses.
                if (i < moduleAreaTempList.Count)
                {
                    var maOriginal = moduleAreaTempList[i];
                    ma.CopyDegradation(maOriginal);
                    // Each area gets a Copy of the snapshot's losses model rather than the
                    // snapshot's instance.
                    ma.Data.PvModuleLossesModel = maOriginal.Data.PvModuleLossesModel.Copy();
                }
            }
        }
        #endregion Methods
    }
}
