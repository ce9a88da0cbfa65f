/*
 * Requests the Projektvergleich dialog, passing a model of any type together with the modal flag
 * and owner window handle.
 */
namespace BravoMex.Infrastructure.Messenger.DialogMessages {
    public class DialogOpenProjektvergleichMessage<TModel>: Messages.DialogMessages.DialogOpenMessage<TModel> {
        public DialogOpenProjektvergleichMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
