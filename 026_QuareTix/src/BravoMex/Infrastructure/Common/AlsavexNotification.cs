/*
 * Posts plain-text messages to a chat room over HTTP as a form-urlencoded body with a room_id
 * field and a URL-encoded message field. The target Uri joins the fixed base address, a
 * caller-supplied relative path and the fixed token query string. SendMantisBugToChatClient builds
 * its message from an AlsavexMantis instance: id, link, summary, recorded notes and attached file
 * names. It logs and swallows errors, while SendMessageToChatClient lets them reach the caller.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO;
using System.Net;
using QuareTix.Common.Logger;

namespace BravoMex.Infrastructure.Common
{
    public class AlsavexNotification : IAlsavexNotification
    {
        private readonly IAlsavexLogger logger;
        /// <summary>
        /// The base ends in a slash, so new Uri(baseAddress, relative) appends a relative path that
        /// has no leading slash; a path starting with '/' would replace the base path instead.
        /// </summary>
        private readonly Uri baseAddress = new Uri(@"https://api.hipchat.com/v1/");
        /// <summary>
        /// Passed as hookAddress by SendMantisBugToChatClientInNewestRoom, so it becomes the
        /// relative path part of the Uri; the room_id field is always built from the same literal
        /// at the call sites.
        /// </summary>
        private readonly string roomID = "Newest!";
        /// <summary>
        /// Appended directly to hookAddress, so it forms the query string of the final Uri.
        /// </summary>
        private readonly string token= "?format=json&auth_token=YOUR_AUTH_TOKEN";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlsavexNotification(IAlsavexLogger logger)
        {
            this.logger = logger;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMessageParam(string x)
        {
            // The text is URL encoded, so an '&' or '=' in it stays within the message field.
            return "&message=" + WebUtility.UrlEncode(x) + "";
        }

        /// <summary>
        /// Unlike the message, the room value is not URL encoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetRoomParam(string x)
        {
            return "&room_id=" + x + "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMantisBugToChatClientInNewestRoom(int id, AlsavexMantis mantis)
        {
            this.SendMantisBugToChatClient(id, mantis, this.roomID);
        }

        /// <summary>
        /// Has no catch, so a timeout or WebException from the post reaches the caller. Example:
        /// message "a b" produces the body "&amp;&amp;room_id=Newest!&amp;message=a+b", because
        /// UrlEncode turns a space into '+'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMessageToChatClient(string message, string hookAddress)
        {
            // The Uri is built from the base address, hookAddress as a relative path, and the
            // token query string.
            var fullPath = new Uri(this.baseAddress, hookAddress + this.token);
            var paramBuilder = new StringBuilder();
            paramBuilder.Append(GetRoomParam("Newest!"));
            paramBuilder.Append(GetMessageParam(message));

            this.SendToHipChat(fullPath, paramBuilder.ToString());
        }

        /// <summary>
        /// Null or empty notes and file names are skipped. Any exception, including one from
        /// posting, is logged only when a logger was supplied and is otherwise dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendMantisBugToChatClient(int id, AlsavexMantis mantis, string hookAddress)
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append(string.Format(@"INTERN BUG: {0} : {1}bug_view_page.php?bug_id={2} Zusammenfassung: {3}",
                    id, this.baseAddress, id, mantis.Summary));

                if (mantis.AttachedText.Any())
                {
                    foreach (var attachedNote in mantis.AttachedText)
                    {
                        if (!string.IsNullOrEmpty(attachedNote))
                        {
                            // Replace removes every occurrence of these texts, not only a leading
                            // one.
                            var msg = attachedNote.Replace(@"Source:", string.Empty).Replace(@"Note: Kommentar hinzugefügt: ", string.Empty);
                            sb.Append("\n" + msg);
                        }
                    }
                }

                // The label is added whenever the list has entries, even if all of them are empty.
                if (mantis.AttachedFileNames.Any())
                {
                    sb.Append(@". Angehängte Dateien: ");
                    foreach (var fileName in mantis.AttachedFileNames)
                    {
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            sb.Append("\n" + fileName);
                        }
                    }
                }

                var paramBuilder = new StringBuilder();
                paramBuilder.Append(GetRoomParam("Newest!"));
                paramBuilder.Append(GetMessageParam(sb.ToString()));

                var fullPath = new Uri(this.baseAddress, hookAddress + this.token);
                this.SendToHipChat(fullPath, paramBuilder.ToString());
            }
            catch (Exception e)
            {
                this.logger?.Error(@"Exception bei AlsavexNotification.SendMessageToHipChat: " + e.Message);
            }
        }

        /// <summary>
        /// The body starts with an extra '&amp;' in front of the '&amp;room_id=' of the first
        /// parameter. Newlines already encoded as %0A inside the message are not affected by the
        /// Replace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendToHipChat(Uri fullPath, string jsonString)
        {
            // Raw newlines are stripped and the text is encoded as ASCII; the message value is
            // already URL encoded.
            byte[] data = Encoding.ASCII.GetBytes("&" + jsonString.Replace("\n", "") + ""); //  String to post
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(fullPath);  //  WebRequest ins Protokoll mit Uri HipChat eintragen

            httpWebRequest.Method = "POST";   //  Http Methode
            httpWebRequest.ContentType = "application/x-www-form-urlencoded"; //  Inhaltstyp
            // ASCII uses one byte per character, so this matches the number of bytes written
            // below.
            httpWebRequest.ContentLength = data.Length;  //  Inhaltslänge
            // The 5000 ms limit applies to both GetRequestStream and GetResponse.
            httpWebRequest.Timeout = 5000;  // Verbindungszeit

            using (var stream = httpWebRequest.GetRequestStream())  //  HttpStream der an HipChat gesendet werden soll
            {
                stream.Write(data, 0, data.Length); //  Bytes an HipChat senden
            }

            // HTTP error statuses throw a WebException.
            using (httpWebRequest.GetResponse()) //  Antwort erhalten
            {
            }
        }
    }
}
