/*
 * Serializes Message as element text and Code as the "code" attribute, and never serializes
 * Translated.
 */
using System.Xml.Serialization;

namespace QuareTix.GeoTSol.Deklarationen
{
    public class SimulationMessage
    {
        [XmlText()]
        public string Message { get; set; }
        [XmlAttribute(AttributeName = "code")]
        public string Code { get; set; }

        [XmlIgnore()]
        public string Translated { get; set; }
    }
}
