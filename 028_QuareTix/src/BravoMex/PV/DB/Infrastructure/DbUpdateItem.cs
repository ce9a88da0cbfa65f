/*
 * Plain data holder with two Guid ids, two names, a product type id, an update timestamp and a
 * flag that starts false.
 */
using System;

namespace BravoMex.PV.DB.Infrastructure
{
    internal class DbUpdateItem
    {
        public Guid ProductTypeId { get; set; }
        public string Name { get; set; }
        public Guid Id { get; set; }
        public Guid Id2 { get; set; }
        public string Name2 { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool IsUserDefined { get; set; } = false;
    }
}
