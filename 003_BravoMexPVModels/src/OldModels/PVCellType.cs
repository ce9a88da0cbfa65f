/*
 * Translates the integer cell-type ids used by older data into fixed Guids from DefaultGuids, and
 * keeps a Guid-to-localized-name table built from those same Guids. PV_CellType is a persisted
 * cell-type record whose Name property looks up its own ID in a new copy of that table, returning
 * an empty string when the ID is not one of the twelve mapped Guids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Models.OldModels
{

    public class PVCellTypNames: Dictionary<Guid, string>
    {
        /// <summary>
        /// Only ids 0 through 11 are mapped; any other value throws a bare Exception, so callers
        /// converting stored ids must stay in that range.
        /// </summary>
        public static Guid GetGuidForCellType(int oldCellTypeId)
        {
            switch (oldCellTypeId)
            {
                case 0: return DefaultGuids.CellTypeMono;
                case 1: return DefaultGuids.CellTypePoly;
                case 2: return DefaultGuids.CellTypeAmorph;
                case 3: return DefaultGuids.CellTypeOthers;
                case 4: return DefaultGuids.CellTypeEFG;
                case 5: return DefaultGuids.CellTypeApex;
                case 6: return DefaultGuids.CellTypeRibbon;
                case 7: return DefaultGuids.CellTypeHIT;
                case 8: return DefaultGuids.CellTypeCIS;
                case 9: return DefaultGuids.CellTypeCdTe;
                case 10: return DefaultGuids.CellTypeTripleASi;
                case 11: return DefaultGuids.CellTypeMicro;
                default: throw new Exception();
            }
        }

        /// <summary>
        /// Filling the table through GetGuidForCellType keeps its keys in step with the id mapping;
        /// Dictionary.Add throws ArgumentException if two of these Guids are equal.
        /// </summary>
        public PVCellTypNames()
        {
            Add(GetGuidForCellType(0), Resources.RS_SiMonokristallin);
            Add(GetGuidForCellType(1), Resources.RS_SiPolykristallin);
            Add(GetGuidForCellType(2), Resources.RS_SiAmorph);
            Add(GetGuidForCellType(3), Resources.RS_Sonstiges);
            Add(GetGuidForCellType(4), Resources.RS_EFG);
            Add(GetGuidForCellType(5), Resources.RS_Apex);
            Add(GetGuidForCellType(6), Resources.RS_Ribbon);
            Add(GetGuidForCellType(7), Resources.RS_HIT);
            Add(GetGuidForCellType(8), Resources.RS_CIS);
            Add(GetGuidForCellType(9), Resources.RS_CdTe);
            Add(GetGuidForCellType(10), Resources.RS_TripleASi);
            Add(GetGuidForCellType(11), Resources.RS_Microcrystalline);
        }

    }


    [Serializable, DataContract(Namespace = "PvDbContext", IsReference = true)]
    public class PV_CellType
    {
        public PV_CellType()
        {
            // Starting with an empty set means the navigation collection is not null on a newly
            // created instance.
            Products_PVModules = new HashSet<Products_PVModule>();
        }

        [DataMember]
        public Guid ID { get; set; }
        [Required]
        [StringLength(50)]
        [DataMember]
        public string CellType { get; set; }
        [DataMember]
        public int Position { get; set; }
        [DataMember]
        public DateTime UpdatedAt { get; set; }

        [JsonIgnore]
        public virtual ICollection<Products_PVModule> Products_PVModules { get; set; }

        /// <summary>
        /// Wird nicht mehr auf die Produkt-DB gespeichert.
        /// Dient aber zu Vereinheitlichung.
        /// </summary>
        [NotMapped]
        public string Name
        {
            get
            {
                // A new table is built on every read, repeating twelve resource lookups each time.
                PVCellTypNames names = new PVCellTypNames();
                try
                {
                    // An ID missing from the table makes the indexer throw KeyNotFoundException,
                    // which the catch turns into an empty string.
                    return names[this.ID];
                }
                catch(Exception)
                {
                    return "";
                }
            }
            // The setter writes CellType, while the getter reads only by ID, so a value assigned
            // here is not what Name returns afterwards.
            set { this.CellType = value; }
        }

        public override string ToString()
        {
            return Name;
        }
    }

}
