using System;

namespace BravoMex.Common.UnitConversion.Internal
{
    /// <summary>
    /// Links a unit to a quantity within a unit system by ID only. The referenced objects are not
    /// held.
    /// </summary>
    public class AssignedUnit
    {
        /// <summary>
        /// The ID of the <see cref="UnitSystem" />.
        /// </summary>
        public Guid SystemId { get; set; }

        /// <summary>
        /// The ID of the <see cref="Quantity" />.
        /// </summary>
        public Guid QuantityId { get; set; }

        /// <summary>
        /// The ID of the <see cref="Unit" />.
        /// </summary>
        public Guid UnitId { get; set; }

        /// <summary>
        /// Indicates whether this is the standard unit for a <see cref="UnitSystem" />.
        /// </summary>
        public Boolean IsStandard { get; set; }

        /// <summary>
        /// The <see cref="Unit" /> instance of the <see cref="UnitId" />.
        /// </summary>
        public Unit Unit
        {
            // This is resolved on every access through the global repository, so the result
            // depends on that repository's current state. Repeated reads may return different
            // instances.
            get { return UnitConvert.Repository.GetUnit(UnitId); }
        }

        public AssignedUnit(Guid system, Guid quantity, Guid unit, Boolean isStandard)
        {
            SystemId = system;
            QuantityId = quantity;
            UnitId = unit;
            IsStandard = isStandard;
        }
    }
}
