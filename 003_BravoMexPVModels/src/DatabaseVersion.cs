/*
 * A database version record; Version builds a new System.Version from MajorVersion and
 * MinorVersion on each read.
 */
using System;

namespace BravoMex.PV.Models
{
    public class DatabaseVersion
    {
        public int MajorVersion { get; set; }

        public int MinorVersion { get; set; }

        public DateTime VersionChangedAt { get; set; }
                
        public string Comment { get; set; }

        public Version Version => new Version(MajorVersion, MinorVersion);
    }
}
