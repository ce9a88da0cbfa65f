/*
 * Holds one link from a unit system and a quantity to a unit, all by id, with a flag marking the
 * standard choice; the Unit property looks the id up through UnitConvert.Repository on every read.
 */
namespace QuareTix.Common.UnitConversion.Internal
{
    using System;

    public class AssignedUnit
    {
        public Guid SystemId {get; set;}

        public Guid QuantityId {get; set;}

        public Guid UnitId {get; set;}

        public bool IsStandard {get; set;}

        public Unit Unit
        {
            get { return UnitConvert.Repository.GetUnit(UnitId); }
        }

        public AssignedUnit(Guid system, Guid quantity, Guid unit, bool isStandard)
        {
            SystemId = system;
            QuantityId = quantity;
            UnitId = unit;
            IsStandard = isStandard;
        }
    }
}
