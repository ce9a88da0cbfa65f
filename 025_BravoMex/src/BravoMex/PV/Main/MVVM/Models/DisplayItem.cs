/*
 * Pairs a display name with any item of type T for use in lists.
 */
namespace BravoMex.PV.Main.MVVM.Models
{
    public class DisplayItem<T>
    {
        public string Name
        {
            get;set;
        }
        public T Item
        {
            get;set;
        }
    }
}
