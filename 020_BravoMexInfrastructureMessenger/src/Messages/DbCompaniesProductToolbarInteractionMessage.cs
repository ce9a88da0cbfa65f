/*
 * Reports a toolbar action as an InteractionType plus search text; the text defaults to an empty
 * string when the caller leaves it out, so it is not null in that case.
 */
using InteractionType = BravoMex.Infrastructure.Messenger.Messages.InteractionType;

namespace BravoMex.Infrastructure.Messenger.Messages {
    // ReSharper disable once InconsistentNaming
    public class DbCompaniesProductToolbarInteractionMessage {
        public InteractionType InteractionType { get; }
        public string SearchText { get; }
        public DbCompaniesProductToolbarInteractionMessage(InteractionType type, string text = "") { InteractionType = type; SearchText = text; }
    }
}
