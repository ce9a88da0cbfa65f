using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel;

namespace BravoMex.PV.Desktop.WinForms
{
    /// <summary>
    /// Data carrier for checking one tracker input against inverter and module limits.
    /// </summary>
    public class MppPruefungDTO
    {
        #region Properties

        public ModuleAreaModel AreaModel { get; set; }
        public double MaxDcCurrent { get; set; }
        public double MaxDcPower { get; set; }
        public double MaxDcVoltage { get; set; }
        public double MaxDcShortCircuitCurrent { get; set; }
        public PvModuleModel PvModuleModel { get; set; }

        public MPPTrackerConfiguration MPP { get; set; }
        public MppWrapper MppWrapper { get; set; }

        public bool OneMpp { get; set; }
        public double ULeer { get; set; }

        public double MaxStrom
        {
            get
            {
                // With more than one tracker the per-tracker current from MppWrapper applies; only
                // a single-tracker setup uses the inverter's overall DC current.
                if (!OneMpp)
                {
                    return MppWrapper.MaxCurrent;
                }
                return MaxDcCurrent;
            }
        }

        /// <summary>
        /// Read from MppWrapper with more than one tracker, so MppWrapper must then be set before this
        /// is read; a single-tracker setup uses the inverter's overall DC power.
        /// </summary>
        public double MaxLeistung
        {
            get
            {
                if (!OneMpp)
                {
                    return MppWrapper.MaxPower;
                }
                return MaxDcPower;
            }
        }

        #endregion Properties

        #region Construct

        public MppPruefungDTO()
        {
        }

        #endregion Construct
    }
}
