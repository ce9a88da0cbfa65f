using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace QuareTix.PV.Contracts
{
    /// <summary>
    /// An <see cref="T:System.Windows.Input.ICommand" /> whose delegates can be attached 
    /// for <see cref="M:Execute(System.Object)" /> and <see cref="M:CanExecute(System.Object)" />.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        /// <summary>
        /// Never null after construction, because the constructor throws on null.
        /// </summary>
        private readonly Action<T> _executeMethod;
        private readonly Func<T, bool> _canExecuteMethod;
        private bool _isAutomaticRequeryDisabled = false;
        private List<WeakReference> _canExecuteChangedHandlers;

        /// <summary>
        /// Creates a new command that can always execute.
        /// </summary>
        /// <param name="executeMethod">The execution logic.</param>
        public DelegateCommand(Action<T> executeMethod)
           : this(executeMethod, null, false)
        {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="executeMethod">The execution logic.</param>
        /// <param name="canExecuteMethod">The execution status logic.</param>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
           : this(executeMethod, canExecuteMethod, false)
        {
        }

        /// <summary>
        /// Creates a new command.
        /// </summary>
        /// <param name="executeMethod">The execution logic.</param>
        /// <param name="canExecuteMethod">The execution status logic.</param>
        /// <param name="isAutomaticRequeryDisabled">if set to <c>true</c> to disable automatic requery</param>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, bool isAutomaticRequeryDisabled)
        {
            // A null canExecuteMethod is allowed and means the command can always execute.
            if (executeMethod == null)
            {
                throw new ArgumentNullException(nameof(executeMethod));
            }

            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
            _isAutomaticRequeryDisabled = isAutomaticRequeryDisabled;
        }

        /// <summary>
        ///  Determines whether this <see cref="DelegateCommand{T}" /> can execute in its current state.
        /// </summary>
        /// <param name="parameter">Data used by the command.</param>
        /// <returns><see langword="true" />, if this command can be executed.</returns>
        public bool CanExecute(T parameter)
        {
            // With no predicate, the parameter is not inspected at all.
            return _canExecuteMethod == null || _canExecuteMethod(parameter);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="parameter">Data used by the command.</param>        
        public void Execute(T parameter)
        {
            _executeMethod?.Invoke(parameter);
        }

        /// <summary>
        /// Raises <see cref="CanExecuteChanged"/> so every command invoker
        /// can requery <see cref="ICommand.CanExecute"/>.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }

        /// <summary>
        /// Raises <see cref="CanExecuteChanged"/> so every 
        /// command invoker can requery to check if the
        /// command can execute.
        /// <remarks>Note that this will trigger the execution of <see cref="CanExecuteChanged"/> once for each invoker.</remarks>
        /// </summary>
        protected virtual void OnCanExecuteChanged()
        {
            CommandManagerHelper.CallWeakReferenceHandlers(_canExecuteChangedHandlers);
        }

        bool ICommand.CanExecute(object parameter)
        {
            // if T is of value type and the parameter is not
            // set yet, then return false if CanExecute delegate
            // exists, else return true
            if (parameter == null &&
                typeof(T).IsValueType)
            {
                return (_canExecuteMethod == null);
            }
            // Throws InvalidCastException when the parameter is not a T. For a reference-type T,
            // null is passed through to the predicate.
            return CanExecute((T)parameter);
        }

        void ICommand.Execute(object parameter)
        {
            // A null parameter is passed on as the default value of T, so a value-type T
            // does not fail to unbox.
            Execute(parameter == null ? default(T) : (T)parameter);
        }

        #region Public Properties

        /// <summary>
        /// If this is set to true, the command will not listen to the
        /// CommandManager's RequerySuggested event, and the developer will
        /// need to call RaiseCanExecuteChanged manually.  
        /// </summary>
        public bool IsAutomaticRequeryDisabled
        {
            get
            {
                return _isAutomaticRequeryDisabled;
            }
            set
            {
                // Existing handlers are moved between CommandManager and manual raising only when
                // the value actually changes.
                if (_isAutomaticRequeryDisabled != value)
                {
                    if (value)
                    {
                        // After this, handlers are reached only through RaiseCanExecuteChanged.
                        CommandManagerHelper.RemoveHandlersFromRequerySuggested(_canExecuteChangedHandlers);
                    }
                    else
                    {
                        CommandManagerHelper.AddHandlersToRequerySuggested(_canExecuteChangedHandlers);
                    }
                    _isAutomaticRequeryDisabled = value;
                }
            }
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// ICommand.CanExecuteChanged implementation
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // RequerySuggested holds handlers weakly, so subscribers must keep their own
                // reference to the handler.
                if (!_isAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested += value;
                }
                // Every handler is also recorded in the weak list, whatever the flag, so
                // RaiseCanExecuteChanged and a later flag change can reach it.
                CommandManagerHelper.AddWeakReferenceHandler(ref _canExecuteChangedHandlers, value, 2);
            }
            remove
            {
                // Mirrors add. This stays consistent because the setter moves handlers whenever
                // the flag changes.
                if (!_isAutomaticRequeryDisabled)
                {
                    CommandManager.RequerySuggested -= value;
                }
                CommandManagerHelper.RemoveWeakReferenceHandler(_canExecuteChangedHandlers, value);
            }
        }

        #endregion
    }
}
