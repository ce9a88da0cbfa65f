/*
 * Holds the identifier, display name and maximum current of one McBox choice. The constructor is
 * internal, so only code in the same assembly creates instances.
 */
using System;

namespace BravoMex.PV.Models
{
    public class McBoxModelData
    {
        #region Properties
        public Guid Id { get; set; }

        public string Name { get; set; }

        public double MaxCurrent { get; set; }
        #endregion

        #region Constructor
        internal McBoxModelData(Guid id, string name, double maxCurrent)
        {
            Id = id;
            Name = name;
            MaxCurrent = maxCurrent;
        }
        #endregion
    }
}
