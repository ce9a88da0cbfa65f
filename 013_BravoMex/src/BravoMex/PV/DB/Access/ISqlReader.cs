/*
 * Contract for running a command on a connection and reading its results as lists.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace BravoMex.PV.DB.Access
{
    public interface ISqlReader
    {
        List<int> ReadIntFromDb(DbConnection dbConnection, DbCommand command);

        /// <summary>
        /// T must be a class with a public parameterless constructor.
        /// </summary>
        List<T> ReadFromDb<T>(DbConnection dbConnection, DbCommand command) where T : class, new();

    }

}
