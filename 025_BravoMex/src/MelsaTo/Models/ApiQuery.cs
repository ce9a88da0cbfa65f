namespace MelsaTo.Models
{
    /// <summary>
    /// Base of the requests sent to the messaging service: who sends them.
    /// </summary>
    public class ApiQuery
    {
        public SystemInstance Originator { get; set; }
    }
}
