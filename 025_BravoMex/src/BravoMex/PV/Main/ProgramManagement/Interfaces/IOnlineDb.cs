/*
 * LastUpdated is nullable and writable, so it can stay unset; InitialDatabaseUpdate is a non-null
 * read-only date.
 */
using System;

namespace BravoMex.PV.Main.ProgramManagement.Interfaces
{
    public interface IOnlineDb
    {
        DateTime? LastUpdated
        {
            get;
            set;
        }

        DateTime InitialDatabaseUpdate
        {
            get;
        }
    }
}
