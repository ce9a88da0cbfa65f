/*
 * Callback signature that takes an integer help id and returns a bool.
 */
#region
#endregion

namespace BravoMex.PV.Main.Wow6432
{
    public delegate bool ShowHelpDelegate(int helpId);
}
