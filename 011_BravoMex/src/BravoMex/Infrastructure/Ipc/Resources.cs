/*
 * Looks up localized texts for the IPC layer through a ResourceManager over the resources embedded
 * as BravoMex.Infrastructure.Ipc.Resources.
 */
namespace BravoMex.Infrastructure.Ipc {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first access and reused by every later lookup.
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("BravoMex.Infrastructure.Ipc.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string ProcessAlreadyRunning {
            get {
                // GetString uses the current UI culture and returns null for a name it cannot
                // find.
                return ResourceManager.GetString("ProcessAlreadyRunning");
            }
        }
        
        internal static string ProcessStartedButSyncFailed {
            get {
                return ResourceManager.GetString("ProcessStartedButSyncFailed");
            }
        }
    }
}
