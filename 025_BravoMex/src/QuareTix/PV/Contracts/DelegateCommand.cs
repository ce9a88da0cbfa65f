using System;
using System.Windows.Input;

namespace QuareTix.PV.Contracts
{
    /// <summary>
    /// An <see cref="T:System.Windows.Input.ICommand" /> without a parameter that runs the
    /// delegate it is given; it can always execute. See <see cref="DelegateCommand{T}" /> for the
    /// form with a parameter.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeMethod;

        public DelegateCommand(Action executeMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException(nameof(executeMethod));
            }

            _executeMethod = executeMethod;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _executeMethod();
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
