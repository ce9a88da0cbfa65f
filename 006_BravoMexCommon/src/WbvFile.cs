/*
 * Groups a file's header, hourly content, path and error state; the constructor creates an empty
 * header and content.
 */
namespace BravoMex.Common
{
    public class WbvFile
    {
        public WbvContent Content;

        public WbvHeader Header;

        public string FilePath;

        public bool Error;

        public string ErrorMessage;

        public WbvFile()
        {
            Content = new WbvContent();
            Header = new WbvHeader();
        }
    }
}
