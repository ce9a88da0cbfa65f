using System.Xml.Linq;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini
{
    /// <summary>
    /// AlsavexXmlReader's reading of attributes and element values, called on the element.
    /// </summary>
    internal static class XElementExtensions
    {
        public static T ReadAttribute<T>(this XElement xElement, string attributeName, T defaultValue)
            => AlsavexXmlReader.ReadAttribute(xElement, attributeName, defaultValue);

        public static T ReadElementValue<T>(this XElement xElement, string elementName, T defaultValue)
            => AlsavexXmlReader.ReadElementValue(xElement, elementName, defaultValue);
    }
}
