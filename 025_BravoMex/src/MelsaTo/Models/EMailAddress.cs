namespace MelsaTo.Models
{
    /// <summary>
    /// An e-mail address with the name shown for it.
    /// </summary>
    public class EMailAddress : EntityAddress
    {
        public EMailAddress(string address, string humanReadableName)
        {
            Address = address;
            HumanReadableName = humanReadableName;
        }

        public override string Realm => MessagingRealms.EMail;

        public string Address { get; set; }
    }
}
