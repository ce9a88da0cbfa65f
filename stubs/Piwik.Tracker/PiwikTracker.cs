// Stand-in for the Piwik (Matomo) .NET tracker: called members only. Each tracking call builds
// the tracking request URL of the Piwik HTTP API (rec=1, idsite, url, action_name, e_*, c_*, res,
// custom parameters) and sends it as a GET to the tracker URL the caller gives; a failed request
// is reported in the response, not thrown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Piwik.Tracker
{
    public class PiwikTracker
    {
        private readonly int _idSite;
        private readonly string _apiUrl;
        private readonly Dictionary<string, string> _customParameters = new Dictionary<string, string>();
        private string _pageUrl;
        private string _resolution;

        public PiwikTracker(int idSite, string apiUrl)
        {
            _idSite = idSite;
            _apiUrl = apiUrl;
        }

        public void SetUrl(string url)
        {
            _pageUrl = url;
        }

        public void SetCustomTrackingParameter(string name, string value)
        {
            _customParameters[name] = value;
        }

        public void SetResolution(int width, int height)
        {
            _resolution = width + "x" + height;
        }

        public TrackingResponse DoTrackPageView(string documentTitle)
        {
            return Send(new Dictionary<string, string> { { "action_name", documentTitle } });
        }

        public TrackingResponse DoTrackContentImpression(string contentName, string contentPiece)
        {
            return Send(new Dictionary<string, string> { { "c_n", contentName }, { "c_p", contentPiece } });
        }

        public TrackingResponse DoTrackEvent(string category, string action, string name = null, string value = null)
        {
            return Send(new Dictionary<string, string> { { "e_c", category }, { "e_a", action }, { "e_n", name }, { "e_v", value } });
        }

        private TrackingResponse Send(Dictionary<string, string> parameters)
        {
            var all = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("idsite", _idSite.ToString()),
                new KeyValuePair<string, string>("url", _pageUrl),
                new KeyValuePair<string, string>("res", _resolution)
            };
            all.AddRange(parameters);
            all.AddRange(_customParameters);

            string query = string.Join("&", all.Where(p => p.Value != null)
                .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            // The request carries only the parameters named here, unlike the Piwik tracker, which
            // also sends a visitor id, a random cache-busting value and the API version.
            var response = new TrackingResponse { RequestedUrl = _apiUrl + "?rec=1&" + query };
            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadData(response.RequestedUrl);
                }
                response.HttpStatusCode = HttpStatusCode.OK;
            }
            catch (WebException ex)
            {
                var http = ex.Response as HttpWebResponse;
                response.HttpStatusCode = http != null ? http.StatusCode : HttpStatusCode.ServiceUnavailable;
            }
            return response;
        }
    }

    public class TrackingResponse
    {
        public string RequestedUrl { get; set; }

        public HttpStatusCode HttpStatusCode { get; set; }
    }
}
