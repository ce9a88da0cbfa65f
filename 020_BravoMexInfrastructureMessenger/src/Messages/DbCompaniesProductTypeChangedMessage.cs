/*
 * Carries the product type that was chosen, set once in the constructor and exposed read-only to
 * every receiver.
 */
namespace BravoMex.Infrastructure.Messenger.Messages {
    // ReSharper disable once InconsistentNaming
    public class DbCompaniesProductTypeChangedMessage {
        public PV.Models.Enums.ProductType SelectedType { get; }
        public DbCompaniesProductTypeChangedMessage(PV.Models.Enums.ProductType type) { SelectedType = type; }
    }
}
