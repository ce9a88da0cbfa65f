/*
 * Sends HTML email through interchangeable IEMailSendingService implementations and converts HTML
 * to rough plain text. Two services post to a messaging API, one on a production host and one on a
 * beta host, through the same client type. Another sends over authenticated SMTP with TLS.
 * EMailSendingServiceFactory returns the services in a fixed order and inserts an extra provider
 * only for critical mail. Each service builds its message per call and reports the outcome as a
 * bool.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using QuareTix.Common;
using QuareTix.Common.Logger;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Mail;

namespace BravoMex.PV.Main.EMailSending
{
    /// <summary>
    /// Posts to the production messaging host with the HTML body as-is and IsHtml set;
    /// plainTextContent is not read. A null replyTo leaves ReplyTo null instead of creating an
    /// address with a null mail.
    /// </summary>
    class GardazoMessagingApiService : IEMailSendingService
    {
        public async Task<bool> SendEmailAsync(string to, string subject, string htmlContent, string plainTextContent = null, string toName = null, string from = null, string fromName = null, string replyTo = null)
        {
            var messagingClient = new VsMessagingDemoClient.MessagingApiClient
            {
                BaseUrl = ServerHost.Redirect("https://messaging.example"),
                ApiKey = "MESSAGING_API_KEY_PLACEHOLDER"
            };

            var message = new MelsaTo.Models.EMailMessage
            {
                Subject = subject,
                IsHtml = true,
                Text = htmlContent,
                Sender = new MelsaTo.Models.EMailAddress(from, fromName),
                ReplyTo = replyTo != null ? new MelsaTo.Models.EMailAddress(replyTo, null) : null
            };

            message.Recipients.Add(new MelsaTo.Models.EMailAddress(to, toName));

            // The bool returned by Send becomes the task result directly.
            return messagingClient.Send(message, false);
        }
    }


    /// <summary>
    /// Builds the same message shape as the production service and differs only in host and key, so
    /// any change to the message fields has to be made in both.
    /// </summary>
    class GardazoMessagingBetaApiService : IEMailSendingService
    {
        public async Task<bool> SendEmailAsync(string to, string subject, string htmlContent, string plainTextContent = null, string toName = null, string from = null, string fromName = null, string replyTo = null)
        {
            var messagingClient = new VsMessagingDemoClient.MessagingApiClient
            {
                BaseUrl = ServerHost.Redirect("https://beta.messaging.example"),
                ApiKey = "BETA_MESSAGING_API_KEY_PLACEHOLDER"
            };

            var message = new MelsaTo.Models.EMailMessage
            {
                Subject = subject,
                IsHtml = true,
                Text = htmlContent,
                Sender = new MelsaTo.Models.EMailAddress(from, fromName),
                ReplyTo = replyTo != null ? new MelsaTo.Models.EMailAddress(replyTo, null) : null
            };

            message.Recipients.Add(new MelsaTo.Models.EMailAddress(to, toName));

            return messagingClient.Send(message, false);
        }
    }

    public class EMailTools
    {
        /// <summary>
        /// Strips markup by plain string substitution, so the exact spellings matter: "&lt;br&gt;"
        /// and "&lt;br/&gt;" become a space, "&lt;br /&gt;" becomes a newline, and only closing p,
        /// li and h1 tags add blank lines. For example, the list steps turn
        /// "&lt;ul&gt;&lt;li&gt;A&lt;/li&gt;&lt;/ul&gt;" into "&lt;ul&gt; - A\n\n&lt;/ul&gt;", and
        /// the final regex then removes the ul tags. A null html makes Regex.Replace throw
        /// ArgumentNullException.
        /// </summary>
        public static string HtmlToPlainText(string html)
        {
            // remove script and style contents
            // Runs before the bare tag replacements below, so it matches openings with or without
            // attributes, and [\s\S]*? lets a style block span lines.
            html = Regex.Replace(html, @"<style[^>]*>[\s\S]*?</style>", string.Empty);
            html = html.Replace("<style>", string.Empty);
            // Only closing tags that the regex above left unmatched are still present here; they
            // become a paragraph gap.
            html = html.Replace("</style>", "\n\n\n");
            html = html.Replace("</ style>", "\n\n\n");
            html = Regex.Replace(html, @"<script[^>]*>[\s\S]*?</script>", string.Empty);
            html = Regex.Replace(html, @"<script.*?\/script>", string.Empty);

            // replace line breaks
            html = html.Replace("<br</ >", " ");
            html = html.Replace("<br>", " ");
            html = html.Replace("<br/>", " ");
            html = html.Replace("<br/>", " ");

            // replace <li> tags with dash for list
            html = html.Replace("<li>", " - ");
            html = html.Replace("</ li>", "\n\n");
            html = html.Replace("</li>", "\n\n");

            html = html.Replace("</ p>", "\n\n");
            html = html.Replace("</p>", "\n\n");
            html = html.Replace("</h1>", "\n\n");

            html = html.Replace("<br />", "\n");

            // Removes any tag left, including ones spanning lines; entities such as &amp; stay as
            // they are.
            html = Regex.Replace(html, @"<(.|\n)*?>", string.Empty);  //< remove remaining html tags

            return html;
        }
    }

    public class EMailSendingServiceFactory
    {
        /// <summary>
        /// Builds a new list on each call, ordered by the Add calls, so the two messaging API
        /// services always come first and SMTP and SendGrid come last. With critical set to true,
        /// SendInBlueService is third and the list has five entries instead of four.
        /// </summary>
        public static List<IEMailSendingService> GetAvailableServices(bool critical)
        {
            List<IEMailSendingService> services = new List<IEMailSendingService>();

            services.Add(new GardazoMessagingApiService());
            services.Add(new GardazoMessagingBetaApiService()); // when none of the services above working

            if (critical)
                services.Add(new SendInBlueService());

            services.Add(new NoReplySMTPService());
            services.Add(new SendGridService());

            return services;
        }
    }

    public class NoReplySMTPService : IEMailSendingService
    {
        readonly static private IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<NoReplySMTPService>();

        /// <summary>
        /// Always sends from the fixed no-reply account, overwriting any from argument, and uses
        /// the support address for replies when replyTo is null; toName, fromName and
        /// plainTextContent are not used. Logs and returns false if the client cannot be built or
        /// the send throws, for example when MailAddress rejects a null or malformed recipient.
        /// </summary>
        public async Task<bool> SendEmailAsync(string to, string subject, string htmlContent, string plainTextContent = null, string toName = null, string from = null, string fromName = null, string replyTo = null)
        {
            System.Net.Mail.SmtpClient client = null;
            try
            {
                client = new System.Net.Mail.SmtpClient(ServerHost.RedirectHostName("smtp.gmail.com"), 587);
                client.EnableSsl = true;
                client.Credentials = new NetworkCredential("noreply@mail.example", "SMTP_PASSWORD_PLACEHOLDER");
            }
            catch (Exception e)
            {
                _logger.Error("SMTP client initialization failed.", e);
                return false;
            }

            try
            {
                from = "noreply@mail.example";

                if (replyTo == null)
                    replyTo = "support@mail.example";

                var mailMessage = new MailMessage(new MailAddress(from), new MailAddress(to));
                mailMessage.ReplyToList.Add(new MailAddress(replyTo));

                mailMessage.Subject = subject;
                mailMessage.IsBodyHtml = true;
                mailMessage.Body = htmlContent;

                client.Send(mailMessage);
                client.Dispose();

                return true;
            }
            catch(Exception e)
            {
                _logger.Error("Sending email failed.", e);
            }

            // Reached only after a failed send; the client is released here, and any error from
            // Dispose is swallowed so false is still returned.
            try
            {
                client.Dispose();
            }
            catch
            {

            }

            return false;
        }
    }
}
