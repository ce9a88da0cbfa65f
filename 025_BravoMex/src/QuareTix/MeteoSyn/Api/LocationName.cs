using System;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// A location of the climate data folder, known by its id and name.
    /// </summary>
    public class LocationName
    {
        public Guid ID { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
