/*
 * Returns database entries of a caller-chosen type T derived from DbEntry as a List<T>.
 */
using System.Collections.Generic;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Services
{
    public interface IGetDatabaseEntries
    {
        List<T> GetDatabaseEntries<T>() where T : DbEntry;
    }
}
