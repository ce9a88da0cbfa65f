using System;
using System.ComponentModel.DataAnnotations.Schema;
using SharpDX;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using BravoMex.Infrastructure.Resources;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Models
{
    public partial class ProductsCarAndStation : ProductsBase
    {
        #region --- Properties ---

        /// <summary>
        /// RangeNEFZ probably the manufacturers range.
        /// </summary>
        public double ReichweiteNefc { get; set; }

        /// <summary>
        /// Consumption in kilowatt hours per 100 kilometers.
        /// </summary>
        public double VerbrauchInKwhPro100km { get; set; }

        /// <summary>
        /// Capacity of the accumulator.
        /// </summary>
        public double AkkuKapazitaet { get; set; }

        /// <summary>
        /// Power of the discharge-charge.
        /// </summary>
        public double EntLadeLeistung { get; set; }

        /// <summary>
        /// Power of the engine.
        /// </summary>
        public double MotorLeistung { get; set; }

        /// <summary>
        /// Weight of the car.
        /// </summary>
        public double Leergewicht { get; set; }

        /// <summary>
        /// Maximum speed the car can achieve.
        /// </summary>
        public double Hoechstgeschwindigkeit { get; set; }

        /// <summary>
        /// Payload of the car.
        /// </summary>
        public double Zuladung { get; set; }

        /// <summary>
        /// Number of seats in the car.
        /// </summary>
        public int AnzahlSitzplaetze { get; set; }

        /// <summary>
        /// Type of charging technology.
        /// </summary>
        public LadeTechnik LadeTechnik { get; set; }

        /// <summary>
        /// Power of the charge.
        /// </summary>
        public double LadeLeistung { get; set; }

        /// <summary>
        /// Flag indicating if the stuff can be charged back into the house battery
        /// </summary>
        public bool CanDischarge { get; set; }
        #endregion

        #region --- Ctors ---

        /// <summary>
        /// Vehicles derive from ProductsBase rather than the eta-curve base, so they carry no
        /// efficiency curve. The entry and product type are both fixed to the electric vehicle
        /// category for every instance.
        /// </summary>
        public ProductsCarAndStation()
            : base(DbEntryType.ElectricVehicle, ProductType.ElectricVehicles)
        {
            // This call comes after the base constructor, so any defaults it supplies are then
            // overwritten by object initializers or by deserialized values.
            InitializeCtor_All();
        }

        #endregion
        #region --- PartialMethods ---

        /// <summary>
        /// This declaration has no body. If no other partial part implements it, the constructor
        /// call is removed, and every property keeps its zero or false default.
        /// </summary>
        partial void InitializeCtor_All();
        #endregion
    }
}
