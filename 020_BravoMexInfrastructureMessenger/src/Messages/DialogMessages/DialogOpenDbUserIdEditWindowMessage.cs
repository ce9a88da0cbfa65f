/*
 * Requests the user id edit window, passing a model of any type together with the modal flag and
 * owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public class DialogOpenDbUserIdEditWindowMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenDbUserIdEditWindowMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
