/*
 * Returns the system default proxy for a destination, or null when it equals the destination, is
 * absent, or lookup throws.
 */
using System;
using System.Net;

namespace BravoMex.Infrastructure.Net
{
	public static class ProxyHelper
	{
		public static Uri GetGlobalHttpProxy(Uri destination)	// destination is mandatory
		{
			try
			{
				Uri proxyUri = WebRequest.DefaultWebProxy.GetProxy(destination);
				if ((proxyUri != null) && (proxyUri != destination)) return proxyUri;
			}
			catch
			{ }

			return null;
		}
	}
}
