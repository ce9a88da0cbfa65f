using System;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Represents a changelog entry for a database entry
    /// </summary>
    public class ChangelogEntry
    {
        /// <summary>
        /// Id of the entry (0 if is not saved yet)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Publish date of the changelog entry
        /// </summary>
        public DateTime PublishDate { get; set; }

        /// <summary>
        /// Type of the database entry
        /// </summary>
        public Enums.DbEntryType DbEntryTypeEnum { get; set; }

        /// <summary>
        /// Tag of the changelog entry
        /// </summary>
        public ChangelogEntryTag EntryTag { get; set; }

        /// <summary>
        /// Guid of the database entry
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Version of the database entry
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Name of the database entry
        /// </summary>
        public string DbEntryName { get; set; }

        /// <summary>
        /// Name of the entries company
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Tag of the changelog entry
        /// </summary>
        public enum ChangelogEntryTag
        {
            /// <summary>
            /// Entry was created for the first time.
            /// </summary>
            Created,
            /// <summary>
            /// Entry received a new version of an existing one.
            /// </summary>
            NewVersion
        }
    }
}
