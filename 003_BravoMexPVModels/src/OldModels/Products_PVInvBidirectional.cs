using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace BravoMex.PV.Models.OldModels
{
    /// <summary>
    /// IsReference makes the DataContract serializer write each object once and refer back to it by
    /// id. This keeps shared instances shared and lets cycles through navigation properties
    /// serialize without endless recursion. Namespace "" keeps the element names free of a
    /// CLR-derived XML namespace.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class Products_PVInvBidirectional : Product
    {
        // ENT : NVARCHAR(50), NULL
        // UNITE : VARCHAR(4), NULL
        // FORMAT : VARCHAR(9), NULL
        // COMMENTAIRE : VARCHAR(900), NULL
        // VISIBLE : BIT, NULL

        // AC_RatedVoltage : FLOAT, NULL
        [DataMember]
        public double? AC_RatedVoltage { get; set; }
        // NOA : 2.2.1 / parametres du slot AC (?)
        // ENT : Urated AC
        
        // AC_RatedPower_25C : FLOAT, NULL
        [DataMember]
        public double? AC_RatedPower_25C { get; set; }
        // NOA : 2.2.10 / donnees fonctionnelles (?)
        // ENT : P n Tenv25rG (Prated)
        
        // AC_30MinPower : FLOAT, NULL
        [DataMember]
        public double? AC_30MinPower { get; set; }
        // ENT : P n d'entrée 30mn
        
        // AC_60MinPower : FLOAT, NULL
        [DataMember]
        public double? AC_60MinPower { get; set; }
        // ENT : P n d'entrée 1h
        
        // AC_MaxGenCurrent : FLOAT, NULL
        [DataMember]
        public double? AC_MaxGenCurrent { get; set; }
        // ENT : I n
        
        // Batt_MaxInputVoltage : FLOAT, NULL
        [DataMember]
        public double? Batt_MaxInputVoltage { get; set; }
        // NOA : 2.1.1 / parametres du slot DC (?)
        // ENT : U maxDC
        
        // Batt_MinInputVoltage : FLOAT, NULL
        [DataMember]
        public double? Batt_MinInputVoltage { get; set; }
        // ENT : U minDC
        
        // Batt_RatedInputVoltage : FLOAT, NULL
        [DataMember]
        public double? Batt_RatedInputVoltage { get; set; }
        // ENT : U DCn
        
        // Batt_MaxCurrent : FLOAT, NULL
        [DataMember]
        public double? Batt_MaxCurrent { get; set; }
        // ENT : I maxDC

        // Consumption_WithoutLast : FLOAT, NULL
        [DataMember]
        public double? Consumption_WithoutLast { get; set; }
        // ENT : Conso Aux OFF

        // Consumption_Standby : FLOAT, NULL
        [DataMember]
        public double? Consumption_Standby { get; set; }
        // NOA : 2.2.9 / consommation en veille
        // ENT : Conso Aux Veille

        // RecoveryTime : FLOAT, NULL
        [DataMember]
        public double? RecoveryTime { get; set; }
        // NOA : 2.2.6 / reconnexion temporisée lors d’un défaut
        // ENT : Tps re-dé-marrage aut.

        // MaxNumberParallel1Phase : INT, NULL
        [DataMember]
        public int? MaxNumberParallel1Phase { get; set; }
        // ENT : Max ret mono

        // MaxNumberParallel2Phase : INT, NULL
        [DataMember]
        public int? MaxNumberParallel2Phase { get; set; }
        // ENT : Max ret biph

        // MaxNumberParallel3Phase : INT, NULL
        [DataMember]
        public int? MaxNumberParallel3Phase { get; set; }
        // ENT : Max ret triph

        // AC_RatedVoltageFrom : FLOAT, NULL
        [DataMember]
        public double? AC_RatedVoltageFrom { get; set; }
        // NOA : En sortie
        // ENT : Tension de sortie à partir de

        // AC_RatedVoltageTo : FLOAT, NULL
        [DataMember]
        public double? AC_RatedVoltageTo { get; set; }
        // ENT : Tension de sortie à minimum


        private ICollection<InvBiDirectEfficiencyPoints> _InvBiDirectEfficiencyPoints;

        /// <summary>
        /// This collection has no DataMember, so the DataContract serializer skips it. After
        /// deserialization it is the empty set created by Initialize, and the points have to be
        /// loaded separately.
        /// </summary>
        public virtual ICollection<InvBiDirectEfficiencyPoints> InvBiDirectEfficiencyPoints
        {
            get
            {
                return this._InvBiDirectEfficiencyPoints;
            }
            set
            {
                this._InvBiDirectEfficiencyPoints = value;
            }
        }

        /// <summary>
        /// Creating the set here means callers can add points to a new instance at once, without a
        /// null check.
        /// </summary>
        public Products_PVInvBidirectional()
        {
            Initialize();
        }

        /// <summary>
        /// The DataContract serializer creates the object without running any constructor. This
        /// hook runs before members are read, so the collection is a set and not null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// This method is public, and it replaces the collection rather than clearing it. Calling
        /// it on a loaded record drops every point from this instance, but a reference to the old
        /// set taken earlier still holds them.
        /// </summary>
        public void Initialize()
        {
            this.InvBiDirectEfficiencyPoints = new HashSet<InvBiDirectEfficiencyPoints>();
        }

        private Product _Product;

        /// <summary>
        /// JsonIgnore keeps this back-reference out of JSON output, and NotMapped keeps it out of
        /// the entity mapping. It also has no DataMember, so it is null after a DataContract round
        /// trip.
        /// </summary>
        [JsonIgnore]
        [ForeignKey("ID")]
        [NotMapped]
        public virtual Product Product
        {
            get
            {
                return this._Product;
            }
            set
            {
                this._Product = value;
            }
        }
    }
}
