namespace BravoMex.PV.Main.ProgramManagement
{
    /// <summary>
    /// Event arguments for a change of the availability of the online database.
    /// </summary>
    public class OnlineDatabaseAvailableChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Whether the online database is available.
        /// </summary>
        public bool OnlineDatabaseAvailable;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="onlineDatabaseAvailable">Whether the online database is available.</param>
        public OnlineDatabaseAvailableChangedEventArgs(bool onlineDatabaseAvailable)
        {
            // The field is public and writable, so a handler can change the value seen by later
            // handlers.
            OnlineDatabaseAvailable = onlineDatabaseAvailable;
        }
    }
}
