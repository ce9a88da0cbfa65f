/*
 * JSON reply shape from the license server, filled by JavaScriptSerializer through these public
 * setters. Message carries the server's text, and License carries the token the client compares
 * against its own hash.
 */
namespace QuareTix.LM.CP
{
    public class NetworkResponse
    {
        #region Properties

        public string Message
        {
            get
            {
                return this._message;
            }
            set
            {
                this._message = value;
            }
        }

        /// <summary>
        /// Compared verbatim with the 24-character Base64 token. An empty value is treated as a
        /// refusal.
        /// </summary>
        public string License
        {
            get
            {
                return this._license;
            }
            set
            {
                this._license = value;
            }
        }
        #endregion
        #region Constructors

        public NetworkResponse()
        {
        }
        #endregion
        #region Fields

        private string _message;

        private string _license;
        #endregion
    }
}
