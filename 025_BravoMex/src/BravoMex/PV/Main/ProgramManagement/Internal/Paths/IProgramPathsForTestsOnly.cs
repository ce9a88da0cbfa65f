/*
 * Internal write-only DbUserPath setter, kept apart from the public path interfaces.
 */
#region
#endregion

namespace BravoMex.PV.Main.ProgramManagement.Internal.Paths
{
    internal interface IProgramPathsForTestsOnly
    {
        string DbUserPath { set; }

    }
}
