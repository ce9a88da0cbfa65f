// Stand-in for the string decryptor that the obfuscated build called: it decodes nothing and
// gives the number it is asked for as text.
namespace SG9KiyIbtdgGDf12qr
{
    internal static class z2jc63fLkugS1X8Q9N
    {
        internal static string tE1kD1vbB(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
