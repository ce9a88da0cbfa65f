/*
 * Keeps units, quantities, unit systems and unit-to-quantity assignments in memory and writes each
 * collection back through an XML data-access object whenever it changes. The constructor loads all
 * four collections once, and later reads are answered from memory. Most save, remove and update
 * methods persist straight away. AssignUnit and DetachUnit only change the in-memory list, so
 * callers must follow them with SaveAssignedUnits. Removing a unit, quantity or system also drops
 * every assignment that refers to it, so no assignment is left pointing at a deleted entry.
 */
namespace BravoMex.Common.UnitConversion.Internal
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides a repository for managing the unit conversions.
    /// </summary>
    public class UnitConverterRepository : IUnitConverterRepository
    {
        /// <summary>
        /// The private, readonly data access object.
        /// </summary>
        private readonly IDataAccess dataAccess;

        /// <summary>
        /// The available units.
        /// </summary>
        private readonly IDictionary<Guid, Unit> units;

        /// <summary>
        /// The available quantities.
        /// </summary>
        private readonly IDictionary<Guid, Quantity> quantities;

        /// <summary>
        /// The existing systems.
        /// </summary>
        private readonly IDictionary<Guid, UnitSystem> systems;

        /// <summary>
        /// The assigned units.
        /// </summary>
        private readonly IList<AssignedUnit> assignedUnits;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnitConverterRepository"/> class.
        /// </summary>
        /// <param name="databasePath">The path to the database.</param>
        public UnitConverterRepository(string databasePath)
        {
            // Units and quantities are loaded before systems and assignments, so the repository
            // passed to the last two loaders already holds them.
            this.dataAccess = new XmlDataAccess();
            this.dataAccess.Init(databasePath);
            this.units = this.dataAccess.LoadUnits();
            this.quantities = this.dataAccess.LoadQuantities();
            this.systems = this.dataAccess.LoadSystems(this);
            this.assignedUnits = this.dataAccess.LoadAssignedUnits(this);
        }

        #region IUnitConverterRepository Members

        public IEnumerable<Unit> GetUnits()
        {
            return this.units.Values;
        }

        public Unit GetUnit(Guid id)
        {
            return this.units[id];
        }

        /// <summary>
        /// Removing before adding turns Add into an insert-or-replace keyed by ID, and the whole
        /// unit collection is then rewritten.
        /// </summary>
        public void SaveUnit(Unit unit)
        {
            if (this.units.ContainsKey(unit.ID))
            {
                this.units.Remove(unit.ID);
            }

            this.units.Add(unit.ID, unit);
            this.dataAccess.SaveUnits(this.units);
        }

        public void RemoveUnit(Guid id)
        {
            this.units.Remove(id);

            // ToList takes a snapshot so the list is not changed while the query over it is still
            // being enumerated.
            foreach (var assignedUnit in this.assignedUnits.Where(x => x.UnitId == id).ToList())
            {
                this.assignedUnits.Remove(assignedUnit);
            }

            // Both collections are written because the removal cascades into the assignments.
            this.dataAccess.SaveUnits(this.units);
            this.dataAccess.SaveAssignedUnits(this.assignedUnits);
        }

        public IEnumerable<Quantity> GetQuantities()
        {
            return this.quantities.Values;
        }

        public Quantity GetQuantity(Guid id)
        {
            return this.quantities[id];
        }

        /// <summary>
        /// Insert-or-replace by ID, as in SaveUnit, followed by a full rewrite of the quantities.
        /// </summary>
        public void SaveQuantity(Quantity quantity)
        {
            if (this.quantities.ContainsKey(quantity.ID))
            {
                this.quantities.Remove(quantity.ID);
            }

            this.quantities.Add(quantity.ID, quantity);
            this.dataAccess.SaveQuantities(this.quantities);
        }

        public void RemoveQuantity(Guid id)
        {
            this.quantities.Remove(id);

            foreach (var assignedUnit in this.assignedUnits.Where(x => x.QuantityId == id).ToList())
            {
                this.assignedUnits.Remove(assignedUnit);
            }

            this.dataAccess.SaveQuantities(this.quantities);
            this.dataAccess.SaveAssignedUnits(this.assignedUnits);
        }

        public IEnumerable<UnitSystem> GetSystems()
        {
            return this.systems.Values;
        }

        public UnitSystem GetSystem(Guid id)
        {
            return this.systems[id];
        }

        /// <summary>
        /// The query is lazy over the live list, so enumerating it later shows any assignments
        /// added or removed in the meantime.
        /// </summary>
        public IEnumerable<AssignedUnit> GetAssignedUnits(Guid system, Guid quantity)
        {
            return this.assignedUnits.Where(x => x.SystemId.Equals(system) && x.QuantityId.Equals(quantity));
        }

        public AssignedUnit GetAssignedUnit(Guid system, Guid quantity, Guid unit)
        {
            return this.assignedUnits.Where(x => x.SystemId.Equals(system) && x.QuantityId.Equals(quantity) && x.UnitId.Equals(unit)).FirstOrDefault();
        }

        /// <summary>
        /// Returns units with the quantity's dimension that have no assignment yet for this system
        /// and quantity; each candidate rescans the assignment list through GetAssignedUnit.
        /// </summary>
        public IEnumerable<Unit> GetNotAssignedUnits(Guid system, Guid quantity)
        {
            var dimension = this.quantities[quantity].Dimension;
            return this.units.Values.Where(x => dimension.Equals(x.Dimension) && this.GetAssignedUnit(system, quantity, x.ID) == null);
        }

        public Unit GetStandardUnit(Guid system, Guid quantity)
        {
            // A single assignment is returned even if its IsStandard flag is false. With several,
            // the first flagged one wins. With none flagged, or no assignments at all (count 0),
            // an ArgumentException naming the quantity and system is thrown.
            var potentialStandardUnits = this.assignedUnits.Where(x => x.SystemId == system && x.QuantityId == quantity);
            if (potentialStandardUnits.Count() == 1)
            {
                return potentialStandardUnits.FirstOrDefault().Unit;
            }

            var standardUnit = potentialStandardUnits.Where(x => x.IsStandard).FirstOrDefault();

            if (standardUnit == null)
            {
                throw new ArgumentException(string.Format(Properties.Resources.ErrorNoStandardUnit, this.quantities[quantity].Name, this.systems[system].Name));
            }

            return standardUnit.Unit;
        }

        public Unit GetUnit(string unit)
        {
            // Matches the symbol with string.Equals, which is case-sensitive, and returns null
            // when no unit has that symbol.
            return this.units.Values.Where(x => x.Symbol.Equals(unit)).FirstOrDefault();
        }

        public void SetSystemProtection(Guid system, bool isProtected)
        {
            var unitSystem = this.systems[system];
            // UnitSystem is rebuilt rather than modified: the same Id and name are kept, with
            // RemoveAllowed set to the inverse of isProtected, and the new instance replaces the
            // old one under its key.
            var newSystem = new UnitSystem(unitSystem.Id, unitSystem.Name, !isProtected, this);
            this.systems[system] = newSystem;
            this.dataAccess.SaveSystems(this.systems);
        }

        public void ChangeSystemName(Guid system, string newName)
        {
            var unitSystem = this.systems[system];
            // Keeps the existing RemoveAllowed value and changes only the name.
            var newSystem = new UnitSystem(unitSystem.Id, newName, unitSystem.RemoveAllowed, this);
            this.systems[system] = newSystem;
            this.dataAccess.SaveSystems(this.systems);
        }

        public void FlipStandardUnit(AssignedUnit assignedUnit)
        {
            // Selects every other assignment for the same system and quantity, whatever its flag.
            // The lazy query is re-evaluated each time it is used below.
            var otherStandardAssignedUnits = this.assignedUnits.Where(x => x.SystemId.Equals(assignedUnit.SystemId) && x.QuantityId.Equals(assignedUnit.QuantityId) && !x.UnitId.Equals(assignedUnit.UnitId));
            // With no other assignments the flag is forced to false, so the toggle below always
            // leaves a sole assignment as standard.
            if (otherStandardAssignedUnits.Count() == 0)
            {
                // We cannot remove the last standard assigned unit
                assignedUnit.IsStandard = false;
            }

            // Change flag
            assignedUnit.IsStandard = !assignedUnit.IsStandard;

            // Example: A is standard and B and C are not. Flipping A turns A off and B on.
            // Flipping C instead turns C on and clears A and B. Either way one assignment of the
            // pair stays standard.
            if (assignedUnit.IsStandard)
            {
                foreach (var other in otherStandardAssignedUnits)
                {
                    other.IsStandard = false;
                }
            }
            else
            {
                otherStandardAssignedUnits.FirstOrDefault().IsStandard = true;
            }

            this.SaveAssignedUnits();
        }

        public void SaveSystem(UnitSystem system)
        {
            if (this.systems.ContainsKey(system.Id))
            {
                this.systems.Remove(system.Id);
            }

            this.systems.Add(system.Id, system);
            this.dataAccess.SaveSystems(this.systems);
        }

        /// <summary>
        /// Adds to memory only, with no duplicate check and no write; persist with
        /// SaveAssignedUnits.
        /// </summary>
        public void AssignUnit(Guid system, Guid quantity, Guid unit, bool isStandard)
        {
            this.assignedUnits.Add(new AssignedUnit(system, quantity, unit, isStandard));
        }

        public void DetachUnit(AssignedUnit assignedUnit)
        {
            // Looks up the entry by its system, quantity and unit IDs rather than by reference, so
            // an equivalent copy detaches the stored entry. Not persisted until SaveAssignedUnits
            // is called.
            var toBeRemoved = this.assignedUnits.Where(x => x.SystemId.Equals(assignedUnit.SystemId) && x.QuantityId.Equals(assignedUnit.QuantityId) && x.UnitId.Equals(assignedUnit.UnitId)).FirstOrDefault();
            this.assignedUnits.Remove(toBeRemoved);
        }

        public void DeleteSystem(Guid selectedSystem)
        {
            // Assignments for the system are removed first, then the system itself, and both
            // collections are rewritten.
            foreach (var assignedUnit in this.assignedUnits.Where(x => x.SystemId == selectedSystem).ToList())
            {
                this.assignedUnits.Remove(assignedUnit);
            }

            this.systems.Remove(selectedSystem);
            this.dataAccess.SaveAssignedUnits(this.assignedUnits);
            this.dataAccess.SaveSystems(this.systems);
        }

        public void SaveAssignedUnits()
        {
            this.dataAccess.SaveAssignedUnits(this.assignedUnits);
        }

        #endregion
    }
}
