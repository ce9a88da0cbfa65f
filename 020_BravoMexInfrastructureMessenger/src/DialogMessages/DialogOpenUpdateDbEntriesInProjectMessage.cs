/*
 * Requests the dialog for updating database entries in a project, passing a model, modal flag and
 * owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.DialogMessages {
    public class DialogOpenUpdateDbEntriesInProjectMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenUpdateDbEntriesInProjectMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
