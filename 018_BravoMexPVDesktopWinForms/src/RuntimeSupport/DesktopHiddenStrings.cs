// Stand-in for the program's string decryptor, whose encoded strings are not here: it decodes
// nothing and gives the number it is asked for as text.
namespace RuntimeSupport
{
    internal static class DesktopHiddenStrings
    {
        internal static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
