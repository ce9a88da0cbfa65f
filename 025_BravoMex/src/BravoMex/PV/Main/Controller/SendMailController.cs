using QuareTix.Common.Logger;

using System;
using System.Threading.Tasks;

using BravoMex.PV.Main.EMailSending;

namespace BravoMex.PV.Main.Controller
{
    public class SendMailController
    {
        #region members

        private static IAlsavexLogger _logger = AlsavexLoggingConfiguration.GetLogger<SendMailController>();

        #endregion

        #region public methods
        /// <summary>
        /// Sends an email asynchronously, trying the available email sender services in turn until one succeeds.
        /// </summary>
        /// <param name="to">email address of recipient</param>
        /// <param name="subject">of email</param>
        /// <param name="htmlContent">body of email in html</param>
        /// <param name="plainTextContent">body of email in plain text</param>
        /// <param name="critical">true, if the email is critical</param>
        /// <param name="replyTo">reply mail address</param>
        public static async Task<bool> SendEmailAsync(string to, string subject, string htmlContent, string plainTextContent, bool critical, string replyTo = null)
        {
            // The order of the returned services sets the fallback order; critical is passed on so
            // the factory can choose which services to offer.
            var emailServices = EMailSendingServiceFactory.GetAvailableServices(critical);

            foreach (var emailService in emailServices)
            {
                // Each service is awaited in turn, never in parallel, so a recipient gets at most
                // one copy as long as a false result means nothing was sent.
                var result = await emailService.SendEmailAsync(to, subject, htmlContent, plainTextContent, 
                                                               replyTo: replyTo);
                if (result)
                {
                    // A successful send is also logged at error level, so it appears alongside the
                    // failures of earlier services.
                    _logger.Error(@"E-Mail wurde gesendet über " + emailService.GetType().Name +
                                  @".");
                    return true;
                }

                _logger.Error(@"SendingEmailServicePort betroffen ist vermutlich " + emailService.GetType().Name +
                              @". Der nächste Service in der Liste wird nun aufgerufen.");
            }

            // Reached when every service failed or none was available; an exception thrown by a
            // service is not caught here and ends the loop.
            return false;
        }
        #endregion
    }
}
