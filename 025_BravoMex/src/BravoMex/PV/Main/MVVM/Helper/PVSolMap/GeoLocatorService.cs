/*
 * Turns a coordinate into an address string, and a place name into a small latitude/longitude box,
 * by querying Nominatim and a second location service. Each public lookup tries the services in a
 * fixed order and moves to the next on any exception, so only the last service's failure reaches
 * the caller. Every request URL passes through ServerHost.Redirect before it is sent, and every
 * call blocks on the task's Result instead of awaiting it. The HttpClient is static: the first
 * constructor call builds it with a proxy, headers and a user agent, and all later instances reuse
 * it.
 */
using GeoAPI.Geometries;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using BravoMex.PV.Main.MVVM.Interfaces.PVSolMap;

namespace BravoMex.PV.Main.MVVM.Helper.PVSolMap
{
    public class GeoLocatorService : IGeoLocator
    {
        //API Documentation: http://wiki.openstreetmap.org/wiki/Nominatim

        private static HttpClient _client;

        /// <summary>
        /// Search template whose {0} receives the escaped query text.
        /// </summary>
        private string _nominatimQueryUrl;
        /// <summary>
        /// Reverse lookup template taking latitude, longitude and zoom, in that order.
        /// </summary>
        private readonly string _nominatimLookupByCoordinatesUrl;

        private string _gardazoGeoUrl;
        private string _gardazoGeoUrl2;
        private string _gardazoGeoLocationUrl;
        private string _gardazoGeoCodeForStringUrl;


        public GeoLocatorService()
        {
            _nominatimQueryUrl = "https://nominatim.openstreetmap.org/search.php?q={0}";
            _nominatimLookupByCoordinatesUrl = "https://nominatim.openstreetmap.org/reverse.php?format=json&lat={0}&lon={1}&zoom={2}";
            _gardazoGeoUrl = "https://location-service.example/PVSolLocation/api/ReverseGeocode/GetLocationOnLongLat";
            _gardazoGeoUrl2 = "https://location-service.example/PVSolLocation/api/ReverseGeocode/GetObjectIdOnLongLat";
            _gardazoGeoLocationUrl = "https://location-service.example/PVSolLocation/api/PCC/GetLocationByObjectId";
            _gardazoGeoCodeForStringUrl = "https://location-service.example/PVSolLocation/api/Geocode/GetLocationOnString";

            // Only the first instance builds the client, so later instances share its handler and
            // headers unchanged.
            if (_client == null)
            {
                Random rnd = new Random();
                // Gives 95 to 119, and the same value fills both the Safari/{0}.36 and
                // Chrome/{0}.0.0.0 tokens below.
                int version = rnd.Next(95, 120);
                string secborn = "Mozilla/5.0 (Windows NT 10.0; Win64; x64)";
                string myla = "AppleWebKit/537.36 (KHTML, like Gecko)";
                // An odd draw yields 0 and an even one yields 1, so the first two entries read
                // either ...000 or ...111, and Version is 13 or 14.
                List<string> versions = new List<string>()
                {
                    string.Format("Chrome/{0}{0}{0}", rnd.Next(0, 10) % 2 == 1 ? 0 : 1),
                    string.Format("Edg/{0}{0}{0}", rnd.Next(0, 10) % 2 == 1 ? 0 : 1),
                    "Safari/537",
                    "Chrome/000",
                    "AppleWebKit/537.36",
                    $"Version/{rnd.Next(13, 15)}",
                    "Gecko/98",
                    "Chrome/000"   
                };

                string outer = secborn 
                    + " " + versions[rnd.Next(versions.Count)]
                    + string.Format(" Safari/{0}.36 Dalvik/98 Firefox/78 Edg/78 ", version)
                    + myla  
                    + string.Format(" Chrome/{0}.0.0.0 Safari/{0}.36", version);

                // Requests go through the system-configured proxy, which authenticates with the
                // current user's default credentials.
                var proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = CredentialCache.DefaultCredentials;

                // GZip bodies are decompressed by the handler before ReadAsStringAsync reads them.
                var httpClientHandler = new HttpClientHandler()
                {
                    Proxy = proxy,
                    AutomaticDecompression = DecompressionMethods.GZip
                };

                _client = new HttpClient(httpClientHandler);
                // German is listed first, so returned place names lean towards German where the
                // service offers it.
                _client.DefaultRequestHeaders.Add("Accept-Language", "de;q=0.9,en-GB;q=0.8,en-US;q=0.7,en;q=0.6");
                _client.DefaultRequestHeaders.UserAgent.ParseAdd(outer);
            }
        }

