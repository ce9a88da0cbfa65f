/*
 * E-mail message with a recipient list created empty and HTML body enabled by default; the list
 * reference is fixed but its contents can change.
 */
using System.Collections.Generic;
using System.Net.Mail;
using System.Net.Mime;

namespace MelsaTo.Models
{

    public class EMailMessage : BasicMessage
    {
        public EMailMessage() : base()
        {
            Recipients = new List<EMailAddress>();
            IsHtml = true; // because of backward compatibility
        }
        public EMailAddress Sender { get; set; }

        public EMailAddress ReplyTo { get; set; }

        public List<EMailAddress> Recipients { get; }

        public string Subject { get; set; }

        public bool IsHtml { get; set; }
    }
}
