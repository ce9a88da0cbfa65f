/*
 * Holds one report document configuration: a Guid id, a name, a layout and a tree of
 * ReportContentItems. The document type is derived from Id on every read, so GuiText, default
 * checked states and the saved type attribute all depend on Id being set first. Load validates the
 * XML, builds the full item tree from the ReportContentItemId enum, and then lets every item pick
 * its checked state from the saved elements. Save writes the same keys back. AssignFrom, Equals
 * and CopyTo keep the object in step with a ReportDocumentConfigModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using QuareTix.Common;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    class ReportDocumentConfig : IReportDocumentConfig
    {
        private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<ReportDocumentConfig>();
        private Guid _id;
        private String _name;
        private ReportLayout _layout;
        private readonly List<ReportContentItem> _contentItems;

        public ReportDocumentConfig()
        {
            _contentItems = new List<ReportContentItem>();
            Name = string.Empty;
        }

        /* ------------------------------------ IReportDocumentConfig ------------------------------------ */

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// For CustomerExtended and SystemPlanner an empty name falls back to a resource text. A
        /// UserCreated document returns Name even when it is empty. Any other type throws.
        /// </summary>
        public string GuiText
        {
            get
            {
                switch (DocumentConfigType)
                {
                    case ReportDocumentConfigType.CustomerExtended:
                        if (string.IsNullOrEmpty(Name))
                        {
                            return Resources.RS_Kundenpraesentation;
                        }
                        return Name;

                    case ReportDocumentConfigType.SystemPlanner:
                        if (string.IsNullOrEmpty(Name))
                        {
                            return Resources.RS_Dokumentation;
                        }
                        return Name;

                    case ReportDocumentConfigType.UserCreated:
                        return Name;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        public ReportLayout Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }
        public ReportDocumentConfigType DocumentConfigType
        {
            get { return ReportDocumentConfigTypeHelper.GetTypeByDocumentConfigId(_id); }
        }

        /// <summary>
        /// Flat list of the top-level items followed by each one's descendants. Load, AssignFrom,
        /// Equals and AddDefaultContentItems use it to reach every node without recursion.
        /// </summary>
        private IEnumerable<ReportContentItem> AllContentItems
        {
            get
            {
                List<ReportContentItem> allContentItems = new List<ReportContentItem>();
                allContentItems.AddRange(ContentItems);
                foreach (ReportContentItem item in ContentItems)
                {
                    allContentItems.AddRange(item.Descendants);
                }
                return allContentItems;
            }
        }
        public List<ReportContentItem> ContentItems
        {
            get { return _contentItems; }
        }
        public IReportContentItem GetContentItemById(ReportContentItemId contentItemId)
        {
            return GetContentItemById(contentItemId, ContentItems);
        }
        /// <summary>
        /// Checks the current level first and only then descends into each item's children, in list
        /// order. So an id at the top level wins over the same id deeper down. The method returns
        /// null when no item in the tree has the id.
        /// </summary>
        private ReportContentItem GetContentItemById(ReportContentItemId id, List<ReportContentItem> items)
        {
            ReportContentItem subReportDocumentsConfig = items.FirstOrDefault(item => item.Id == id);
            if (subReportDocumentsConfig == null)
            {
                foreach (ReportContentItem item in items)
                {
                    subReportDocumentsConfig = this.GetContentItemById(id, item.Childs);
                    if (subReportDocumentsConfig != null)
                    {
                        break;
                    }
                }
            }
            return subReportDocumentsConfig;
        }

        /* ------------------------------------ internal ------------------------------------ */
        public bool Load(XElement documentConfigElement)
        {
            // A wrong element name throws, while bad content only logs an error and returns false.
            if (documentConfigElement.Name != Constants.ConfigKeys.ReportDocumentConfig)
            {
                throw new ArgumentException(String.Format("documentConfigElement.Name '{0}' wird von der Methode nicht unterstützt.", documentConfigElement.Name));
            }

            // The three id checks below all return false before any property is changed.
            string idString = documentConfigElement.ReadElementValue(Constants.ConfigKeys.ReportDocumentConfigId, "");
            if (String.IsNullOrEmpty(idString))
            {
                Logger.Error("IdString darf nicht leer sein");
                return false;
            }

            Guid buffId;
            if (!Guid.TryParse(idString, out buffId))
            {
                Logger.Error("IdString muss im GUID-Format vorliegen, ist aber '" + idString + "'");
                return false;
            }
            if (buffId == Guid.Empty)
            {
                Logger.Error("IdString darf nicht empty sein.");
                return false;
            }

            // Id has to be set before AddDefaultContentItems and item Load run, because both read
            // DocumentConfigType, which is derived from Id. If the sorted element turns out to be
            // missing, Id, Layout and Name stay assigned even though Load returns false.
            Id = buffId;
            Layout = documentConfigElement.ReadElementValue(Constants.ConfigKeys.ReportDocumentConfigLayout, ReportLayout.CustomerExtended);
            Name = documentConfigElement.ReadElementValue(Constants.ConfigKeys.ReportDocumentConfigName, "");

            XElement contentItemsSortedElement = documentConfigElement.Element(Constants.ConfigKeys.ReportDocumentConfigContentItemsSorted);
            if (contentItemsSortedElement == null)
            {
                Logger.Error("ContentItemsSortedElement darf nicht null sein");
                return false;
            }

            // The item tree comes from the enum, not from the XML. Saved elements with ids outside
            // the enum are ignored, and items absent from the file keep their type defaults.
            this.AddDefaultContentItems();
            // Collects every element with this name at any depth below the sorted element; each
            // item then searches this list for its own id.
            List<XElement> allContentItemElementsUnsorted = contentItemsSortedElement.Descendants(Constants.ConfigKeys.ReportDocumentConfigContentItems).ToList();
            foreach (ReportContentItem item in this.AllContentItems)
            {
                item.Load(allContentItemElementsUnsorted, this.DocumentConfigType);
            }
            return true;
        }

        public void Save(XElement documentConfigElement)
        {
            // The type attribute is computed from Id and is not read back by Load, which derives
            // the type again.
            documentConfigElement.Add(new XAttribute(Constants.ConfigKeys.ReportDocumentConfigType, DocumentConfigType));
            documentConfigElement.Add(new XElement(Constants.ConfigKeys.ReportDocumentConfigId, Id));
            documentConfigElement.Add(new XElement(Constants.ConfigKeys.ReportDocumentConfigName, Name));
            documentConfigElement.Add(new XElement(Constants.ConfigKeys.ReportDocumentConfigLayout, EnumIdStringAttribute.GetIdStringByEnumValue(Layout)));
            XElement contentItemsSortedElement = new XElement(Constants.ConfigKeys.ReportDocumentConfigContentItemsSorted);
            documentConfigElement.Add(contentItemsSortedElement);
            // Each top-level item gets its own root element, and SaveRecursive fills it with the
            // item's id, flag and nested children.
            foreach (ReportContentItem item in ContentItems)
            {
                XElement itemRoot = new XElement(Constants.ConfigKeys.ReportDocumentConfigContentItems);
                contentItemsSortedElement.Add(itemRoot);
                item.SaveRecursive(itemRoot);
            }
        }

        /// <summary>
        /// Only checked flags of items already in the tree are updated; the tree's shape is left
        /// unchanged. Model items whose ids are not in the tree are ignored, and tree items missing
        /// from the model keep their flag.
        /// </summary>
        public void AssignFrom(ReportDocumentConfigModel reportDocumentConfigModel)
        {
            Id = reportDocumentConfigModel.Data.Id;
            Name = reportDocumentConfigModel.Data.Name;
            Layout = reportDocumentConfigModel.Data.Layout;
            foreach (ReportContentItem configContentItem in AllContentItems)
            {
                ReportContentItemModel modelContentItem = reportDocumentConfigModel.GetContentItemById(configContentItem.Id);
                if (modelContentItem != null)
                {
                    configContentItem.Checked = modelContentItem.Data.Checked;
                }
            }
        }

        /// <summary>
        /// Compares the scalar fields first. After that, every item in this tree must exist in the
        /// model with the same checked flag. Extra items present only in the model do not make the
        /// result false.
        /// </summary>
        public bool Equals(ReportDocumentConfigModel documentConfigModel)
        {
            if (Id != documentConfigModel.Data.Id ||
                Name != documentConfigModel.Data.Name ||
                Layout != documentConfigModel.Data.Layout)
            {
                return false;
            }
            foreach (ReportContentItem childItem in AllContentItems)
            {
                ReportContentItemModel contentItemModel = documentConfigModel.GetContentItemById(childItem.Id);
                if (contentItemModel == null)
                {
                    return false;
                }
                if (childItem.Checked != contentItemModel.Data.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Merges into the model's existing item list through ReportContentItem.CopyTo, so model
        /// items absent here are kept.
        /// </summary>
        public void CopyTo(ReportDocumentConfigModel documentConfigModel)
        {
            documentConfigModel.Data.Id = Id;
            documentConfigModel.Data.Name = Name;
            documentConfigModel.Data.Layout = Layout;

            foreach (ReportContentItem item in ContentItems)
            {
                item.CopyTo(documentConfigModel.Data.ReportContentItems);
            }
        }

        /* ------------------------------------ private ------------------------------------ */

        internal void AddDefaultContentItems()
        {
            // The sections of ReportContentItemId in document order; a child's name is its
            // parent's name with an underscore and its own part added.
            var itemsByName = new Dictionary<string, ReportContentItem>();
            // Enum.GetValues yields values sorted by their numeric value, so a child is attached
            // only if its parent's value is lower and the parent was already seen.
            foreach (ReportContentItemId id in Enum.GetValues(typeof(ReportContentItemId)))
            {
                string name = id.ToString();
                // For a name like A_B_C the lookup key is A_B. A name whose prefix is not yet in
                // the dictionary, or one whose only underscore is at position 0, becomes a new
                // top-level item.
                int separator = name.LastIndexOf('_');
                ReportContentItem parent;
                if (separator > 0 && itemsByName.TryGetValue(name.Substring(0, separator), out parent))
                {
                    itemsByName[name] = parent.AddChild(id);
                }
                else
                {
                    itemsByName[name] = new ReportContentItem {Id = id};
                    ContentItems.Add(itemsByName[name]);
                }
            }

            // Defaults are applied only once the whole tree exists, and they rely on Id already
            // being set.
            foreach (ReportContentItem item in AllContentItems)
            {
                item.Checked = ReportContentItemIdHelper.GetDefaultCheckedStateBasedOnDocumentConfigType
                        (item.Id, DocumentConfigType);
            }
        }
    }
}
