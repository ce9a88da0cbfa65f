using System.Runtime.CompilerServices;

namespace BravoMex.PV.Main.MVVM
{
    public static class PropertyNameExtension
    {
        /// <summary>
        /// The name of the property (or method) that calls it, for the property-changed
        /// notifications of the view models' setters.
        /// </summary>
        public static string GetPropertyName(this object instance, [CallerMemberName] string propertyName = "")
        {
            return propertyName;
        }
    }
}
