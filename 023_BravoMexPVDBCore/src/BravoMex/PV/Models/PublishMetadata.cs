using System;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// One publication of the product database: when it was published and the database version
    /// it carries.
    /// </summary>
    public class PublishMetadata
    {
        public DateTime PublishDate { get; set; }

        public int MajorVersion { get; set; }

        public int MinorVersion { get; set; }
    }
}
