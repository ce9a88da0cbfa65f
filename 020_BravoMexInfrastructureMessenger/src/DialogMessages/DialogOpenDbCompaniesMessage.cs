/*
 * Requests the companies dialog, passing a model of any type together with the modal flag and
 * owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.DialogMessages {
    public class DialogOpenDbCompaniesMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenDbCompaniesMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
