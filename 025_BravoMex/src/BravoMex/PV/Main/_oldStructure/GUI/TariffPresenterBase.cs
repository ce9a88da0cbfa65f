/*
 * Backs the tariff edit dialogs: it feeds a view model and a country list to an IDbTarifEditView,
 * builds the window title, and handles the view's OK event. Call Initialize first. It wires the OK
 * handler and, in edit mode, takes a JSON snapshot of the view model that the OK handler later
 * compares against. On OK, the view model is validated and checked for changes. It is then mapped
 * to a ProductionTariff, NetMeteringTariff or DemandTariff. That tariff is saved through
 * CreateAndDeleteDbEntryService, and the result is reported back through the OnOkClickPayload
 * flags.
 */
namespace BravoMex.PV.Main._oldStructure.GUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using QuareTix.PV.Contracts;
    using FluentValidation;
    using Main.Controller;
    using static Main.Controller.Database;
    using Main.ProjectManagement.Economy;
    using Main.ProjectManagement.Services;
    using MVVM.Models;
    using Infrastructure.Resources.Properties;
    using Models;
    using Models.OldModels;
    using Tariff = BravoMex.PV.Models.Tariff;
    using TariffConcept = BravoMex.PV.Models.TariffConcept;
    using TariffRangeValue = BravoMex.PV.Models.TariffRangeValue;
    using Country = BravoMex.PV.Models.Country;
    using ProjectModel.Extensions;
    using Infrastructure.Messenger;
    using Infrastructure.Messenger.Messages;
    using Newtonsoft.Json;

    /// <summary>
    /// this is a viewer agnostic base class for the tariff presenters (net metering, offgrid, production). Naming and functionality of properties and
    /// methods matches the View MVMM interfaces. View creation needs to be done inside the child classes
    /// </summary>
    public class TariffPresenterBase<TViewModel> where TViewModel: ITariffViewModel
    {
        /// <summary>
        /// Shared with the view and with subclasses. The OK handler reads the user's edits from
        /// this same instance.
        /// </summary>
        protected TViewModel ViewModel;
        /// <summary>
        /// JSON snapshot of the view model, taken only in edit mode. It stays null in other modes,
        /// so the unchanged-check runs only in edit mode.
        /// </summary>
        private string oldJsonString;
        private IDbTarifEditView<TViewModel> _view;

        protected IDbTarifEditView<TViewModel> View
        {
            get { return this._view; }
            set { this._view = value; }
        }

        public TariffPresenterBase(IDbTarifEditView<TViewModel> view, TViewModel viewModel)
        {
            this.View = view;
            this.ViewModel = viewModel;
        }

        /// <summary>
        /// Subclasses must call this after construction. Without it the view has no data, no title
        /// and no OK handler.
        /// </summary>
        protected void Initialize()
        {
            Dictionary<Guid, string> countries;
            // A read-only view only needs the tariff's own country, so the full country list is
            // not loaded.
            if (this.View.ViewStatus == PageStatus.ReadOnly)
            {
                Country country = Controller.GetCountry(this.ViewModel.CountryId);
                countries = new Dictionary<Guid, string>() { { country.Id, country.GetCountryName() } };
            }
            else
            {
                countries = this.GetAllCountries();
            }
            this.View.ViewModel = this.ViewModel;
            this.View.CountryDict = countries;
            this.View.OnOkClick += this.OnViewOkClick;
            // The snapshot is taken after the view has initialized. Any value the view sets while
            // initializing counts as the baseline, not as a user edit.
            this.View.Initialize(this.GenerateTitle());
            if(this.View.ViewStatus == PageStatus.Edit)
            {
                this.oldJsonString = JsonConvert.SerializeObject(this.ViewModel);
            }            
        }

        /// <summary>
        /// Picks the title by the view model's runtime type. For demand tariffs, IsNetMetering
        /// chooses between the net-metering and the demand title. Any other type gets an empty
        /// title.
        /// </summary>
        private string GenerateTitle()
        {
            // An empty DbUserId marks the record as a system dataset.
            string userDatasetString = this.GetUserDatasetString(string.IsNullOrEmpty(this.ViewModel.DbUserId), this.View.ViewStatus == PageStatus.ReadOnly);
            if (this.ViewModel is ProductionTariffViewModel)
            {
                return Resources.RS_Einspeisetarif + userDatasetString;
            }
            else if (this.ViewModel is DbDemandTarifEditViewModel demandTariffViewModel)
            {
                if (demandTariffViewModel.IsNetMetering)
                    return Resources.RS_NetMeteringTariff + userDatasetString;
                return Resources.RS_Bezugstarif + userDatasetString;
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string when neither flag is set. When both are set it returns " (" +
        /// RS_Schreibgeschuetzt + ", " + RS_SystemDatensatz + ")", with the read-only text always
        /// first.
        /// </summary>
        private string GetUserDatasetString(bool isSystemDataset, bool isReadyOnly)
        {
            List<string> userDataInfo = new List<string>();
            if (isReadyOnly)
                userDataInfo.Add(Resources.RS_Schreibgeschuetzt);
            if (isSystemDataset)
                userDataInfo.Add(Resources.RS_SystemDatensatz);
            if (userDataInfo.Any())
            {
                StringBuilder userDataInfoString = new StringBuilder();
                userDataInfoString.Append(" (");
                userDataInfoString.Append(userDataInfo.Aggregate((i, j) => i + ", " + j));
                userDataInfoString.Append(")");
                return userDataInfoString.ToString();
            }
            return "";
        }

        /// <summary>
        /// Fails on an empty ID, Version or SaveAsVersion. It also fails on a Name shorter than 3
        /// characters or one containing "c:" in any letter case. For example, "C:tariff" fails the
        /// custom rule.
        /// </summary>
        private class TariffViewmodelVaildator : AbstractValidator<TViewModel>
        {
            public TariffViewmodelVaildator()
            {
                this.RuleFor(x => x.ID).NotEmpty();
                this.RuleFor(x => x.Version).NotEmpty();
                this.RuleFor(x => x.SaveAsVersion).NotEmpty();
                _ = this.RuleFor(x => x.Name).NotEmpty().MinimumLength(3).Must(x => this.CheckNotAllowedFilenameCharacters(x)).WithName(Resources.RS_Muster_Name).WithMessage(Resources.RS_Error_InvalidFilename);
            }
            private bool CheckNotAllowedFilenameCharacters(string x)
            {
                // Null or empty names pass this check, because NotEmpty on the same rule already
                // reports them.
                if (string.IsNullOrEmpty(x)) return true;
                bool containsIllegalFilenameCharacter = x.ToLower().Contains("c:");
                return !containsIllegalFilenameCharacter;
            }
        }

        /// <summary>
        /// Read-only views close without saving. A validation failure keeps the window open, sets
        /// ValidationFailed and hands the error messages to the view. An edit with an identical
        /// JSON snapshot closes without saving. Otherwise UpdatedAt is stamped, Version takes
        /// SaveAsVersion, and the matching tariff type is saved.
        /// </summary>
        private void OnViewOkClick(object sender, OnOkClickPayload e)
        {
            if (this.View.ViewStatus == PageStatus.ReadOnly)
            {
                e.CloseWindow = true;
                e.Saved = false;
                return;
            }
            TariffViewmodelVaildator validator = new TariffViewmodelVaildator();
            FluentValidation.Results.ValidationResult result = validator.Validate(this.ViewModel);
            if (!result.IsValid)
            {
                e.ValidationFailed = true;
                e.ValidationErrorTexts = result.Errors.Select(msg => msg.ErrorMessage).ToList();
                e.Saved = false;
                return;
            }

            if (this.View.ViewStatus == PageStatus.Edit)
            {
                // nothing changed in edit page, so just close window
                string newJsonString = JsonConvert.SerializeObject(this.ViewModel);
                if (newJsonString == this.oldJsonString)
                {
                    e.CloseWindow = true;
                    e.Saved = false;
                    return;
                }
            }

            // The validator also checks SaveAsVersion, so an empty version is not written here.
            this.ViewModel.Version = this.ViewModel.SaveAsVersion;

            if (this.ViewModel is ProductionTariffViewModel productionTariff)
            {
                productionTariff.UpdatedAt = DateTime.Now;
                var tariff = this.MapViewModelToTariff<ProductionTariff>();
                // Only in edit mode does every concept get the new Version copied into
                // TariffVersion, so the concepts match the version being saved.
                if (this.View.ViewStatus == PageStatus.Edit)
                {
                    tariff.TariffConcepts.ForEach(c => c.TariffVersion = this.ViewModel.Version);
                }
                this.saveTariff(tariff, e);
            }
            else if (this.ViewModel is DbDemandTarifEditViewModel demandTariff)
            {
                demandTariff.UpdatedAt = DateTime.Now;
                if (demandTariff.IsNetMetering)
                {
                    var tariff = this.MapViewModelToTariff<NetMeteringTariff>();
                    this.saveTariff(tariff, e);
                }
                else
                {
                    var tariff = this.MapViewModelToTariff<DemandTariff>();
                    this.saveTariff(tariff, e);
                }
            }
        }
        /// <summary>
        /// Maps through TariffMapper. For production tariffs it then replaces the ids of every
        /// concept and range value and relinks each range value to its concept's new id.
        /// </summary>
        private ATariff MapViewModelToTariff<ATariff>() where ATariff : Tariff, new()
        {
            // new ids for all elements (new entry in db)
            ATariff tariff = TariffMapper.MapOldViewModelToTariff<ATariff>(this.ViewModel);
            if (tariff is ProductionTariff productionTariff)
            {
                foreach (TariffConcept concept in productionTariff.TariffConcepts)
                {
                    concept.Id = Guid.NewGuid();
                    foreach (TariffRangeValue rangeValue in concept.TariffRangeValues)
                    {
                        rangeValue.Id = Guid.NewGuid();
                        rangeValue.TariffConceptId = concept.Id;
                    }
                }
            }
            return tariff;
        }

        /// <summary>
        /// Listens for DbEntrySavedMessage&lt;T&gt; only while Save runs. The window closes and
        /// Saved is reported only if a message arrives for an entry whose Id equals the view
        /// model's ID. A message sent after Unregister is not seen, so in that case saved stays
        /// false and the window stays open.
        /// </summary>
        private void saveTariff<T>(T dbTariff, OnOkClickPayload e) where T: Tariff, new()
        {
            bool saved = false;
            void HandleDbEntrySavedMessage(DbEntrySavedMessage<T> message)
            {
                if(message.DbEntry.Id == this.ViewModel.ID)
                {
                    saved = true;
                }
            }
            CreateAndDeleteDbEntryService saveService = new CreateAndDeleteDbEntryService(Controller);
            MessengerService.ApplicationMessenger.Register<DbEntrySavedMessage<T>>(this, HandleDbEntrySavedMessage);
            saveService.Save(dbTariff, View.Handle);
            // Unregistering right after Save keeps this presenter from reacting to saves made
            // elsewhere, and avoids handlers piling up on repeated OK clicks.
            MessengerService.ApplicationMessenger.Unregister(this);
            e.CloseWindow = saved;
            e.Saved = saved;
        }

        /// <summary>
        /// Dictionary.Add throws if two countries share an Id.
        /// </summary>
        private Dictionary<Guid, string> GetAllCountries()
        {
            Dictionary<Guid, string> countries = new Dictionary<Guid, string>();
            List<Country> countryModels = Controller.GetCountries();

            foreach (Country country in countryModels)
            {
                countries.Add(country.Id, country.GetCountryName());
            }

            // The dictionary is rebuilt from the sorted sequence, so its entries are inserted in
            // ascending country-name order for the view.
            countries = countries.OrderBy(c => c.Value).ToDictionary(e => e.Key, e => e.Value);
            return countries;
        }
    }
}
