/*
 * Carries a single on-or-off favorites state, fixed when the message is constructed.
 */
namespace BravoMex.Infrastructure.Messenger {
    // ReSharper disable once InconsistentNaming
    public class DbCompaniesToggleFavoritesMessage {
        public bool State { get; }

        public DbCompaniesToggleFavoritesMessage(bool state) { State = state; }
    }
}
