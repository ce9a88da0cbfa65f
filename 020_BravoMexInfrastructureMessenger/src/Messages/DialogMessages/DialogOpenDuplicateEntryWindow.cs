/*
 * Requests the duplicate entry window, passing a model of any type together with the modal flag
 * and owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public class DialogOpenDuplicateEntryWindow<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenDuplicateEntryWindow(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
