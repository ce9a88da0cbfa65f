/*
 * Builds the WCF binding and the endpoint for the MantisConnect client from the single setting
 * MantisConnectUrl, which is read anew on every call.
 */
using System;
using System.ServiceModel;

namespace BravoMex.Infrastructure.Common.MantisConnectService
{
    /// <summary>
    /// Binding and address of the MantisConnect SOAP interface; the address comes from
    /// Settings.MantisConnectUrl.
    /// </summary>
    public static class MantisConnectConfiguration
    {
        public static EndpointAddress EndpointAddress => new EndpointAddress(Settings.Default.MantisConnectUrl);

        public static BasicHttpBinding CreateBinding()
        {
            var url = new Uri(Settings.Default.MantisConnectUrl);
            // An https URL selects transport security, and any other scheme sends in the clear.
            // Both size limits at int.MaxValue lift the 64 KB default so large replies such as
            // attachment bytes are accepted; in buffered mode MaxBufferSize has to match
            // MaxReceivedMessageSize.
            var binding = new BasicHttpBinding(url.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };
            return binding;
        }
    }
}