        /// <summary>
        /// Returns a readable address for a point: Nominatim first, then the second service, whose
        /// exceptions are not caught here.
        /// </summary>
        public string LookUpLocationToCoordinates(Coordinate coordinate, int zoomLevel)
        {
            try
            {
                return NominatimLookUpCoordinates(coordinate, zoomLevel);
            } 
            catch (Exception e)
            {
                // The fallback does not use zoomLevel.
                return GardazoGeoLocation(coordinate);
            }
        }

        private string NominatimLookUpCoordinates(Coordinate coordinate, int zoomLevel)
        {
            // Y goes in as latitude and X as longitude; the Replace turns comma decimals from the
            // current culture into dots, e.g. "49,3" becomes "49.3", since the template itself
            // holds no commas.
            var url = string.Format(_nominatimLookupByCoordinatesUrl, coordinate.Y, coordinate.X, zoomLevel).Replace(",", ".");
            var responseTask = _client.GetAsync(new Uri(ServerHost.Redirect(url)));

            // Turning a non-success status into an exception is what makes the caller switch to
            // the fallback.
            if (!responseTask.Result.IsSuccessStatusCode)
            {
                throw new HttpRequestException();
            }

            var response = JsonConvert.DeserializeObject<NominatimResponse>(responseTask.Result.Content.ReadAsStringAsync().Result);

            return response.DisplayName;
        }

        private string GardazoGeoLocation(Coordinate coordinate)
        {
            // Invariant culture keeps dot decimals whatever the machine's locale.
            string url = string.Format(_gardazoGeoUrl2,
                coordinate.Y.ToString(CultureInfo.InvariantCulture),
                coordinate.X.ToString(CultureInfo.InvariantCulture),
                _gardazoGeoLocationUrl);
            Task<HttpResponseMessage> responseTask = _client.GetAsync(new Uri(ServerHost.Redirect(url)));

            if (!responseTask.Result.IsSuccessStatusCode)
            {
                throw new HttpRequestException();
            }
            dynamic response = JsonConvert.DeserializeObject<dynamic>(responseTask.Result.Content.ReadAsStringAsync().Result);
            // Takes the first resource of the first resource set; if any level is missing the
            // lookup throws to the caller.
            return response.resourceSets[0].resources[0].address.formattedAddress;
        }

        /// <summary>
        /// Returns null for null or empty input, otherwise tries the fuzzy lookup, then Nominatim,
        /// then the exact lookup.
        /// </summary>
        public Envelope LookUpBoundingBoxToLocation(string geoLocation)
        {
            if (string.IsNullOrEmpty(geoLocation))
            {
                return null;
            }

            try
            {
                return GardazoGeoCodeFuzzyMatch(geoLocation);
            }
            catch (Exception e)
            {
                try
                {
                    return NorminatimGeoLocation(geoLocation);
                } 
                catch (Exception e2)
                {
                    // Last resort: an exception here propagates out of the method.
                    return GardazoGeoCodeExactMatch(geoLocation);
                }
            }
        }

        private Envelope NorminatimGeoLocation(string geoLocation)
        {
            string encodedGeoLocation = Uri.EscapeDataString(geoLocation);
            var url = string.Format(_nominatimQueryUrl, encodedGeoLocation);
            var responseTask = _client.GetAsync(new Uri(ServerHost.Redirect(url)));
            // Throws HttpRequestException on a non-success status, which sends the caller on to
            // the next lookup.
            responseTask.Result.EnsureSuccessStatusCode();

            var nooooRepsponse = Task.Run(() => responseTask.Result.Content.ReadAsStringAsync());
            nooooRepsponse.Wait();

            // First throws on an empty result list, which also moves the caller to the next
            // lookup.
            var response = JsonConvert.DeserializeObject<List<NominatimResponse>>(nooooRepsponse.Result).First();

            double boundrangeMinus0025 = response.BoundingBox[0]; // 49.2955723 --> lat --> ymin | 1 
            double boundrangeMinus0026 = response.BoundingBox[1]; // 49.3066549 --> lat --> ymax | 2
            double boundrangePlus0027 = response.BoundingBox[2]; // 8.602433999999999 --> lon --> xmin | 3
            double boundrangePlus0028 = response.BoundingBox[3]; // 8.617303 --> lon --> xmax | 4

            // Envelope takes x1, x2, y1, y2, so longitudes go first and latitudes second.
            var box = new Envelope(boundrangePlus0027, boundrangePlus0028, boundrangeMinus0025, boundrangeMinus0026);

            return box;
        }


