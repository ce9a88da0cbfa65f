using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace QuareTix.PV.Contracts
{
    /// <summary>
    /// Quick pick of country and weather-data location; the selected ids can also come from outside
    /// the dropdowns.
    /// </summary>
    public class MeteoFastSelectionViewModel
    {
        public ICommand OnCountryChanged { get; set; }
        public ICommand OnLocationChanged { get; set; }
        public ICommand OnShowExtendedSelection { get; set; }
        public ICommand OnSaveSelection { get; set; }
        public ICommand OnRefreshView { get; set; }

        /// <summary>
        /// Country dropdown control
        /// </summary>
        public Dictionary<Guid, String> Countries;
        public String SelectedCountryName { get; set; }
        /// <summary>
        /// Location dropdown control
        /// </summary>
        public Dictionary<Guid, String> Locations;
        public String SelectedLoactionName { get; set; }

        /// <summary>
        /// Selected Country Id (it could be from the dropdown, selected last item in the extended selection dialog, etc.)
        /// </summary>
        public Guid SelectedCountryId { get; set; }

        /// <summary>
        /// Selected Location Id (it could be from the dropdown, selected last item in the extended selection dialog, etc.)
        /// </summary>
        public Guid SelectedLoactionId { get; set; }

        /// <summary>
        /// The dropdown maps are public fields, not properties, and are created empty here so that
        /// the lists can be filled without a null check.
        /// </summary>
        public MeteoFastSelectionViewModel()
        {
            Countries = new Dictionary<Guid, String>();
            Locations = new Dictionary<Guid, String>();
        }
    }
}
