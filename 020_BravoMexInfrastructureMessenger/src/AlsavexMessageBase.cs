namespace BravoMex.Infrastructure.Messenger {
    public class AlsavexMessageBase {
        public System.Object SenderToken { get; }

        public AlsavexMessageBase(System.Object senderToken) {
            // A null token throws here, so every AlsavexMessageBase always has a sender token for
            // pairing with a receiver.
            SenderToken = senderToken ?? throw new System.ArgumentNullException(nameof(senderToken));
            SenderToken = senderToken;
        }
    }
}
