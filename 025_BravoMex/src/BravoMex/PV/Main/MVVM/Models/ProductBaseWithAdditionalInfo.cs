using System;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.Models
{
	/// <summary>
	/// A product plus per-project display state. None of these extra flags is stored on
	/// ProductsBase itself.
	/// </summary>
	public class ProductBaseWithAdditionalInfo : ProductsBase
	{	        
        /// <summary>
        /// If true, the user has this DbEntry type in its selection in the options dialog.
        /// </summary>
        public bool IsInSelection { get; set; }
        /// <summary>The selection check box of the list: the same value as IsInSelection.</summary>
        public bool IsSelected { get => IsInSelection; set => IsInSelection = value; }
        /// <summary>A project entry that no plant of the project uses.</summary>
        public bool IsUnused { get; set; }
        /// <summary>Kept number of the entry in the project; 0 for an entry no plant uses.</summary>
        public int OrdinalBackup { get; set; }
        public string ProductName => Name;
        /// <summary>The name of the product's company, empty when it has none.</summary>
        public string ChipName => Company?.Name ?? string.Empty;
        public DateTime? Date => PublishedAt;
        public string ImplementedDataBaseEntryId => ImplementedProduct?.GetUniqueId();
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
        /// Combines Id and Version in the format "Id r. Version" for display.
        /// </summary>
        public string IdAndVersion
        {
            get
            {
                // For example, Id 42 and Version 3 give "42 r. 3".
                return string.Format(@"{0} r. {1}", Id, Version);
            }
        }
        /// <summary>
        /// In some cases the DBentry does not contain the actual PV-module/inverter/tracker but some identifier only.
        /// If the ProductBase is an identifier only, it sets this property accordingly.
        /// </summary>
        public ProductsBase ImplementedProduct { get; set; }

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

        /// <summary>
        /// Used for log and debug text, built from the type name, the name and IdAndVersion.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name + @" entry '" + Name + @"' (" + IdAndVersion;
        }

	}
}
