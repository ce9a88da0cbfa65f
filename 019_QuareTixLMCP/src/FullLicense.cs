/*
 * Plain data holder for a full license record: a hash, a name, an identifier and a maintenance
 * date, each a read/write property over a private field. Nothing here validates or computes
 * values. A LicenseValues instance carries one of these through its FullLicense property.
 */
using System;

namespace QuareTix.LM.CP
{
    public class FullLicense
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

        /// <summary>
        /// A value type, so this reads as DateTime.MinValue until something assigns it.
        /// </summary>
        public DateTime Maintenance
        {
            get
            {
                return _maintenance;
            }
            set
            {
                _maintenance = value;
            }
        }
        #endregion
        #region Constructors

        public FullLicense()
        {
        }
        #endregion
        #region Fields

        private string _hash;

        private string _name;

        private string _id;

        private DateTime _maintenance;
        #endregion
    }
}
