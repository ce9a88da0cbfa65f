using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using FluentValidation;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.MVVM.Models;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// This is the name dialog for adding or renaming a report template. Validation runs through
    /// IDataErrorInfo, and InputsAreValid is refreshed as a side effect of each property check.
    /// </summary>
    public class ReportTemplateEditNameWindowViewModel : AlsavexViewModelBaseWithModel<ReportTemplateEditNameWindowModel>, IDataErrorInfo
    {
        private bool _inputsAreValid;

        /// <summary>
        /// The backing field to the name of the Template.
        /// </summary>
        private string _name;


        /// <summary>
        /// The <see cref="AbstractValidator{T}"/> used to validate the field values.
        /// </summary>
        private readonly NameValidator _validator;

        /// <summary>
        /// The backing field to the collection holding <see cref="Notifications"/>.
        /// </summary>
        private ObservableCollection<Notification> _notifications;

        /// <summary>
        /// Creates a new <see cref="ReportTemplateEditNameWindowViewModel"/>.
        /// </summary>
        public ReportTemplateEditNameWindowViewModel() : base( PublicViewId.ReportTemplateEditNameWindow )
        {
            // In the designer, _validator stays null, and the validation methods treat that as "no
            // errors".
            if( IsInDesignMode )
            {
                return;
            }

            _validator = new NameValidator();
            _notifications = new ObservableCollection<Notification>();

            // The editable name starts as a copy of the model's name. The model changes only when
            // OK is clicked.
            _name = Model.Name;
        }

        /// <summary>
        /// Gets or sets the name of the template.
        /// </summary>
        [Display( Name = "RS_Name", ResourceType = typeof(Resources) )]
        public string Name
        {
            get => _name;
            set => Set( ref _name, value );
        }

        /// <summary>
        /// Gets or sets the value indicating whether the current input values are valid and
        /// save-able.
        /// </summary>
        public bool InputsAreValid
        {
            get => _inputsAreValid;
            set => Set( ref _inputsAreValid, value );
        }

        /// <summary>
        /// The <see cref="ICommand"/> to be executed when the <see cref="Views.ReportTemplateEditNameWindow"/>'s
        /// _okButton is being clicked.
        /// </summary>
        public ICommand OkButtonClickCommand => new RelayCommand( OnOkButtonClick );

        /// <summary>
        /// Contains the logic to be executed when the Ok button is being clicked.
        /// </summary>
        private void OnOkButtonClick()
        {
            // The edited name is written back only here. Closing the window any other way leaves
            // Model.Name unchanged.
            Model.Name = Name;
            Window.Close( true );
        }

        /// <inheritdoc cref="AlsavexViewModelBaseWithModel{TModel}.OnModelUpdated(AlsavexViewModelBaseWithModel{TModel}.OnModelUpdatedArgs)"/>
        protected override void OnModelUpdated( AlsavexViewModelBaseWithModel<ReportTemplateEditNameWindowModel>.OnModelUpdatedArgs args )
        {
            // Any model update marks the inputs invalid until the next property validation sets
            // the flag again.
            InputsAreValid = false;
        }

        #region IDataErrorInfo

        /// <inheritdoc cref="IDataErrorInfo.this"/>
        public virtual string this[string columnName] => ValidateProperty( this, columnName );

        /// <inheritdoc cref="IDataErrorInfo.Error"/>
        public virtual string Error => GetError( this );

        #endregion

        /// <summary>
        /// Gets or sets a collection of <see cref="Notification"/>.
        /// </summary>
        public ObservableCollection<Notification> Notifications
        {
            get => _notifications;
            set => Set(ref _notifications, value);
        }

        /// <summary>
        /// Gets the <see cref="string"/> indicating of what action this VM is made for.
        /// </summary>
        public string TitleText
        {
            get
            {
                switch( Model.Mode )
                {
                    case ReportTemplateEditNameWindowModel.ReportTemplateNameEditMode.Add:
                        return Resources.RS_NeueVorlage;

                    case ReportTemplateEditNameWindowModel.ReportTemplateNameEditMode.Edit:
                        return Resources.RS_VorlageUmbenennen;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        #region Validation

        /// <summary>
        /// Gets a <see cref="string"/> indicating the errors inside this model.
        /// </summary>
        /// <param name="model">The <see cref="ReportTemplateEditNameWindowViewModel"/>.</param>
        /// <returns>The error <see cref="string"/> that was generated by any error. Is <see langword="null"/> if none was encountered.</returns>
        protected string GetError( ReportTemplateEditNameWindowViewModel model )
        {
            // disabled null check because no validator will prevent the code from working
#pragma warning disable 612
            var result = _validator?.Validate( model );
#pragma warning restore 612

            // Both a missing validator and a result with no failures give an empty string. The doc
            // comment's mention of null does not match this.
            if( !( result?.Errors.Any() ?? false ) )
            {
                return string.Empty;
            }

            // Every failure message is joined, one per line. For example, an empty name produces
            // one line for NotEmpty and one for MinimumLength.
            string errors = string.Join( Environment.NewLine, ( result ).Errors.Select( x => x.ErrorMessage ).ToArray() );

            return errors;
        }

        /// <summary>
        /// Gets a <see cref="string"/> indicating the error that occured while checking <paramref name="model"/>
        /// by <paramref name="columnName"/>.
        /// </summary>
        /// <param name="model">The <see cref="ReportTemplateEditNameWindowViewModel"/>.</param>
        /// <param name="columnName">The <see cref="string"/> that indicates what was to be validated. Is different for each of the two validation types.</param>
        /// <returns>The error <see cref="string"/> that was generated by any error. Is <see langword="null"/> if none was encountered.</returns>
        protected string ValidateProperty( ReportTemplateEditNameWindowViewModel model, string columnName )
        {
            // disabled null check because no validator will prevent the code from working
#pragma warning disable 612
            if( _validator == null )
#pragma warning restore 612
            {
                return string.Empty;
            }

            // The whole model is validated on every per-property request, so InputsAreValid
            // reflects all rules, not only the column being asked about.
            IList<FluentValidation.Results.ValidationFailure> result = _validator.Validate( model ).Errors;

            // This setter runs inside a binding's error query and raises PropertyChanged from
            // there.
            InputsAreValid = result.Count == 0;

            // Only the first failure for the column is shown. For an empty name, that is the
            // NotEmpty message.
            var validationFailure = result.FirstOrDefault( lol => lol.PropertyName == columnName );

            if( validationFailure == null )
            {
                return string.Empty;
            }

            return validationFailure.ErrorMessage;
        }

        /// <summary>
        /// <see cref="AbstractValidator{T}"/> for validating the <see cref="ReportTemplateEditNameWindowViewModel"/>.
        /// </summary>
        private class NameValidator : AbstractValidator<ReportTemplateEditNameWindowViewModel>
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="NameValidator"/> class.
            /// </summary>
            public NameValidator()
            {
#pragma warning disable 612
                // Null or whitespace fails NotEmpty. "ab" fails MinimumLength, while "abc" passes.
                RuleFor( e => e.Name ).NotEmpty().MinimumLength( 3 );
#pragma warning restore 612
            }
        }
        #endregion
    }
}
