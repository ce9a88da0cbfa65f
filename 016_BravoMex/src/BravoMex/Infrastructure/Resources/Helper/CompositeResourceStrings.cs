/*
 * Builds a multi-line antivirus hint from localized strings. When the entry assembly's path and
 * folder are known, it adds that path and a sibling executable's path, then ends with
 * RS_PvprjDateien.
 */
using System.IO;
using System.Reflection;
using System.Text;

namespace BravoMex.Infrastructure.Resources.Helper;

using BravoMex.Infrastructure.Resources.Properties;

public static class CompositeResourceStrings
{
    public static string AntivirusRelatedError
    {
        get
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine((Resources.RS_EventuellWirdPvsolVonIhremAntivirusprogrammBlockiert));
            stringBuilder.AppendLine((Resources.RS_BitteRichtenSieFolgendeAusnahmenInIhremAntivirusprogrammEin));
            stringBuilder.AppendLine();

            // GetEntryAssembly can return null, and Location can be empty, so the whole path block
            // is skipped instead of failing.
            var location = Assembly.GetEntryAssembly()?.Location;
            if (!string.IsNullOrEmpty(location) &&
                Path.GetDirectoryName(location) is { Length: > 0 } directoryName)
            {
                // The sibling executable is looked up in the entry assembly's own folder.
                var explorerPath = Path.Combine(directoryName, "BravoMex.PV.Desktop.Wow6432.exe");
                stringBuilder.AppendLine((location));
                stringBuilder.AppendLine();
                stringBuilder.AppendLine((explorerPath));
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendLine((Resources.RS_PvprjDateien));

            return stringBuilder.ToString();
        }
    }
}
