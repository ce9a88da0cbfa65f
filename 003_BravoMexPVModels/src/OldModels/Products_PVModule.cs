/*
 * Extends Product with the electrical, geometric, thermal and datasheet figures of a PV module,
 * almost all nullable so an absent value stays null instead of becoming zero. The CellType Guid is
 * the foreign key behind the PV_CellType navigation, and PV_CellTypeID is an unmapped view that
 * prefers the loaded navigation's ID over a locally stored Guid. Properties marked DataMember take
 * part in data-contract serialization, with IsReference preserving shared objects in the graph.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;

namespace BravoMex.PV.Models.OldModels
{
    [DataContract(Namespace = "", IsReference = true)]
    public class Products_PVModule : Product
    {
        /// <summary>
        /// Written only by the PV_CellTypeID setter and read only while no PV_CellType is loaded.
        /// </summary>
        private Guid pvCellTypeId;

        /// <summary>
        /// Holds the cell-type Guid that the ForeignKey attribute on PV_CellType ties to that
        /// navigation.
        /// </summary>
        [DataMember]
        public Guid CellType { get; set; }

        #region obsolete
        [DataMember]
        public double? SpecifiedOutputPower { get; set; }

        [DataMember]
        public double? ModuleEfficiency { get; set; }
        #endregion


        [DataMember]            // Höhe PV-Modul im Topview 
        public double? Height { get; set; }

        [DataMember]            // Breite PV-Modul im Topview 
        public double? Width { get; set; }

        [DataMember]            // Eine für das hinterlüftete Montieren arbeitende PV-Modul-Panel-Tiefe
        public double? DepthOfPanel { get; set; }

        [DataMember]
        public double? WidthOfFrame { get; set; }

        [DataMember]
        public double? ShortCircuitCurrent { get; set; }

        [DataMember]
        public double? OpenCircuitVoltage { get; set; }

        [DataMember]
        public double? VoltageCoefficient { get; set; }

        [DataMember]
        public double? CurrentCoefficient { get; set; }

        #region LCOE-Berechnung und Wirkungsgradberechnung
        [DataMember]
        public double? MPP_Voltage { get; set; } // MPP voltage

        [DataMember]
        public double? MPP_Current { get; set; } // MPP current
        #endregion

        [DataMember]            // Max. Systemspannung
        public double? MaxSysVoltage { get; set; }

        #region Wärmeformeln
        [DataMember]
        public double? AlphaAbsorption { get; set; }

        [DataMember]
        public double? EpsilonEmisson { get; set; }

        [DataMember]
        public double? Weight { get; set; }
        #endregion

        // Belegung im Datenblatt nach Moduel-Cap-Bew.
        #region Vorbereiten Dateneingabe nach IEC61853
        [DataMember]
        public double? ModCap { get; set; }

        [DataMember]
        public double? IAM { get; set; }

        [DataMember]
        public double? OutputpowerCoefficient { get; set; }

        [DataMember]
        public double? Uoc2 { get; set; }

        [DataMember]
        public double? Isc2 { get; set; }

        [DataMember]
        public double? Umpp2 { get; set; }

        [DataMember]
        public double? Impp2 { get; set; }

        [DataMember]
        public double? G2 { get; set; }
        #endregion

        // Teillastbetrieb
        [DataMember]
        public bool? StandardPartLoadOperation { get; set; }
        [DataMember]
        public double? NegTolerance { get; set; }
        [DataMember]
        public double? PosTolerance { get; set; }
        [DataMember]
        public bool? OnlyTransformerInverter { get; set; }
        // Ende Teillastbetrieb

        [DataMember]
        public double? IncreaseU0 { get; set; }

        [DataMember]
        public int? CellCount { get; set; }

        [DataMember]
        public bool? StandardCellConnection { get; set; }

        [DataMember]
        public bool? Framed { get; set; }

        [DataMember]
        public bool? HorizontalMounting { get; set; }

        [DataMember]
        public int? DiodeCount { get; set; }

        [DataMember]
        public Guid? PowerOptimizerId { get; set; }

        #region Bifacialität
        [DataMember]
        public double? BifacialityFactor { get; set; }
        #endregion

        [DataMember]
        public double? RedEff200 { get; set; } // Efficiency reduction for 200 W/m2 irradiance


        /// <summary>
        /// NotMapped keeps this out of the data model and JsonIgnore keeps it out of Json.NET
        /// output, and without DataMember it is also left out of data-contract serialization.
        /// </summary>
        [ForeignKey("ID")]
        [JsonIgnore]
        [NotMapped]
        public virtual Product Products { get; set; }

        /// <summary>
        /// Included in data-contract serialization, but skipped by Json.NET and by XmlSerializer.
        /// </summary>
        [DataMember]
        [JsonIgnore]
        [XmlIgnore]
        [ForeignKey("CellType")]
        public virtual PV_CellType PV_CellType { get; set; }


        [NotMapped]
        [JsonIgnore]
        public Guid PV_CellTypeID
        {
            // Once PV_CellType is loaded its ID takes precedence, so a value assigned to this
            // property is only visible while the navigation is null; the setter changes neither
            // CellType nor the navigation.
            get { return (PV_CellType != null) ? PV_CellType.ID : pvCellTypeId; }
            set { pvCellTypeId = value; }
        }
    }
}
