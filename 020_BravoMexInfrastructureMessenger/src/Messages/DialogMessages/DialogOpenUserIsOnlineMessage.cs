/*
 * Requests the user-is-online dialog without a model, passing only the modal flag and owner
 * handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public class DialogOpenUserIsOnlineMessage: DialogOpenMessage {
        public DialogOpenUserIsOnlineMessage(bool showModal, System.IntPtr ownerWindowHandle): base(showModal, ownerWindowHandle) { }
    }
}
