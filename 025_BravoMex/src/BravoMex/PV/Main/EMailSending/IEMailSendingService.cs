/*
 * Async e-mail contract where only the recipient, subject and HTML body are required; the other
 * arguments default to null and the task yields a bool.
 */
using System.Threading.Tasks;

namespace BravoMex.PV.Main.EMailSending
{
    public interface IEMailSendingService
    {
        Task<bool> SendEmailAsync(string to, string subject, string htmlContent, string? plainTextContent = null, string? toName = null, string? from = null, string? fromName = null, string? replyTo = null);
    }
}
