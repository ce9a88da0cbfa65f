namespace StringLookup
{
    /// <summary>
    /// The code's hidden-string lookup (texts stored by number). Its table is not part of the
    /// project; this does not decode: it returns the number it is given as text.
    /// </summary>
    internal static class StringDecoder
    {
        internal static string Get(int id)
        {
            return id.ToString();
        }
    }
}
