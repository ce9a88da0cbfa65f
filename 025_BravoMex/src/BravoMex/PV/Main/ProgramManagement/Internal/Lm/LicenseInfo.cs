/*
 * Plain settable data holder for the ILmInfo contract, carrying licence holder details and flags
 * for trial, activation, network and time-limited state, with no logic of its own.
 */
using QuareTix.Lm;
using BravoMex.Infrastructure.Common.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Lm
{
    public class LicenseInfo : ILmInfo
    {
        public string Name { get; set; }
        public string Company { get; set; }
        public string SerialNumber { get; set; }
        public string MaintenanceMessage { get; set; }
        public string LicenseName { get; set; }
        public bool IsTrail { get; set; }
        public bool IsActivated { get; set; }
        public bool IsNetworkVersion { get; set; }
        public bool IsTimeversion { get; set; }
    }
}
