/*
 * Extends IPathProperties with operations that change its state: adjusting the two Visu3D
 * directories and creating a new or unique temp directory.
 */
#region
using JetBrains.Annotations;

#endregion

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IProgramPaths : IPathProperties
    {
        void AdjustVisu3DDirPath();

        void AdjustVisu3DBackupDirPath();

        string CreateUniqueTempDirPath();

        void CreateNewTempDir();
    }
}
