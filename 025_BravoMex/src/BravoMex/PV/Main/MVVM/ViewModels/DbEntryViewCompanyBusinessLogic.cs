/*
 * Specializes the generic database-entry view logic for company entries. The constructor passes
 * the company window id to the base, then, outside the designer, loads the company view settings
 * from the program's ini GUI properties. It adds a read-only inverse of ViewIsEnabled and a
 * command that hands a website string to the operating system shell.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewCompanyBusinessLogic : DbEntryViewDbEntryBusinessLogic<CompanyViewModel<Company>, Company>
    {
        public DbEntryViewCompanyBusinessLogic() : base(PublicViewId.DbEntryViewCompanyWindow)
        {
            // At design time the constructor returns before touching the ini settings.
            if (IsInDesignMode)
            {
                return;
            }
            this.IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.Company];
        }

        /// <summary> Inverts <see cref="ViewIsEnabled"/> </summary>
        public bool ViewIsDisabled
        {
            get { return !this.ViewIsEnabled; }
        }

        public ICommand OpenWebsiteCommand
        {
            // Each read builds a new RelayCommand, and the bound string is passed unchanged to
            // OpenWebsite.
            get { return new RelayCommand<string>(websiteUrl => this.OpenWebsite(websiteUrl), false); }
        }

        private void OpenWebsite(string websiteUrl)
        {
            // Any exception thrown by Process.Start is caught and ignored, so the command never
            // reports an error to the user.
            try
            {
                Process.Start(new ProcessStartInfo(websiteUrl));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Company entries need no adjustment before saving, so the base save proceeds unchanged.
        /// </summary>
        protected override void PreSaveEntry() { }
    }
}
