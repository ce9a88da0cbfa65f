/*
 * Backs the window shown after the online database was updated, with the update date as its model.
 * Init fetches the changelog entries for that date and counts them per entry type into
 * DbEntriesCount, keyed by the plural type name. ShowChangelog closes this window and opens the
 * full changelog window as a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class OnlineDatabaseUpdatedViewModel : AlsavexViewModelBaseWithModel<DateTime>
    {
        #region members

        /// <summary>
        /// Maps each plural entry type name to the number of changed entries of that type.
        /// </summary>
        private Dictionary<string, int> _dbEntriesCount;

        #endregion

        #region constructor

        public OnlineDatabaseUpdatedViewModel() : base(PublicViewId.OnlineDatabaseUpdatedWindow)
        {
            if (IsInDesignMode)
            {
                return;
            }

            Init();
        }

        #endregion

        #region properties

        public Dictionary<string, int> DbEntriesCount
        {
            get => _dbEntriesCount;
            set => Set(ref _dbEntriesCount, value);
        }

        public string ImageSource => ProgramManagement.ProgramManagement.Paths.ImageLeftWelcomePagePath;

        /// <summary>
        /// The model date as short date text in the current culture.
        /// </summary>
        public string UpdateDate => Model.ToShortDateString();

        #endregion

        #region commands

        public ICommand ShowChangelogClickCommand => new RelayCommand(ShowChangelog);

        #endregion

        private void ShowChangelog()
        {
            // This window is closed before the changelog dialog is requested and shown.
            Window.Close();

            var view = MessengerInstance.SendAndGetResponse(
                new GetViewFromViewProviderMessage(PublicViewId.DatabaseChangelogWindow, Window.Handle));

            view.ShowDialog();
        }

        private void Init()
        {
            DbEntriesCount = new Dictionary<string, int>();
            List<ChangelogEntry> dbChangeLogEntries = Controller.Database.Controller.GetChangelogEntries(Model);

            // Groups by entry type and orders by the enum value, so the dictionary is filled in
            // type order. For example, three battery entries and one inverter entry give two keys,
            // with counts 3 and 1.
            var dbGroups = dbChangeLogEntries.GroupBy(x => x.DbEntryTypeEnum).OrderBy(x => x.Key);

            foreach (var dbGroup in dbGroups)
            {
                var dbEntriesCount = dbGroup.Count();
                var dbEntryTypeName = DbEntryTypeHelper.GetNamePlural(dbGroup.Key);

                DbEntriesCount.Add(dbEntryTypeName, dbEntriesCount);
            }
        }
    }
}
