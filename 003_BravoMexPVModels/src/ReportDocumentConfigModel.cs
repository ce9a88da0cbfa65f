using System;
using System.Collections.Generic;
using BravoMex.Infrastructure.Resources.Properties;
using Newtonsoft.Json;
using System.Linq;


namespace BravoMex.PV.Models
{
    /// <summary>
    /// Model, welches alle Daten einer Berichtskonfiguration repräsentiert. 
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ReportDocumentConfigModel
    {
        private ReportDocumentConfigModelData data;

        [JsonProperty]
        public ReportDocumentConfigModelData Data
        {
            get { return data; }
            set { data = value; }
        }
        
        /// <summary>
        /// Standarddokumentkonfiguration "Kundenpräsentation"
        /// </summary>
        public static readonly Guid PredefinedDocumentConfigIdCustomerExtended = new Guid("884F848B-D02B-45ef-B481-E740303A8026");

        /// <summary>
        /// Standarddokumentkonfiguration "Dokumentation"
        /// </summary>
        public static readonly Guid PredefinedDocumentConfigIdDocumentation = new Guid("2366C9D9-78F1-4fc1-8205-D5E13A80E498");

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public ReportDocumentConfigModel()
        {
            Data = new ReportDocumentConfigModelData();
        }

        /// <summary>
        /// Erstellt eine tiefe Kopie der Berichtskonfiguration im Übergabeparameter.
        /// </summary>
        public void DeepCopyTo(ReportDocumentConfigModel configModelCopy)
        {
            // Id, Name and Layout are copied as values; only the content item list is rebuilt with
            // fresh item objects so the copy can be edited independently.
            configModelCopy.Data.Id = Data.Id;
            configModelCopy.Data.Name = Data.Name;
            configModelCopy.Data.Layout = Data.Layout;
            // Clearing first makes the copy replace, not append to, the target's existing items.
            configModelCopy.Data.ReportContentItems.Clear();
            foreach (var contentItem in Data.ReportContentItems)
            {
                var reportContentItemModel = new ReportContentItemModel();
                contentItem.DeepCopyTo(reportContentItemModel);
                configModelCopy.Data.ReportContentItems.Add(reportContentItemModel);
            }
        }

        /// <summary>
        /// Gibt ein ReportContentItemModel-Model aus der Liste zurück, dessen Id im Parameter übergeben wurde.
        /// Wenn nicht gefunden wird auf dem nächsten Level nachgeschaut.
        /// </summary>
        /// <param name="contentItemId">Zu suchende Id.</param>
        public ReportContentItemModel GetContentItemById(ReportContentItemId contentItemId)
        {
            return GetContentItemById(contentItemId, Data.ReportContentItems);
        }

        private ReportContentItemModel GetContentItemById(ReportContentItemId contentItemId, 
            List<ReportContentItemModel> contentItemModels)
        {
            // Searches breadth first at each level: a match in the current list wins over any
            // match deeper in a child list, and among children the first parent in list order
            // whose subtree matches wins. Returns null when the id is nowhere in the tree.
            var contentItem = contentItemModels.FirstOrDefault(item => item.Data.Id == contentItemId);
            if (contentItem == null)
            {
                foreach (var parentItem in contentItemModels)
                {
                    contentItem = GetContentItemById(contentItemId, parentItem.Data.Childs);
                    if (contentItem != null)
                    {
                        break;
                    }
                }
            }

            return contentItem;
        }
        
        /// <summary>
        /// Gibt den einheitlichen Anzeigetext, welche anstelle des Konfigurationsnamen angezeigt wird
        /// </summary>
        public string GuiText
        {
            get
            {
                // The type is derived from the Id on every call, so changing Data.Id changes the
                // displayed text.
                var type = DocumentConfigType;

                switch (type)
                {
                    // Predefined configs fall back to the localized standard name when no name is
                    // stored; user-created configs show their name as is, which may be empty.
                    case ReportDocumentConfigType.CustomerExtended:                        
                        return string.IsNullOrEmpty(Data.Name) ? Resources.RS_Kundenpraesentation : Data.Name;                       
                    case ReportDocumentConfigType.SystemPlanner:
                        return string.IsNullOrEmpty(Data.Name) ? Resources.RS_Dokumentation : Data.Name;                     
                    case ReportDocumentConfigType.UserCreated:
                        return Data.Name;                      
                    default:
                        // Only reachable if the enum gains a value the helper can return but this
                        // switch does not handle.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Gibt an um welchen DocumentConfigType es sich beim Objekt handelt.
        /// </summary>
        public ReportDocumentConfigType DocumentConfigType {
            get { return ReportDocumentConfigTypeHelper.GetTypeByDocumentConfigId(Data.Id); }
        }
    }
}
