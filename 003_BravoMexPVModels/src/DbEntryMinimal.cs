/*
 * Carries only an entry's id, name, integer version and user id string.
 */
using System;

namespace BravoMex.PV.Models
{
    public class DbEntryMinimal
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int Version { get; set; }
        public string DbUserId { get; set; }
    }
}
