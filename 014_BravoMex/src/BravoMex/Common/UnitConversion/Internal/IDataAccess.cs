/*
 * Declares two contracts for unit conversion data: one loads and saves units, quantities, systems
 * and unit assignments, and the other offers lookup and editing over the same items. Units,
 * quantities and systems are keyed by Guid, while assigned units are held as a list.
 */
namespace BravoMex.Common.UnitConversion.Internal
{
    using System;
    using System.Collections.Generic;

    public interface IDataAccess
    {
        void Init(string databaseFile);
        Dictionary<Guid, Unit> LoadUnits();
        void SaveUnits(IDictionary<Guid, Unit> units);
        Dictionary<Guid, Quantity> LoadQuantities();
        void SaveQuantities(IDictionary<Guid, Quantity> quantities);
        /// <summary>
        /// Unlike units and quantities, systems and assigned units are loaded with a repository
        /// passed in.
        /// </summary>
        IDictionary<Guid, UnitSystem> LoadSystems(IUnitConverterRepository unitConverterRepository);
        void SaveSystems(IDictionary<Guid, UnitSystem> systems);
        IList<AssignedUnit> LoadAssignedUnits(IUnitConverterRepository unitConverterRepository);
        void SaveAssignedUnits(IList<AssignedUnit> assignedUnits);
    }

    public interface IUnitConverterRepository
    {
        IEnumerable<Unit> GetUnits();
        Unit GetUnit(Guid id);
        void SaveUnit(Unit unit);
        void RemoveUnit(Guid id);

        IEnumerable<Quantity> GetQuantities();
        Quantity GetQuantity(Guid id);
        void SaveQuantity(Quantity quantity);
        void RemoveQuantity(Guid id);

        IEnumerable<UnitSystem> GetSystems();
        UnitSystem GetSystem(Guid id);
        void SaveSystem(UnitSystem system);
        /// <summary>
        /// An assignment is identified by three Guids (system, quantity, unit), and the flag marks
        /// it as the standard unit.
        /// </summary>
        void AssignUnit(Guid system, Guid quantity, Guid unit, bool isStandard);
        void DetachUnit(AssignedUnit assignedUnit);
        void DeleteSystem(Guid selectedSystem);
        /// <summary>
        /// This takes no argument, unlike the IDataAccess counterpart, which is given the list to
        /// save.
        /// </summary>
        void SaveAssignedUnits();
        IEnumerable<AssignedUnit> GetAssignedUnits(Guid system, Guid quantity);
        AssignedUnit GetAssignedUnit(Guid system, Guid quantity, Guid unit);
        IEnumerable<Unit> GetNotAssignedUnits(Guid system, Guid quantity);
        Unit GetStandardUnit(Guid system, Guid quantity);
        /// <summary>
        /// This overload finds a unit by string instead of by Guid.
        /// </summary>
        Unit GetUnit(string unit);
        void SetSystemProtection(Guid system, bool isProtected);
        void ChangeSystemName(Guid system, string newName);
        void FlipStandardUnit(AssignedUnit assignedUnit);
    }
}
