/*
 * Loads the network license server URL from a configuration file. Only the first line of the file
 * is used, taken verbatim.
 */
using System.IO;
using System.Web;

namespace QuareTix.LM.CP
{
    public class NetworkLicenseConfig
    {
        #region Properties

        public string Url
        {
            get
            {
                return this._Url;
            }
            set
            {
                this._Url = value;
            }
        }
        #endregion
        #region Methods

        public static NetworkLicenseConfig ReadConfiguration(string configFileLocation)
        {
            // File.ReadAllLines throws if the file is missing. An empty file makes indexing [0]
            // throw IndexOutOfRangeException.
            string text = File.ReadAllLines(configFileLocation)[0];
            return new NetworkLicenseConfig
            {
                Url = text
            };
        }
        #endregion
        #region Fields

        private string _Url;
        #endregion
    }
}
