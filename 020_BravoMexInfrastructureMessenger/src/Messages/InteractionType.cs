/*
 * Lists the toolbar actions that DbCompaniesProductToolbarInteractionMessage can report.
 */
namespace BravoMex.Infrastructure.Messenger.Messages {
    public enum InteractionType {
        New,
        Info,
        Copy,
        ClearSelection,
        Search,
    }
}
