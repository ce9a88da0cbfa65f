/*
 * Derives the warm water demand of each step from the simulation time alone, keeping no state
 * between steps. Each call takes the day of the year, the hour, the weekday and the month from
 * SimulationTime. It then narrows the yearly demand to the month, the day, the hour and finally
 * the step. The year is always 365 days long and restarts every 365 days. The weekday is counted
 * from the day of the year, so day 0 uses ProfileMonday.
 */
using System;
using System.Linq;

namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// Produces the warm water energy demand per step (Ws) from the yearly demand, split by the
    /// monthly shares (ProfileYear, 12 values), the weekday shares (ProfileWeek, 7 values, Monday
    /// first) and the hourly shares of each weekday (24 values each). The simulation starts on a
    /// Monday, the 1st of January.
    /// </summary>
    public class WarmWaterProfileGenerator : Component
    {
        /// <summary>
        /// Non-leap month lengths. They are used both to find the month and to spread the monthly
        /// energy over its days.
        /// </summary>
        private static readonly int[] DaysInMonth = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        public SumPort OutWarmWaterEnergyDemand;

        public Parameter<double> YearlyEnergyDemand;
        public ParameterArray<double> ProfileYear;
        public ParameterArray<double> ProfileWeek;
        public ParameterArray<double> ProfileMonday;
        public ParameterArray<double> ProfileTuesday;
        public ParameterArray<double> ProfileWednesday;
        public ParameterArray<double> ProfileThursday;
        public ParameterArray<double> ProfileFriday;
        public ParameterArray<double> ProfileSaturday;
        public ParameterArray<double> ProfileSunday;

        public WarmWaterProfileGenerator(string name, SimulationInfo info) : base(name, info)
        {
            OutWarmWaterEnergyDemand = new SumPort(this, "Q_WarmWater_Demand", info, Contexts.Energy, PortClassification.Output);

            YearlyEnergyDemand = new Parameter<double>(this, nameof(YearlyEnergyDemand), Contexts.Energy, 0);
            ProfileYear = new ParameterArray<double>(this, nameof(ProfileYear), Contexts.Unspecific);
            ProfileWeek = new ParameterArray<double>(this, nameof(ProfileWeek), Contexts.Unspecific);
            ProfileMonday = new ParameterArray<double>(this, nameof(ProfileMonday), Contexts.Unspecific);
            ProfileTuesday = new ParameterArray<double>(this, nameof(ProfileTuesday), Contexts.Unspecific);
            ProfileWednesday = new ParameterArray<double>(this, nameof(ProfileWednesday), Contexts.Unspecific);
            ProfileThursday = new ParameterArray<double>(this, nameof(ProfileThursday), Contexts.Unspecific);
            ProfileFriday = new ParameterArray<double>(this, nameof(ProfileFriday), Contexts.Unspecific);
            ProfileSaturday = new ParameterArray<double>(this, nameof(ProfileSaturday), Contexts.Unspecific);
            ProfileSunday = new ParameterArray<double>(this, nameof(ProfileSunday), Contexts.Unspecific);
        }

        public override SimulationStatus SimulateTimeStep(ref double? requestedStepSize, ref double? requestedNextStepSize)
        {
            // Day 0 to 364, wrapping every 365 days. A time of 400 days gives day 35.
            int dayOfYear = (int)(info.SimulationTime / 86400) % 365;
            int hour = (int)(info.SimulationTime % 86400 / 3600);
            // The weekday restarts from ProfileMonday at every 365-day wrap.
            int weekday = dayOfYear % 7;

            int month = 0;
            // Subtracts month lengths until the rest fits. Day 45 leaves 14 after January, and 14
            // is less than 28, so month 1 (February) is chosen.
            for (int d = dayOfYear; d >= DaysInMonth[month]; month++)
                d -= DaysInMonth[month];

            double[] day = new[] { ProfileMonday, ProfileTuesday, ProfileWednesday, ProfileThursday, ProfileFriday, ProfileSaturday, ProfileSunday }[weekday].Value;

            // Monthly energy spread over the days with the weekday weights (mean weight 1/7).
            double monthEnergy = YearlyEnergyDemand.Value * Share(ProfileYear.Value, month);
            // Dividing the month by its days and multiplying by 7 times the weekday share gives
            // the plain daily mean when all weekday shares are 1/7. Days with a larger share get
            // more energy.
            double dayEnergy = monthEnergy / DaysInMonth[month] * 7 * Share(ProfileWeek.Value, weekday);
            // Hourly energy times the step's fraction of an hour. With a 900 s step, each of the
            // four steps in an hour gets a quarter of that hour's energy.
            OutWarmWaterEnergyDemand.NewValue = dayEnergy * Share(day, hour) * info.StepSize / 3600;

            return SimulationStatus.Success;
        }

        /// <summary>
        /// Normalises by the sum, so the profiles may be given in any unit. An all-zero or empty
        /// profile gives a share of 0 and therefore no demand. The index must lie within the array:
        /// 12 entries for months, 7 for weekdays, 24 for hours.
        /// </summary>
        private static double Share(double[] values, int index)
        {
            double sum = values.Sum();
            return sum > 0 ? values[index] / sum : 0;
        }
    }
}
