/*
 * Holds one report configuration's Id, name, layout and list of content items. Id and Layout are
 * serialized through custom JSON converters, while the name and the items use default
 * serialization.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using BravoMex.PV.Models.JsonConverter;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Model, welches Daten einer Berichtskonfiguration repräsentiert.
    /// </summary>
    public class ReportDocumentConfigModelData
    {
        private Guid id;
        private string name;
        private ReportLayout layout;
        private List<ReportContentItemModel> reportContentItems;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public ReportDocumentConfigModelData()
        {
            // The item list and the name start non-null, but Id stays Guid.Empty. An Id must
            // therefore be assigned before the owning model is added to a
            // ReportDocumentConfigCollection, because GetKeyForItem rejects an empty Id.
            ReportContentItems = new List<ReportContentItemModel>();
            Name = string.Empty;
        }

        /// <summary>
        /// The Id also decides the config type: ReportDocumentConfigTypeHelper maps the two
        /// predefined Ids to their own types and any other Id to UserCreated.
        /// </summary>
        [JsonConverter(typeof(ReportDocumentConfigIdJsonConverter))]
        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }
         
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [JsonConverter(typeof(EnumIdStringAttributeJsonConverter<ReportLayout>))]
        public ReportLayout Layout
        {
            get { return layout; }
            set { layout = value; }
        }

        public List<ReportContentItemModel> ReportContentItems
        {
            get { return reportContentItems; }
            set { reportContentItems = value; }
        }
    }
}
