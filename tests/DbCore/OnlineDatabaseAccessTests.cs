/*
 * Points an OnlineDatabaseAccess at an HttpListener on the loopback address. One test checks that
 * it reads the version list and reports the database as available; the other checks that it
 * reports the database unavailable when nothing listens at the URL. FreePort picks the port number
 * either case uses.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BravoMex.PV.DB.Core;
using Xunit;

namespace BravoMex.PV.Tests.DbCore
{
    /// <summary>
    /// The product database's web API (023 OnlineDatabaseAccess over 013's RestClient), answered by a
    /// listener on this machine.
    /// </summary>
    public class OnlineDatabaseAccessTests
    {
        /// <summary>
        /// Binding to port 0 lets the system pick an unused port; the listener is stopped at once,
        /// so the port is free and nothing answers on it until a test starts its own server.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void DatabaseVersions_AreReadFromTheApi_AndItCountsAsAvailable()
        {
            int port = FreePort();
            string url = $"http://localhost:{port}/";
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(url);
                server.Start();
                Task.Run(() =>
                {
                    while (server.IsListening)
                    {
                        HttpListenerContext context;
                        // Stopping the server makes the pending GetContext throw, and returning
                        // then ends the background loop.
                        try { context = server.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                        // Only the DatabaseVersion path gets data, one entry with major 4 and
                        // minor 1; every other path answers JSON null.
                        byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/DatabaseVersion"
                            ? "[{\"MajorVersion\":4,\"MinorVersion\":1,\"Comment\":\"sample\"}]" : "null");
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                });

                var db = new OnlineDatabaseAccess(new DateTime(2030, 1, 1), url, "test");

                // Major and minor from the JSON become the entry's Version, 4.1.
                Assert.Equal(new Version(4, 1), db.GetDatabaseVersions()[0].Version);
                Assert.True(db.CheckIfDatabaseIsAvailable());
                // Stopped before disposal so the serving loop ends.
                server.Stop();
            }
        }

        [Fact]
        public void WithoutAnAnsweringServer_TheDatabaseIsNotAvailable()
        {
            var db = new OnlineDatabaseAccess(new DateTime(2030, 1, 1), $"http://localhost:{FreePort()}/", "test");

            Assert.False(db.CheckIfDatabaseIsAvailable());
        }
    }
}
