/*
 * View model for a dialog that edits a database user ID and its display name. The constructor
 * copies Name and DbUserId from the model into backing fields. WPF reads errors through
 * IDataErrorInfo, which runs SuperValidator (FluentValidation) over the whole view model and, as a
 * side effect, sets InputsAreValid. The OK command asks a messenger recipient, through a callback
 * message, whether the ID exists. Only when it does are the values written back to the model, with
 * the ID upper-cased, and the window closed.
 */
using FluentValidation;
using FluentValidation.Results;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;
using ErrorType = BravoMex.PV.Models.OldModels.ErrorType;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
        public class DbUserIdEditWindowViewModel : AlsavexViewModelBaseWithModel<DbUserIdEditWindowModel>, System.ComponentModel.IDataErrorInfo
    {
        public DbUserIdEditWindowViewModel() : base(PublicViewId.DbUserIdEditWindow)
        {
            // In design mode the validator stays null, so ValidateProperty and GetError both
            // return empty strings.
            if (IsInDesignMode)
            {
                return;
            }
            _superValidator = new SuperValidator();
            _notifications = new ObservableCollection<Notification>();
            _editUserId = Model.Name;
            // A missing ID starts as an empty string, not null, so the validator reports it as
            // empty.
            _dbUserId = Model.DbUserId ?? "";
        }

        #region Properties
        [Display(Name = "RS_BenutzerId", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public string DbUserId
        {
            get { return _dbUserId; }
            set
            {
                // Any edit to the ID clears the invalid-ID warning left by an earlier OK attempt.
                Notifications.Clear();
                Set(ref _dbUserId, value);
            }
        }

        [Display(Name = "RS_Name", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public string Name
        {
            get { return _editUserId; }
            set
            {
                Set(ref _editUserId, value);
            }
        }

        public bool InputsAreValid
        {
            get { return _inputsAreValid; }
            set { Set(ref _inputsAreValid, value); }
        }

        public ICommand OkButtonClickCommand
        {
            get
            {
                // The command has no CanExecute predicate, so it does not check InputsAreValid
                // itself.
                return new RelayCommand(OkButtonClickCommandExecute);
            }
        }

        private void OkButtonClickCommandExecute()
        {
            var existsAlready = false;
            // The callback only sets the local flag, so the check below depends on the recipient
            // answering during Send. If no recipient answers, the flag stays false and the warning
            // is shown.
            var dbUserIdCheckIfExistMessage = new DbUserIdCheckIfExistMessage(DbUserId, (exist) =>
            {
                existsAlready = exist;
            });
            MessengerInstance.Send(dbUserIdCheckIfExistMessage);
            if (!existsAlready)
            {
                Notifications.Clear();
                Notifications.Add(new Notification() { Text = Resources.RS_DieBenutzerIDIstUngueltig, ErrorType = ErrorType.Warning });
                return;
            }

            Model.Name = Name;
            // The ID is stored upper-cased, so "p12ab345" becomes "P12AB345".
            Model.DbUserId = DbUserId.ToUpper();
            // Passing true closes the dialog with a positive result.
            Window.Close(true);
        }

        protected override void OnModelUpdated(OnModelUpdatedArgs args)
        {
            // A model update clears the flag until WPF next asks for a property error.
            InputsAreValid = false;
        }

        #endregion

        #region Validation
        #region IDataErrorInfo implementation
        /// <summary>
        /// Get a validation error of a specific Model property.
        /// </summary>
        /// <param name="columnName">The Model property to get a validation error for.</param>
        /// <returns>The validation error or <see cref="String.Empty" /> if the Model property validated successfully.</returns>
        public virtual string this[string columnName]
        {
            get { return ValidateProperty(this, columnName); }
        }

        /// <summary>
        /// Get a validation error of the whole Model.
        /// </summary>
        /// <returns>The validation error or <see cref="String.Empty" /> if the Model validated successfully.</returns>
        public virtual string Error
        {
            get { return GetError(this); }
        }
        #endregion

        public ObservableCollection<Notification> Notifications
        {
            get { return _notifications; }
            set { Set(ref _notifications, value); }
        }

        public bool UserIdIsReadOnly
        {
            get
            {
                // The ID is editable only in AddExisting mode.
                return Model.Mode == DbUserIdEditWindowModel.DbUserIdEditMode.EditName ||
                       Model.Mode == DbUserIdEditWindowModel.DbUserIdEditMode.AddNew;
            }
        }

        public string TitleText
        {
            get
            {
                switch (Model.Mode)
                {
                    case DbUserIdEditWindowModel.DbUserIdEditMode.AddNew:
                        return Resources.RS_Neu;
                    case DbUserIdEditWindowModel.DbUserIdEditMode.AddExisting:
                        return Resources.RS_EineBekannteBenutzerIDEingeben;
                    case DbUserIdEditWindowModel.DbUserIdEditMode.EditName:
                        return Resources.RS_NamenAendern;
                    default:
                        // A mode outside the three handled cases makes the title getter throw.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        protected string GetError(DbUserIdEditWindowViewModel model)
        {
            var errors = _superValidator?.Validate(model);
            // Comparing with true treats a null result (no validator) the same as an empty error
            // list.
            if (errors?.Errors.Any() != true)
            {
                return string.Empty;
            }

            // All failing rules' messages are joined with one per line.
            var validationResult = string.Join(Environment.NewLine, errors.Errors.Select(x => x.ErrorMessage).ToArray());
            return validationResult;
        }


        protected string ValidateProperty(DbUserIdEditWindowViewModel model, string columnName)
        {
            if (_superValidator == null)
            {
                return string.Empty;
            }

            var errors = _superValidator.Validate(model).Errors;

            // Each property lookup validates the whole object, so this flag reflects every rule,
            // not only those for columnName.
            InputsAreValid = errors.Count == 0;
            // Only the first error for the property is shown. For an empty DbUserId, NotEmpty,
            // Length and Matches all fail, and NotEmpty's message wins.
            var error = errors.FirstOrDefault(lol => lol.PropertyName == columnName);
            if (error == null)
            {
                return string.Empty;
            }

            return error.ErrorMessage;
        }

        #endregion

        #region Private Members
        private bool _inputsAreValid;
        private string _editUserId;

        private string _dbUserId;
        private readonly SuperValidator _superValidator;
        private ObservableCollection<Notification> _notifications;
        #endregion


    }

    /// <summary>
    /// The FluentValidation rules used by both error lookups in the view model.
    /// </summary>
    public class SuperValidator : AbstractValidator<DbUserIdEditWindowViewModel>
    {
        public SuperValidator()
        {
            // With the next rule, a valid ID is exactly eight characters: "P" then seven capital
            // letters or digits. For example, "P12AB345" passes, while "p12AB345" and "P12AB34"
            // fail.
            RuleFor(x => x.DbUserId).NotEmpty().Length(8);
            RuleFor(x => x.DbUserId).Matches(@"^P[A-Z0-9]{7}$");
            // An empty name fails both NotEmpty and MinimumLength, so it produces two messages.
            RuleFor(x => x.Name).NotEmpty().MinimumLength(3);
        }
    }
}
