/*
 * Reads the columns that every product type shares and hands the generic entry columns to the
 * DbEntryReader it wraps. That reader is also exposed as Mappers for callers that need only those
 * columns.
 */
using System.Data;
using DbEntryReaders;
using BravoMex.PV.Models;

namespace ProductReaders
{
    internal class ProductBaseReader
    {
        private readonly DbEntryReader _dbEntryReader;

        public DbEntryReader Mappers
        {
            get { return _dbEntryReader; }
        }

        public ProductBaseReader(DbEntryReader dbEntryReader)
        {
            _dbEntryReader = dbEntryReader;
        }

        public void ReadProductBase(ProductsBase p, IDataRecord reader)
        {
            Mappers.ReadDbEntry(p, reader);
            // A null IsAvailable reads as false, while a null IsCorrupt below stays null.
            p.IsAvailable = !reader.IsDBNull(reader.GetOrdinal("IsAvailable")) && reader.GetBoolean(reader.GetOrdinal("IsAvailable"));
            p.CompanyId = reader.GetGuid(reader.GetOrdinal("CompanyId"));
            p.IsCorrupt = !reader.IsDBNull(reader.GetOrdinal("IsCorrupt")) ? reader.GetBoolean(reader.GetOrdinal("IsCorrupt")) : (bool?)null;
        }
    }
}
