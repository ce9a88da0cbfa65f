/*
 * Keeps units, quantities, unit systems and their unit assignments in memory, loaded once from
 * XmlDataAccess when the repository is built. Every change except AssignUnit and DetachUnit is
 * followed by writing the whole affected collection back. An assignment links a system, a quantity
 * and a unit, and may mark that unit as the standard one. Removing a unit, quantity or system also
 * removes its assignments and saves both collections. AssignUnit and DetachUnit change memory
 * only, so callers must call SaveAssignedUnits afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuareTix.Common.UnitConversion.Internal
{
    public class UnitConverterRepository : IUnitConverterRepository
    {
        private readonly IDataAccess dataAccess;
        private readonly IDictionary<Guid, Unit>                    allUnits;
        private readonly IDictionary<Guid, Quantity>                allQuantities;
        private readonly IDictionary<Guid, UnitSystem>              allSystems;
        private readonly IList<AssignedUnit>                        allAssignedUnits;

        public UnitConverterRepository(string databasePath)
        {
            dataAccess = new XmlDataAccess();
            // Init must precede the loads; systems and assignments load last and receive this
            // repository, after units and quantities are already in place.
            dataAccess.Init(databasePath);
            allUnits = dataAccess.LoadUnits();
            allQuantities = dataAccess.LoadQuantities();
            allSystems = dataAccess.LoadSystems(this);
            allAssignedUnits = dataAccess.LoadAssignedUnits(this);
        }

        #region Einheiten

        public IEnumerable<Unit> GetUnits()
        {
            return allUnits.Values;
        }

        public Unit GetUnit(Guid id)
        {
            // Dictionary indexer: an unknown id throws KeyNotFoundException, unlike the symbol
            // lookup, which returns null.
            return allUnits[id];
        }

        public void SaveUnit(Unit unit)
        {
            // wenn Einheit mit gleicher ID schon existiert, wird diese überschrieben
            if (allUnits.ContainsKey(unit.ID))
            {
                // Removing and then adding replaces an existing entry instead of throwing on a
                // duplicate key.
                allUnits.Remove(unit.ID);
            }
            allUnits.Add(unit.ID, unit);
            dataAccess.SaveUnits(allUnits);
        }

        public void RemoveUnit(Guid id)
        {
            allUnits.Remove(id);
            // ToList takes a snapshot first, so the list is not modified while the Where query is
            // still enumerating it.
            var removeList = allAssignedUnits.Where(i => i.UnitId == id).ToList();
            foreach (var item in removeList)
            {
                allAssignedUnits.Remove(item);
            }

            dataAccess.SaveUnits(allUnits);
            dataAccess.SaveAssignedUnits(allAssignedUnits);
        }

        #endregion Einheiten

        #region Größen

        public IEnumerable<Quantity> GetQuantities()
        {
            return allQuantities.Values;
        }

        public Quantity GetQuantity(Guid id)
        {
            return allQuantities[id];
        }

        public void SaveQuantity(Quantity quantity)
        {
            // wenn Größe mit gleicher ID schon existiert, wird diese überschrieben
            if (allQuantities.ContainsKey(quantity.ID))
            {
                allQuantities.Remove(quantity.ID);
            }
            allQuantities.Add(quantity.ID, quantity);
            dataAccess.SaveQuantities(allQuantities);
        }

        public void RemoveQuantity(Guid id)
        {
            allQuantities.Remove(id);
            // Same cascade as RemoveUnit: assignments pointing at the removed quantity are dropped
            // and saved too.
            var removeList = allAssignedUnits.Where(i => i.QuantityId == id).ToList();
            foreach (var item in removeList)
            {
                allAssignedUnits.Remove(item);
            }

            dataAccess.SaveQuantities(allQuantities);
            dataAccess.SaveAssignedUnits(allAssignedUnits);
        }

        #endregion Größen

        #region Systeme

        public IEnumerable<UnitSystem> GetSystems()
        {
            return allSystems.Values;
        }

        public UnitSystem GetSystem(Guid id)
        {
            return allSystems[id];
        }

        #endregion Systeme

        #region Zugeordnete Einheiten

        public IEnumerable<AssignedUnit> GetAssignedUnits(Guid system, Guid quantity)
        {
            // Lazy query: it runs only when enumerated, so it reflects changes made after this
            // call.
            return allAssignedUnits.Where(i => i.SystemId.Equals(system) && i.QuantityId.Equals(quantity));
        }

        public AssignedUnit GetAssignedUnit(Guid system, Guid quantity, Guid unit)
        {
            return allAssignedUnits.Where(i => i.SystemId.Equals(system) && i.QuantityId.Equals(quantity) && i.UnitId.Equals(unit)).FirstOrDefault();
        }

        public IEnumerable<Unit> GetNotAssignedUnits(Guid system, Guid quantity)
        {
            // Candidates are units with the quantity's dimension that have no assignment yet for
            // this system and quantity; an unknown quantity id throws.
            var dim = allQuantities[quantity].Dimension;
            return allUnits.Values.Where(i => dim.Equals(i.Dimension) && GetAssignedUnit(system, quantity, i.ID) == null);
        }

        public Unit GetStandardUnit(Guid system, Guid quantity)
        {
            // With exactly one assignment that unit is returned whatever its flag; otherwise the
            // first flagged one is returned, and with no assignments or none flagged an
            // ArgumentException is thrown.
            var akt = allAssignedUnits.Where(i => i.SystemId == system && i.QuantityId == quantity);

            // wenn genau eine zugeordnete Einheit vorliegt, kann es nur die Standard-Einheit sein
            if (akt.Count() == 1) return akt.FirstOrDefault().Unit;

            // ab hier darf es genau eine Standard-Einheit geben
            var isS = akt.Where(i => i.IsStandard);

            var res = isS.FirstOrDefault();
            if (res == null) throw new ArgumentException("Std. Einheit für Größe " + allQuantities[quantity].Name + " und System " + allSystems[system].Name + " nicht vorhanden");
            return res.Unit;
        }

        #endregion Zugeordnete Einheiten

        #region Oldstyle not needed

        public Unit GetUnit(string unit)
        {
            // Returns the first unit whose Symbol equals the text, or null.
            return allUnits.Values.Where(i => i.Symbol.Equals(unit)).FirstOrDefault();
        }

        public void SetSystemProtection(Guid system, bool isProtected)
        {
            var sys = allSystems[system];
            // The system is rebuilt instead of changed in place; protecting it passes false as the
            // third argument, the value ChangeSystemName copies from RemoveAllowed.
            var neu = new UnitSystem(sys.ID, sys.Name, !isProtected, this);

            allSystems[system] = neu;
            dataAccess.SaveSystems(allSystems);
        }

        public void ChangeSystemName(Guid system, string newName)
        {
            var sys = allSystems[system];
            var neu = new UnitSystem(sys.ID, newName, sys.RemoveAllowed, this);

            allSystems[system] = neu;
            dataAccess.SaveSystems(allSystems);
        }

        public void FlipStandardUnit(AssignedUnit assignedUnit)
        {
            // Other assignments of the same system and quantity; with none, the flag is forced to
            // false so the toggle leaves this sole unit standard. Example: A standard and B not;
            // flipping A clears A and makes B standard.
            var a = allAssignedUnits.Where(i => i.SystemId.Equals(assignedUnit.SystemId) && i.QuantityId.Equals(assignedUnit.QuantityId) && !i.UnitId.Equals(assignedUnit.UnitId));
            if (a.Count() == 0) assignedUnit.IsStandard = false;

            assignedUnit.IsStandard = !assignedUnit.IsStandard;
            if (assignedUnit.IsStandard)
            {
                foreach (var item in a)
                {
                    item.IsStandard = false;
                }
            }
            else
            {
                a.FirstOrDefault().IsStandard = true;
            }

            // Persists the changed flags of all affected assignments.
            SaveAssignedUnits();

        }

        #endregion Oldstyle not needed

        #region IUnitConverterRepository Members

        public void SaveSystem(UnitSystem system)
        {
            // wenn System mit gleicher ID schon existiert, wird dieses überschrieben
            if (allSystems.ContainsKey(system.ID))
            {
                allSystems.Remove(system.ID);
            }
            allSystems.Add(system.ID, system);
            dataAccess.SaveSystems(allSystems);
        }

        public void AssignUnit(Guid system, Guid quantity, Guid unit, bool isStandard)
        {
            // No duplicate check and no save; the new assignment is lost unless SaveAssignedUnits
            // follows.
            allAssignedUnits.Add(new AssignedUnit(system, quantity, unit, isStandard));
        }

        public void DetachUnit(AssignedUnit assignedUnit)
        {
            // Matches on the three ids, so a different instance with the same ids is removed; not
            // saved here.
            var removeItem = allAssignedUnits.Where(i => i.SystemId.Equals(assignedUnit.SystemId) && i.QuantityId.Equals(assignedUnit.QuantityId) && i.UnitId.Equals(assignedUnit.UnitId)).FirstOrDefault();
            allAssignedUnits.Remove(removeItem);
        }

        public void DeleteSystem(Guid selectedSystem)
        {
            // Assignments are removed before the system itself, and both collections are written.
            var removeList = allAssignedUnits.Where(i => i.SystemId == selectedSystem).ToList();
            foreach (var item in removeList)
            {
                allAssignedUnits.Remove(item);
            }
            allSystems.Remove(selectedSystem);
            dataAccess.SaveAssignedUnits(allAssignedUnits);
            dataAccess.SaveSystems(allSystems);
        }

        #endregion IUnitConverterRepository Members

        #region Helper

        public void SaveAssignedUnits()
        {
            // Public so callers can persist the in-memory changes made by AssignUnit and
            // DetachUnit.
            dataAccess.SaveAssignedUnits(allAssignedUnits);
        }

        #endregion Helper
    }
}
