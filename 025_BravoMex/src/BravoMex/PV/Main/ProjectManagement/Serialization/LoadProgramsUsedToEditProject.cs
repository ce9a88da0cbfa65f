using System.Collections.Generic;

namespace BravoMex.PV.Main.ProjectManagement.Serialization
{
    /// <summary>
    /// Enthält Methoden, um den Eintrag der letzten Dateieigenschaften zu laden.
    /// </summary>
    class LoadProgramsUsedToEditProject
    {
        /// <summary>
        /// Die gegebenen Projektdaten mit diesen Daten befüllen.
        /// </summary>
        internal static void Load(List<string> programsUsedToEditProject, string[] usedProgramVersions)
        {
            // The list is emptied first, so entries from a previously loaded project do not
            // remain.
            programsUsedToEditProject.Clear();
            
            if (usedProgramVersions == null)
            {
                // A file without version entries still shows one placeholder entry instead of an
                // empty list.
                programsUsedToEditProject.Add("<Unbekannt>");
            }
            else
            {
                programsUsedToEditProject.AddRange(usedProgramVersions);
            }
        }
    }
}
