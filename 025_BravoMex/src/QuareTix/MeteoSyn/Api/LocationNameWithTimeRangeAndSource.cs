using System.Linq;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// A location name as listed for a country: with the period of its data and their source,
    /// e.g. "Berlin (1995 - 2012, DWD)".
    /// </summary>
    public class LocationNameWithTimeRangeAndSource : LocationName
    {
        public string TimeRange { get; set; }

        public string Source { get; set; }

        public override string ToString()
        {
            string details = string.Join(", ", new[] { TimeRange, Source }.Where(s => !string.IsNullOrEmpty(s)));
            return details.Length == 0 ? Name : Name + " (" + details + ")";
        }
    }
}
