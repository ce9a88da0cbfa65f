namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    /// <summary>
    /// Sub folders of a project's temp folder whose results are saved with the project; each
    /// starts with a directory separator, as it is appended to the folder path.
    /// </summary>
    public interface IPhotoplanConfig
    {
        /// <summary>
        /// IV curves of the simulation.
        /// </summary>
        string IVCurveSubDir { get; }

        /// <summary>
        /// IV curves of the simulation without shading.
        /// </summary>
        string KlDiaSubDir { get; }
    }
}
