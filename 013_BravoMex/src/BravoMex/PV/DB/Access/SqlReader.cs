/*
 * Runs a command on the caller's connection and returns its rows as a list, either as objects of T
 * or as ints. Each row of T goes into a new instance filled by the project's DbDataReader, which
 * reports whether it can map that type. Both methods open the connection and then dispose it when
 * they end, so each call needs its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BravoMex.PV.DB.Access.DataReader;

namespace BravoMex.PV.DB.Access
{
    public class SqlReader : ISqlReader
    {
        private readonly DataReader.DbDataReader _dbDataReader;

        public SqlReader()
        {
            _dbDataReader = new DataReader.DbDataReader();
        }

        public List<T> ReadFromDb<T>(DbConnection dbConnection, DbCommand command) where T : class, new()
        {
            List<T> templateInstances = new List<T>();
            using (dbConnection)
            {
                dbConnection.Open();
                command.Connection = dbConnection;
                System.Data.Common.DbDataReader dr = command.ExecuteReader();

                while (dr.Read())
                {
                    T templateValue = new T();
                    if (!_dbDataReader.Read(templateValue, dr))
                    {
                        // A false result means T has no mapping, so the read stops at the first
                        // row and no list is returned.
                        throw new ArgumentOutOfRangeException($"Unknown type {typeof(T)} to read from DB.");
                        // This exception is still supposedly intented to give bugs at development time
                    }
                    templateInstances.Add(templateValue);
                }
            }
            return templateInstances;
        }

        public List<int> ReadIntFromDb(DbConnection dbConnection, DbCommand command)
        {
            List<int> templateInstances = new List<int>();
            using (dbConnection)
            {
                dbConnection.Open();
                command.Connection = dbConnection;
                System.Data.Common.DbDataReader dr = command.ExecuteReader();

                while (dr.Read())
                {
                    // Only the first column of each row is read.
                    int value = dr.GetInt32(0);
                    templateInstances.Add(value);
                }
            }
            return templateInstances;
        }
    }
}
