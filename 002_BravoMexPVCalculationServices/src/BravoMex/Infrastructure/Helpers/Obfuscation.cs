namespace BravoMex.Infrastructure.Helpers
{
    /// <summary>
    /// The code's hidden-string lookup (strings stored by number). Its table is not part of the
    /// project; this does not decode: it returns the number it is given as text.
    /// </summary>
    public static class Obfuscation
    {
        public static class Methods
        {
            public static string GetString(int id)
            {
                return id.ToString();
            }
        }
    }
}
