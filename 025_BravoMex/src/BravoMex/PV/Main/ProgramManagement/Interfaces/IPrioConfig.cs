/*
 * Holds settings as strings: two times, four SOC values, LastStart and two Lastschwelle values.
 * AssignFrom and CopyTo move these values between this object and a SocSwitchModel. Because every
 * value is a string, parsing into numbers happens outside this contract.
 */
using JetBrains.Annotations;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IPrioConfig
    {
        void AssignFrom(SocSwitchModel socSwitchModel);

        void CopyTo(SocSwitchModel socSwitchModel);

        [NotNull]
        string Time1 { get; set; }
        [NotNull]
        string Time2 { get; set; }
        [NotNull]
        string SOC1 { get; set; }
        [NotNull]
        string SOC2 { get; set; }
        [NotNull]
        string SOC3 { get; set; }
        [NotNull]
        string SOC4 { get; set; }
        [NotNull]
        string LastStart { get; set; }
        [NotNull]
        string StartLastschwelle { get; set; }
        [NotNull]
        string StoppLastschwelle { get; set; }
    }
}
