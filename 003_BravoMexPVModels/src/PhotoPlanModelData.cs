/*
 * Links a module area to a new photo-plan results object and carries internal picture and cell
 * counts.
 */
namespace BravoMex.PV.Models
{
    public class PhotoPlanModelData
    {
        public ModuleAreaModel ModuleAreaModel;
        internal int BilderzahlLandscape { get; set; }

        internal int BilderzahlPortrait { get; set; }

        internal int CellsAlongWidth { get; set; }

        internal int CellsAlongHeight { get; set; }

        public PhotoPlanResultsModel PhotoPlanResultsModel;

        /// <summary>
        /// Each instance gets its own empty results object, while the module area is kept by
        /// reference.
        /// </summary>
        internal PhotoPlanModelData(ModuleAreaModel moduleAreaModel)
        {
            ModuleAreaModel = moduleAreaModel;
            PhotoPlanResultsModel = new PhotoPlanResultsModel();
        }
    }
}
