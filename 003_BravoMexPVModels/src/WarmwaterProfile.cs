using System.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Warm water draw profile of a thermal system: the factors over the year and the week, and
    /// the hourly factors of each weekday. A new profile (a new project's, until its thermal page
    /// puts one in) weighs every month, day and hour alike.
    /// </summary>
    public class WarmwaterProfile
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public double[] Year { get; set; } = Enumerable.Repeat(1.0, 12).ToArray();

        public double[] Week { get; set; } = Enumerable.Repeat(1.0, 7).ToArray();

        public double[] Monday { get; set; } = Enumerable.Repeat(1.0, 24).ToArray();

        public double[] Tuesday { get; set; } = Enumerable.Repeat(1.0, 24).ToArray();

        public double[] Wednesday { get; set; } = Enumerable.Repeat(1.0, 24).ToArray();

        public double[] Thursday { get; set; } = Enumerable.Repeat(1.0, 24).ToArray();

        public double[] Friday { get; set; } = Enumerable.Repeat(1.0, 24).ToArray();

        public double[] Saturday { get; set; } = Enumerable.Repeat(1.0, 24).ToArray();

        public double[] Sunday { get; set; } = Enumerable.Repeat(1.0, 24).ToArray();
    }
}
