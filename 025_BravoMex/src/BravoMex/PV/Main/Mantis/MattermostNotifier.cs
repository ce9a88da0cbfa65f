/*
 * Announces tracker bugs in a Mattermost chat through incoming webhooks.
 * SendMantisBugToChatClientInNewestRoom turns an issue into a colored message attachment that
 * links to the tracker entry. SendChatMessage then posts the serialized JSON once to one webhook,
 * and a second time to another when the issue carries a user email. Failures are logged, never
 * thrown, and the logger may be null.
 */
using System;
using System.Text;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using QuareTix.Common;
using QuareTix.Common.Logger;
using Newtonsoft.Json;

namespace BravoMex.PV.Main.Mantis
{
    public class MattermostNotifier
    {
        private IAlsavexLogger _logger;

        /// <summary>
        /// Despite the webhook name, this points at the tracker's issue endpoint and is used only
        /// to build the attachment title link.
        /// </summary>
        private readonly Uri IP_MANTIS_MESSAGES_WEBHOOK_URL = new Uri(ServerHost.Redirect("https://tracker.example/api/rest/issues"));
        private readonly Uri NEW_MANTIS_MESSAGES_WEBHOOK_URL = new Uri(ServerHost.Redirect("https://chat.example/hooks/NEW_WEBHOOK_ID_PLACEHOLDER"));
        private readonly Uri NEWEST_MANTIS_MESSAGES_WEBHOOK_URL = new Uri(ServerHost.Redirect("https://chat.example/hooks/NEWEST_WEBHOOK_ID_PLACEHOLDER"));

        public MattermostNotifier(IAlsavexLogger logger)
        {
            _logger = logger;
        }

        public void SendMantisBugToChatClientInNewestRoom(int id, Issue issue, string internalErrorMessage = "")
        {
            try
            {
                Color color;
                // Severity.Type falls back to Crash for unrecognized names, so those issues are
                // also shown in red; blue is reached only by SeverityType members not listed here.
                switch (issue.Severity.Type)
                {
                    case Issue.SeverityType.Crash:
                        color = Color.Red;
                        break;
                    case Issue.SeverityType.Major:
                        color = Color.Orange;
                        break;
                    case Issue.SeverityType.Minor:
                        color = Color.Yellow;
                        break;
                    default:
                        color = Color.Blue;
                        break;
                }

                // https://developers.mattermost.com/integrate/webhooks/incoming/
                MattermostMessage mm = new MattermostMessage("pvmessages", "#bug - " + issue.Summary);
                MattermostMessageAttachment attachment = new MattermostMessageAttachment(color)
                {
                    Title = string.Format("{0:d}", id),
                    TitleLink = $"{IP_MANTIS_MESSAGES_WEBHOOK_URL}/{id}"
                };

                mm.Attachments.Add(attachment);

                // The second post happens only when a user email is present, because that is the
                // only place this flag is set to true.
                bool sendToNewestChannelAsWell = false;

                if (!string.IsNullOrEmpty(issue.UserProblemDescription))
                {
                    attachment.Fields.Add(new MattermostAttachmentField(false, "Popis problému", issue.UserProblemDescription));
                }

                if (!string.IsNullOrEmpty(issue.UserEmail))
                {
                    sendToNewestChannelAsWell = true;
                    attachment.Fields.Add(new MattermostAttachmentField(true, "Kontakt", issue.UserEmail));
                }

                if (!string.IsNullOrEmpty(internalErrorMessage))
                {
                    attachment.Fields.Add(new MattermostAttachmentField(false, "Poft nastal tuto chybu", internalErrorMessage));
                }

                var json = JsonConvert.SerializeObject(mm);
                
                // Both posts send the same JSON. A failed first post is only logged inside
                // SendChatMessage, so the second post still runs.
                SendChatMessage(json, false);

                if (sendToNewestChannelAsWell)
                {
                    SendChatMessage(json, true);
                }
            }
            catch (Exception e)
            {
                if(_logger != null)
                    _logger.Error("Chyba pi odesln notifikace do chatu. " + e.Message);
            }
        }

        /// <summary>
        /// Posts the payload synchronously by blocking on SendAsync; true selects the newest-room
        /// hook and false the other. ByteArrayContent sets no Content-Type, so only the Accept
        /// header declares JSON. A non-success status is logged rather than thrown, and the client
        /// is disposed in finally whether or not the call fails.
        /// </summary>
        void SendChatMessage(string payload, bool sendToNewestRoom)
        {
            var httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Accept.Clear();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            try
            {
                var httpContent = new ByteArrayContent(Encoding.UTF8.GetBytes(payload));
                var requestMessage = new HttpRequestMessage(HttpMethod.Post, sendToNewestRoom ? NEWEST_MANTIS_MESSAGES_WEBHOOK_URL : NEW_MANTIS_MESSAGES_WEBHOOK_URL);
                requestMessage.Content = httpContent;

                var response = httpClient.SendAsync(requestMessage).Result;
                if (!response.IsSuccessStatusCode)
                {
                    _logger?.Error($"Chat notification was not send due to the error: {response.StatusCode}");
                }
            }
            catch (Exception ex)
            {
                _logger?.Error($"SendChatMessage: Unknown error.", ex);
            }
            finally
            {
                httpClient.Dispose();
            }
        }
    }
}
