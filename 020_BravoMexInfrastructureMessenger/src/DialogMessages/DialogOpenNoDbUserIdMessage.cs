/*
 * Requests the dialog shown when no user id exists, passing a model, modal flag and owner window
 * handle.
 */
namespace BravoMex.Infrastructure.Messenger.DialogMessages {
    public class DialogOpenNoDbUserIdMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenNoDbUserIdMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
