/*
 * Holds two Guid ids, an integer version and a suitability flag as settable properties, with no
 * behaviour of its own.
 */
using System;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    public class LastSelectedProduct
    {
        public Guid Id { get; set; }
        public Guid CompanyId { get; set; }

        public int Version { get; set; }
        public bool IsSuitable { get; set; }
    }
}
