/*
 * Simple settings holder with IsOn, IsDynamisch, Name and two double limits; the constructor
 * matches C# defaults except that Name becomes an empty string instead of null.
 */
namespace BravoMex.PV.Models
{
    public class UeberschussverbrauchModel
    {
        public bool IsOn { get; set; }
        public bool IsDynamisch { get; set; }
        public string Name { get; set; }
        public double MinimaleLeistung { get; set; }
        public double MaximaleLeistung { get; set; }

        public UeberschussverbrauchModel()
        {
            Name = "";
            MinimaleLeistung = 0;
            MaximaleLeistung = 0;
            IsDynamisch = false;
            IsOn = false;
        }
    }
}