        private Envelope GardazoGeoCodeExactMatch(string geoLocation)
        {
            string encodedGeoLocation = Uri.EscapeDataString(geoLocation);
            var url = string.Format(_gardazoGeoCodeForStringUrl, encodedGeoLocation);
            var responseTask = _client.GetAsync(new Uri(ServerHost.Redirect(url)));
            responseTask.Result.EnsureSuccessStatusCode();

            var nooooRepsponse = Task.Run(() => responseTask.Result.Content.ReadAsStringAsync());
            nooooRepsponse.Wait();

            var response = JsonConvert.DeserializeObject<GardazoGeoCodeResponse>(nooooRepsponse.Result);

            // Pads the single point into a box 0.0006 degrees on each side; e.g. latitude 49.3 and
            // longitude 8.6 give x 8.5997 to 8.6003 and y 49.2997 to 49.3003.
            double bufferDegrees = 0.0003;

            double boundrangeMinus0025 = (response.Latitude - bufferDegrees); // 49.2955723 --> lat --> ymin | 1 
            double boundrangeMinus0026 = (response.Latitude + bufferDegrees); // 49.3066549 --> lat --> ymax | 2
            double boundrangePlus0027 = (response.Longitude - bufferDegrees); // 8.602433999999999 --> lon --> xmin | 3
            double boundrangePlus0028 = (response.Longitude + bufferDegrees); // 8.617303 --> lon --> xmax | 4

            var box = new Envelope(boundrangePlus0027, boundrangePlus0028, boundrangeMinus0025, boundrangeMinus0026);

            return box;
        }

        private Envelope GardazoGeoCodeFuzzyMatch(string geoLocation)
        {
            //fix for &nbsp;
            string encodedGeoLocation = Uri.EscapeDataString(geoLocation.Replace("&nbsp;", " "));
            // The &nbsp; replacement happens before escaping, so the entity text is sent as a
            // plain space.
            var url = string.Format(_gardazoGeoUrl, encodedGeoLocation, _gardazoGeoLocationUrl);
            var responseTask = _client.GetAsync(new Uri(ServerHost.Redirect(url)));
            responseTask.Result.EnsureSuccessStatusCode();

            var nooooRepsponse = Task.Run(() => responseTask.Result.Content.ReadAsStringAsync());
            nooooRepsponse.Wait();

            dynamic response = JsonConvert.DeserializeObject<dynamic>(nooooRepsponse.Result);

            double bufferDegrees = 0.0003;

            // The point comes from the first geocode point of the first resource, as a [latitude,
            // longitude] pair.
            var coordinates = response.resourceSets[0].resources[0].geocodePoints[0].coordinates;
            var latitude = double.Parse(coordinates[0].ToString());
            var longitude = double.Parse(coordinates[1].ToString());

            var boundrangeMinus0025 = latitude - bufferDegrees; // 49.2955723 --> lat --> ymin | 1 
            var boundrangeMinus0026 = latitude + bufferDegrees; // 49.3066549 --> lat --> ymax | 2
            var boundrangePlus0027 = longitude - bufferDegrees; // 8.602433999999999 --> lon --> xmin | 3
            var boundrangePlus0028 = longitude + bufferDegrees; // 8.617303 --> lon --> xmax | 4

            // Same padded box as in the exact lookup, with longitude on the x axis.
            var box = new Envelope(boundrangePlus0027, boundrangePlus0028, boundrangeMinus0025, boundrangeMinus0026);

            return box;
        }
    }
}
