/*
 * Checks that the licence checks refuse in three cases: a network licence whose configured server
 * doesn't answer, a network validator with no configuration, and a trial whose stored start is too
 * old or whose hash doesn't match. The trial cases give TrialTimeValidator a MemorySecretStore
 * that holds one serialised trial record in memory.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web.Script.Serialization;
using QuareTix.LM.CP;
using Xunit;

namespace BravoMex.PV.Tests.Infrastructure
{
    public class LicenceClientTests
    {
        [Fact]
        public void NetworkLicenceIsRefusedWhenTheServerFromTheSettingDoesNotAnswer()
        {
            // Port 0 gets an unused port; stopping the listener leaves no server at the address
            // the config file names.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string configFile = Path.GetTempFileName();
            // The configuration file holds just the server URL line that ReadConfiguration reads.
            File.WriteAllText(configFile, $"http://localhost:{port}/lm\n");

            var client = new NetworkLicenseClient(NetworkLicenseConfig.ReadConfiguration(configFile), "test");

            Assert.False(client.IsLicensed());
            File.Delete(configFile);
        }

        [Fact]
        public void WithoutNetworkConfigurationOrSuccessorNothingIsRegistered()
        {
            var values = new LicenseValues();
            // The validator fills in the ref values; only the false result is asserted here.
            Assert.False(new NetworkLicenseValidator().IsRegistered(typeof(LicenceClientTests), ref values));
        }

        [Fact]
        public void ExpiredOrAlteredTrialIsRefused()
        {
            var expired = new MemorySecretStore(DateTime.Now.AddDays(-32), tamper: false); // 32: over 30 days in every time zone (the date is stored in UTC)
            var values = new LicenseValues();
            Assert.False(new TrialTimeValidator(expired).IsRegistered(typeof(LicenceClientTests), ref values));
            Assert.Equal(LicenseStatus.Expired, values.Status);

            // The tampered record is stored with a date moved 60 days back while its hash still
            // fits the original date, so the test expects an error in the trial rather than
            // expiry.
            var altered = new MemorySecretStore(DateTime.Now, tamper: true);
            values = new LicenseValues();
            Assert.False(new TrialTimeValidator(altered).IsRegistered(typeof(LicenceClientTests), ref values));
            Assert.Equal(LicenseStatus.ErrorInTrial, values.Status);
        }

        // Holds one stored trial record in memory.
        private class MemorySecretStore : ISecretStore
        {
            /// <summary>
            /// The serialised trial record that every ReadSecret(TrialValues) call returns.
            /// </summary>
            private readonly string _secret;

            public MemorySecretStore(DateTime start, bool tamper)
            {
                var trial = new TrialValues { Name = typeof(LicenceClientTests).Assembly.GetName().Name, Date = start };
                // The hash is taken before tampering, so for a tampered record it no longer fits
                // the stored date.
                trial.Hash = TrialTimeValidator.Hash(trial);
                if (tamper)
                {
                    trial.Date = start.AddDays(-60);
                }
                _secret = new JavaScriptSerializer().Serialize(trial);
            }

            public string ReadSecret(TrialValues trial) => _secret;
            public void DeleteSecret(TrialValues trial) { }
            /// <summary>
            /// Throws, so a validator writing a fresh trial record would fail the test instead of
            /// restarting the trial.
            /// </summary>
            public void WriteSecret(string trial) => throw new InvalidOperationException();
            public bool FileExists(TrialValues trial) => true;
            /// <summary>
            /// The licence-file members report no licence file and ignore writes.
            /// </summary>
            public string ReadSecret(LicenseValues licenseValues) => null;
            public void DeleteSecret() { }
            public void WriteSecret(LicenseValues licenseValues) { }
            public bool FileExists(LicenseValues licenseValues) => false;
        }
    }
}
