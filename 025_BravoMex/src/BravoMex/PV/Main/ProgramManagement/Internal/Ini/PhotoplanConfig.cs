using System.IO;
using BravoMex.PV.Main.ProgramManagement.Interfaces;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// The result sub folders of a project's temp folder.
    /// </summary>
    internal class PhotoplanConfig : IPhotoplanConfig
    {
        public string IVCurveSubDir => Path.DirectorySeparatorChar + "kennlinien";

        public string KlDiaSubDir => Path.DirectorySeparatorChar + "kennlinien_diff";
    }
}
