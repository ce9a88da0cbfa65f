/*
 * Reads and writes rows of the PRODUCTS table over the connection of an IDatabaseConversion.
 * GetUserDefinedProducts maps every row with USERDEFINED 1 to a Product. Save writes a batch back
 * inside one transaction, matching rows on ID. Ids are kept as strings in D format and parsed back
 * with Guid.Parse, and USERDEFINED is stored as a small integer, 0 or 1.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using QuareTix.GeoTSol.Database.Conversion;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>Reads and writes the products of a database of the current version.</summary>
    public class FbRepository
    {
        /// <summary>
        /// Its Connection is read on every call, so the database must be connected before either
        /// method runs.
        /// </summary>
        private readonly IDatabaseConversion _database;

        public FbRepository(IDatabaseConversion database)
        {
            _database = database;
        }

        public List<Product> GetUserDefinedProducts()
        {
            var products = new List<Product>();
            // The column order of this SELECT fixes the ordinals the reader uses below.
            using (var command = new FbCommand("SELECT ID, PRODUCTTYPE, MANUFACTURER, NAME, USERDEFINED, DATA, MODIFIED FROM PRODUCTS WHERE USERDEFINED = @UserDefined ORDER BY NAME", _database.Connection))
            {
                command.Parameters.AddWithValue("@UserDefined", 1);
                using (FbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // MANUFACTURER, DATA and MODIFIED may be NULL and map to null. ID,
                        // PRODUCTTYPE and NAME are read directly, so a NULL in any of them throws.
                        // Any nonzero USERDEFINED counts as true.
                        products.Add(new Product
                        {
                            Id = Guid.Parse(reader.GetString(0)),
                            ProductType = reader.GetInt32(1),
                            Manufacturer = reader.IsDBNull(2) ? null : reader.GetString(2),
                            Name = reader.GetString(3),
                            UserDefined = reader.GetInt16(4) != 0,
                            Data = reader.IsDBNull(5) ? null : reader.GetString(5),
                            Modified = reader.IsDBNull(6) ? (DateTime?)null : reader.GetDateTime(6),
                        });
                    }
                }
            }
            return products;
        }

        /// <summary>Inserts the products, or updates those whose id the database has already, all or none.</summary>
        public void Save(IEnumerable<Product> products)
        {
            // If anything throws before Commit, disposing the transaction rolls back the rows
            // already written in the loop, so a batch lands fully or not at all.
            using (FbTransaction transaction = _database.Connection.BeginTransaction())
            {
                foreach (Product product in products)
                {
                    using (var command = new FbCommand(
                        "UPDATE OR INSERT INTO PRODUCTS (ID, PRODUCTTYPE, MANUFACTURER, NAME, USERDEFINED, DATA, MODIFIED) " +
                        "VALUES (@Id, @ProductType, @Manufacturer, @Name, @UserDefined, @Data, @Modified) MATCHING (ID)",
                        _database.Connection, transaction))
                    {
                        // D format is the same form that GetUserDefinedProducts parses and
                        // FbImportExport writes.
                        command.Parameters.AddWithValue("@Id", product.Id.ToString("D"));
                        command.Parameters.AddWithValue("@ProductType", product.ProductType);
                        // Null references become DBNull so the column gets SQL NULL. A Modified
                        // without a value boxes to null and takes the same path.
                        command.Parameters.AddWithValue("@Manufacturer", (object)product.Manufacturer ?? DBNull.Value);
                        command.Parameters.AddWithValue("@Name", product.Name);
                        // Sent as a short to match the Int16 read in GetUserDefinedProducts.
                        command.Parameters.AddWithValue("@UserDefined", (short)(product.UserDefined ? 1 : 0));
                        command.Parameters.AddWithValue("@Data", (object)product.Data ?? DBNull.Value);
                        command.Parameters.AddWithValue("@Modified", (object)product.Modified ?? DBNull.Value);
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }
    }
}
