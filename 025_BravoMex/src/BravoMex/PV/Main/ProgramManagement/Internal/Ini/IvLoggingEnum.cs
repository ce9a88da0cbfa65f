/*
 * IV-curve logging modes with explicit values 0 to 2: None, All, or one SpecificMppTracker.
 */
namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    public enum IvLoggingEnum
    {
        None = 0,
        All = 1,
        SpecificMppTracker = 2
    }
}
