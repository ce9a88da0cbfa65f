/*
 * Requests a dialog for choosing an old SDF database, passing only the modal flag and owner window
 * handle, without a model.
 */
namespace BravoMex.Infrastructure.Messenger.DialogMessages {
    public class DialogOpenChooseOldSdfDatabaseForImportMessage: Messages.DialogMessages.DialogOpenMessage {
        public DialogOpenChooseOldSdfDatabaseForImportMessage(bool showModal, System.IntPtr ownerWindowHandle): base(showModal, ownerWindowHandle) { }
    }
}
