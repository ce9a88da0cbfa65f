/*
 * Holds the generator-level state: the list of module areas, one 3D horizon shading model and a
 * losses model, plus a flag for whether losses are kept per module area instead of once for the
 * generator.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Models
{    
    public class PvGeneratorModelData
    {
        public ShadingModel HorizonShading3D { get; set; }
        private ModuleAreaList _moduleAreaList;
        private PvModuleLossesModel _pvModuleLossesModel;
        private bool _hasPvModuleLossesPerModuleArea;

        internal PvGeneratorModelData()
        {
            ModuleAreaList = new ModuleAreaList();
            // NewArea is called on the freshly created list, so the generator does not start with
            // an empty list.
            ModuleAreaList.NewArea();
            // Horizon shading is built with a one-entry dictionary keyed 0.
            HorizonShading3D = new ShadingModel(true, 0, new Dictionary<int, double>
                {
                    { 0, 2 }
                });
            PvModuleLossesModel = new PvModuleLossesModel();
            // Starts with the generator-wide losses model in use, not per-area losses.
            HasPvModuleLossesPerModuleArea = false;
        }

        public ModuleAreaList ModuleAreaList
        {
            get => _moduleAreaList;
            set => _moduleAreaList = value;
        }

        public PvModuleLossesModel PvModuleLossesModel
        {
            get => _pvModuleLossesModel;
            set => _pvModuleLossesModel = value;
        }

        public bool HasPvModuleLossesPerModuleArea
        {
            get => _hasPvModuleLossesPerModuleArea;
            set => _hasPvModuleLossesPerModuleArea = value;
        }        
    }
}
