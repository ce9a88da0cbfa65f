/*
 * Plain data holder for one country: its Caption, Id, Iso3 value and favorite flag.
 */
using System;

namespace QuareTix.PV.Contracts
{
    public class CountryViewModel
    {
        public String Caption { get; set; }
        public Guid Id { get; set; }
        public Boolean IsFavorite { get; set; }
        public String Iso3 { get; set; }
    }
}
