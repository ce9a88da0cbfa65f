/*
 * Fetches one tile over HTTP through the system proxy with the default credentials, turning
 * cancellation, a WebException or an empty body into a one-byte array.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace BravoMex.PV.Main.MVVM.Helper.PVSolMap
{
    /// <summary>
    /// Downloads one map tile. A cancelled, failed or empty download gives the one-byte placeholder
    /// that the map providers' own fetchers return as well.
    /// </summary>
    public class MapTileDownloadHelper
    {
        public byte[] GetImageFromUrl(Uri uri, CancellationToken token)
        {
            // Checking first means an already-cancelled token never opens a connection.
            if (token.IsCancellationRequested)
            {
                return new byte[1];
            }

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(uri);
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.Proxy.Credentials = CredentialCache.DefaultCredentials;
                // Cancelling while the response is read aborts the request, which surfaces as the
                // WebException caught below.
                using (token.Register(request.Abort))
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (var memoryStream = new MemoryStream())
                {
                    stream.CopyTo(memoryStream);
                    // Cancellation is checked again because it can arrive after the copy has
                    // finished; those bytes are then discarded.
                    return memoryStream.Length > 0 && !token.IsCancellationRequested ? memoryStream.ToArray() : new byte[1];
                }
            }
            catch (WebException)
            {
                return new byte[1];
            }
        }
    }
}
