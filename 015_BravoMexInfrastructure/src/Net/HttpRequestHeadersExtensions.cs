/*
 * Extension methods that parse a header value and append it to a request's Accept or User-Agent
 * headers; the JSON variant adds the "application/json" media type.
 */
using System.Net.Http.Headers;

namespace BravoMex.Infrastructure.Net
{
	public static class HttpRequestHeadersExtensions
	{
		public static void AddAcceptHeader(this HttpRequestHeaders httpRequestHeaders, string headerValue) { httpRequestHeaders.Accept.ParseAdd(headerValue); }
		public static void AddAcceptHeaderApplicationJson(this HttpRequestHeaders httpRequestHeaders) { httpRequestHeaders.AddAcceptHeader("application/json"); }
		public static void AddUserAgentHeader(this HttpRequestHeaders httpRequestHeaders, string headerValue) { httpRequestHeaders.UserAgent.ParseAdd(headerValue); }
	}
}
