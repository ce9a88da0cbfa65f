/*
 * Requests the favorites dialog, passing a model of any type together with the modal flag and
 * owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages
{
    public class DialogOpenDbFavoritesMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenDbFavoritesMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
