/*
 * Two single-method interfaces for objects that take loaded and unloaded notifications.
 */
namespace BravoMex.PV.Main.MVVM.Interfaces
{
    public interface ICustomUnloadedEvent
    {
        void Unloaded();
    }
    
    public interface ICustomLoadedEvent
    {
        void Loaded();
    }
}
