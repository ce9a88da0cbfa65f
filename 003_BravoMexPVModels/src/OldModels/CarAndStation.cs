/*
 * Serializable record describing one vehicle or charging station. It holds identity and audit
 * fields, vehicle, consumption and charging parameters, and the owning company's ID. It has no
 * navigation properties, so the company link is only the CompanyID value. The constructor does
 * nothing beyond calling the partial hook.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(IsReference = true, Namespace = "")]
    public partial class CarAndStation
    {
        [DataMember]
        public System.Guid ID { get; set; }
        [DataMember]
        [StringLength(255)]
        [Required]
        public string Name { get; set; }
        [DataMember]
        [StringLength(255)]
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreatedAt and UpdatedAt are not nullable, so an unset value stays at DateTime.MinValue.
        /// </summary>
        [DataMember]
        public System.DateTime CreatedAt { get; set; }
        [DataMember]
        [StringLength(255)]
        public string UpdatedBy { get; set; }
        [DataMember]
        public System.DateTime UpdatedAt { get; set; }
        /// <summary>
        /// Nullable flags keep three states, so null (not set) is distinct from false, and readers
        /// must handle the missing case.
        /// </summary>
        [DataMember]
        public Nullable<bool> IsUserDefined { get; set; }
        [DataMember]
        [StringLength(255)]
        public string ShortName { get; set; }
        [DataMember]
        public Nullable<bool> Discontinued { get; set; }
        [DataMember]
        public Nullable<bool> IsCorrupted { get; set; }
        [DataMember]
        [StringLength(1024)]
        public string Description { get; set; }

        // 1. Fahrzeug-Parameter
        [DataMember]
        public Double AkkuKapazitaet { get; set; } 
        [DataMember]
        public bool CanDischarge { get; set; }
        [DataMember]
        public int AnzahlSitzplaetze { get; set; }
        [DataMember]
        public Double Hoechstgeschwindigkeit { get; set; }

        // 2. Verbrauchsparameter
        [DataMember]
        public Double Leergewicht { get; set; }
        [DataMember]
        public Double MotorLeistung { get; set; }
        [DataMember]
        public Double ReichweiteNefc { get; set; }
        [DataMember]
        public Double VerbrauchInKwhPro100km { get; set; } 
        /// <summary>
        /// Zuladung is the only nullable numeric parameter here; the other Double fields default to
        /// 0 when not set.
        /// </summary>
        [DataMember]
        public Nullable<double> Zuladung { get; set; }

        // 3. Ladeparameter
        /// <summary>
        /// Entspricht „Laden mit (max) kW“ im KWP-Planer
        /// </summary>
        [DataMember]
        public Double LadeLeistung { get; set; }
        /// <summary>
        /// Entspricht „Entladen mit (max) kW“ im KWP-Planer
        /// </summary>
        [DataMember]
        public Double EntLadeLeistung { get; set; }
        [DataMember]
        public LadeTechnik LadeTechnik { get; set; }


        // System Fields
        [DataMember]
        public Nullable<int> Version { get; set; }
        /// <summary>
        /// This is a plain Guid with no navigation property, so loading the company takes a
        /// separate lookup by this value.
        /// </summary>
        [DataMember]
        public System.Guid CompanyID { get; set; }


        public CarAndStation()
        {
            // Only the partial hook runs here; all fields keep their language defaults until set.
            this.InitializePartial();
        }

        partial void InitializePartial();
    }
}
