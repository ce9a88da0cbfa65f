/*
 * Carries a SystemTypeId and a LoadFixProjectType flag, both readable and writable by any holder.
 */
#region
using BravoMex.PV.Models.Enums;
#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IProjectTypeOnProgramStart
    {
        SystemTypeId SystemTypeId { get; set; }
        bool LoadFixProjectType { get; set; }
    }
}
