/*
 * Sends one transactional e-mail through the SendInBlue SMTP API and returns true only when the
 * reply carries a message id. Missing plain text is derived from the HTML, and a missing sender or
 * reply-to falls back to fixed defaults. The API key is placed in the SDK's process-wide static
 * configuration before the call. Every exception, and every reply without an id, is logged and
 * reported as false, so callers never see an exception from this method.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using sib_api_v3_sdk.Api;
using sib_api_v3_sdk.Client;
using sib_api_v3_sdk.Model;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace BravoMex.PV.Main.EMailSending
{
    /// <summary>
    /// Provides functionality for sending emails using SendInBlue service.
    /// </summary>
    public class SendInBlueService : IEMailSendingService
    {
        private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<SendInBlueService>();

        public async Task<bool> SendEmailAsync(string to, string subject, string htmlContent, string plainTextContent = null, string toName = null, string from = null, string fromName = null, string replyTo = null)
        {
            try
            {
                // if plain text was not specified, generated it from HTML
                if (plainTextContent == null)
                {
                    plainTextContent = EMailTools.HtmlToPlainText(htmlContent);
                }

                var sender = new SendSmtpEmailSender("PV˛SOL premium", "noreply@mailer.example");
                if (from != null)
                {
                    var emailAddress = from;
                    sender = new SendSmtpEmailSender(fromName, emailAddress);
                }

                // A caller-supplied reply-to replaces only the address, and its display name
                // becomes null.
                SendSmtpEmailReplyTo replyToParam = new SendSmtpEmailReplyTo("support@mailer.example", "Example s.r.o. - podpora zákazníkùm");

                if (replyTo != null)
                {
                    replyToParam = new SendSmtpEmailReplyTo(replyTo, null);
                }

                // specify a SendInBlue API key
                var apiKey = Properties.Settings.Default.SendInBlueApiKey;
                // Configuration.Default is shared by the whole process, so the key is added only
                // on the first call. A later change to SendInBlueApiKey is not picked up while the
                // first key stays in the dictionary, and the check keeps Add from throwing on
                // repeated sends.
                if (!Configuration.Default.ApiKey.ContainsKey("api-key"))
                    Configuration.Default.ApiKey.Add("api-key", apiKey);



                var apiInstance = new SMTPApi();
                var receiver = new SendSmtpEmailTo(to, toName);
                // The two nulls are positional constructor arguments that stay unset.
                var sendSmtpEmail = new SendSmtpEmail(sender, new System.Collections.Generic.List<SendSmtpEmailTo> { receiver },
                    null, null, htmlContent, plainTextContent,
                    subject, replyToParam);

                // send the email
                var result = apiInstance.SendTransacEmail(sendSmtpEmail);

 
                // A reply without a message id is a failure even though no exception was thrown.
                if (result != null && !result.MessageId.IsEmpty())
                {
                    return true;
                }
                else
                {
                    // If result is null, the concatenation logs only the prefix text.
                    _logger.Error("E-mail sending failed: " + result);
                    return false;
                }

            }
            catch (Exception ex)
            {
                _logger.Error("E-mail sending failed", ex);
                return false;
            }
        }
    }
}
