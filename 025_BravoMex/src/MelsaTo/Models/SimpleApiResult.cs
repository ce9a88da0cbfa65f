/*
 * API result that counts as successful unless Success is set to false, with an optional message
 * and timing.
 */
using System.ComponentModel.DataAnnotations;

namespace MelsaTo.Models
{
    public class SimpleApiResult
    {
        public SimpleApiResult()
        {
            Success = true;
        }

        public SystemInstance Originator { get; set; }

        [Required]
        public bool Success { get; set; }

        public string Message { get; set; }

        public long MicroSeconds { get; set; }
    }
}
