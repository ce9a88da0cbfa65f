using Newtonsoft.Json;

namespace BravoMex.PV.Main.MVVM.Helper.PVSolMap
{
    /// <summary>
    /// The part of a Nominatim search or reverse-lookup answer that the geo locator reads: the
    /// place's name and its bounding box (south, north, west, east in degrees).
    /// </summary>
    public class NominatimResponse
    {
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("boundingbox")]
        public double[] BoundingBox { get; set; }
    }

    /// <summary>
    /// The answer of the location service's geocoding of a text: the position found, in degrees.
    /// </summary>
    public class GardazoGeoCodeResponse
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
