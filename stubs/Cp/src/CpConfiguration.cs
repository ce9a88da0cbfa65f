// Stand-in for the licence component Cp (QuareTix.Lm): the configuration its callers set.
using System.Drawing;
using System.Globalization;

namespace QuareTix.Lm
{
    public class CpConfiguration
    {
        public CpConfiguration(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public CultureInfo Culture { get; set; }
        public string ProgramName { get; set; }
        public Icon Icon { get; set; }
        public string WebshopLink { get; set; }
        public Image Logo { get; set; }
        public string RegistrationServer { get; set; }
    }
}
