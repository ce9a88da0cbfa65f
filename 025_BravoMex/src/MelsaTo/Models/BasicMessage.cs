using System;

namespace MelsaTo.Models
{
    /// <summary>
    /// A message of the messaging service: its id and its text.
    /// </summary>
    public class BasicMessage : IIdentified
    {
        public BasicMessage()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }

        public string Text { get; set; }
    }
}
