/*
 * Requests the product list dialog, passing a model of any type together with the modal flag and
 * owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public class DialogOpenDbProductListMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenDbProductListMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
