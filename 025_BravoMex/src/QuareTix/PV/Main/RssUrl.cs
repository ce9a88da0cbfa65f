/*
 * Returns the feed URL for a language from a file of lines in the form "language url", separated
 * by one space.
 */
using System.IO;

namespace QuareTix.PV.Main
{
    public static class RssUrl
    {
        public static string Read(string file,string lang)
        {
            // The file is read only once per process. Later calls use the cached lines even when
            // they pass a different file name.
            if (res == default(string[]))
            {
                res = File.ReadAllLines(file);
            }

            foreach (string re in res)
            {
                string tZeile = re.Split(' ')[0];
                if (tZeile.Equals(lang))
                    return re.Split(' ')[1];
            }

            // When no language matches, the URL on the first line is returned.
            return res[0].Split(' ')[1];
        }

        private static string[] res;
    }
}
