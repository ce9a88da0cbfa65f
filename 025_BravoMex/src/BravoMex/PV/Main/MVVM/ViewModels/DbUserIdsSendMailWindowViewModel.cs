/*
 * A WPF view model for a window that shows the user's database user IDs with explanatory text and
 * lets the user mail that list to an address typed into the window. The constructor fills the text
 * rows from resources and, outside design mode, copies the ID list from the model. Validation runs
 * through IDataErrorInfo: each indexer call validates the whole view model with a FluentValidation
 * rule on EmailAddress and stores the outcome in InputsAreValid, whose setter recomputes
 * SendButtonEnabled. The send command builds an HTML body from a mail template, sends it, shows a
 * success or error notification and, after a success, locks the address input and the button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.MVVM.Models;
using FluentValidation;
using System.ComponentModel;
using BravoMex.PV.Models;
using BravoMex.PV.Models.OldModels;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using QuareTix.GlobalResources;
using BravoMex.PV.Main.Properties;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;
using Cursor = System.Windows.Forms.Cursor;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbUserIdsSendMailWindowViewModel : AlsavexViewModelBaseWithModel<DbUserIdsSendMailWindowModel>, IDataErrorInfo
    {
        #region Fields

        private List<DbUserIdEntry> _dbUserIds;
        private readonly EmailValidator _emailValidator;
        private string _emailAddress;
        private ObservableCollection<Notification> _notifications;
        private bool _emailSent;

        private bool _emailAddressInputEnabled;

        private bool _sendButtonEnabled;
        private bool _inputsAreValid;

        private string _headerText;
        private string _textRow1;
        private string _textRow2;
        private string _textRow3;
        private string _sendMailText;



        #endregion Fields

        #region Document Members

        #region Constructor

        public DbUserIdsSendMailWindowViewModel()
            : base(PublicViewId.DbUserIdsSendMailWindow)
        {
            HeaderText = Resources.RS_SichernSieIhreBenutzerIds;
            TextRow1 = Resources.RS_IhreBenutzerIdsSindDerSchluesselZuDenVonIhnenErstelltenDatensaetzenInDenPVSOLOnlineDatenbanken;
            TextRow2 = Resources.RS_ImFalleEinesDefektsIhrerComputersOderAuchWennSiePVSOLAufEinemAnderenComputerVerwendenMoechtenSindIhreBenutzerIdsEssentiell + " " +
                       Resources.RS_SieKoennenDieBenutzerIdsInDenProgrammoptionenVonPVSOLAufEinemAnderenComputerEingebenUndHabenSomitWiederZugriffAufIhreSelbstErstelltenDatensaetze;
            TextRow3 = Resources.RS_DaherSolltenSieIhreBenutzerIdsGutAufbewahren;
            SendMailText = Resources.RS_BenutzerIdsPerEmailSenden + ":";

            // In design mode the constructor stops here, so _emailValidator stays null. GetError
            // and ValidateProperty check for that and return an empty string instead of
            // validating.
            if (IsInDesignMode)
            {
                return;
            }

            _emailValidator = new EmailValidator();
            Notifications = new ObservableCollection<Notification>();
            EmailAddressInputEnabled = true;

            // The list is copied from the model once. OnModelUpdated below only resets validity
            // and does not refresh it.
            DbUserIds = Model.DbUserIds;

            SendButtonEnabled = false;
        }

        public List<DbUserIdEntry> DbUserIds
        {
            get { return _dbUserIds; }
            set { Set(ref _dbUserIds, value); }
        }


        public string HeaderText { get { return _headerText; } set { _headerText = value; } }

        public string TextRow1 { get { return _textRow1; } set { _textRow1 = value; } }

        public string TextRow2 { get { return _textRow2; } set { _textRow2 = value; } }

        public string TextRow3 { get { return _textRow3; } set { _textRow3 = value; } }

        public string SendMailText { get { return _sendMailText; } set { _sendMailText = value; } }



        [Display(ResourceType = typeof(Resources), Name = "RS_Mail")]
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { Set(ref _emailAddress, value); }
        }

        public bool EmailAddressInputEnabled
        {
            get { return _emailAddressInputEnabled; }
            set { Set(ref _emailAddressInputEnabled, value); }
        }

        public bool SendButtonEnabled
        {
            get { return _sendButtonEnabled; }
            set { Set(ref _sendButtonEnabled, value); }
        }

        /// <summary>
        /// The setter calls UpdateUi on every assignment, even when the value is unchanged. That
        /// keeps the button state in step with each validation pass.
        /// </summary>
        private bool InputsAreValid
        {
            get { return _inputsAreValid; }
            set
            {
                _inputsAreValid = value; UpdateUi();
            }
        }

        private void UpdateUi()
        {
            // The button needs all three conditions. For example, a valid address after a
            // successful send gives false because _emailSent is true, so this instance can send
            // only once. The null/empty check covers an empty box whatever the validator accepts.
            SendButtonEnabled = InputsAreValid && !string.IsNullOrEmpty(_emailAddress) && !_emailSent;
        }


        #endregion Constructor

        #region Commands

        public ICommand SendButtonClickCommand
        {
            get
            {
                // The command has no can-execute predicate, so whether a send is possible is shown
                // only through SendButtonEnabled.
                return new GalaSoft.MvvmLight.CommandWpf.RelayCommand(async () =>
                {
                    Cursor.Current = GardazoCursors.WaitCursor;

                    Notifications.Clear();

                    // After a failed send _emailSent stays false, so the input stays enabled and
                    // the user can retry.
                    _emailSent = await SendEmailAsync();

                    Notifications.Add(GetNotification(_emailSent));

                    EmailAddressInputEnabled = !_emailSent;

                    // _emailSent is a plain field, so assigning it does not refresh the button.
                    // This explicit call does.
                    UpdateUi();

                    // The cursor is reset only after the awaited send and the notification update
                    // have completed.
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                });
            }
        }

        /// <summary>
        /// Maps the send result to an Information notification on success or an Error notification
        /// on failure, each with its resource text.
        /// </summary>
        private Notification GetNotification(bool successfullyEmailSent)
        {
            var notification = new Notification();

            if (successfullyEmailSent)
            {
                notification.ErrorType = ErrorType.Information;
                notification.Text = Resources.RS_DieEmailWurdeErfolgreichVersandt;
            }
            else
            {
                notification.ErrorType = ErrorType.Error;
                notification.Text = Resources.RS_BeimSendenDerEmailIstEinFehlerAufgetreten;
            }

            return notification;
        }

        private async Task<bool> SendEmailAsync()
        {
            var sb = new StringBuilder();

            // Builds a two-column HTML table with a bold header row and then one row per DbUserIds
            // entry, holding its Id and Name.
            sb.Append("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\" style=\"font-family:Arial, Verdana;border:0px black;font-size:" + "10pt" + ";table-layout:fixed;\">");
            sb.Append("<tr>");
            sb.Append("<td width = \"30%\"><b>" + Resources.RS_BenutzerId + "</b></td>");
            sb.Append("<td width = \"70%\"><b>" + Resources.RS_Name + "</b></td>");
            sb.Append("</tr>");

            foreach (var entry in DbUserIds)
            {
                sb.Append("<tr style=\"height: 15px;\">");
                sb.Append("<td >" + entry.Id + "</td>");
                sb.Append("<td >" + entry.Name + "</td>");
                sb.Append("</tr>");
            }
            sb.Append("</table>");

            // The message body is the three explanatory paragraphs followed by the table.
            var sbMessage = new StringBuilder();
            sbMessage.AppendLine("<p>" + TextRow1 + "</p>");
            sbMessage.AppendLine("<p>" + TextRow2 + "</p>");
            sbMessage.AppendLine("<p>" + TextRow3 + "</p>");
            sbMessage.AppendLine(sb.ToString());

            var subject = Resources.RS_IhreBenutzerIdsFuerDiePVSOLOnlineDatenbanken;
            // The generic mail template gets its placeholders replaced. Null contact settings
            // become empty strings, and the logo source is always left empty.
            var body = ResourceHelper.GetMailGenericTemplate();

            body = body.Replace("[PLACEHOLDER_TITLE]", subject);
            body = body.Replace("[PLACEHOLDER_EMAIL]", Settings.Default.Email ?? "");
            body = body.Replace("[PLACEHOLDER_WEBSITE]", Settings.Default.Internet ?? "");

            body = body.Replace("[PLACEHOLDER_MAIL_TEXT]", sbMessage.ToString());
            body = body.Replace("[PLACEHOLDER_LOGO_SOURCE]", "");

            // The subject is reused both as the mail subject and as the template title. The
            // returned bool is passed straight back to the command.
            var success = await SendMailController.SendEmailAsync(_emailAddress, subject, body, null, true);
            return success;
        }

        #endregion Commands

        #endregion Document Members

        #region Overrides

        /// <summary>
        /// Any model update marks the inputs invalid, which disables the button until the next
        /// validation pass sets it again.
        /// </summary>
        protected override void OnModelUpdated(OnModelUpdatedArgs args)
        {
            InputsAreValid = false;
        }

        #endregion Overrides

        #region IDataErrorInfo

        /// <summary>
        /// WPF binding calls this per property name. Each call validates the whole object and, as a
        /// side effect, updates InputsAreValid.
        /// </summary>
        public virtual string this[string columnName]
        {
            get { return ValidateProperty(this, columnName); }
        }

        public virtual string Error
        {
            get { return GetError(this); }
        }

        #endregion IDataErrorInfo

        public ObservableCollection<Notification> Notifications
        {
            get { return _notifications; }
            set { Set(ref _notifications, value); }
        }

        #region Errors
        protected string GetError(DbUserIdsSendMailWindowViewModel model)
        {
            // Returns all error messages joined by newlines, or an empty string when there are
            // none or no validator exists.
            var result = _emailValidator?.Validate(model);

            if (result == null || !result.Errors.Any()) return string.Empty;

            var err = string.Join(Environment.NewLine, result.Errors.Select(x => x.ErrorMessage).ToArray());
            return err;
        }

        protected string ValidateProperty(DbUserIdsSendMailWindowViewModel model, string columnName)
        {
            if (_emailValidator == null)
            {
                return string.Empty;
            }

            var validationResults = _emailValidator.Validate(model).Errors;

            // For example, EmailAddress "abc" yields one error, so InputsAreValid becomes false
            // and the button is disabled, even if the queried column is a different property.
            InputsAreValid = validationResults.Count == 0;

            // Only the first error for the requested property is returned to the binding.
            var error = validationResults.FirstOrDefault(lol => lol.PropertyName == columnName);

            return error == null ? string.Empty : error.ErrorMessage;
        }

        #endregion Errors

        #region ModelValidator

        /// <summary>
        /// Holds a single rule, that EmailAddress must match FluentValidation's email-address
        /// check. No other property is validated.
        /// </summary>
        public class EmailValidator : AbstractValidator<DbUserIdsSendMailWindowViewModel>
        {
            public EmailValidator()
            {
                RuleFor(x => x.EmailAddress).EmailAddress();
            }
        }
        #endregion ModelValidator
    }


}
