/*
 * An autosave switch plus an int interval, both readable and writable.
 */
namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IAutosaveConfig
    {
        bool AutoSaveEnabled { get; set; }
        int AutoSaveIntervall { get; set; }
    }
}
