/*
 * Requests the company list dialog, passing a model of any type together with the modal flag and
 * owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public class DialogOpenDbCompanyListMessage<TModel> : Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenDbCompanyListMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle) : base(model, showModal, ownerWindowHandle) { }
    }
}
