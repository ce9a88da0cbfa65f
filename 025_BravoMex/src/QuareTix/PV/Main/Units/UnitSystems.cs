namespace QuareTix.PV.Main.Units
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using BravoMex.Common.UnitConversion;

    /// <summary>
    /// The unit systems the user can choose, each tied to a unit system of the unit conversion
    /// data, and the one in use: setting CurrentSystemId also switches UnitConvert.CurrentSystem.
    /// Only systems that the loaded unit conversion data holds are offered.
    /// </summary>
    public static class UnitSystems
    {
        private static readonly UnitSystem[] AllSystems =
        {
            new UnitSystem(UnitEnum.PVexpress, BravoMex.Common.UnitConversion.UnitSystem.PVSOLSystem.Id),
            new UnitSystem(UnitEnum.US, BravoMex.Common.UnitConversion.UnitSystem.PV_US_System.Id),
            new UnitSystem(UnitEnum.USmetric, BravoMex.Common.UnitConversion.UnitSystem.SI_Groessen.Id)
        };

        private static UnitSystem current;

        public static List<UnitSystem> Systems
        {
            get
            {
                if (UnitConvert.Repository == null)
                {
                    return AllSystems.ToList();
                }
                var known = new HashSet<Guid>(UnitConvert.Repository.GetSystems().Select(s => s.Id));
                return AllSystems.Where(s => known.Contains(s.ID)).ToList();
            }
        }

        /// <summary>
        /// An id that is none of Systems (e.g. Guid.Empty from a new ini file) selects the first one.
        /// </summary>
        public static Guid CurrentSystemId
        {
            get { return Current.ID; }
            set
            {
                List<UnitSystem> systems = Systems;
                current = systems.FirstOrDefault(s => s.ID == value) ?? systems.First();
                if (UnitConvert.Repository != null)
                {
                    UnitConvert.CurrentSystem = UnitConvert.Repository.GetSystem(current.ID);
                }
            }
        }

        public static UnitEnum CurrentSystem
        {
            get { return Current.System; }
        }

        /// <summary>
        /// Cable cross-sections are given in AWG in the US unit system.
        /// </summary>
        public static bool UnitSystemIsWithAwg()
        {
            return CurrentSystem == UnitEnum.US;
        }

        private static UnitSystem Current
        {
            get { return current ?? Systems.First(); }
        }
    }
}
