using System;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Provides the viewmodel implementation of the <see cref="PublicViewId"/> View <see cref="Views.DuplicateEntryView"/>.
    /// Has the <see cref="Models.DuplicateEntryModel"/> as <see cref="AlsavexViewModelBaseWithModel{TModel}.Model"/>.
    /// </summary>
    public class DuplicateEntryViewModel : AlsavexViewModelBaseWithModel<DuplicateEntryModel>
    {
        /// <summary>
        /// Both services are created per dialog, and only through the constructor.
        /// </summary>
        private readonly CreateAndDeleteDbEntryService _createAndDeleteDbEntryService;
        private readonly OpenDbEntryViewService _openDbEntryViewService;

        /// <summary>
        /// Creates a new <see cref="DuplicateEntryViewModel"/>.
        /// </summary>
        public DuplicateEntryViewModel() : base( PublicViewId.DuplicateDbEntryWindow )
        {
            _openDbEntryViewService = new OpenDbEntryViewService();
            _createAndDeleteDbEntryService = new CreateAndDeleteDbEntryService( Controller.Database.Controller );
        }

        /// <summary>
        /// Gets the <see cref="DbEntry"/> that is already written inside the database.
        /// </summary>
        public DbEntry DatabaseEntryInDatabase => Model.DbEntryInDatabase;

        /// <summary>
        /// Gets the <see cref="DbEntry"/> that is to be saved into the database and is not already inside yet.
        /// </summary>
        public DbEntry DatabaseEntryToSave => Model.DbEntryToSave;

        /// <summary>
        /// Gets or sets the <see cref="ICommand"/> to be executed when a <see cref="DbEntry"/> is to be viewed in a new editing window.
        /// </summary>
        public ICommand ShowDbEntryCommand => new RelayCommand<DbEntry>( ShowDbEntry );

        /// <summary>
        /// Gets or sets the <see cref="ICommand"/> to be executed when the <see cref="DbEntry"/> should be saved into the database
        /// with an incremented version.
        /// </summary>
        public ICommand IncrementVersionAndSaveCommand => new RelayCommand( IncrementVersionAndSave );

        private void IncrementVersionAndSave()
        {
            // The version is raised before the save, on the same instance as Model.DbEntryToSave.
            // If the save then fails, the entry keeps the higher number.
            DatabaseEntryToSave.Version++;
            // Save needs the concrete type as T, because of the new() constraint, so each
            // supported type is matched explicitly. A new DbEntry subtype has to be added here, or
            // it throws.
            switch( DatabaseEntryToSave )
            {
                case Company x:
                    Save<Company>( x );
                    break;

                case Tariff x:
                {
                    // Tariff concepts carry their own copy of the version number and must match
                    // the incremented tariff version before the save. For example, version 3
                    // becomes 4 on the tariff and on every concept.
                    x.TariffConcepts.ForEach( concept => concept.TariffVersion = Model.DbEntryToSave.Version );

                    switch( x )
                    {
                        case DemandTariff y:
                            Save<DemandTariff>( y );
                            break;

                        case ProductionTariff y:
                            Save<ProductionTariff>( y );
                            break;

                        case NetMeteringTariff y:
                            Save<NetMeteringTariff>( y );
                            break;

                        default:
                            throw new ArgumentOutOfRangeException( $"This tariff ({x.GetType()}) is not supported!" );
                    }

                    break;
                }

                // ProductsBase is matched after Tariff and Company. A type deriving from more than
                // one of these would take the first matching case.
                case ProductsBase x:
                {
                    switch( x )
                    {
                        case ProductsBattery y:
                            Save<ProductsBattery>( y );
                            break;

                        case ProductsBatteryInverterOffgrid y:
                            Save<ProductsBatteryInverterOffgrid>( y );
                            break;

                        case ProductsBatterySystemOngrid y:
                            Save<ProductsBatterySystemOngrid>( y );
                            break;

                        case ProductsCarAndStation y:
                            Save<ProductsCarAndStation>( y );
                            break;

                        case ProductsPVInverter y:
                            Save<ProductsPVInverter>( y );
                            break;

                        case ProductsPVModule y:
                            Save<ProductsPVModule>( y );
                            break;

                        case ProductsPowerOptimizer y:
                            Save<ProductsPowerOptimizer>( y );
                            break;

                        case ProductsGenerator y:
                            Save<ProductsGenerator>( y );
                            break;

                        default:
                            throw new ArgumentOutOfRangeException( $"This product ({x.GetType()}) is not supported! Please write a ticket!" );
                    }

                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException( $"This DbEntry (type '{DatabaseEntryToSave.GetType()}') is not supported!" );
            }
        }

        private void Save<T>( T entryToSave ) where T : DbEntry, new()
        {
            // The window handle is passed so the service can parent any dialog it shows. The
            // window closes right after, whether or not the save changed anything, unless Save
            // throws.
            _createAndDeleteDbEntryService.Save( entryToSave, Window.Handle );

            Window.Close();
        }

        private void ShowDbEntry( DbEntry entry )
        {
            // Each entry is opened read-only, so this dialog only lets the user compare the two
            // entries and never edits them.
            _openDbEntryViewService.OpenDbEntryViewReadOnly( entry, Window.Handle );
        }
    }
}
