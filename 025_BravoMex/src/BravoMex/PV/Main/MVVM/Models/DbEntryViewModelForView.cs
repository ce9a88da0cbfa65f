namespace BravoMex.PV.Main.MVVM.Models
{
    /// <summary>
    /// Represents a view model for a database entry.
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model.</typeparam>
    /// <typeparam name="TDbEntry">The type of the database entry.</typeparam>
    public class DbEntryViewModelForView<TViewModel, TDbEntry> where TViewModel : BravoMex.PV.Models.ViewModels.DbEntryViewModel<TDbEntry> where TDbEntry : BravoMex.PV.Models.DbEntry, new()
    {
        /// <summary>
        /// All four values are readonly and are set only by the constructor, so the holder cannot
        /// change after it is built.
        /// </summary>
        private readonly TViewModel _viewModel;
        private readonly PageStatus _status;
        private readonly ProgramManagement.Interfaces.IDbUsers _dbUsers;
        /// <summary>
        /// The save-as version is passed straight through; no range is enforced on it here.
        /// </summary>
        private readonly int _saveAsVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="DbEntryViewModelForView{TViewModel, TDbEntry}"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="saveAsVersion">The save as version.</param>
        /// <param name="pageStatus">The page status.</param>
        /// <param name="dbUsers">The database users.</param>
        public DbEntryViewModelForView(TViewModel viewModel, int saveAsVersion, PageStatus pageStatus, ProgramManagement.Interfaces.IDbUsers dbUsers)
        {
            // The assignment order does not follow the parameter order, but each field is set
            // exactly once, so the order has no effect.
            _viewModel = viewModel;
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
