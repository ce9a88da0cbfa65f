/*
 * Lists notification kinds; MainWindowLoaded is currently the only value.
 */
namespace BravoMex.Infrastructure.Messenger.Messages {
    public enum NotificationType {
        MainWindowLoaded
    }
}
