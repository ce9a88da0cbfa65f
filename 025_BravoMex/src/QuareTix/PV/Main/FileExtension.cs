namespace QuareTix.PV.Main
{
    /// <summary>
    /// File name endings of the simulation's result and work files (also used to name the work
    /// folders in the project's temporary folder).
    /// </summary>
    public static class FileExtension
    {
        public const string Txt = ".txt";
        public const string Xml = ".xml";
        public const string StatusTxt = "_status.txt";
        public const string Oscxml = ".oscxml";
        public const string Wof = ".wof";
        public const string D3kof = ".3dkof";
    }
}
