/*
 * Requests a dialog through the generic DialogOpenMessage base, passing a model, the modal flag
 * and the owner window handle.
 */
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;

namespace BravoMex.Infrastructure.Messenger {
    public class VerenaWindowMessage<T>: DialogOpenMessage<T> {
        public VerenaWindowMessage(T model, bool showModal, System.IntPtr ownerWindowHandle): base(model, showModal, ownerWindowHandle) { }
    }
}
