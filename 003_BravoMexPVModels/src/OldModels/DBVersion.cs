/*
 * Serializable record of a database version, mapped to the DBVersion table. It holds major and
 * minor numbers, an optional second minor number and the update time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace BravoMex.PV.Models.OldModels
{
    [Table("DBVersion")]
    [DataContract(IsReference = true, Namespace = "")]
    public partial class DBVersion
    {
        /// <summary>
        /// Primary Key.
        /// </summary>
        [DataMember]
        public System.Guid ID { get; set; }
        [DataMember]
        public int Version { get; set; }
        [DataMember]
        public int MinorVersion { get; set; }
        /// <summary>
        /// Because this is nullable, a row may carry only Version and MinorVersion, and null here
        /// is distinct from 0.
        /// </summary>
        [DataMember]
        public Nullable<int> MinorVersion2 { get; set; }
        [DataMember]
        public System.DateTime UpdatedAt { get; set; }

        public DBVersion()
        {
            this.InitializePartial();
        }

        partial void InitializePartial();
    }
}
