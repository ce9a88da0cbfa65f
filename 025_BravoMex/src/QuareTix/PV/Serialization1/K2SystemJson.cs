namespace QuareTix.PV.Serialization1
{
    /// <summary>
    /// The K2 mounting system entries (K2SysJsons) of the 3D planning's project data: the id
    /// they are known by and the version of their format.
    /// </summary>
    public static class C_KONST
    {
        public static class EK2
        {
            public const string Id = "K2";
        }
    }

    public static class K2SystemJson
    {
        public const string CurVersion = "1";
    }
}
