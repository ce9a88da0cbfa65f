/*
 * Holds string constants; each example constant's value equals its own name through nameof.
 */
namespace BravoMex.Infrastructure.Messenger {
    public class NotificationStrings {
        public const string ExampleButton1Clicked = nameof(ExampleButton1Clicked);
        public const string ExampleButton2Clicked = nameof(ExampleButton2Clicked);
        public const string None = "";
    }
}
