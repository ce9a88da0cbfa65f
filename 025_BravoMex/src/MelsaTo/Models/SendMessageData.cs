/*
 * Send request whose realm, recipients and text are required under DataAnnotations validation; a
 * null IsHtml leaves the format unset.
 */
using System.ComponentModel.DataAnnotations;

namespace MelsaTo.Models
{
    public class SendMessageData : ApiQuery
    {

        [Required]
        public string Realm { get; set; }


        [Required]
        public string[] Recipients { get; set; }

        public string ReplyTo { get; set; }


        public string Subject { get; set; }


        [Required]
        public string Text { get; set; }

        public bool? IsHtml { get; set; }
    }
}
