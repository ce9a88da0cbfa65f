/*
 * Identifies a software instance by its Guid, name and version.
 */
using System;

namespace MelsaTo.Models
{
    public class SystemInstance : IIdentified
    {
        public Guid Id { get; set; }
        public string SoftwareName { get; set; }

        public string SoftwareVersion { get; set; }
    }
}
