/*
 * Defines the country record, which maps to the "Countries" table and is serialized as a data
 * contract with object references preserved. It holds a name, two ISO codes and an update time,
 * plus collections of states and utility companies. The constructor fills both collections with
 * empty sets, so a new instance can take added items at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models.OldModels
{
    /// <summary>
    /// With IsReference set to true, an object reached twice in the serialized graph is written
    /// once and then referenced, and a cycle does not recurse forever.
    /// </summary>
    [Table("Countries")]
    [DataContract(IsReference = true, Namespace = "")]
    public class Country
    {
        #region private properties

        private Guid _ID;
        private string _Name;
        private DateTime _UpdatedAt;
        private string _IsoCode;
        private string _IsoCode2;

        private ICollection<State> _States;
        private ICollection<UtilityCompany> _UtilityCompanies;

        #endregion private properties

        #region constructor

        /// <summary>
        /// The collections start as empty HashSets so callers can add to them without a null check.
        /// The public setters can still replace them with null.
        /// </summary>
        public Country()
        {
            this.States = new HashSet<State>();
            this.UtilityCompanies = new HashSet<UtilityCompany>();
        }

        #endregion constructor

        #region public properties

        [DataMember]
        public Guid ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [DataMember]
        [StringLength(255)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [DataMember]
        public DateTime UpdatedAt
        {
            get { return _UpdatedAt; }
            set { _UpdatedAt = value; }
        }

        /// <summary>
        /// StringLength limits this code to three characters, and IsoCode2 below to two. Both are
        /// checked during validation, not in the setters.
        /// </summary>
        [DataMember]
        [StringLength(3)]
        public string IsoCode
        {
            get { return _IsoCode; }
            set { _IsoCode = value; }
        }

        [DataMember]
        [StringLength(2)]
        public string IsoCode2
        {
            get { return _IsoCode2; }
            set { _IsoCode2 = value; }
        }

        /// <summary>
        /// Both collections are virtual so Entity Framework can override them, for example with
        /// lazy-loading proxies.
        /// </summary>
        [DataMember]
        public virtual ICollection<State> States
        {
            get { return _States; }
            set { _States = value; }
        }

        [DataMember]
        public virtual ICollection<UtilityCompany> UtilityCompanies
        {
            get { return _UtilityCompanies; }
            set { _UtilityCompanies = value; }
        }

        #endregion public properties
    }
}
