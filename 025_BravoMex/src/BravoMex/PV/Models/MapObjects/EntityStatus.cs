namespace BravoMex.PV.Models.MapObjects
{
    /// <summary>
    /// One status entry reported while loading (LoadResult.Messages); no caller reads more of it.
    /// </summary>
    public class EntityStatus
    {
    }
}
