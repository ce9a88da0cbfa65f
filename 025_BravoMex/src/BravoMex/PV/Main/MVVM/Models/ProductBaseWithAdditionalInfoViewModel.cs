using BravoMex.PV.Models;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Same extra display state as ProductBaseWithAdditionalInfo, but it wraps a view model of
    /// TDbEntry. Keep the two property sets in step when adding flags.
    /// </summary>
    public class ProductBaseWithAdditionalInfoViewModel<TDbEntry> : ProductBaseViewModel<TDbEntry> where TDbEntry : ProductsBase, new()
    {
        #region ViewModel properties

        /// <summary>
        /// If true, the user has this DbEntry type in its selection in the options dialog.
        /// </summary>
        public bool IsInSelection { get; set; }
        /// <summary>The selection check box column binds this name: the same value as IsInSelection.</summary>
        public bool IsSelected { get => IsInSelection; set => IsInSelection = value; }
        /// <summary>
        /// If false, this DBentry is displayed in the list, but it is not suitable for the project.
        /// Example: A library CEC inverter if the project is in Europe (uses .INI inverters).
        /// If IsSuitable == true, the model is simulatable.
        /// </summary>
        public bool IsSuitable { get; set; }
        /// <summary>
        /// For a non-suitable DBentry, this contains information why it is unsuitable for this system configuration. Otherwise ""
        /// </summary>
        public string IsSuitableTooltip { get; set; }
        /// <summary>
        /// If true, the ProductBase is marked as a user favorite and is available in a special filter option of the library lists.
        /// </summary>
        public bool IsFavorite { get; set; }
        /// <summary>
        /// If true, the product is not refelcted in the Settings.sdf database but directly in the .pvprj file
        /// as a ProductBase subclass on DesignVariant.Components, so it can be accessed when editing online.
        /// </summary>
        public bool IsInProjectFileOnly { get; set; }
        /// <summary>
        /// In some cases the DBentry does not contain the actual PV-module/inverter/tracker but some identifier only.
        /// If the ProductBase is an identifier only, it sets this property accordingly.
        /// </summary>
        public ProductBaseViewModel<TDbEntry> ImplementedProduct { get; set; }

        /// <summary>
        /// Holds the calculated efficiency of a PvModel.
        /// Will not be used with inverters or tracking systems.
        /// </summary>
        public double Eta { get; set; }
        /// <summary>
        /// Holds the total number of trackers in a trackermount system.
        /// Will not be used with inverters, mounting systems or tracking systems.
        /// </summary>
        public double TotalNoOfTrackers { get; set; }

        #endregion
    }
}
