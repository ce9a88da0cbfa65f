// Stand-in for the string decryptor that the obfuscated build called: it decodes nothing and
// gives the number it is asked for as text.

namespace BravoMex.PV.Desktop.WinForms
{
    internal static class StringDecryptor
    {
        public static string Get(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
