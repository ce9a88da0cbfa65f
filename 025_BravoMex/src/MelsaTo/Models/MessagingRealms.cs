/*
 * Holds the realm name used for e-mail messaging.
 */
namespace MelsaTo.Models
{
    public class MessagingRealms
    {
        public const string EMail = "EMail";
    }
}
