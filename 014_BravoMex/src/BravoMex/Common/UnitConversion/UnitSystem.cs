using System;
using System.Collections.Generic;
using BravoMex.Common.UnitConversion.Internal;

namespace BravoMex.Common.UnitConversion
{
    /// <summary>
    /// Klasse mit Informationen zu einem Einheitensystem (namentlich nur die statisch definierte "Internes System"). Wird auch als Rückgabewert im UnitConvert verwendet
    /// </summary>
    public class UnitSystem
    {
        /// <summary>
        /// These instances are built once per AppDomain and shared; Id is the key that the
        /// repository lookups in this class and in UnitConvert receive.
        /// </summary>
        public static readonly UnitSystem Internes_System = new UnitSystem(new Guid("7B76E90D-0F05-4216-BA41-3525936499D3"), "Internes System", false, null);
        /// <summary>
        /// System mit allen in PVSOL verwendeten SI-Einheiten
        /// </summary>
        public static readonly UnitSystem SI_Groessen = new UnitSystem(new Guid("8E413D62-4487-494E-A183-71C177F7E663"), "SI Größen", false, null);
        /// <summary>
        /// System mit den US-Einheiten (PVWatts).
        /// </summary>
        public static readonly UnitSystem PV_US_System = new UnitSystem(new Guid("93DB52CD-0077-4F3A-B8E3-0C4D5A65428C"), "PV US System (PVWatts)", false, null);
        /// <summary>
        /// System mit alle in PVsol verwendeten Einheiten.
        /// </summary>
        public static readonly UnitSystem PVSOLSystem = new UnitSystem(new Guid("3aef282c-2f1b-4e78-adf8-f84881c68b65"), "PVsol SI (EU_Daten)", false, null);
        /// <summary>
        /// All predefined systems pass removeAllowed as false and no repository; the repository
        /// argument is not stored, so lookups always go through UnitConvert.Repository.
        /// </summary>
        public static readonly UnitSystem GeoTSOL = new UnitSystem(new Guid("e09e04f3-04b8-48bb-9157-eed3b37ac154"), "GeoTSol", false, null);
        /// <summary>
        /// Ruft die ID des Einheitensystems ab und legt sie fest.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Ruft die Art des Einheitensystems ab und legt sie fest.
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Gibt an, ob der der Datensatz entfernt werden darf
        /// </summary>
        public bool RemoveAllowed { get; private set; }

        /// <summary>
        /// Liste aller bekannten Einheitenarten, die bei diesem Einheitensystem als Argument verwendet werden koennen.
        /// </summary>
        public IEnumerable<Quantity> Groessen()
        {
            // This does not filter by this system; every system returns the same quantity list
            // from the global repository, which must be assigned before the call or a
            // NullReferenceException follows.
            return UnitConvert.Repository.GetQuantities();
        }

        /// <summary>
        /// Liste aller Einheiten des Systems, die für eine Einheitenart zur Verfügung stehen
        /// </summary>
        public IEnumerable<AssignedUnit> Systemeinheiten(Guid groesseId)
        {
            // The lookup is keyed by this system's Id, so two UnitSystem objects with equal Id
            // return the same assigned units.
            return UnitConvert.Repository.GetAssignedUnits(this.Id, groesseId);
        }
        /// <summary>
        /// Erstellt eine neue Instanz der Klasse Einheitensystem mit der angegebenen ID.
        /// </summary>
        /// <param name="id">ID des Einheitensystems</param>
        /// <param name="name">Art des Einheitensystems</param>
        /// <param name="removeAllowed">Gibt an, ob der Datensatz entfernt werden darf</param>
        /// <param name="unitConverterRepository">Repository, von dem die Basisdaten geholt werden</param>
        public UnitSystem(Guid id, string name, bool removeAllowed, IUnitConverterRepository unitConverterRepository)
        {
            // The repository parameter is ignored; only Id, Name and RemoveAllowed are kept.
            Id = id;
            Name = name;
            RemoveAllowed = removeAllowed;
        }
    }
}
