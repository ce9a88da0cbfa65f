/*
 * Carries a user id to whatever receiver checks whether it exists, and carries the callback
 * through which that receiver reports the answer to the sender.
 */
using System;

namespace BravoMex.Infrastructure.Messenger
{
    public class DbUserIdCheckIfExistMessage
    {
        private readonly Action<bool> _checkCompleted;
        private readonly string _dbUserId;

        public DbUserIdCheckIfExistMessage(string dbUserId, Action<bool> checkCompleted)
        {
            _checkCompleted = checkCompleted;
            _dbUserId = dbUserId;
        }

        public string DbUserId => _dbUserId;

        public void Complete(bool exist)
        {
            // Runs the sender's callback on the caller's thread, so the sender has its answer as
            // soon as Complete returns.
            _checkCompleted(exist);
        }
    }
}
