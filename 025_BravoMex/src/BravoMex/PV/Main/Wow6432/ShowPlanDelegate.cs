/*
 * Callback signature that takes a path string and returns a bool.
 */
#region
#endregion

namespace BravoMex.PV.Main.Wow6432
{
    public delegate bool ShowPlanDelegate(string path);
}
