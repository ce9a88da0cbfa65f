namespace BravoMex.PV.Main.ProgramManagement
{
    using System;
    using System.Threading;

    /// <summary>
    /// A named system mutex that tells whether another instance of the program runs; ownership is
    /// taken and given up explicitly.
    /// </summary>
    public class AlsavexMutex : IDisposable
    {
        private readonly Mutex _mutex;
        private bool _isOwner;

        public AlsavexMutex(bool initiallyOwned, string name, out bool createdNew)
        {
            _mutex = new Mutex(initiallyOwned, name, out createdNew);
            _isOwner = initiallyOwned && createdNew;
        }

        /// <summary>
        /// Waits up to the given time for the mutex; a mutex left behind by an ended process counts
        /// as acquired.
        /// </summary>
        public bool AcquireOwnerShip(int timeoutInMs)
        {
            try
            {
                _isOwner = _mutex.WaitOne(timeoutInMs);
            }
            catch (AbandonedMutexException)
            {
                _isOwner = true;
            }
            return _isOwner;
        }

        public void ReleaseOwnership()
        {
            if (_isOwner)
            {
                _mutex.ReleaseMutex();
                _isOwner = false;
            }
        }

        public void Dispose()
        {
            ReleaseOwnership();
            _mutex.Dispose();
        }
    }
}
