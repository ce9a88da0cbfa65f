/*
 * Defines an Entity Framework 6 context over a caller-supplied SQL Server Compact connection,
 * together with the entity classes it stores. A caller builds an entity with one of the New
 * methods, registers it with the matching AddTo method, and then persists it with
 * SaveChangesWithErrorMessage. The New methods fill in a fresh Guid, a default name from
 * resources, and creation and update stamps from the current time and the current user name. Data
 * annotations on the entities are checked during the save, and any failure is written to the
 * console and the logger and then rethrown. ImportedConsumption also works out how many values its
 * profile holds.
 */
namespace QuareTix.PV.Contracts.Model
{
    using QuareTix.Common.Logger;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using System.Data.SqlServerCe;
    using BravoMex.PV.Models.OldModels;

    public class ConsumptionDbContext : DbContext
    {
        /// <summary>
        /// Passing false for contextOwnsConnection leaves the connection with the caller, so
        /// disposing this context does not close or dispose it.
        /// </summary>
        public ConsumptionDbContext(SqlCeConnection con) : base(con, false) 
        {
        }

        public virtual DbSet<DBVersion> DBVersions { get; set; }
        public virtual DbSet<ImportedConsumption> ImportedConsumptions { get; set; }
        public virtual DbSet<Einzelverbraucher> Einzelverbrauchers { get; set; }
        public virtual DbSet<GeneratedConsumption> GeneratedConsumptions { get; set; }



        /// <summary>
        /// The method is empty and does not call the base method, so the mapping comes only from
        /// EF's default conventions and the data annotations on the entity classes.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
        }

        /// <summary>
        /// The new object is only created here and is not tracked. It is stored only after a call
        /// to AddToImportedConsumptions and then a save. With Intervall 1 and NumberOfDays 365,
        /// NoOfValues starts at 525600. Version is left null, whereas the other two factories set
        /// it to 1.
        /// </summary>
        public ImportedConsumption NewImportedConsumption()
        {
            var importedConsumption = new ImportedConsumption()
            {
                Name = BravoMex.Infrastructure.Resources.Properties.Resources.RS_NeuesLastprofil,
                ID = Guid.NewGuid(),
                Intervall = 1,
                IsUserDefined = true,
                NumberOfDays = 365,
                CreatedAt = DateTime.Now,
                UpdatedAt = DateTime.Now,
                CreatedBy = Environment.UserName,
                UpdatedBy = Environment.UserName
            };

            return importedConsumption;
        }

        public Einzelverbraucher NewEinzelverbraucher()
        {
            var einzelverbraucher = new Einzelverbraucher()
            {
                Name = BravoMex.Infrastructure.Resources.Properties.Resources.RS_NeuerEinzelverbraucher,
                ID = Guid.NewGuid(),
                IsUserDefined = true,
                Version = 1,
                UpdatedAt = DateTime.Now,
                CreatedAt = DateTime.Now,
                UpdatedBy = Environment.UserName,
                CreatedBy = Environment.UserName
            };

            return einzelverbraucher;
        }

        public GeneratedConsumption NewGeneratedConsumption()
        {
            var prof = new GeneratedConsumption()
            {
                Name = BravoMex.Infrastructure.Resources.Properties.Resources.RS_NeuesLastprofil,
                ID = Guid.NewGuid(),
                IsUserDefined = true,
                Version = 1,
                UpdatedAt = DateTime.Now,
                CreatedAt = DateTime.Now,
                UpdatedBy = Environment.UserName,
                CreatedBy = Environment.UserName
            };

            return prof;
        }

        /// <summary>
        /// Setting the entry state to Added attaches the entity if it is not tracked yet and marks
        /// it for INSERT on the next SaveChanges. The other two AddTo methods work the same way.
        /// </summary>
        public void AddToImportedConsumptions(ImportedConsumption importedConsumption)
        {
            this.Entry(importedConsumption).State = System.Data.Entity.EntityState.Added;
        }

        public void AddToEinzelverbraucher(Einzelverbraucher einzelverbraucher)
        {
            this.Entry(einzelverbraucher).State = System.Data.Entity.EntityState.Added;
        }

        public void AddToGeneratedConsumptions(GeneratedConsumption generatedConsumption)
        {
            this.Entry(generatedConsumption).State = System.Data.Entity.EntityState.Added;
        }

