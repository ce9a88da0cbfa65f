namespace BravoMex.PV.Models.MapObjects
{
    /// <summary>
    /// The project that a load result carries (BravoMex.PV.Main.ProjectManagment.LoadAndSave.LoadResult);
    /// no caller reads more of it.
    /// </summary>
    public class ProjectProperties
    {
    }
}
