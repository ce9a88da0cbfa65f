namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Settings of the climate data services: the folder that holds the locations' .wbv files
    /// and whether minute values are interpolated between the hourly values.
    /// </summary>
    public class MeteoSynConfig
    {
        public string DataDir { get; set; }

        public bool Interpolation { get; set; }
    }
}
