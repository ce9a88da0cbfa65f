using System;
using System.Linq;
using BravoMex.PV.Main.ProgramManagement;
using System.Runtime.CompilerServices;
using BravoMex.PV.Models;
namespace QuareTix.PV.Main.Simulation
{
    /// <summary>
    /// Class to get the inverter (wirings) for the simulation!
    /// Taken from the 3D model or from the inverter model
    /// </summary>
    public class VerschaltungsGetter
    {
        /// <summary>
        /// Property to get the max number of inverter for the results
        /// </summary>
        public static int MaxNumberOfInverterForResults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The fallback limit of 20 applies whenever reading the ini setting throws. The
                // exception is only written to the console.
                int maxNbr = 20;
                try
                {
                    maxNbr = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfInvertersForResults;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
                return maxNbr;
            }
        }
        /// <summary>
        /// Gets the verschaltung for the simulation
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WRVerschaltungen GetVerschaltung()
        {
            if (!IsModelClassVerschaltung())
            {
                // The 3D shading model supplies the wiring only when it carries direct shading
                // values.
                return ProjectController.ProjectModel.Visual3DModel.Data.Visual3DShadingModel.GetPvSystems();
            }
            else
            {
                return ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen;
            }
        }

        /// <summary>
        /// Gets the verschaltung for the economy
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WRVerschaltungen GetVerschaltung(bool withoutShadows)
        {
            // With withoutShadows true, the inverter model's wiring is always used, even when 3D
            // shading values exist.
            return !withoutShadows ? GetVerschaltung() : ProjectController.ProjectModel.AllInverterModel.Data.Verschaltungen;
        }

        /// <summary>
        /// Gets whether the wiring of the inverter model should be used instead of the 3D model
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsModelClassVerschaltung()
        {
            // This is false only when the project has 3D and the 3D model holds direct shading
            // values. Any other combination uses the inverter model's wiring. It is the same rule
            // as the ProjectModel overload, applied to the current project.
            return ProjectController.ProjectModel.SystemTypeInfo.Has3D && ProjectController.ProjectModel.Visual3DModel.Data.HasDirectShadingValues ? false : true;
        }

        /// <summary>
        /// Gets the verschaltung for the simulation
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WRVerschaltungen GetVerschaltung(ProjectModel model)
        {
            if (!IsModelClassVerschaltung(model))
            {
                return model.Visual3DModel.Data.Visual3DShadingModel.GetPvSystems();
            }
            else
            {
                return model.AllInverterModel.Data.Verschaltungen;
            }
        }

        /// <summary>
        /// Gets the verschaltung for the economy
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WRVerschaltungen GetVerschaltung(ProjectModel model, bool withoutShadows)
        {
            // With withoutShadow true, the shading-based 3D wiring is skipped, as in the
            // parameterless overload.
            return !withoutShadows ? GetVerschaltung(model) : model.AllInverterModel.Data.Verschaltungen;
        }

        /// <summary>
        /// Gets whether the wiring of the inverter model should be used instead of the 3D model
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsModelClassVerschaltung(ProjectModel model)
        {
            return model.SystemTypeInfo.Has3D && model.Visual3DModel.Data.HasDirectShadingValues ? false : true;
        }

        /// <summary>
        /// Checks if there are more inverters than the maximum for the results
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MoreThanMaxWR()
        {
            // This uses the shadow-aware wiring and the limit from the ini setting.
            return MoreThanMaxWR(false);
        }

        /// <summary>
        /// Checks if there are more than max inverters
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MoreThanMaxWR(ProjectModel model, int max, bool withoutShadow)
        {
            WRVerschaltungen verschaltung = GetVerschaltung(model, withoutShadow);
            int counter = 0;
            // Every inverter in every wiring unit is counted. An empty collection gives 0, which
            // never exceeds a non-negative limit.
            foreach (WRVerschaltung verschaltungUnit in verschaltung)
            {
                foreach (WrModel inv in verschaltungUnit)
                {
                    counter++;
                }
            }

            // The comparison is strict, so reaching the limit is allowed. For example, 20
            // inverters with max 20 returns false, and 21 returns true.
            return counter > max;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MoreThanMaxWR(ProjectModel model, bool withoutShadow)
        {
            WRVerschaltungen verschaltung = GetVerschaltung(model, withoutShadow);
            int counter = 0;
            foreach (WRVerschaltung verschaltungUnit in verschaltung)
            {
                foreach (WrModel inv in verschaltungUnit)
                {
                    counter++;
                }
            }
            // The limit is read again on each call, and falls back to 20 if the setting cannot be
            // read.
            return counter > MaxNumberOfInverterForResults;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MoreThanMaxWR(bool withoutShadow)
        {
            WRVerschaltungen verschaltung = GetVerschaltung(withoutShadow);
            int counter = 0;
            foreach (WRVerschaltung verschaltungUnit in verschaltung)
            {
                foreach (WrModel inv in verschaltungUnit)
                {
                    counter++;
                }
            }

            return counter > MaxNumberOfInverterForResults;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool MoreThanMaxWR(int max, bool withoutShadow)
        {
            WRVerschaltungen verschaltung = GetVerschaltung(withoutShadow);
            int counter = 0;
            foreach (WRVerschaltung verschaltungUnit in verschaltung)
            {
                foreach (WrModel inv in verschaltungUnit)
                {
                    counter++;
                }
            }

            return counter > max;
        }
    }
}
