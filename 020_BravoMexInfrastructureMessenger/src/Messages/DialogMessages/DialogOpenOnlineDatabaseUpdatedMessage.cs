/*
 * Requests the dialog reporting an updated online database, passing a model, modal flag and owner
 * window handle.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public class DialogOpenOnlineDatabaseUpdatedMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenOnlineDatabaseUpdatedMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
