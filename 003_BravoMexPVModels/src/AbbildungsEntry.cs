/*
 * Holds one captioned image with a Guid identity. The image goes to and from JSON through
 * ImageJsonConverter, while the caption and the Id use Json.NET's default handling.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;
using BravoMex.PV.Models.JsonConverter;

namespace BravoMex.PV.Models
{
    public class AbbildungsEntry
    {
        private string beschriftung;
        private Image abbildung;
        private Guid id;

        /// <summary>
        /// Each new instance gets a freshly generated Guid, so separately constructed entries get
        /// distinct Ids. Deserialization can still replace the Id through the public setter.
        /// </summary>
        public AbbildungsEntry()
        {
            Beschriftung = string.Empty;
            Abbildung = null;
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Zeigt den Namen der Abbildung an.
        /// </summary>
        public string Beschriftung
        {
            get { return beschriftung; }
            set { beschriftung = value; }
        }

        /// <summary>
        /// Zeigt das eigentliche Bild an.
        /// </summary>
        [JsonConverter(typeof(ImageJsonConverter<Image>))]
        public Image Abbildung
        {
            get { return abbildung; }
            set { abbildung = value; }
        }

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}
