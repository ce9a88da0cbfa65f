/*
 * Backs the dialog shown when the database connection is unstable. It holds the user's chosen
 * result, which starts as TryAgain. Continue closes the window and broadcasts the chosen result as
 * a ModelMessage.
 */
using System.Windows.Input;
using GalaSoft.MvvmLight.CommandWpf;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class UnstableDatabaseConnectionViewModel : AlsavexViewModelBase
    {
        private UnstableDatabaseConnectionResult _databaseConnectionResult;

        public UnstableDatabaseConnectionViewModel() : base(PublicViewId.UnstableDatabaseConnectionWindow, true)
        {
            // TryAgain is what gets sent if the user continues without changing the choice.
            DatabaseConnectionResult = UnstableDatabaseConnectionResult.TryAgain;
        }

        public UnstableDatabaseConnectionResult DatabaseConnectionResult
        {
            get { return _databaseConnectionResult; }
            set { Set(ref _databaseConnectionResult, value); }
        }

        public ICommand ContinueCommand
        {
            get { return new RelayCommand(OnContinueCommand); }
        }

        private void OnContinueCommand()
        {
            Window.Close();
            // This message is sent without a token, so recipients registered for the message type
            // without one receive it.
            MessengerInstance.Send(new ModelMessage<UnstableDatabaseConnectionResult>(DatabaseConnectionResult));
        }
    }
}
