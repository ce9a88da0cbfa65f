/*
 * Holds the settings IoCFactory reads: the database file, an assembly to scan, and the
 * weather-data directory.
 */
namespace QuareTix.PV.IoC
{
    public class IoCFactoryConfiguration
    {
        public string ConsumptionSdfFilePath { get; set; }
        public string ExeName { get; set; }
        public string MeteoSynDirPath { get; set; }
    }
}
