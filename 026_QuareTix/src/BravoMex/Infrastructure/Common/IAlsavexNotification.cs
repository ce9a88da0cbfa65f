/*
 * Declares a single operation taking an integer id and an AlsavexMantis value.
 */
using QuareTix.PV.Main.GUI.Helper;

namespace BravoMex.Infrastructure.Common
{
    public interface IAlsavexNotification
    {
        void SendMantisBugToChatClientInNewestRoom(int id, AlsavexMantis mantis);
    }
}
