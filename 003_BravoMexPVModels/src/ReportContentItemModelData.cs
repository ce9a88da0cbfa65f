/*
 * Holds one report content item: an Id read from and written to JSON through
 * EnumIdStringAttributeJsonConverter, a Checked flag, and a list of ReportContentItemModel
 * children.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using BravoMex.PV.Models.JsonConverter;

namespace BravoMex.PV.Models
{
    public class ReportContentItemModelData
    {
        public ReportContentItemModelData()
        {
            // Childs starts empty, not null, so children can be added at once; the setter still
            // accepts null.
            this.Childs = new List<ReportContentItemModel>();
        }

        private ReportContentItemId id;
        [JsonConverter(typeof(EnumIdStringAttributeJsonConverter<ReportContentItemId>))]
        public ReportContentItemId Id { get => id; set => id = value; }

        private bool @checked;
        public bool Checked { get => @checked; set => @checked = value; }

        private List<ReportContentItemModel> childs;
        public List<ReportContentItemModel> Childs { get => childs; set => childs = value; }
    }
}
