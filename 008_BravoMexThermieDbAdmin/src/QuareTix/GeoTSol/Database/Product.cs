using System;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>
    /// One product of the database (collector, storage tank, boiler, ...), as export and import
    /// carry it; Data holds its parameters as the program stores them.
    /// </summary>
    public class Product
    {
        public Guid Id { get; set; }

        public int ProductType { get; set; }

        public string Manufacturer { get; set; }

        public string Name { get; set; }

        public bool UserDefined { get; set; }

        public string Data { get; set; }

        public DateTime? Modified { get; set; }
    }
}
