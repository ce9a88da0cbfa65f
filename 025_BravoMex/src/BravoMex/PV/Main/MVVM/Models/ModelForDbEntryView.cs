using FluentValidation;

namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents a model for displaying a database entry view.
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model.</typeparam>
    /// <typeparam name="TDbEntry">The type of the database entry.</typeparam>
    public class ModelForDbEntryView<TViewModel, TDbEntry> where TViewModel : BravoMex.PV.Models.ViewModels.DbEntryViewModel<TDbEntry> where TDbEntry : BravoMex.PV.Models.DbEntry, new()
    {
        /// <summary>
        /// This holder matches DbEntryViewModelForView but also carries a FluentValidation
        /// validator for the same view model type.
        /// </summary>
        private readonly TViewModel _viewModel;
        /// <summary>
        /// The validator is stored without a null check, so consumers must handle a missing
        /// validator themselves.
        /// </summary>
        private readonly IValidator<TViewModel> _validator;
        private readonly PageStatus _status;
        private readonly ProgramManagement.Interfaces.IDbUsers _dbUsers;
        private readonly int _saveAsVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModelForDbEntryView{TViewModel, TDbEntry}"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="saveAsVersion">The save as version.</param>
        /// <param name="validator">The validator.</param>
        /// <param name="pageStatus">The page status.</param>
        /// <param name="dbUsers">The database users.</param>
        public ModelForDbEntryView(TViewModel viewModel, int saveAsVersion, IValidator<TViewModel> validator, PageStatus pageStatus, ProgramManagement.Interfaces.IDbUsers dbUsers)
        {
            // Every field is set once here and is exposed only through getters, so the view model,
            // validator, status and users cannot be swapped after construction.
            _viewModel = viewModel;
            _validator = validator;
            _status = pageStatus;
            _dbUsers = dbUsers;
            _saveAsVersion = saveAsVersion;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public TViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        /// <summary>
        /// Gets the validator.
        /// </summary>
        public IValidator<TViewModel> Validator
        {
            get
            {
                return _validator;
            }
        }

        /// <summary>
        /// Gets the page status.
        /// </summary>
        public PageStatus Status
        {
            get
            {
                return _status;
            }
        }

        /// <summary>
        /// Gets the database users.
        /// </summary>
        public ProgramManagement.Interfaces.IDbUsers DbUsers
        {
            get
            {
                return _dbUsers;
            }
        }

        /// <summary>
        /// Gets the save as version.
        /// </summary>
        public int SaveAsVersion
        {
            get
            {
                return _saveAsVersion;
            }
        }
    }
}
