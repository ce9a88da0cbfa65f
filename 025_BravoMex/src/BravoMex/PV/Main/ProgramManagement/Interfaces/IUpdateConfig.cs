/*
 * Stores update settings: a once-a-day flag, the time of the last update and a program version
 * string.
 */
using System;
using JetBrains.Annotations;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IUpdateConfig
    {
        [NotNull]
        bool IsOnceADay { get; set; }

        DateTime LastUpdate { get; set; }

        string ProgrammVersion { get; set; }
    }
}
