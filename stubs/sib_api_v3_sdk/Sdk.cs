// Stand-in for the Sendinblue API v3 SDK (sib_api_v3_sdk): the client configuration with its
// API keys, the transactional e-mail API and the e-mail models, sent as the API's JSON.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using sib_api_v3_sdk.Client;
using sib_api_v3_sdk.Model;

namespace sib_api_v3_sdk.Client
{
    public class Configuration
    {
        /// <summary>
        /// Unlike the SDK's default configuration, whose base path is fixed to the public service,
        /// this one can be pointed elsewhere through the SendInBlueBasePath app setting or
        /// environment variable.
        /// </summary>
        public static Configuration Default { get; } = new Configuration();

        public Dictionary<string, string> ApiKey { get; } = new Dictionary<string, string>();

        /// <summary>The API's base path: the setting SendInBlueBasePath, else the service's own.</summary>
        public string BasePath { get; set; } =
            System.Configuration.ConfigurationManager.AppSettings["SendInBlueBasePath"]
            ?? Environment.GetEnvironmentVariable("SendInBlueBasePath")
            ?? "https://api.sendinblue.com/v3";
    }

    public class ApiException : Exception
    {
        public ApiException(int errorCode, string message)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }
}

namespace sib_api_v3_sdk.Model
{
    public class SendSmtpEmailSender
    {
        public SendSmtpEmailSender(string name = null, string email = null)
        {
            Name = name;
            Email = email;
        }

        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)] public string Name { get; set; }
        [JsonProperty("email")] public string Email { get; set; }
    }

    public class SendSmtpEmailTo
    {
        public SendSmtpEmailTo(string email = null, string name = null)
        {
            Email = email;
            Name = name;
        }

        [JsonProperty("email")] public string Email { get; set; }
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)] public string Name { get; set; }
    }

    public class SendSmtpEmailBcc : SendSmtpEmailTo
    {
    }

    public class SendSmtpEmailCc : SendSmtpEmailTo
    {
    }

    public class SendSmtpEmailReplyTo : SendSmtpEmailTo
    {
        public SendSmtpEmailReplyTo(string email = null, string name = null)
            : base(email, name)
        {
        }
    }

    public class SendSmtpEmail
    {
        public SendSmtpEmail(SendSmtpEmailSender sender = null, List<SendSmtpEmailTo> to = null, List<SendSmtpEmailBcc> bcc = null,
            List<SendSmtpEmailCc> cc = null, string htmlContent = null, string textContent = null, string subject = null,
            SendSmtpEmailReplyTo replyTo = null)
        {
            Sender = sender;
            To = to;
            Bcc = bcc;
            Cc = cc;
            HtmlContent = htmlContent;
            TextContent = textContent;
            Subject = subject;
            ReplyTo = replyTo;
        }

        [JsonProperty("sender")] public SendSmtpEmailSender Sender { get; set; }
        [JsonProperty("to")] public List<SendSmtpEmailTo> To { get; set; }
        [JsonProperty("bcc", NullValueHandling = NullValueHandling.Ignore)] public List<SendSmtpEmailBcc> Bcc { get; set; }
        [JsonProperty("cc", NullValueHandling = NullValueHandling.Ignore)] public List<SendSmtpEmailCc> Cc { get; set; }
        [JsonProperty("htmlContent", NullValueHandling = NullValueHandling.Ignore)] public string HtmlContent { get; set; }
        [JsonProperty("textContent", NullValueHandling = NullValueHandling.Ignore)] public string TextContent { get; set; }
        [JsonProperty("subject", NullValueHandling = NullValueHandling.Ignore)] public string Subject { get; set; }
        [JsonProperty("replyTo", NullValueHandling = NullValueHandling.Ignore)] public SendSmtpEmailReplyTo ReplyTo { get; set; }
    }

    public class CreateSmtpEmail
    {
        [JsonProperty("messageId")] public string MessageId { get; set; }

        public override string ToString() => "CreateSmtpEmail { MessageId: " + MessageId + " }";
    }
}

namespace sib_api_v3_sdk.Api
{
    public class SMTPApi
    {
        readonly Configuration _configuration;

        public SMTPApi()
        {
            _configuration = Configuration.Default;
        }

        /// <summary>POSTs the e-mail to {BasePath}/smtp/email with the "api-key"; ApiException on an error status.</summary>
        public CreateSmtpEmail SendTransacEmail(SendSmtpEmail sendSmtpEmail)
        {
            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Post, _configuration.BasePath.TrimEnd('/') + "/smtp/email"))
            {
                if (_configuration.ApiKey.TryGetValue("api-key", out string key))
                {
                    request.Headers.Add("api-key", key);
                }

                request.Content = new StringContent(JsonConvert.SerializeObject(sendSmtpEmail), Encoding.UTF8, "application/json");
                HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult();
                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new ApiException((int)response.StatusCode, "Error calling SendTransacEmail: " + body);
                }

                return JsonConvert.DeserializeObject<CreateSmtpEmail>(body);
            }
        }
    }
}
