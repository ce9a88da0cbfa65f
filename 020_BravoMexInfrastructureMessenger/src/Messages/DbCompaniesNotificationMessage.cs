/*
 * Carries one NotificationType value for the companies views; the alias makes the property type
 * and the property name read the same.
 */
using NotificationType = BravoMex.Infrastructure.Messenger.Messages.NotificationType;

namespace BravoMex.Infrastructure.Messenger.Messages {
    // ReSharper disable once InconsistentNaming
    public class DbCompaniesNotificationMessage {
        public NotificationType NotificationType { get; }
        public DbCompaniesNotificationMessage(NotificationType type) { NotificationType = type; }
    }
}
