namespace BravoMex.PV.Models
{
    /// <summary>
    /// Warm water draw profile of a thermal system: the factors over the year and the week, and
    /// the hourly factors of each weekday.
    /// </summary>
    public class WarmwaterProfile
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public double[] Year { get; set; }

        public double[] Week { get; set; }

        public double[] Monday { get; set; }

        public double[] Tuesday { get; set; }

        public double[] Wednesday { get; set; }

        public double[] Thursday { get; set; }

        public double[] Friday { get; set; }

        public double[] Saturday { get; set; }

        public double[] Sunday { get; set; }
    }
}
