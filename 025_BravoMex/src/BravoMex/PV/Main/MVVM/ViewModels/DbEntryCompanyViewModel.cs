/*
 * Edits a company database entry, mirroring its short name, description, website and publish date
 * in bindable properties whose setters write into Model.DbEntry before updating their backing
 * fields. The constructor initializes the entry, loads the settings for the Companies view and
 * copies the entry into the properties under the loading flag. A command hands the website address
 * to the operating system to open, and the pre-save hook adds no step.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// ViewModel used as BindingObject for "Edit company" view
    /// </summary>
    public class DbEntryCompanyViewModel : DbEntryDbEntryMinimalViewModel<Company>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbEntryCompanyViewModel() : base(new Infrastructure.Messenger.Tokens.HandshakeToken())
        {
            ProductInitializerHelpers.InitializeCompany(Model.DbEntry);
            
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.Companies];
            // The entry is passed in as an argument, but InitAllProperties reads it both through
            // that argument and through Model.DbEntry, which are the same object at this call.
            InitAllProperties(Model.DbEntry);
        }


        private string shortName;
        public string ShortName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => shortName;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.ShortName = value;
                Set(ref shortName, value);
            }
        }

        private string description;
        public string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => description;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Description = value;
                Set(ref description, value);
            }
        }

        private string website;
        public string Website
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => website;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Website = value;
                Set(ref website, value);
            }
        }

        private DateTime publishedAt;
        public DateTime PublishedAt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => publishedAt;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.PublishedAt = value;
                Set(ref publishedAt, value);
            }
        }



        /// <summary>
        /// Read-only inverse of ViewIsEnabled, for bindings that need the negated state.
        /// </summary>
        public bool ViewIsDisabled => !ViewIsEnabled;



        // Commands
        #region Commands

        /// <summary>
        /// Gets the <see cref="ICommand"/> that will open the website url
        /// </summary>
        public ICommand OpenWebsiteCommand => new RelayCommand<string>(o => OpenWebsite(o));
        /// <summary>
        /// Opens the website url
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenWebsite(string url)
        {
            // Any exception from starting the process is caught and dropped, so a missing or
            // unopenable address leaves the view as it was with no message.
            try
            {
                // The url alone is the file name of the new ProcessStartInfo, so what opens it is
                // left to the operating system.
                Process.Start(new ProcessStartInfo(url));
            }
            catch (Exception) { }
        }
        #endregion Commands




        /// <summary>
        /// Inits all properties with the values from DbEntry
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitAllProperties(Company o)
        {
            IsLoading = true;

            ShortName = Model.DbEntry.ShortName;
            Description = Model.DbEntry.Description;
            Website = Model.DbEntry.Website;
            // A company without a publish date gets the current local time; for example, a null
            // PublishedAt on load becomes DateTime.Now, and because this goes through the setter
            // the entry itself then holds that time too.
            PublishedAt = o.PublishedAt ?? DateTime.Now;

            IsLoading = false;
        }



        /// <summary>
        /// Called before the DbEntry will be saved
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void PreSaveEntry() { }
    }
}
