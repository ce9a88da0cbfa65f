/*
 * Requests the dialog for importing entries from an old SDF database, passing a model, modal flag
 * and owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.DialogMessages {
    public class DialogOpenImportDbEntriesFromOldSdfMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenImportDbEntriesFromOldSdfMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
