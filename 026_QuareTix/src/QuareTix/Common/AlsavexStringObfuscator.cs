namespace QuareTix.Common
{
    /// <summary>
    /// Stand-in for the program's hidden-string store, which is not here: it decodes nothing and
    /// gives the number it is asked for as text (default for other types).
    /// </summary>
    public static class AlsavexStringObfuscator
    {
        public static T GetO<T>(int id)
        {
            if (typeof(T) == typeof(string))
            {
                return (T)(object)id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            return default(T);
        }
    }
}