        /// <summary>
        /// Saves all pending changes. Any exception is reported and then passed on to the caller,
        /// so a failed save still surfaces as an exception.
        /// </summary>
        public void SaveChangesWithErrorMessage()
        {
            try
            {
                this.SaveChanges();
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException vex)
            {
                // A rethrow from this clause is not caught by the general clause below, because
                // sibling catch clauses never catch each other's exceptions. The error is
                // therefore logged only here.
                var logger = AlsavexLoggingConfiguration.GetLogger<ConsumptionDbContext>();

                // The throw sits inside this loop, so only the first failing entity's errors are
                // printed before the exception propagates. If the collection is empty, the loop
                // body never runs, nothing is rethrown, and the method returns normally.
                foreach (var error in vex.EntityValidationErrors)
                {
                    Console.WriteLine($"Validierung für Objekt vom Typ {error.Entry.Entity.GetType().Name} und Status {error.Entry.State} schlug fehl");

                    foreach (var err in error.ValidationErrors)
                    {
                        Console.WriteLine($" - {err.PropertyName}: {err.ErrorMessage}");
                        // This is called once per property error, and each call passes the whole
                        // exception. An entity with three invalid properties therefore produces
                        // three identical log entries.
                        logger.Error("Error on saving db", vex);
                    }

                    throw;
                }
            }
            catch (System.Exception ex)
            {
                // Covers every other failure, such as database or update errors. It prints the
                // full exception text, logs it, and rethrows the original exception.
                var logger = AlsavexLoggingConfiguration.GetLogger<ConsumptionDbContext>();
                Console.WriteLine(ex.ToString());
                logger.Error("Error on saving db", ex);
                throw;
            }
        }
    }

    /// <summary>
    /// A stored consumption profile whose samples are kept as raw bytes in Values. NumberOfDays and
    /// Intervall give the expected number of samples.
    /// </summary>
    public class ImportedConsumption
    {
        public System.Guid ID { get; set; }
        public Nullable<int> Version { get; set; }
        /// <summary>
        /// Required and StringLength are checked during SaveChanges. Breaking either rule raises
        /// the DbEntityValidationException that SaveChangesWithErrorMessage reports.
        /// </summary>
        [Required()]
        [StringLength(255)]
        public string Name { get; set; }
        [StringLength(1024)]
        public string Description { get; set; }
        [StringLength(255)]
        public string CreatedBy { get; set; }
        public System.DateTime CreatedAt { get; set; }
        [StringLength(255)]
        public string UpdatedBy { get; set; }
        public System.DateTime UpdatedAt { get; set; }
        public Nullable<bool> IsUserDefined { get; set; }
        public Nullable<int> NumberOfDays { get; set; }
        public Nullable<int> Intervall { get; set; }
        /// <summary>
        /// MaxLength with no argument asks for the largest column size the provider allows, instead
        /// of a fixed byte limit.
        /// </summary>
        [MaxLength()]
        public byte[] Values { get; set; }

        /// <summary>
        /// The property has no setter, so EF does not map it to a column. It throws
        /// InvalidOperationException if NumberOfDays or Intervall is null, and
        /// DivideByZeroException if Intervall is 0.
        /// </summary>
        public int NoOfValues
        { 
            get 
            {
                if (this.Intervall.Value == 60)
                {
                    return this.NumberOfDays.Value * 24;
                }
                else
                {
                    // The result is days times minutes per day divided by Intervall, using integer
                    // division. For 365 days with Intervall 15, it gives 365*1440/15 = 35040. With
                    // Intervall 60, both branches give the same result: 8760.
                    return this.NumberOfDays.Value * 24 * 60 / this.Intervall.Value;
                }
            }
        }
    }

    /// <summary>
    /// Stores the settings of one Einzelverbraucher. The byte-array fields hold blobs whose layout
    /// is defined outside this class, and only the ID, the name and the audit fields are filled in
    /// by NewEinzelverbraucher.
    /// </summary>
    public class Einzelverbraucher
    {
        public System.Guid ID { get; set; }
        public Nullable<int> Version { get; set; }
        [Required()]
        [StringLength(255)]
        public string Name { get; set; }
        public bool IsUserDefined { get; set; }
        [StringLength(255)]
        public string CreatedBy { get; set; }
        public System.DateTime CreatedAt { get; set; }
        [StringLength(255)]
        public string UpdatedBy { get; set; }
        public System.DateTime UpdatedAt { get; set; }
        [MaxLength()]
        public byte[] ZeitschaltuhrTyp1 { get; set; }
        [MaxLength()]
        public byte[] Jahresschaltuhr { get; set; }
        public int Typ { get; set; }
        public double Leistung { get; set; }
        public double StandbyLeistung { get; set; }
        public double Jahresstrombedarf { get; set; }
        public bool IsDauerverbraucher { get; set; }
        public int schaltetAlle { get; set; }
        public int StundenOrMinuten { get; set; }
        public int WeitereEinschraenkungTyp1 { get; set; }
        public double NutzungsdauerOrStrombedarf { get; set; }
        public int NutzungsdauerOrStrombedarfisActive { get; set; }
        public bool AlleTageGleich { get; set; }
        public int Tag { get; set; }
        [MaxLength()]
        public byte[] BenutzungenProStunde { get; set; }
        public int WeitereEinschraenkungTyp3 { get; set; }
        [MaxLength()]
        public byte[] ZeitschaltuhrTyp3 { get; set; }
    }
}
