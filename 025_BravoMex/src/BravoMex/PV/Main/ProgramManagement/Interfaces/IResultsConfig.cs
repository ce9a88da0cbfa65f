/*
 * Holds settings that decide which simulation results are saved and how many inverters, MPP
 * trackers and module areas are kept. It also holds the feed-in model and the IV-curve logging
 * mode.
 */
using BravoMex.PV.Main.ProgramManagement.Internal.Ini;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IResultsConfig
    {
        bool SaveHourlySimulationResults { get; set; }
        bool SaveOneMinuteSimulationResults { get; set; }
        bool SaveIVCurves { get; set; }
        bool CalculateYieldLossDueToShading { get; set; }
        int MaxNumberOfInvertersForResults { get; set; }
        int MaxNumberOfMppsForResults { get; set; }
        int MaxNumberOfModuleAreasForResults { get; set; }
        int FeedInModel { get; set; }

        IvLoggingEnum WithIvCurves { get; set; }
        /// <summary>
        /// This tracker number sits beside WithIvCurves, whose SpecificMppTracker value names a
        /// single tracker. Nothing in this contract links the two.
        /// </summary>
        int IvCurvesMppTrackerNr { get; set; }
    }
}
