/*
 * Wraps creating and deleting database entries with user dialogs and application-wide messages.
 * Save hands the entry to the controller and, on success, broadcasts a saved message. On failure
 * it maps the exception type to a resource text shown in an error box, or, for a duplicate whose
 * stored counterpart can be loaded, opens a dialog built from both entries. Delete first refuses
 * entries found among those used by the project, then asks for confirmation before deleting and
 * broadcasting a deleted message. Neither method rethrows, so callers learn the outcome only from
 * Save's return value or from the messages.
 */
using QuareTix.Common.Forms.Helper;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;
using DatabaseAccessFlags = BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;

namespace BravoMex.PV.Main.ProjectManagement.Services
{
    internal class CreateAndDeleteDbEntryService
    {
        #region Private Felder

        /// <summary>
        /// Performs the actual create, lookup and delete calls; it is supplied by the caller, and
        /// this service holds the same instance.
        /// </summary>
        private readonly DatabaseController _databaseController;

        private readonly IAlsavexLogger _logger;

        #endregion Private Felder

        #region Öffentliche Konstruktoren

        public CreateAndDeleteDbEntryService(DatabaseController databaseController)
        {
            _databaseController = databaseController;
            _logger = AlsavexLoggingConfiguration.GetLogger<CreateAndDeleteDbEntryService>();
        }

        #endregion Öffentliche Konstruktoren

