using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace BravoMex.PV.Models.OldModels
{
    /// <summary>
    /// IsReference keeps shared or cyclic references as references when serialized. The efficiency
    /// points and MPP inputs can then refer back to this record without being duplicated.
    /// </summary>
    [DataContract(Namespace = "", IsReference = true)]
    public class Products_PVInvGridConn : Product
    {
        // ENT : NVARCHAR(50), NULL
        // UNITE : VARCHAR(4), NULL
        // FORMAT : VARCHAR(9), NULL
        // COMMENTAIRE : VARCHAR(900), NULL
        // VISIBLE : BIT, NULL

        // DC_PowerRating : FLOAT, NULL
        [DataMember]
        public double? DC_PowerRating { get; set; }
        // NOA : Fiche technique
        // ENT : P nmpp

        // MaxDC_Power : FLOAT, NULL
        [DataMember]
        public double? MaxDC_Power { get; set; }
        // NOA : Maximale en sortie DC
        // ENT : P maxDC

        // AC_PowerRating : FLOAT, NULL
        [DataMember]
        public double? AC_PowerRating { get; set; }
        // NOA : Pmax à 25 °C & 230 VAC
        // ENT : P n nom

        // MaxAC_Power : FLOAT, NULL
        [DataMember]
        public double? MaxAC_Power { get; set; }
        // NOA : Puissance AC en sortie

        // FeedInFrom : FLOAT, NULL
        [DataMember]
        public double? FeedInFrom { get; set; }
        // ENT : Injection à partir de

        // StandbyConsumption : FLOAT, NULL
        [DataMember]
        public double? StandbyConsumption { get; set; }
        // NOA : Consommation Standby
        // ENT : P aux Veille

        // NightConsumption : FLOAT, NULL
        [DataMember]
        public double? NightConsumption { get; set; }
        // NOA : Consommation inverter OFF
        // ENT : P aux OFF

        // MatchingEtaMPP20 : FLOAT, NULL
        [DataMember]
        public double? MatchingEtaMPP20 { get; set; }
        // ENT : Adaptation rendement MPP/20

        // MatchingEtaMPP100 : FLOAT, NULL
        [DataMember]
        public double? MatchingEtaMPP100 { get; set; }
        // ENT : Adaptation rendement Pleine puissance

        // MaxInputVoltageDC : FLOAT, NULL
        [DataMember]
        public double? MaxInputVoltageDC { get; set; }
        // NOA : Maximale en entrée DC
        // ENT : Umax DC

        // MaxCurrentDC : FLOAT, NULL
        [DataMember]
        public double? MaxCurrentDC { get; set; }
        // NOA : Courant d’entrée DC maxi
        // ENT : Courant d’entrée DC maxi

        // NominalVoltageDC : FLOAT, NULL
        [DataMember]
        public double? NominalVoltageDC { get; set; }
        // NOA : Nominale en entrée DC
        // ENT : U n DC

        // EtaEU : FLOAT, NULL
        [DataMember]
        public double? EtaEU { get; set; }
        // ENT : Rendement européen

        // EtaCEC : FLOAT, NULL
        [DataMember]
        public double? EtaCEC { get; set; }
        // ENT : Rendement CEC

        // NumberOfPhases : INT, NULL
        [DataMember]
        public int? NumberOfPhases { get; set; }
        // NOA : Nr de phases
        // ENT : Nr de phases

        // WithTransformer : BIT, NULL
        [DataMember]
        public bool? WithTransformer { get; set; }
        // ENT : Avec transformateur

        // ChangeOfEtaDependentOnVoltage : FLOAT, NULL
        [DataMember]
        public double? ChangeOfEtaDependentOnVoltage { get; set; }
        // NOA : Dépendance de du rendement (en fonction de la tension de sortie)
        // ENT : Dependance du rdt

        // DC_InputCount : FLOAT, NULL
        [DataMember]
        public double? DC_InputCount { get; set; }
        // NOA : Nombre d’entrées DC / Tracker du multi MPP
        // ENT : Nombre d'entrées MPPT

        // ParalellOperating : INT, NULL
        [DataMember]
        public int? ParalellOperating { get; set; }
        // NOA : Fonctionnement en parallèle
        // ENT : Fonctionnement en parallèle

        // MinWireCrossSectionDC : FLOAT, NULL
        [DataMember]
        public double? MinWireCrossSectionDC { get; set; }
        // ENT : Section minimum DC

        // MaxWireCrossSectionDC : FLOAT, NULL
        [DataMember]
        public double? MaxWireCrossSectionDC { get; set; }
        // ENT : Section maximum DC

        // DC_IsolationSwitch : BIT, NULL
        [DataMember]
        public bool? DC_IsolationSwitch { get; set; }
        // NOA : Interrupteur DC
        // ENT : Interrupteur DC

        // IP_ProtectionClass : NVARCHAR(10), NULL
        [DataMember]
        [StringLength(10)]
        public string IP_ProtectionClass { get; set; }
        // ENT : Indice de Protection IP

        // MinWireCrossSectionAC : FLOAT, NULL
        [DataMember]
        public double? MinWireCrossSectionAC { get; set; }
        // ENT : Section minimum AC

        // MaxWireCrossSectionAC : FLOAT, NULL
        [DataMember]
        public double? MaxWireCrossSectionAC { get; set; }
        // ENT : Section maximum AC

        // DimensioningRules : VARBINARY(MAX), NULL
        [DataMember]
        public byte[] DimensioningRules { get; set; }
        // NOA : Options métiers de dimensionnement
        // ENT : Options métier de dimensionnement
        
        #region Navigation properties

        private ICollection<InvEfficiencyPoint> _InvEfficiencyPoints;

        /// <summary>
        /// Unlike the bidirectional record, this collection is a DataMember, so it travels with the
        /// record. When the payload has it, the serializer's collection takes the place of the
        /// empty set from Initialize. When the payload leaves it out, the empty set stays, so the
        /// property is not null.
        /// </summary>
        [DataMember]
        public virtual ICollection<InvEfficiencyPoint> InvEfficiencyPoints
        {
            get
            {
                return this._InvEfficiencyPoints;
            }
            set
            {
                this._InvEfficiencyPoints = value;
            }
        }

        private ICollection<InvMPP> _InvMPP;

        /// <summary>
        /// The tracker inputs are serialized too and follow the same rule: they are replaced when
        /// present in the payload and stay an empty set when absent. This collection is separate
        /// from DC_InputCount, and nothing here keeps its size in line with that count.
        /// </summary>
        [DataMember]
        public virtual ICollection<InvMPP> InvMPP
        {
            get
            {
                return this._InvMPP;
            }
            set
            {
                this._InvMPP = value;
            }
        }

        private Product _Products;

        /// <summary>
        /// This back-reference is left out of JSON, out of the entity mapping and, with no
        /// DataMember, out of DataContract output. It is therefore null on any deserialized copy.
        /// </summary>
        [JsonIgnore]
        [ForeignKey("ID")]
        [NotMapped]
        public virtual Product Products
        {
            get
            {
                return this._Products;
            }
            set
            {
                this._Products = value;
            }
        }

        #endregion

        /// <summary>
        /// Both collections start as empty sets, so a new record can take points and tracker inputs
        /// straight away.
        /// </summary>
        public Products_PVInvGridConn()
        {
            Initialize();
        }

        /// <summary>
        /// The DataContract serializer skips constructors, so this hook stands in for one. Without
        /// it, a collection absent from the payload would stay null.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// This method is private here, so only construction and deserialization can reset the
        /// collections. Each call assigns new empty sets, never clearing the existing ones.
        /// </summary>
        private void Initialize()
        {
            InvEfficiencyPoints = new HashSet<InvEfficiencyPoint>();
            this.InvMPP = new HashSet<InvMPP>();
        }
    }
}
