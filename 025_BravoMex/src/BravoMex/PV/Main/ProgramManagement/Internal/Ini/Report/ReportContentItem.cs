/*
 * Keeps a tree of report content items, each with an id, a checked flag and child items. Load sets
 * only the checked flag, taken from a flat list of XML elements matched by id string.
 * SaveRecursive writes the node and nests its children under "subElements"/"item" elements. CopyTo
 * and AssignFrom move the tree to and from ReportContentItemModel objects. Descendants flattens
 * the subtree for callers that must visit every node.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using QuareTix.Common;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    class ReportContentItem : IReportContentItem
    {
        private ReportContentItemId _id;
        private bool _checked;
        private List<ReportContentItem> _childs;

        /* ---------------------------- IReportContentItemConfig ---------------------------- */

        public ReportContentItemId Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }
        public List<ReportContentItem> Childs
        {
            get { return _childs; }
            private set { _childs = value; }
        }

        /* ------------------------------------ internal ------------------------------------ */

        public ReportContentItem()
        {
            Childs = new List<ReportContentItem>();
        }

        /// <summary>
        /// Builds a fresh list on each read, without this item itself: first all direct children,
        /// then each child's own descendants in child order. For A with children B and C, where B
        /// has child D, the result is [B, C, D].
        /// </summary>
        public List<ReportContentItem> Descendants
        {
            get
            {
                List<ReportContentItem> descendalts = new List<ReportContentItem>();
                descendalts.AddRange(Childs);
                foreach (ReportContentItem child in Childs)
                {
                    descendalts.AddRange(child.Descendants);
                }
                return descendalts;
            }
        }

        /// <summary>
        /// Only for conversion from old versions
        /// </summary>
        public void LoadFromOldConfigItems(List<XElement> allConfigItemElementsUnsorted, ReportDocumentConfigType documentConfigType)
        {
            Load(allConfigItemElementsUnsorted, documentConfigType);
        }

        /// <summary>
        /// Matches by id string against every element in the list, whatever its nesting, and uses
        /// the first match. When no element carries this id, the checked flag falls back to the
        /// default for the document config type. When an element is found but has no checked value,
        /// the item reads as checked. Childs are not loaded here; the caller visits every item
        /// itself.
        /// </summary>
        public void Load(List<XElement> allContentItemElementsUnsorted, ReportDocumentConfigType documentConfigType)
        {
            string searchString = EnumIdStringAttribute.GetIdStringByEnumValue(Id);
            XElement contentItemElement = allContentItemElementsUnsorted.FirstOrDefault(e => e.Element(Constants.ConfigKeys.Id)?.Value == searchString);
            if (contentItemElement == null)
            {
                Checked = ReportContentItemIdHelper.GetDefaultCheckedStateBasedOnDocumentConfigType(Id, documentConfigType);
                return; // keine Fehlermeldung, da neue Ausgabeobjekte mit alten Ausgabeprofilen nicht reibungslos funktionieren!
            }
            Checked = contentItemElement.ReadElementValue(Constants.ConfigKeys.ReportContentItemChecked, true);
        }

        /// <summary>
        /// Writes into the element the caller supplies, so the caller creates and names the
        /// wrapper. A leaf still gets an empty "subElements" element. Each child gets its own
        /// "item" element, filled recursively in Childs order.
        /// </summary>
        public void SaveRecursive(XElement parentElement)
        {
            parentElement.Add(new XElement(Constants.ConfigKeys.Id, EnumIdStringAttribute.GetIdStringByEnumValue(Id)));
            parentElement.Add(new XElement(Constants.ConfigKeys.ReportContentItemChecked, Checked.ToInvString()));
            XElement subEelement = new XElement("subElements");
            parentElement.Add(subEelement);
            foreach (ReportContentItem child in Childs)
            {
                XElement childElement= new XElement("item");
                child.SaveRecursive(childElement);
                subEelement.Add(childElement);
            }
        }

        /// <summary>
        /// Merges into an existing model list instead of replacing it. A model with the same Id is
        /// reused, and a new one is appended only if none exists. Children are then merged into
        /// that model's own Childs. Models whose ids are not in this tree stay in the list
        /// untouched.
        /// </summary>
        public void CopyTo(List<ReportContentItemModel> parentList)
        {
            ReportContentItemModel toEdit = parentList.FirstOrDefault(a => a.Data.Id == Id);
            if (toEdit == null)
            {
                toEdit = new ReportContentItemModel();
                parentList.Add(toEdit);
            }
            toEdit.Data.Id = Id;
            toEdit.Data.Checked = Checked;
            foreach (ReportContentItem child in Childs)
            {
                child.CopyTo(toEdit.Data.Childs);
            }
        }

        /// <summary>
        /// Unlike CopyTo, this discards the current children and rebuilds the whole subtree from
        /// the model. The new child is added to Childs before it is filled recursively.
        /// </summary>
        public void AssignFrom(ReportContentItemModel reportContentItemModel)
        {
            Id = reportContentItemModel.Data.Id;
            Checked = reportContentItemModel.Data.Checked;
            Childs = new List<ReportContentItem>();
            foreach (ReportContentItemModel child in reportContentItemModel.Data.Childs)
            {
                ReportContentItem newReportContentItem = new ReportContentItem();
                Childs.Add(newReportContentItem);
                newReportContentItem.AssignFrom(child);
            }
        }

        /// <summary>
        /// Sets the id and appends the child, then returns it so callers can attach grandchildren.
        /// Checked stays false until Load or defaults set it.
        /// </summary>
        public ReportContentItem AddChild(ReportContentItemId childId)
        {
            ReportContentItem newItem = new ReportContentItem {Id = childId};
            Childs.Add(newItem);
            return newItem;
        }
    }
}
