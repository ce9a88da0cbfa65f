namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Language whose country names decide the order of the country list.
    /// </summary>
    public enum Sortlanguage
    {
        English,
        German,
        Français,
        Espanol,
        Italiano,
        Polski,
        Russian,
        Portuguese,
        Czech
    }
}
