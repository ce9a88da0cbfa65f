using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;


namespace QuareTix.Common
{
    /// <summary>
    ///  Provides some supporting functions for XML serializing or Deserializing
    /// </summary>
    public class XmlHelper
    {
        #region Images

        /// <summary>
        /// Takes a Base64- encoded string and returns a .NET Image Object
        /// </summary>
        /// <param name="base64String">Base64-Encoded String</param>
        /// <returns>Instance of Image</returns>
        public Image Base64ToImage(string base64String)
        {
            // Throws FormatException on text that is not valid Base64; only image decoding
            // failures below are caught.
            byte[] imageBytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
            {
                ms.Write(imageBytes, 0, imageBytes.Length);
                // An empty string decodes to zero bytes, so the method returns null without trying
                // to build an image.
                if (ms.Length != 0)
                {
                    Image image = null;
                    try
                    {
                        // Image.FromStream needs its stream to stay open for the image's lifetime.
                        // Here the stream is left open so the returned image stays usable.
                        image = Image.FromStream(ms, true);
                    }
                    catch (Exception)
                    { }

                    // Null when the bytes are not a format System.Drawing can decode.
                    return image;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes an Image and will convert it to a Base64 string using PNG format
        /// </summary>
        /// <param name="image">Image to convert</param>
        /// <returns>Base64-Encoded string</returns>
        public string ImageToBase64(Image image)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {   //Passing in the image and the type of image as PNG
                    // Always saves as PNG whatever the source format, so a JPEG in gives PNG
                    // Base64 out.
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    // ToArray copies the whole buffer regardless of the stream position after
                    // Save.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch (Exception)
            {

            }
            // Reached when Save throws, including for a null image; callers see an empty string
            // rather than an exception.
            return string.Empty;
        }

        /// <summary>
        /// Takes an image file path and converts it to Base 64
        /// </summary>
        /// <param name="imageFilePath">Path to Image</param>
        /// <returns>Returns Base64-encoded string</returns>
        public string ImagePathToBase64(string imageFilePath)
        {
            // A missing file gives the same empty result as a file that cannot be decoded.
            if (!File.Exists(imageFilePath)) return string.Empty;
            try
            {
                // The Bitmap is disposed before return, releasing the lock it holds on the file.
                using (MemoryStream ms = new MemoryStream())
                using (Bitmap image = new Bitmap(imageFilePath))
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch (Exception)
            {

            }
            return string.Empty;
        }


        #endregion

        #region XML Formatting
        /// <summary>
        /// read Xml File and remove unwanted character and override text format
        /// to UTF-8
        /// </summary>
        /// <param name="fileName">xml filename </param>
        /// <returns>xml string</returns>
        public static string ReadXML(string fileName)
        {
            string xmlstr = string.Empty;
            // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8,
            // whatever the XML declaration says.
            using (StreamReader stream = new StreamReader(fileName))
            {
                xmlstr = stream.ReadToEnd();
            }
            // The text is returned with whitespace between tags removed; whitespace inside element
            // text is kept.
            xmlstr = RemoveWhiteSpaceFromTags(xmlstr);
            return xmlstr;
        }

        /// <summary>
        /// Built on first use and then shared. Two threads arriving together may each build one,
        /// and either result works the same.
        /// </summary>
        private static Regex s_regEx;
        /// <summary>
        /// Remove unwanted character's between two different xml tags.
        /// </summary>
        /// <param name="xmlstr"></param>
        /// <returns>xml string without space between tags.</returns>
        private static string RemoveWhiteSpaceFromTags(string xmlstr)
        {
            // Null and empty input are returned unchanged.
            if (string.IsNullOrEmpty(xmlstr))
                return xmlstr;
            if (s_regEx == null)
            {
                // Matches only runs made entirely of whitespace between '>' and '<'. For example
                // "<a>\n  <b>" becomes "<a><b>", but "<a> x </a>" is left as is. The lazy
                // quantifier still removes the whole run, because the lookahead needs the next
                // character to be '<'.
                s_regEx = new Regex(@"(?<=>)\s+?(?=<)", RegexOptions.Compiled);
            }
            xmlstr = s_regEx.Replace(xmlstr, "");
            return xmlstr;
        }

        #endregion
    }
}
