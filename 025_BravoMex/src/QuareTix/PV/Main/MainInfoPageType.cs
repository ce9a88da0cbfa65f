namespace QuareTix.PV.Main
{
    /// <summary>
    /// Tab indexes of the info dialog that an InfoPresenter opens on; they follow the order of the
    /// dialog's tabs (Program 0, System 1, Registration 2).
    /// </summary>
    public static class MainInfoPageType
    {
        public const int RegisterInfos = 2;
    }
}
