/*
 * Holds a named, timestamped set of security devices tied to one location; the constructor makes
 * SecurityDevices an empty list so callers can add at once.
 */
using System;
using System.Collections.Generic;

namespace BravoMex.PV.Models
{
    public class SecurityDeviceTemplate
    {
        public SecurityDeviceTemplate()
        {
            SecurityDevices = new List<SecurityDevice>();
        }

        public Guid Id { get; set; }

        public DateTime LastUpdatedAt { get; set; }

        public string Name { get; set; }

        public SecurityDeviceTemplateLocation Location { get; set; }

        public List<SecurityDevice> SecurityDevices { get; set; }
    }
}
