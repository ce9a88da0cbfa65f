namespace BravoMex.Infrastructure.Shared
{
    /// <summary>
    /// Characters the views put between parts of a text, e.g. "Company / Name".
    /// </summary>
    public static class ENV
    {
        public const string SPACE = " ";
        public const string SLASH = "/";
    }
}
