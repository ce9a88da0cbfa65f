/*
 * Holds output and simulation settings for the diffuse model, with one-minute steps as the
 * default.
 */
namespace PVModelling.DiffuseModel
{
    public class ConfigInfo
    {
        public int NrOfDigits = 3;
        public string DecimalSeparator = ".";
        public bool ExportForPVSOL = true;
        public bool WithInputData = false;
        public bool IsOneMinuteResolution { get => ResolutionInSeconds == 60; }
        public bool IsOneHourResolution { get => ResolutionInSeconds == 3600; }
        public bool WithClearSky = false;
        /// <summary>
        /// Only 60 or 3600 sets one of the two resolution flags; any other value leaves both false.
        /// </summary>
        public int ResolutionInSeconds = 60;
        public int MaxIterationsPerHour = 50;
        public bool UseNrelSpa = false;
        public bool UsePredefinedRandomNumbers = false;

    }
}
