/*
 * Carries a settable validity flag and inherits a sender token that the base constructor rejects
 * when null.
 */
namespace BravoMex.Infrastructure.Messenger.NotificationMessages {
    public class NotifyInputsAreValidMessage: AlsavexMessageBase {
        public bool InputsAreValid { get; set; }

        public NotifyInputsAreValidMessage(bool valid, System.Object senderToken): base(senderToken) { InputsAreValid = valid; }
    }
}
