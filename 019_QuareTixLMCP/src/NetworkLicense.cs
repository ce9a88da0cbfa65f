/*
 * Data holder for a network license record: a hash, a name and an identifier, each a plain
 * read/write property over a private field. Unlike FullLicense it has no maintenance date. Nothing
 * here validates or derives values.
 */
namespace QuareTix.LM.CP
{
    public class NetworkLicense
    {
        #region Properties

        public string Hash
        {
            get
            {
                return _hash;
            }
            set
            {
                _hash = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        #endregion
        #region Constructors

        public NetworkLicense()
        {
        }
        #endregion
        #region Fields

        private string _hash;

        private string _name;
        private string _id;
        #endregion
    }
}
