/*
 * Wraps one read-only value of any type as a message payload.
 */
namespace BravoMex.Infrastructure.Messenger {
    public class AlsavexGenericMessage<T> {
        public T Content { get; }

        public AlsavexGenericMessage(T content) { Content = content; }
    }
}
