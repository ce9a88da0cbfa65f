/*
 * Holds the outcome of one queued call, for a caller that later waits on its event and reads the
 * result or the exception.
 */
using System;
using System.Threading;

namespace BravoMex.PV.Main.MVVM.Helper
{
    class SimpleAsyncResult : IAsyncResult
    {
        private object _state;
        private bool _isCompleted;
        private readonly ManualResetEvent _waitHandle = new ManualResetEvent(false);
        private Exception _exception;

        public bool IsCompleted
        {
            get
            {
                return this._isCompleted;
            }
            set
            {
                this._isCompleted = value;
                // Only true signals the manual-reset event; setting false afterwards leaves it
                // signalled, so waiters are no longer blocked.
                if (value)
                    this._waitHandle.Set();
            }
        }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                return this._waitHandle;
            }
        }

        public object AsyncState
        {
            get
            {
                // A stored exception is rethrown on read, so the caller of EndInvoke sees the
                // failure instead of a state value.
                if (this.Exception != null)
                    throw this.Exception;


                return this._state;
            }

            internal set
            {
                this._state = value;
            }
        }

        public bool CompletedSynchronously
        {
            get
            {
                // Mirrors IsCompleted rather than tracking where the call ran.
                return this.IsCompleted;
            }
        }

        internal Exception Exception
        {
            get
            {
                return this._exception;
            }

            set
            {
                this._exception = value;
            }
        }
    }
}
