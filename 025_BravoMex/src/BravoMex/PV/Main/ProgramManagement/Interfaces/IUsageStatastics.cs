/*
 * Exposes one settable IsActive flag for usage statistics.
 */
using JetBrains.Annotations;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IUsageStatastics
    {
        [NotNull]
        bool IsActive { get; set; }
    }
}
