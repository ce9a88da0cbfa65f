/// <summary>
/// The code's hidden-string lookup (strings stored by number). Its table is not part of the
/// project; this does not decode: it returns the number it is given as text.
/// </summary>
public static class ProtectedStrings
{
    public static string Get(int id)
    {
        return id.ToString();
    }

    public static class StringStore
    {
        public static string Get(int id)
        {
            return ProtectedStrings.Get(id);
        }
    }
}
