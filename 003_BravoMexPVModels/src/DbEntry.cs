using System;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Generic database entry
    /// </summary>
    public class DbEntry : DbEntryMinimal
    {
        /// <summary>
        /// Created a new entry
        /// </summary>
        public DbEntry()
        {

        }

        /// <summary>
        /// Created a new entry with <paramref name="dbEntryType"/>
        /// </summary>
        /// <param name="dbEntryType"></param>
        public DbEntry(Enums.DbEntryType dbEntryType)
        {
            // Only this constructor sets the type; the parameterless one leaves the enum default.
            DbEntryType = dbEntryType;
        }

        /// <summary>
        /// Type of the entry
        /// </summary>
        public Enums.DbEntryType DbEntryType { get; set; }

        /// <summary>
        /// Description of the entry
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Date the entry was published
        /// </summary>
        public DateTime? PublishedAt { get; set; }

        public DateTime? ReleasedAt { get; set; }

        /// <summary>
        /// Graphic of the entry
        /// </summary>
        public byte[] Graphic { get; set; }
    }
}
