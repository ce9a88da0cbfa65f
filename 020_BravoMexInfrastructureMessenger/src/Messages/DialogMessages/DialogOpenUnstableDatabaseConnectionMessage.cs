/*
 * Requests the unstable database connection dialog without a model, passing only the modal flag
 * and owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public class DialogOpenUnstableDatabaseConnectionMessage: Messages.DialogMessages.DialogOpenMessage {
        public DialogOpenUnstableDatabaseConnectionMessage(bool showModal, System.IntPtr ownerWindowHandle): base(showModal, ownerWindowHandle) { }
    }
}
