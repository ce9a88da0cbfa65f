using System;
using System.Linq;
using System.Net;
using System.Text;
using MelsaTo.Exceptions;
using MelsaTo.Models;
using Newtonsoft.Json;

namespace VsMessagingDemoClient
{
    /// <summary>
    /// Client of the messaging service: sends an e-mail message as a SendMessageData request to
    /// BaseUrl, authorised by ApiKey.
    /// </summary>
    public class MessagingApiClient
    {
        public string BaseUrl { get; set; }

        public string ApiKey { get; set; }

        /// <summary>
        /// Sends the message; returns whether the service accepted it. With throwOnError a failed
        /// request throws a RequestFailedException instead of returning false.
        /// </summary>
        public bool Send(EMailMessage message, bool throwOnError)
        {
            var data = new SendMessageData
            {
                Realm = MessagingRealms.EMail,
                Recipients = message.Recipients.Select(r => r.Address).ToArray(),
                ReplyTo = message.ReplyTo?.Address,
                Subject = message.Subject,
                Text = message.Text,
                IsHtml = message.IsHtml
            };

            try
            {
                using (var client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    client.Headers[HttpRequestHeader.Authorization] = "Bearer " + ApiKey;
                    var response = client.UploadString(BaseUrl.TrimEnd('/') + "/api/messages/send", JsonConvert.SerializeObject(data));
                    var result = JsonConvert.DeserializeObject<SimpleApiResult>(response);
                    if (result != null && result.Success)
                    {
                        return true;
                    }

                    if (throwOnError)
                    {
                        throw new RequestFailedException(new ApiErrorResult { Message = result?.Message });
                    }
                    return false;
                }
            }
            catch (WebException e)
            {
                if (throwOnError)
                {
                    throw new RequestFailedException(e.Message);
                }
                return false;
            }
        }
    }
}
