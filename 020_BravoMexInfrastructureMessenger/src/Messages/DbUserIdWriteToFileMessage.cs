/*
 * Message carrying data of type T to be written to a file.
 */
namespace BravoMex.Infrastructure.Messenger.Messages
{
    public class DbUserIdWriteToFileMessage<T>
    {
        private readonly T _data;

        public DbUserIdWriteToFileMessage(T data)
        {
            _data = data;
        }

        public T Data => _data;
    }
}
