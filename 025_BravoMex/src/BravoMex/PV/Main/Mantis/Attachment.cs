/*
 * Reads a whole file into memory when the object is built and exposes its bare file name and raw
 * bytes as the JSON properties "name" and "content". AttachmentFiles wraps a single attachment in
 * a "files" list, so either object can be serialized for upload to the issue tracker.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
 using Convert = System.Convert;

namespace BravoMex.PV.Main.Mantis
{
    public class Attachment : IMantisSerilizable
    {
        private readonly string m_filename;
        private readonly byte[] m_Content;

        /// <summary>
        /// The file is read here rather than at serialization. A missing or unreadable path
        /// therefore makes the constructor throw, because FileMode.Open does not create the file.
        /// Only the file name part is kept, so C:\logs\app.log is sent as app.log.
        /// </summary>
        public Attachment(string fileNameWithPath)
        {
            m_filename = Path.GetFileName(fileNameWithPath);
            m_Content = GetContent(fileNameWithPath);
        }

        [JsonProperty("name")]
        public string Name
        {
            get { return m_filename; }
        }

        /// <summary>
        /// Json.NET writes a byte array as a base64 string, so the serialized payload is about four
        /// thirds of the file size.
        /// </summary>
        [JsonProperty("content")]
        public byte[] Content
        {
            get { return m_Content; }
        }

        private static byte[] GetContent(string fileNameWithPath)
        {
            using (var fileStream = new FileStream(fileNameWithPath, FileMode.Open, FileAccess.Read))
            {
                var content = new byte[fileStream.Length];
                fileStream.Read(content, 0, Convert.ToInt32(fileStream.Length));
                return content;
            }
        }
    }

    public class AttachmentFiles : IMantisSerilizable
    {
        private List<Attachment> m_files;

        [JsonProperty("files")]
        public List<Attachment> Attachments
        {
            get { return m_files; }
            set { m_files = value; }
        }

        public AttachmentFiles(Attachment attachment)
        {
            Attachments = new List<Attachment>() {attachment};
        }
    }
}
