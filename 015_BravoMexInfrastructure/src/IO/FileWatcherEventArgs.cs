/*
 * Carries the watched file's path and the token of the watcher's current enabled session to its
 * Created, Changed and Deleted handlers.
 */
namespace BravoMex.Infrastructure.IO
{
    public class FileWatcherEventArgs
    {
        public FileWatcherEventArgs(string filePath, System.Threading.CancellationToken cancellationToken)
        {
            FilePath = filePath;
            CancellationToken = cancellationToken;
        }
        public string FilePath { get; }
        public System.Threading.CancellationToken CancellationToken { get; }
    }
}
