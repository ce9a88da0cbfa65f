/*
 * Describes a unit system by id, name and whether it may be removed, and offers lookups of
 * quantities and of the units assigned to this system for a quantity, both answered by
 * UnitConvert.Repository rather than by data held here. A static constructor creates five fixed
 * systems with hard-coded ids, all marked as not removable.
 */
namespace QuareTix.Common.UnitConversion
{
    using System;
    using System.Collections.Generic;
    using Internal;

    /// <summary>
    /// Container for unit systems
    /// </summary>
    public class UnitSystem
    {
        /// <summary>
        /// Assigned once in the static constructor below, each with its own fixed Guid,
        /// RemoveAllowed false and a null repository argument.
        /// </summary>
        public static readonly UnitSystem Internes_System;
        public static readonly UnitSystem SI_Groessen;
        public static readonly UnitSystem PV_US_System;
        public static readonly UnitSystem PvSol;
        public static readonly UnitSystem GeoTSOL;

        /// <summary>
        /// Database-ID
        /// </summary>
        public Guid ID { get; private set; }

        /// <summary>
        /// Sytem name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Determines wheter the unit system can be removed or not.
        /// </summary>
        public bool RemoveAllowed { get; private set; }

        public IEnumerable<Quantity> Groessen()
        {
            return UnitConvert.Repository.GetQuantities();
        }

        /// <summary>
        /// Passes this system's ID together with the given quantity id, so results are the
        /// assignments for that pair.
        /// </summary>
        public IEnumerable<AssignedUnit> Systemeinheiten(Guid groesseId)
        {
            return UnitConvert.Repository.GetAssignedUnits(ID, groesseId);
        }

        public UnitSystem(Guid id, string name, bool removeAllowed,
            IUnitConverterRepository unitConverterRepository)
        {
            // Properties have private setters, so id, name and removability cannot change after
            // construction.
            ID = id;
            Name = name;
            RemoveAllowed = removeAllowed;
        }

        static UnitSystem()
        {
            Internes_System = new UnitSystem(new Guid("{DDF62BA2-C9DB-49ab-AA99-79E46A973DA5}"), "internes System", false, null);
            SI_Groessen = new UnitSystem(new Guid("{A2D7B29D-9071-4CBB-9295-B3F67E1A33F6}"), "SI-Größen", false, null);
            PV_US_System = new UnitSystem(new Guid("{37DEBEF1-D548-42b5-BB1C-696650A03E86}"), "PV/US-System", false, null);
            PvSol = new UnitSystem(new Guid("{21B3BEA7-047D-4ed4-A953-9FA04BDCC120}"), "PVSOL", false, null);
            GeoTSOL = new UnitSystem(new Guid("{9EF3A3F4-15D3-4bf9-82EA-3B78546F1A6B}"), "GeoT*SOL", false, null);
        }
    }
}
