/*
 * Base for message addresses, with a realm that defaults to empty.
 */
namespace MelsaTo.Models
{
    public abstract class EntityAddress
    {
        public virtual string Realm { get; } = string.Empty;

        public virtual string HumanReadableName { get; set; }
    }
}
