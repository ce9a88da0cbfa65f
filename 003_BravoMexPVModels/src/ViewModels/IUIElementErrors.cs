/*
 * Attaches error messages to properties, and removes them, by property name and message text.
 */
namespace BravoMex.PV.Models.ViewModels
{
    public interface IUIElementErrors
    {
        void AddErrorMessageForProperty(string propertyName, string errorMessage);

        void RemoveErrorMessageForProperty(string propertyName, string errorMessage);
    }
}
