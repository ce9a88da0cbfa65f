/*
 * An indexable read-only list of project file paths whose only mutating member is Add.
 */
using System.Collections.Generic;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IRecentProjects : IReadOnlyList<string>
    {
        void Add(string filePath);
    }
}
