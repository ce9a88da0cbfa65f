/*
 * Holds the state of a tariff list view: the commands it can invoke, filter and search settings,
 * the current country and tariff selection, and a DataTable of tariffs whose per-row columns are
 * named by the constants below. Every member is a plain field or auto-property, so nothing here
 * keeps the values consistent with each other.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Windows.Input;

namespace QuareTix.PV.Contracts
{
    public class TariffListViewModel
    {
        /// <summary>
        /// Names of the columns of TariffsDataTable that the list view reads per row. The read-only
        /// rows are the ones the presenter's IsEditableByUser column marks: tariffs known only
        /// from the project, which the database cannot edit.
        /// </summary>
        public const string IdKey = "Id";
        public const string VersionKey = "Version";
        public const string IsFavoriteKey = "IsFavorite";
        /// <summary>
        /// Lookups through this key read the column named IsEditableByUser, so the constant's name
        /// and the column name differ.
        /// </summary>
        public const string IsReadOnlyKey = "IsEditableByUser";

        public ICommand NewItemCommand { get; set; }
        public ICommand CopyItemCommand { get; set; }
        public ICommand DeleteItemCommand { get; set; }
        public ICommand EditItemCommand { get; set; }
        public ICommand AddTariffToFavoritesCommand { get; set; }
        public ICommand RemoveTariffFromFavoritesCommand { get; set; }
        public ICommand AddCountryToFavoritesCommand { get; set; }
        public ICommand RemoveCountryFromFavoritesCommand { get; set; }
        public ICommand Ok { get; set; }
        public ICommand SelectCountryChangedCommand { get; set; }
        public ICommand SelectedTariffChangedCommand { get; set; }
        public ICommand SearchChangedCommand { get; set; }
        public ICommand OnlyUserCreatedTariffsChangedCommand { get; set; }
        public ICommand NotAvailableTariffsTooChangedCommand { get; set; }
        public ICommand ShowAllVersionsChangedCommand { get; set; }
        public ICommand SaveGuiConfigCommand { get; set; }

        /// <summary>
        /// Plain flags set from outside; nothing here recomputes them when SelectedTariffId
        /// changes.
        /// </summary>
        public bool SelectedTariffIsFavorite { get; set; }
        public bool SelectedTariffCanBeEditedAndDeleted { get; set; }

        public string FormCaption { get; set; }

        public DataTable TariffsDataTable { get; set; }
        public bool OnlyUserDefinedDataSets { get; set; }
        public bool WithNotAvailableDatSets { get; set; }
        public bool ShowAllVersionsOfTariffs { get; set; }
        public string SearchText { get; set; }
        public Guid SelectedCountryId { get; set; }
        public Guid SelectedTariffId { get; set; }
        public int SelectedTariffVersion { get; set; }        

        public List<CountryViewModel> Countries { get; set; }

        public string MeteoCountryCode { get; set; }

        public Dictionary<Guid, string> VisibleColumnsDict { get; set; }
        public Dictionary<Guid, string> AllVisibleColumnsDict { get; set; }

        /// <summary>
        /// Only the two column dictionaries are created here; TariffsDataTable, Countries and every
        /// command stay null until assigned.
        /// </summary>
        public TariffListViewModel()
        {
            VisibleColumnsDict = new Dictionary<Guid, string>();
            AllVisibleColumnsDict = new Dictionary<Guid, string>();
        }
    }
}
