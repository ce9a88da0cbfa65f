/*
 * Supplies change notification and validation for view models. Derived classes assign properties
 * through SetValue, which stores the value, validates it against its data annotations and then
 * raises PropertyChanged with both old and new values. Errors are kept per property name in two
 * stores. _errors holds annotation results and is rebuilt on each validation. _UIElementErrors
 * holds messages pushed in from outside through AddErrorMessageForProperty. GetErrors, HasErrors
 * and HasPropertyErrors report both stores together, and OnWindowClosed detaches every subscriber
 * from both events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// Extends the standard arguments with the previous and new values, so handlers can compare
    /// them without keeping their own copy.
    /// </summary>
    public class PropertyChangedEventArgsEx : PropertyChangedEventArgs
    {
        #region public Properties
        public object OldValue { get; }
        public object NewValue { get; }
        #endregion public Properties
        public PropertyChangedEventArgsEx(string propertyName, object oldValue, object newValue)
            : base(propertyName)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }

    public class ValidationBase : INotifyPropertyChanged, INotifyDataErrorInfo, IUIElementErrors
    {
        #region private Variables
        /// <summary>
        /// Annotation messages per property from Validate. ClearErrors empties lists rather than
        /// removing them, so a key can map to an empty list.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errors;
        /// <summary>
        /// Externally supplied messages per property. A property's whole entry is dropped the next
        /// time SetValue runs for it.
        /// </summary>
        private readonly Dictionary<string, List<string>> _UIElementErrors;
        #endregion private Variables

        #region Constructor
        public ValidationBase()
        {
            _errors = new Dictionary<string, List<string>>();
            _UIElementErrors = new Dictionary<string, List<string>>();
        }
        #endregion Constructor
        #region INotifyPropertyChanged handling
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Validation runs before the event, so PropertyChanged handlers already see the errors for
        /// the new value.
        /// </summary>
        private void FirePropertyChanged(string propertyName, object newValue, object oldvalue)
        {
            Validate(propertyName, newValue);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgsEx(propertyName, oldvalue, newValue));
        }
        #endregion INotifyPropertyChanged handling

        #region INotifyDataErrorInfo handling
        #region public event handler
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        #endregion
        /// <summary>
        /// Removes every subscriber from ErrorsChanged and PropertyChanged. The invocation list is
        /// copied first because each removal replaces the event's delegate.
        /// </summary>
        public void OnWindowClosed()
        {
            var errorsChangedDelegates = ErrorsChanged?.GetInvocationList() ?? Array.Empty<Delegate>();
            foreach (var iDelegate in errorsChangedDelegates)
                ErrorsChanged -= iDelegate as EventHandler<DataErrorsChangedEventArgs>;

            var PropertyChangedDelegates = PropertyChanged?.GetInvocationList() ?? Array.Empty<Delegate>();
            foreach (var iDelegate in PropertyChangedDelegates)
                PropertyChanged -= iDelegate as PropertyChangedEventHandler;
        }
        #region INotifyDataErrorInfo Members

        /// <summary>
        /// Each list is checked for content, because lists emptied by ClearErrors stay in the
        /// dictionary and must not count.
        /// </summary>
        public bool HasErrors => _errors.Any(dictEntry => dictEntry.Value.Any()) || _UIElementErrors.Any(dictEntry => dictEntry.Value.Any());
        #endregion

        /// <summary>
        /// Builds a new list on each call, with annotation messages first and external messages
        /// after; an unknown name yields an empty list.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            List<string> errorsForName = new List<string>();
            if (_errors.ContainsKey(propertyName))
            {
                errorsForName.AddRange(_errors[propertyName]);
            }

            if (_UIElementErrors.ContainsKey(propertyName))
            {
                errorsForName.AddRange(_UIElementErrors[propertyName]);
            }
            return errorsForName;
        }

        public bool HasPropertyErrors(string propertyName) => _errors.Any(dictEntry => dictEntry.Key == propertyName && dictEntry.Value.Any()) || _UIElementErrors.Any(dictEntry => dictEntry.Key == propertyName && dictEntry.Value.Any());
        #endregion

        #region private helper method
        /// <summary>
        /// Acts when the value differs or when the property had external errors. Remove is
        /// evaluated first, so those errors are always dropped, and setting the same value still
        /// re-validates and notifies. For example, a property holding 5 with an external message
        /// drops the message and fires when 5 is set again.
        /// </summary>
        protected void SetValue<T>(
            ref T currentValue, T newValue, [CallerMemberName] string propertyName = "")
        {
            if (_UIElementErrors.Remove(propertyName) ||
                !EqualityComparer<T>.Default.Equals(currentValue, newValue))
            {
                //raise error handling
                var oldValue = currentValue;
                currentValue = newValue;
                FirePropertyChanged(propertyName, newValue, oldValue);
            }
        }

        /// <summary>
        /// Virtual so derived classes can replace or extend the checks. Old messages are cleared
        /// before the single member is validated against its annotations.
        /// </summary>
        protected virtual void Validate(string memberName, object value)
        {
            ClearErrors(memberName);
            var results = new List<ValidationResult>();

            // MemberName tells the validator which property's attributes to apply to value, rather
            // than validating the whole object.
            var validationContext = new ValidationContext(this, null, null) { MemberName = memberName };

            if (!Validator.TryValidateProperty(value, validationContext, results))
            {
                AddErrors(memberName, results.Select(x => x.ErrorMessage));
            }
        }

        /// <summary>
        /// Creates the property's list on first use and raises ErrorsChanged even when results adds
        /// nothing.
        /// </summary>
        protected void AddErrors(string propertyName, IEnumerable<string> results)
        {
            if (!_errors.TryGetValue(propertyName, out var errorMessageForProperty))
            {
                errorMessageForProperty = new List<string>();
                _errors.Add(propertyName, errorMessageForProperty);
            }

            errorMessageForProperty.AddRange(results);
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises ErrorsChanged only if the property already had a list. External messages in
        /// _UIElementErrors are left untouched.
        /// </summary>
        private void ClearErrors(string propertyName)
        {
            if (_errors.TryGetValue(propertyName, out var errorMessageForProperty))
            {
                errorMessageForProperty.Clear(); ;
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Annotation messages for the property are cleared first, which may itself raise
        /// ErrorsChanged. The message is then added to the external list unless it is already
        /// present, and duplicates cause no second event.
        /// </summary>
        public void AddErrorMessageForProperty(string propertyName, string errorMessage)
        {
            bool isChanged = false;
            //Remove "old" Errors from given Property "propertyName"
            ClearErrors(propertyName);
            if (!_UIElementErrors.TryGetValue(propertyName, out var errorMessageForProperty))
            {
                errorMessageForProperty = new List<string> { errorMessage };
                _UIElementErrors.Add(propertyName, errorMessageForProperty);
                isChanged = true;
            }
            else
            {
                if (!errorMessageForProperty.Contains(errorMessage))
                {
                    errorMessageForProperty.Add(errorMessage);
                    isChanged = true;
                }
            }

            if (isChanged)
            {
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Does nothing for an unknown property or a message not in its list. An emptied list stays
        /// in place and no longer counts toward HasErrors.
        /// </summary>
        public void RemoveErrorMessageForProperty(string propertyName, string errorMessage)
        {
            if (_UIElementErrors.TryGetValue(propertyName, out var errorMessageForProperty))
            {
                if (errorMessageForProperty.Remove(errorMessage))
                {
                    ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
                }
            }
        }
        #endregion PrivateHelperMethod methods
    }
}
