using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using BravoMex.PV.DB.Access.Enums;

namespace BravoMex.PV.DB.Access
{
    /// <summary>
    /// A provider class to build simple REST clients.
    /// </summary>
    public class RestClient
    {
        /// <summary>
        /// Shared by every instance built with the two-argument constructor, so they all get GZip
        /// decompression.
        /// </summary>
        private static HttpClientHandler _httpClientHandler;
        private HttpClient _httpClient;

        /// <summary>
        /// Used to identify the UserAgent by it's cache. In order to ensure an update on every new iteration. But only
        /// on a new iteration and otherwise every other request can still be cached.
        /// </summary>
        private static readonly UserAgentIdentifierForCacheControlHelper UserAgentIdentifierForCacheControlHelper;

        public string EndPoint { get; set; }
        public HttpVerb Method { get; set; }
        public string ContentType { get; set; }
        public string PostData { get; set; }
        
        /// <summary>
        /// Creates a simple, easy to use http client.
        /// </summary>
        /// <param name="endPoint">The endpoint to make the request to</param>
        /// <param name="method">The HTTP method to use (GET to get the contents of given <paramref name="endPoint"/>, POST to execute a command)</param>
        public RestClient(string endPoint, HttpVerb method)
        {
            EndPoint = endPoint;
            Method = method;
            ContentType = "application/json";
            PostData = "";

            // Each instance gets its own client over the shared handler.
            _httpClient = new HttpClient(_httpClientHandler) { Timeout = new TimeSpan(0, 3, 0) };
        }



        /// <summary>
        /// Creates a simple, easy to use http client.
        /// </summary>
        /// <param name="endPoint">The endpoint to make the request to</param>
        /// <param name="method">The HTTP method to use (GET to get the contents of given <paramref name="endPoint"/>, POST to execute a command)</param>
        public RestClient(string endPoint, HttpVerb method, HttpClientHandler client)
        {
            EndPoint = endPoint;
            Method = method;
            ContentType = "application/json";
            PostData = "";

            // This instance's own client, so its requests go through the given handler.
            _httpClient = new HttpClient(client) { Timeout = new TimeSpan(0, 3, 0) };
        }

        /// <summary>
        /// Performs a GET or POST web request, depending on the given parameters.
        /// </summary>
        /// <param name="parameters">The parameters to append to the endpoint which was given in the constructor</param>
        /// <param name="customHeaders">A list of custom headers to appended to request</param>
        /// <param name="queryParameters">A list of key/value pairs that is used as POST parameters</param>
        /// <returns>The content of the response from the GET/POST request.</returns>
        public string MakeRequest(string parameters, List<KeyValuePair<string, string>> customHeaders, List<KeyValuePair<string, string>> queryParameters)
        {
            // The parameters are appended as-is, with no separator, so they must carry their own
            // leading "/" or "?".
            UriBuilder uriBuilder = new UriBuilder(string.IsNullOrEmpty(parameters) ? EndPoint : EndPoint + parameters);
            if (queryParameters != null && queryParameters.Any())
            {
                // Form-url-encoding builds the query string. Assigning it replaces any query
                // already in the endpoint.
                using (FormUrlEncodedContent form = new FormUrlEncodedContent(queryParameters))
                    uriBuilder.Query = form.ReadAsStringAsync().Result;
            }

            // The default headers belong to this instance's client, so they are cleared on every call
            // to stop one request's headers leaking into the next.
            _httpClient.DefaultRequestHeaders.Clear();

            // customHeaders must not be null. The Stream overload passes an empty list for that
            // reason.
            foreach (KeyValuePair<string, string> item in customHeaders)
                _httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);

            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _httpClient.DefaultRequestHeaders.Add("Origin", "https://calculator.example");

            // GETs send the shared id as User-Agent so cached responses vary by it. Any other verb
            // generates a new id, so the next GET cannot reuse a response cached before the
            // change.
            if (Method == HttpVerb.GET)
                _httpClient.DefaultRequestHeaders.Add("User-Agent", UserAgentIdentifierForCacheControlHelper.GetUserAgentId());
            else
                UserAgentIdentifierForCacheControlHelper.Reset();

            var enviroment = Environment.TickCount;

            switch (Method)
            {
                case HttpVerb.GET:
                {
                    // Blocks on the task. The response is disposed after its body has been read
                    // into a string.
                    using (HttpResponseMessage resp = _httpClient.GetAsync(uriBuilder.Uri).Result)
                        return HandleRequestAsync(resp, uriBuilder.Uri);
                }
                case HttpVerb.POST:
                {
                    using (HttpResponseMessage resp = _httpClient.PostAsync(uriBuilder.Uri, new StringContent(PostData, Encoding.UTF8, ContentType)).Result)
                        return HandleRequestAsync(resp, uriBuilder.Uri);
                }
                case HttpVerb.PUT:
                {
                    using (HttpResponseMessage resp = _httpClient.PutAsync(uriBuilder.Uri, new StringContent(PostData, Encoding.UTF8, ContentType)).Result)
                        return HandleRequestAsync(resp, uriBuilder.Uri);
                }
                case HttpVerb.DELETE:
                {
                    using (HttpResponseMessage resp = _httpClient.DeleteAsync(uriBuilder.Uri).Result)
                        return HandleRequestAsync(resp, uriBuilder.Uri);
                }
                default:
                    // Reached only for an HttpVerb value not handled above.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Executes a GET request to the configured endpoint and returns the result as a <see cref="Stream"/>
        /// </summary>
        /// <returns>The content of the response from the GET/POST request.</returns>
        public Stream MakeRequest()
        {
            // Null parameters leave the endpoint unchanged. A null body becomes an empty stream.
            return new MemoryStream(Encoding.UTF8.GetBytes(MakeRequest(null, new List<KeyValuePair<string, string>>(), null) ?? string.Empty));
        }

        /// <summary>
        /// MIRADEX08-727: Explicitly resets the random added well-known User-Agent id for disabling the caching of the last
        /// request. Only works for the current running application instance, not for whole system.-
        /// </summary>
        public static void ResetUserAgentIdentifierForCacheControlVary()
        {
            // Writes a new id into the shared mapping, so every instance of the same application
            // on this machine sees it.
            UserAgentIdentifierForCacheControlHelper.Reset();
        }

        private string HandleRequestAsync(HttpResponseMessage response, Uri uri)
        {
            // Any non-2xx status throws, so callers never receive an error body.
            if (!response.IsSuccessStatusCode)
                throw new ApplicationException($"Error calling API. StatusCode={response.StatusCode} and URL={uri}.");

            foreach (KeyValuePair<string, IEnumerable<string>> header in response.Headers)
            {
                if (header.Key.Equals("ETag"))
                    break;
            }

            // Disposing the content here frees the body once it has been read.
            using (HttpContent content = response.Content)
                return content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Runs before first use, so the helper and the handler exist before any constructor or
        /// request touches them.
        /// </summary>
        static RestClient()
        {
            _httpClientHandler =  new HttpClientHandler { AutomaticDecompression = DecompressionMethods.GZip } ;
            UserAgentIdentifierForCacheControlHelper = new UserAgentIdentifierForCacheControlHelper();
        }
    }
}
