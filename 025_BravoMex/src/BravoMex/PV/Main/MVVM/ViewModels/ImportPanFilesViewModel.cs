/*
 * Lets a user import PV module data from PAN files into the database, one row per file. When the
 * window is shown, Init parses the file names held by the Model into PanFile objects, matches each
 * file's manufacturer against database companies, builds a row with candidate companies, maps the
 * file onto a new module record and validates it. Each row's import command shows a review
 * warning, opens the entry editor in create mode and sets the row's status from the editor's
 * result. The constructor subscribes to online-status changes and the window's Closed event
 * removes that subscription.
 */
using QuareTix.PV.Main.ProgramConfiguration;
using FluentValidation.Results;
using FuzzySharp;
using FuzzySharp.Extractor;
using GalaSoft.MvvmLight.Command;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Main.HelpController;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Main._oldStructure.GUI;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.ProjectModel.Enums;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using static BravoMex.PV.Main.Controller.Database;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
	public class ImportPanFilesViewModel : AlsavexViewModelBaseWithModel<ImportPanFilesModel>
	{
		#region Constructors

		/// <summary>
		/// In design mode the constructor stops at once, so no subscriptions, services or
		/// collections are set up there.
		/// </summary>
		public ImportPanFilesViewModel() : base( PublicViewId.ImportPanFilesWindow )
		{
            if ( IsInDesignMode )
                return;

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.ImportPanView;

            Controller.Database.Status.OnlineDatabaseAvailableChanged += OnOnlineStatusChanged;
			// The handler ignores the bool and reads the current status itself, so this call only
			// fills the status text and flag before the first real change.
			OnOnlineStatusChanged( this, true );

			// Init is deferred to the Shown event, so the Model's file names and user ids are read
			// only once the window is displayed.
			Window.Shown += OnFormShown;
            Window.Closed += OnWindowClosed;

            ValidationErrors = new List<string>();
            _helpController = new HelpController.HelpController();
            _getDbEntriesService = new GetDbEntriesService();
            _validatorHelper = new ValidatorHelper();
            _openDbEntryViewService = new OpenDbEntryViewService();
            PanFileItemControlEntries = new ObservableCollection<PanFileItemControlEntry>();
        }

        /// <summary>
        /// The wait cursor covers Init, which parses every file and queries the database for
        /// companies and products.
        /// </summary>
        private void OnFormShown( object a, EventArgs b )
		{
            var cursor = new CursorHelper();

            cursor.SetCursorWaiting();
            Init();
            cursor.SetCursorDefault();
		}

		#endregion

		#region Properties


		public string OnlineStatusText
		{
			get => _onlineStatusText;
			set => Set( ref _onlineStatusText, value );
		}

		public bool IsNotOnline
		{
			get => _isNotOnline;
			set => Set( ref _isNotOnline, value );
		}

		/// <summary>
		/// Each read of these command properties builds a new RelayCommand.
		/// </summary>
		public ICommand ShowHelp => new RelayCommand( ShowHelpAction );
		public ICommand CloseButtonClickCommand => new RelayCommand( OnCloseButtonClickedCommand );
		public ICommand ImportEntryClickCommand => new RelayCommand<PanFileItemControlEntry>( OnImportEntryClickCommandAction );
		public ObservableCollection<DbUserIdEntry> DbUserIdEntries { get => _dbUserIdEntries; set => Set( ref _dbUserIdEntries, value ); }

		public List<PanFile> PanFiles { get => _panFiles; set => _panFiles = value; }

		public List<ProbableManufacturersForPanfiles> PossibleCompanies => _possibleCompanies;

		public ObservableCollection<PanFileItemControlEntry> PanFileItemControlEntries { get => _panFileItemControlEntries; set => Set( ref _panFileItemControlEntries, value ); }

		public DbEntry DbEntry
        {
			get => _dbEntry;
            set
            {
				_dbEntry = value;
				RaisePropertyChanged( nameof( DbEntry ) );
            }
        }

		public IEnumerable<string> ValidationErrors
		{
			get => _validationErrors;
			set
			{
				_validationErrors = value;
				RaisePropertyChanged( nameof( ValidationErrors ) );
			}

		}

		public DbUserIdEntry SelectedDbUserIdEntry { get => _selectedDbUserIdEntry; set => Set( ref _selectedDbUserIdEntry, value ); }



		#endregion

		#region Methods


		private void ShowHelpAction()
		{
			_helpController.ShowHelp( HelpIDs.Databases_ImportPanFiles );
		}

		/// <summary>
		/// The first user-id entry becomes the selection, and its id is stamped on every module
		/// built below; the user may change the selection later, and the import action reads it
		/// again.
		/// </summary>
		private void Init()
		{
			DbUserIdEntries = new ObservableCollection<DbUserIdEntry>( Model.DbUserIdEntries.ToList() );

            SelectedDbUserIdEntry = DbUserIdEntries.FirstOrDefault();

			PanFiles = ParseFileNames( Model.FileNames );

			var probableManufacturersForPanFiles = GetProbableManufacturer( PanFiles );

			// Candidate lists are matched to files by the Guid that GetProbableManufacturer wrote
			// onto each file. A file with a null manufacturer or model gets a Guid but no list, so
			// it falls back to the single example company.
			foreach ( var panFile in PanFiles )
			{
				var possibleCompanies = probableManufacturersForPanFiles.FirstOrDefault( x => x.Id == panFile.IdPossibleManufacturers )?.Manufacturers;

				if ( possibleCompanies == null || possibleCompanies.Count == 0 )
				{
					possibleCompanies = new List<DbEntryMinimal>
					{
						Controller.Database.Controller.GetDbEntryInLatestVersion<Company>( DefaultGuids.CompanyExample )
					};
				}

				// The default company is the first candidate: the substring match, or the best
				// fuzzy score when no substring match was found.
				var panFileItemControl = new PanFileItemControlEntry
				{
					PanFile = panFile,
					SelectedCompany = possibleCompanies.First(),
					PossibleManufacturers = possibleCompanies
				};

				PanFileItemControlEntries.Add( panFileItemControl );
			}

			if ( PanFiles != null )
			{
				foreach ( var panFileItemControlEntry in PanFileItemControlEntries )
				{
					// Each row gets a new module filled from its PAN file; the help link is
					// appended to the description, and the module is marked available before
					// validation.
					panFileItemControlEntry.PVModule = new ProductsPVModule();
					panFileItemControlEntry.PVModule.MapPanFileToPvModule( panFileItemControlEntry.PanFile );
					panFileItemControlEntry.PVModule.Description += new HelpController.HelpController().GetHelpUri( HelpIDs.Databases_ImportPanFiles );
					panFileItemControlEntry.PVModule.IsAvailable = true;
					panFileItemControlEntry.PVModule.DbUserId = SelectedDbUserIdEntry.Id;

					ValidateEntry( panFileItemControlEntry );
				}
			}


		}

		/// <summary>
		/// Produces one PanFile per name, in the same order as the input array.
		/// </summary>
		private List<PanFile> ParseFileNames( string[] args )
        {
			var returnList = new List<PanFile>();

            foreach ( var fileName in args )
            {
				returnList.Add( PanFile.ParseFromFile( fileName ) );
            }

			return returnList;
		}

		/// <summary>
		/// Gathers the ids of all user-id entries, fetches once the companies that have PV modules
		/// under those ids, and returns one record per file that has both a manufacturer and a
		/// model.
		/// </summary>
		private List<ProbableManufacturersForPanfiles> GetProbableManufacturer( List<PanFile> panFiles )
		{
			var dbUserIds = new List<string>();

			foreach ( var dbUserIdEntry in DbUserIdEntries )
			{
				dbUserIds.Add( dbUserIdEntry.Id );
			}

			var listOfPossibleCompanies = Controller.Database.Controller.GetCompaniesInLatestVersionMinimal<ProductsPVModule>( dbUserIds );
			var returnList = new List<ProbableManufacturersForPanfiles>();

			foreach ( var panFile in panFiles )
			{
				// A fresh Guid is written onto every file, including skipped ones, and serves as
				// the lookup key in Init.
				var idForList = Guid.NewGuid();
				panFile.IdPossibleManufacturers = idForList;

				if ( panFile.Manufacturer == null || panFile.Model == null )
                {
					continue;
                }

				// Case-insensitive substring test: the company name must contain the file's
				// manufacturer. For example, "acme" matches "Acme Solar Ltd", and the first
				// matching company in list order wins.
				var foundManufacturer = listOfPossibleCompanies.Find( val => val.Name.ToLower().Contains( panFile.Manufacturer.ToLower() ) );
				var manufacturers = new List<DbEntryMinimal>();

				if ( foundManufacturer != null )
				{
					manufacturers.Add( foundManufacturer );

					// With a company found, its products are searched the same way for the model
					// name; this only sets IsInDbAlready, and that company is the sole candidate.
					var listOfModules = Controller.Database.Controller.GetProductsOfCompanyInLatestVersionMinimal<ProductsPVModule>( foundManufacturer.Id, dbUserIds );
					var foundModel = listOfModules.Find( val => val.Name.ToLower().Contains( panFile.Model.ToLower() ) );

					panFile.IsInDbAlready = ( foundModel != null );

					returnList.Add( new ProbableManufacturersForPanfiles( idForList, manufacturers ) );
				}
				else
				{
                    // FuzzySharp ranks every company name by similarity to the manufacturer;
                    // cutoff 0 keeps all names, so the list holds every company, best score first.
                    var possibleManufacturer = Process.ExtractSorted( panFile.Manufacturer, listOfPossibleCompanies.Select( _ => _.Name ).ToList(), cutoff: 0 );

                    panFile.IsInDbAlready = false;

                    foreach ( ExtractedResult<string> pack in possibleManufacturer )
                    {
                        // Each ranked name is mapped back to the first company with that exact
                        // name, so duplicate names give the same entry more than once.
                        manufacturers.Add( listOfPossibleCompanies.FirstOrDefault( x => x.Name == pack.Value ) );
                    }

                    returnList.Add( new ProbableManufacturersForPanfiles( idForList, manufacturers ) );
                }

			}

			return returnList;
		}

		/// <summary>
		/// Sets Status to Importable when the module passes validation; otherwise to NotValid,
		/// keeping the error messages on the row.
		/// </summary>
		private void ValidateEntry( PanFileItemControlEntry item )
		{
			var validationResult = _validatorHelper.ValidateDbEntry<ProductsPVModule>( item.PVModule );

			if( validationResult.IsValid )
            {
				item.Status = ImportStatus.Importable;
				return;
            }
			item.Status = ImportStatus.NotValid;
			item.ValidationErrors = validationResult.Errors.Select( x => x.ErrorMessage );
		}

		/// <summary>
		/// Applies the row's chosen company and the currently selected user id to the module, warns
		/// about parameters that need review, then opens the editor for the module.
		/// </summary>
		private void OnImportEntryClickCommandAction( PanFileItemControlEntry entry )
		{
			var dbEntry = entry.PVModule;
			dbEntry.CompanyId = entry.SelectedCompany.Id;
			dbEntry.DbUserId = SelectedDbUserIdEntry.Id;

            var helpUri = new HelpController.HelpController().GetHelpUri( HelpIDs.Databases_ImportPanFiles );

            var message = new StringBuilder();
            const string mark = "-";

            // The header and the bypass-diode, loss-voltage, cell-string and efficiency lines
            // always appear; the other lines appear only when their condition holds.
            message.Append( Resources.RS_BitteUmUeberpruefungFolgenderParameterDieNichtAusPandateiStammen ).Append( ":" ).AppendLine().AppendLine();
			// The cell count is listed only for half-cell modules.
			if ( dbEntry.IsHalfCellModule )
			{
                message.Append( mark ).Append( Resources.RS_AnzahlZellen ).AppendLine();
			}
            message.Append( mark ).Append( Resources.RS_AnzahlBypassdioden ).AppendLine();
            message.Append( mark ).Append( Resources.RS_VerlustspannungProBypassdiode ).AppendLine();
            message.Append( mark ).Append( Resources.RS_ZellstraengeSenkrechtZurKurzenSeite ).AppendLine();
			// The Uoc coefficient is listed with its value when it is above -20, for example -15.
			if ( dbEntry.VoltageCoefficient > -20 )
			{
				message.Append( mark ).Append( Resources.RS_Temperaturkoeffizient_Uoc ).Append( " (" ).Append( Resources.RS_Wert ).Append( " " ).Append( dbEntry.VoltageCoefficient ).Append( " %/C)%/C" ).AppendLine();
			}
			// A Pmpp coefficient of exactly 0 is listed.
			if ( dbEntry.OutputpowerCoefficient == 0 )
			{
                message.Append( mark ).Append( Resources.RS_Temperaturkoeffizient_Pmpp ).Append(" (").Append( Resources.RS_Wert ).Append( " " ).Append( dbEntry.OutputpowerCoefficient ).Append( " %/C)" ).AppendLine();
			}
			// A frame width outside 1 to 40 mm is listed with its value, for example 45 mm; both 1
			// and 40 pass.
			if ( dbEntry.WidthOfFrame < 1 || dbEntry.WidthOfFrame > 40 )
			{
                message.Append( mark ).Append( Resources.RS_Rahmenbreite ).Append( " (" ).Append( Resources.RS_Wert ).Append( " " ).Append( dbEntry.WidthOfFrame ).Append( " mm)" ).AppendLine();
			}
			if ( dbEntry.Weight == 0 )
			{
                message.Append(mark).Append( Resources.RS_Gewicht ).Append(" (").Append( Resources.RS_Wert ).Append( " ").Append( dbEntry.Weight ).Append( " kg)").AppendLine();
			}
            message.Append( mark ).Append( Resources.RS_AusLeistungUndMaßenDesModulsResultierenderWirkungsgrad).AppendLine().AppendLine();
            message.Append( Resources.RS_WeitereInformationenErhaltenSieInDerPVSOLHilfe );

            var messageWithTops = message.ToString();

			// The modal box blocks until closed, so the editor opens only after the warning is
			// dismissed; its hyperlink points to the same help page.
			AlsavexMessageBoxWithHyperLink.Show( messageWithTops,
				Resources.RS_Warnung + " " + Resources.RS_ImportierePanDateien, MessageBoxButton.OK, MessageBoxImage.Exclamation, new MessageBoxHyperLink(
					Resources.RS_Hilfe + " " + Resources.RS_ImportierePanDateien, helpUri ) );

            // The editor opens in Create mode, owned by this window's handle.
            var result = _openDbEntryViewService.OpenDbEntryView( dbEntry, PageStatus.Create, Window.Handle );
            // The row is located again by module id, and the first item of the editor's result
            // decides between Imported and Importable.
            var itemInUi = PanFileItemControlEntries.First( x => x.PVModule.Id.Equals( dbEntry.Id ) );
            itemInUi.Status = result.Item1 ? ImportStatus.Imported : ImportStatus.Importable;
        }

		/// <summary>
		/// Every online-status change refreshes both bound values from the current status.
		/// </summary>
		private void OnOnlineStatusChanged( object sender, bool e )
        {
			SetOnlineValues();
        }

        /// <summary>
        /// Removes the handler added in the constructor.
        /// </summary>
        private void OnWindowClosed( object sender, EventArgs e )
        {
			Controller.Database.Status.OnlineDatabaseAvailableChanged -= OnOnlineStatusChanged;
        }

        /// <summary>
        /// IsNotOnline and OnlineStatusText are always set together from one status read.
        /// </summary>
        private void SetOnlineValues()
        {
            var innerIsOnline = DatabaseStatusController.IsAccessingOnlineDatabase;
			IsNotOnline = !innerIsOnline;
			OnlineStatusText = innerIsOnline ? Resources.RS_Online : Resources.RS_Offline;
        }

        private void OnCloseButtonClickedCommand()
        {
            Window.Close();
        }

        #endregion

		#region Sub-Classes

		/// <summary>
		/// Row states shown in the list; Init sets Importable or NotValid, and the import action
		/// sets Imported or Importable.
		/// </summary>
		public enum ImportStatus
		{
			None,
			Imported,
			ImportFailed,
			NotValid,
			Importable,
		}



		/// <summary>
		/// Binding item for one PAN file row. Only Status raises PropertyChanged, so later changes
		/// to the other properties are not pushed to a bound view.
		/// </summary>
		public class PanFileItemControlEntry : System.ComponentModel.INotifyPropertyChanged
        {
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            protected virtual void OnPropertyChanged( [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null )
            {
                PropertyChanged?.Invoke( this, new System.ComponentModel.PropertyChangedEventArgs( propertyName ) );
            }

            private ImportStatus _status;
            private List<DbEntryMinimal> _possibleManufacturers;
            private DbEntryMinimal _selectedCompany;
            private PanFile _panFile;
            private ProductsPVModule _pVModule;
            private IEnumerable<string> _validationErrors;

			public List<DbEntryMinimal> PossibleManufacturers { get => _possibleManufacturers; set => _possibleManufacturers = value; }
			public DbEntryMinimal SelectedCompany { get => _selectedCompany; set => _selectedCompany = value; }
			public PanFile PanFile { get => _panFile; set => _panFile = value; }
			public ProductsPVModule PVModule { get => _pVModule; set => _pVModule = value; }
            public ImportStatus Status { get => _status; set { _status = value; OnPropertyChanged(nameof(Status)); } }
            public IEnumerable<string> ValidationErrors { get => _validationErrors; set => _validationErrors = value; }
        }

		/// <summary>
		/// Pairs the Guid written onto a PanFile with that file's candidate companies; Init finds
		/// the pair by that Guid.
		/// </summary>
		public class ProbableManufacturersForPanfiles
		{
            private Guid _id;
            private List<DbEntryMinimal> _manufacturers;

            public ProbableManufacturersForPanfiles( Guid id, List<DbEntryMinimal> manufacturers = null )
			{
                Id = id;
				Manufacturers = manufacturers;
            }
            public Guid Id { get => _id; set => _id = value; }
			public List<DbEntryMinimal> Manufacturers { get => _manufacturers; set => _manufacturers = value; }
        }



		#endregion

		#region Fields

		private IEnumerable<string> _validationErrors;

        /// <summary>
        /// The services are created in the constructor and kept for the lifetime of the view model.
        /// </summary>
        private readonly ValidatorHelper _validatorHelper;
        private readonly HelpController.HelpController _helpController;
        private readonly OpenDbEntryViewService _openDbEntryViewService;

        private bool _isNotOnline;
		private string _onlineStatusText;
		private List<PanFile> _panFiles;
		private readonly List<ProbableManufacturersForPanfiles> _possibleCompanies;
		private DbUserIdEntry _selectedDbUserIdEntry;
		private DbEntry _dbEntry;
		private ObservableCollection<PanFileItemControlEntry> _panFileItemControlEntries;
		private ObservableCollection<DbUserIdEntry> _dbUserIdEntries;
        private readonly GetDbEntriesService _getDbEntriesService;

        #endregion
    }
}
