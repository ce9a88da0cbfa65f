/*
 * Lists ten tabs with implicit values from 0 (Benutzer) to 9 (Datenbanken). Inserting or
 * reordering members shifts those numbers.
 */
#region
#endregion

namespace BravoMex.PV.Main._oldStructure
{
    public enum Tab
    {
        Benutzer,
        AcNetz,
        Simulation,
        Verschaltung,
        AutomatischeVerschaltung,
        Projektbericht,
        Simulationsergebnisse,
        ProgramConfig,
        Reset,
        Datenbanken
    }
}
