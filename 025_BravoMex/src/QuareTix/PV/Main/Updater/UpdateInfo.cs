/*
 * Holds the outcome of an update check as public fields: a result value, success and availability
 * flags, info, download and message URLs, an exception message and a hash. The flags start false
 * and the strings start empty rather than null.
 */
namespace QuareTix.PV.Main.Updater
{
    public class UpdateInfo
    {
        public UpdateResult Result;

        public bool Success = false;
        public bool NewReleaseAvailable = false;
        public bool NewDatabaseAvailable = false;
        public bool NewVersionAvailable = false;

        public string InfoUrl = string.Empty;
        public string ReleaseOrNewVersionDownloadUrl = string.Empty;
        public string DatabaseDownloadUrl = string.Empty;
        public string MessageUrl = string.Empty;
        public string ExceptionMsg = string.Empty;

        public string Hash = string.Empty;

        /// <summary>
        /// Names and lists ten of the eleven fields in one line; Hash is left out of the text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Result: {0}, Success: {1}, NewReleaseAvailable: {2}, NewDatabaseAvailable: {3}, NewVersionAvailable: {4}, InfoUrl: {5}, ReleaseOrNewVersionDownloadUrl: {6}, DatabaseDownloadUrl: {7}, MessageUrl: {8}, ExceptionMsg: {9}", Result, Success, NewReleaseAvailable, NewDatabaseAvailable, NewVersionAvailable, InfoUrl, ReleaseOrNewVersionDownloadUrl, DatabaseDownloadUrl, MessageUrl, ExceptionMsg);
        }
    }
}
