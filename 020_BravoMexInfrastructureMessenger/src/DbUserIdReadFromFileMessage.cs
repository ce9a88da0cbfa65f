/*
 * Request without payload: the handler reads a value of type T and hands it back by calling
 * Completed, which runs the sender's callback.
 */
using System;

namespace BravoMex.Infrastructure.Messenger
{
    public class DbUserIdReadFromFileMessage<T>
    {
        private readonly Action<T> _completedCallback;

        public DbUserIdReadFromFileMessage(Action<T> completedCallback)
        {
            _completedCallback = completedCallback;
        }

        public void Completed(T returnValue)
        {
            _completedCallback(returnValue);
        }
    }
}
