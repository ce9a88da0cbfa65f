/*
 * Enumerable collection of database user id entries with a list of string ids. It has Add, Remove
 * by id and Assign for a whole list, and Save returns a success bool.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{

    public interface IDbUsers : IEnumerable<DbUserIdEntry>
    {
        List<string> Ids { get; }

        void Add(DbUserIdEntry dbUserIdEntry);
        void Remove(string id);
        void Assign(List<DbUserIdEntry> dbUserIdEntriesToAssign);

        bool Save(bool isFirstId = false);
    }
}
