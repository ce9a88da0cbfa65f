/*
 * Internal hook to set the program id, which IProgramInfo exposes only as a read-only ProgrammId.
 */
#region
#endregion

namespace BravoMex.PV.Main.ProgramManagement.Internal.ProgramInfo
{
    internal interface IProgramInfoForTestsOnly
    {
        void SetProgramId(string programId);
    }
}
