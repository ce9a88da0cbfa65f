/*
 * Defines two abstract bases for dialog-open requests. The plain one holds the modal flag, the
 * owner window handle and a nullable result, and the generic one adds a read-only model that is
 * passed through its constructor.
 */
namespace BravoMex.Infrastructure.Messenger.Messages.DialogMessages {
    public abstract class DialogOpenMessage {
        public bool ShowModal { get; protected set; }
        /// <summary>
        /// Public setter, unlike the other properties, so the code that handles the dialog can
        /// write the outcome onto the same message instance the sender keeps; it is null until
        /// someone sets it.
        /// </summary>
        public bool? ModalDialogAccepted { get; set; }
        public System.IntPtr OwnerWindowHandle { get; protected set; }

        protected DialogOpenMessage(bool showModal, System.IntPtr ownerWindowHandle) {
            ShowModal = showModal;
            if (ownerWindowHandle != System.IntPtr.Zero) {
                OwnerWindowHandle = ownerWindowHandle;
            }
        }
    }

    public abstract class DialogOpenMessage<TModel>: DialogOpenMessage {
        public TModel Model { get; }

        protected DialogOpenMessage(TModel model, bool showModal, System.IntPtr ownerWindowHandle): base(showModal, ownerWindowHandle) { Model = model; }
    }
}
