/*
 * MeteoFile is a compile-time constant, so referencing assemblies embed its value.
 */
namespace QuareTix.GeoTSol.Deklarationen
{
    public class FileNames
    {
        public const string MeteoFile = "meteodata.wbv";
    }
}