        /// <summary>
        /// Den DbEntry speichern.
        /// </summary>
        /// <typeparam name="T">DbEntry-Typ.</typeparam>
        /// <param name="dbEntry">DbEntry.</param>
        /// <param name="childViewOwnerHandle">The dialog's owner window handle.</param>
        /// <returns>True wenn geklappt hat, sonst false.</returns>
        public bool Save<T>(T dbEntry, IntPtr childViewOwnerHandle) where T : DbEntry, new()
        {
            try
            {
                // If Create throws, nothing is broadcast and control goes straight to the catch
                // block, so listeners only hear about entries that were stored.
                _databaseController.Create(dbEntry);

                var savedMessage = new DbEntrySavedMessage<T>(dbEntry);
                // The message is typed by T and carries the entry that was just created.
                MessengerService.ApplicationMessenger.Send(savedMessage);

                return true;
            }
            catch (Exception ex)
            {
                // An empty message marks that no known exception type matched; the check near the
                // end then falls back to the generic failure text.
                string message = string.Empty;

                if (ex is DatabaseDuplicateEntryException)
                {
                    _logger.Error("ex is DatabaseDuplicateEntryException", ex);

                    // For a duplicate, the entry already stored under the same Id and Version is
                    // loaded with all sub-entries so it can be placed next to the new one in the
                    // dialog.
                    T db = _databaseController.GetDbEntry<T>(dbEntry.Id, dbEntry.Version, DatabaseAccessFlags.IncludeFlags.SubEntriesAll);
                    // If nothing can be loaded, the user only gets a text naming the version, and
                    // execution continues through the remaining type checks below.
                    if (db == null)
                    {
                        _logger.Error("db == null; Warum kann es dass es noch nicht existiert obwohl schon eine doppelte Entry existiert");

                        message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden + Environment.NewLine
                            + string.Format(Resources.RS_DerDatensatzInVersion_ExistiertBereits, dbEntry.Version);
                    }
                    else
                    {
                        var duplicateEntryModel = new DuplicateEntryModel(dbEntry, db);
                        // The view provider builds the duplicate dialog for the given owner
                        // handle. ShowDialog blocks until it closes, and Save then returns false
                        // without showing the error box.
                        var view = MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage<DuplicateEntryModel>(PublicViewId.DuplicateDbEntryWindow, duplicateEntryModel, childViewOwnerHandle));
                        view.ShowDialog();

                        return false;
                    }
                }

                // These are separate ifs, not else-ifs, so if an exception matched more than one
                // of them, the last matching assignment would decide the text.
                if (ex is DatabaseMissingFeatureException)
                {
                    _logger.Error("ex is DatabaseMissingFeatureException", ex);

                    message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden + Environment.NewLine
                    + Resources.RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar;
                }

                if (ex is DatabaseInvalidDatabaseEntry)
                {
                    _logger.Error("ex is DatabaseInvalidDatabaseEntry", ex);

                    message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden + Environment.NewLine
                    + Resources.RS_DerDatensatzIstUngueltig;
                }

                if (ex is DatabaseUnauthorizedAccessException)
                {
                    _logger.Error("ex is DatabaseUnauthorizedAccessException", ex);

                    message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden + Environment.NewLine
                    + Resources.RS_DieBenutzerIDIstUngueltig;
                }

                // The second line of text depends on T: ProductsPVModule and
                // ProductsBatterySystemOngrid each get their own resource text, and every other
                // type keeps the company text set first.
                if (ex is DatabaseSubModelIsMissingException)
                {
                    _logger.Error("ex is DatabaseSubModelIsMissingException", ex);
                    string companyMessage = Resources.RS_DasVerwendeteUnternehmenExistiertNichtInDerDatenbank;

                    Type t = typeof(T);
                    if (t == typeof(ProductsPVModule))
                    {
                        companyMessage = Resources.RS_DasVerwendeteUnternehmenOderDerLeistungsoptimiererExistierenNichtInDerDatenbank;
                    }

                    if (t == typeof(ProductsBatterySystemOngrid))
                    {
                        companyMessage = Resources.RS_DasVerwendeteUnternehmenOderDieBatterieExistierenNichtInDerDatenbank;
                    }
                    
                    message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden + Environment.NewLine
                    + companyMessage;
                }

                // Any exception not matched above is logged here and shown with the generic
                // failure line alone.
                if (string.IsNullOrEmpty(message))
                {
                    _logger.Error("string.IsNullOrEmpty(message)", ex);
                    message = Resources.RS_DerDatensatzKonnteNichtGespeichertWerden;
                }

                // Reached for every failure except a duplicate that opened its own dialog; Save
                // then reports false.
                AlsavexMessageBox.Show(message, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Den DbEntry löschen.
        /// </summary>
        /// <typeparam name="T">DbEntry-Typ.</typeparam>
        /// <param name="dbEntry">DbEntry.</param>
        public void Delete<T>(T dbEntry) where T : DbEntry
        {
            try
            {
                // The in-use check runs before the confirmation, so the user is never asked to
                // confirm a deletion that would be refused.
                if (IsDbEntryInUse(dbEntry))
                {
                    AlsavexMessageBox.Show(Resources.RS_DerDatensatzKannNichtGeloeschtWerdenDaErImProjektVerwendetWird,
                                  Resources.RS_Hinweis, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                // The confirmation text joins two resource strings with a newline.
                var messageBoxMessage = new StringBuilder(Resources.WollenSieDieAuswahlLoeschen);
                messageBoxMessage.Append(Environment.NewLine);
                messageBoxMessage.Append(Resources.RS_EsWerdenAlleVersionenDesDatensatzesGeloescht);

                var result = AlsavexMessageBox.Show(
                    messageBoxMessage.ToString(), Resources.RS_Loeschen, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                // Any result but OK, including closing the box, cancels without touching the
                // database.
                if (result != DialogResult.OK)
                {
                    return;
                }

                // If this or the in-use check throws, the catch block reports it and no deleted
                // message is sent.
                _databaseController.Delete(dbEntry);

                var savedMessage = new DbEntryDeletedMessage<T>(dbEntry);
                MessengerService.ApplicationMessenger.Send(savedMessage);
            }
            catch (Exception ex)
            {
                string message = string.Empty;

                // As in Save, each known exception type picks a resource text placed under the
                // generic delete-failure line.
                if (ex is DatabaseMissingFeatureException)
                {
                    _logger.Error("ex is DatabaseMissingFeatureException", ex);

                    message = Resources.RS_DerDatensatzKonnteNichtGeloeschtWerden + Environment.NewLine
                    + Resources.RS_DiePVSOLOnlineDatenbankenSindNichtErreichbar;
                }
                if (ex is DatabaseUnauthorizedAccessException)
                {
                    _logger.Error("ex is DatabaseUnauthorizedAccessException", ex);

                    message = Resources.RS_DerDatensatzKonnteNichtGeloeschtWerden + Environment.NewLine
                    + Resources.RS_DieBenutzerIDIstUngueltig;
                }
                if (ex is DatabaseSubModelIsUsedException)
                {
                    _logger.Error("ex is DatabaseSubModelIsUsedException", ex);

                    message = Resources.RS_DerDatensatzKonnteNichtGeloeschtWerden + Environment.NewLine
                    + Resources.RS_DerDatensatzIstEinUntergeortneterDatensatzVonAnderenDatensaetzen;
                }

                if (string.IsNullOrEmpty(message))
                {
                    _logger.Error("string.IsNullOrEmpty(message)", ex);

                    message = Resources.RS_DerDatensatzKonnteNichtGeloeschtWerden;
                }

                AlsavexMessageBox.Show(message, Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Matches only on Id against everything ProjectController reports as used, so a used entry
        /// of any version blocks deletion of the passed one.
        /// </summary>
        private bool IsDbEntryInUse<T>(T dbEntry) where T : DbEntryMinimal
        {
            var productsTariffsAndCompanies = ProjectController.GetAllUsedProductsTariffsAndCompanies();

            return productsTariffsAndCompanies.Any(x => x.Id.Equals(dbEntry.Id));
        }
    }
}
