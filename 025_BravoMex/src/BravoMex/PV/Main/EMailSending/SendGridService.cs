/*
 * Sends one e-mail through the SendGrid API and reports the outcome as a boolean instead of
 * throwing. The client is built from a stored API key. A default sender, and a plain-text body
 * derived from the HTML, fill in whatever the caller leaves out. Only an HTTP 202 Accepted reply
 * counts as success; any other status or any exception is logged and returned as false.
 */
using QuareTix.Common;
using QuareTix.Common.Logger;
using SendGrid;
using SendGrid.Helpers.Mail;
using System;
using System.Net;
using System.Threading.Tasks;

namespace BravoMex.PV.Main.EMailSending
{
    /// <summary>
    /// Provides services for sending emails using SendGrid.
    /// </summary>
    public class SendGridService : IEMailSendingService
    {
        private static readonly IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<SendGridService>();


        public async Task<bool> SendEmailAsync(string to, string subject, string htmlContent, string plainTextContent = null, string toName = null, string from = null, string fromName = null, string replyTo = null)
        {
            try
            {
                var apiKey = Properties.Settings.Default.SendGridApiKey;

                // The base URL passes through ServerHost.Redirect first, so the host actually
                // contacted is whatever that call returns.
                var client = new SendGridClient(apiKey, ServerHost.Redirect("https://api.sendgrid.com"));

                var recipient = new EmailAddress(to, toName);

                // set default sender
                var sender = new EmailAddress("noreply@mailer.example", "PV*SOL premium");

                // if sender was specified
                if (from != null)
                {
                    // A given address replaces the default sender entirely; a null fromName then
                    // leaves the name unset.
                    sender = new EmailAddress(from,fromName);
                }

                // if plain text was not specified, generated it from HTML
                if (plainTextContent == null)
                {
                    plainTextContent = EMailTools.HtmlToPlainText(htmlContent);
                }

                var msg = MailHelper.CreateSingleEmail(sender, recipient, subject, plainTextContent, htmlContent);

                // The send runs on a thread-pool task and is waited on through Result, so a
                // failure inside it arrives as an AggregateException and is handled by the catch
                // below.
                var response = System.Threading.Tasks.Task.Run(() => client.SendEmailAsync(msg)).Result;

                // Even other 2xx codes count as failure here.
                if (response.StatusCode != HttpStatusCode.Accepted)
                {
                    _logger.Error($"E-mail sending failed: response: {response.StatusCode}");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("E-mail sending failed", ex);
                return false;
            }



        }
    }
}
