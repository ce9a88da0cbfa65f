using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
    public static class DbEntryMinimalExtensions
    {
        /// <summary>Identifies one version of a database entry: "{Id}-{Version}".</summary>
        public static string GetUniqueId(this DbEntryMinimal dbEntry)
        {
            return $"{dbEntry.Id}-{dbEntry.Version}";
        }
    }
}
