/*
 * Holds the currently selected system type, which a new instance sets to
 * SystemTypeId.OnGridPVAdvanced until the setter replaces it.
 */
namespace BravoMex.PV.Models {

    public class SystemTypeInfoData {
        public SystemTypeInfoData() {
            this.CurrentSystemType = new SystemType(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVAdvanced);
        }

        private SystemType currentSystemType;

        public SystemType CurrentSystemType {
            get { return currentSystemType; }
            set { currentSystemType = value; }
        }
    }
}
