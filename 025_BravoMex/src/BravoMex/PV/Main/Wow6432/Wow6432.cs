namespace BravoMex.PV.Main.Wow6432
{
    /// <summary>
    /// The controllers of the 32-bit helper process, one per job.
    /// </summary>
    public static class Wow6432
    {
        public static IPvsolDllController PvsolDllController { get; } = new PvsolDllController();

        public static IVisual3DController Visual3DController { get; } = new Visual3DController();
    }
}
