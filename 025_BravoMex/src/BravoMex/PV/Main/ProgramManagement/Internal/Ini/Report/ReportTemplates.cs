/*
 * Keeps the report templates in a collection keyed by template id and persists them to their own
 * XML file. Load reads the current file, or the file of the same name at the path from
 * GetPathOfFileExpectedInOldVersionsIniFolder, adds the predefined templates once, then adds each
 * readable template element while skipping ids already present. Save writes all templates plus a
 * flag recording that predefined templates were added, so deleted ones do not return on the next
 * Load; write failures are logged and shown in a message rather than thrown. The other members
 * expose the collection by id and by index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using QuareTix.Common;
using QuareTix.Common.Helper;
using QuareTix.Common.Logger;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProgramManagement.Internal.Ini.Report
{
    internal class ReportTemplates : IReportTemplates
    {
        /// <summary>
        /// KeyedCollection keeps insertion order for index access plus a lookup by each config's
        /// Id; adding a second config with an Id already present throws.
        /// </summary>
        private class TemplateCollection : KeyedCollection<Guid, ReportDocumentConfig>
        {
            protected override Guid GetKeyForItem(ReportDocumentConfig value)
            {
                return value.Id;
            }
        }

        private readonly TemplateCollection items;

        private static readonly IAlsavexLogger Log;

        /// <summary>
        /// Numbers the names given to unnamed user templates in Load; it starts at 1 and is never
        /// reset, so a second Load on the same instance continues the count.
        /// </summary>
        private int userDefinedCount = 1;

        static ReportTemplates()
        {
            Log = AlsavexLoggingConfiguration.GetLogger<ReportTemplates>();
        }

        /// <summary>
        /// Flag zur Vermeidung mehrfachen Hinzufügens von vordefinierten Druckschablonen oder zwischenzeitlichen Löschens von vordefinierten Druckschablonen durch den User
        /// Wird auf true gesetzt sobald einmal vordefinierte Druckschablonen hinzugefügt worden sind
        /// </summary>
        public bool PredefinedTemplatesAreOrWereIncluded { get; set; }

        public ReportTemplates()
        {
            items = new TemplateCollection();
        }

        public void Load()
        {
            var iniFilePath = ProgramManagement.Paths.IniReportTemplateFilePath;

            // If the file does not exist try loading the old file
            if (!File.Exists(iniFilePath))
            {
                // The fallback path is tried only when the current file is missing; if neither
                // exists, the predefined templates are added (when the flag is still false) and no
                // file is written.
                var fileName = Path.GetFileName(iniFilePath);
                iniFilePath = IniSettingsController.GetPathOfFileExpectedInOldVersionsIniFolder(fileName);
                if (!File.Exists(iniFilePath))
                {
                    AddMissingPredefinedTemplates();
                    return;
                }
            }

            var xmlString = XmlHelper.ReadXML(iniFilePath);

            if (string.IsNullOrEmpty(xmlString))
            {
                // The INI file exists but is empty. Create a new file
                Save();
                // Save writes to the current path, which is read, also when iniFilePath points at
                // the old file.
                xmlString = XmlHelper.ReadXML(ProgramManagement.Paths.IniReportTemplateFilePath);
            }

            // XDocument.Parse throws on malformed XML, and nothing in this method catches it.
            var xmlFile = XDocument.Parse(xmlString);

            var reportTemplateSetRoot = xmlFile.Element(XmlContract.ReportTemplateSetPatternXmlHierarchy[0]);

            if (reportTemplateSetRoot != null)
            {
                // A missing flag attribute counts as false, so a file without it receives the
                // predefined templates.
                PredefinedTemplatesAreOrWereIncluded = AlsavexXmlReader.ReadAttribute(reportTemplateSetRoot,
                                                                                  XmlContract
                                                                                     .REPORT_TEMPLATE_PREDEFINED_TEMPLATES_ARE_OR_WERE_INCLUDED,
                                                                                  false);
                // Predefined templates are added before the file's elements, so a file entry with
                // a predefined id is rejected below as a duplicate and the freshly built template
                // is kept.
                if (!PredefinedTemplatesAreOrWereIncluded)
                {
                    // In alten Versionen gab es keine vordefinierten Schablonen, es müssen vordefinierten Druckschablonen jetzt hinzugefügt werden, falls noch nicht bereits einmal gechehen.
                    AddMissingPredefinedTemplates();
                }

                var elements = reportTemplateSetRoot.Elements(XmlContract.ReportTemplatesPatternXmlHierarchy[0]);

                foreach (var element in elements)
                {
                    var readReport = new ReportDocumentConfig();
                    // An element that ReportDocumentConfig.Load rejects is logged and skipped; the
                    // remaining elements are still read.
                    if (!readReport.Load(element))
                    {
                        Log.Error(
                                  "Document config from report ini file could not be loaded successfully. Probably the element is damaged.");
                        continue;
                    }

                    // Only user-created templates with a null or empty name are renamed; two such
                    // entries become the resource text followed by 1 and by 2, in file order.
                    if (string.IsNullOrEmpty(readReport.Name) &&
                        readReport.DocumentConfigType == ReportDocumentConfigType.UserCreated)
                    {
                        // Leere Namen unerlaubt, also anhand von "Benutzerdefiniert" ersetzen,
                        // was unter Versionen vor 7.0.6 möglich gewesen ist
                        readReport.Name
                            = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Benutzerdefiniert + " "
                                + userDefinedCount++;
                    }

                    // The first template with a given id wins; later duplicates are logged and
                    // dropped, which also keeps items.Add from throwing.
                    if (items.Contains(readReport.Id))
                    {
                        Log.Error(string.Format("Template with \"{0}\" is already defined", readReport.Id));
                        continue;
                    }

                    // Vordefinierte Schablonen aus neuer ini oder aus Fallback-ini
                    items.Add(readReport);
                }
            }
        }

        public void Save()
        {
            var xDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));

            var root = new XElement(XmlContract.ReportTemplateSetPatternXmlHierarchy[0]);
            xDocument.Add(root);

            // The flag is saved with the templates so that once predefined templates were added,
            // ones the user deleted are not added again by the next Load.
            root.Add(new XAttribute(XmlContract.REPORT_TEMPLATE_PREDEFINED_TEMPLATES_ARE_OR_WERE_INCLUDED,
                                    PredefinedTemplatesAreOrWereIncluded));

            foreach (var template in items)
            {
                var element = new XElement(XmlContract.ReportTemplatesPatternXmlHierarchy[0]);
                template.Save(element);
                root.Add(element);
            }

            try
            {
                // Retry.Do receives 100 milliseconds and 5 as arguments; any exception leaving it
                // is handled below, so Save itself does not throw on a failed write.
                Retry.Do(() => xDocument.Save(ProgramManagement.Paths.IniReportTemplateFilePath), TimeSpan.FromMilliseconds(100), 5);
            }
            catch (Exception ex)
            {
                Log.Error("Write ini failed: " + ProgramManagement.Paths.IniReportTemplateFilePath, ex);
                var messageBoxMessage = new StringBuilder();
                var isLocked = false;

                // A failure counts as a locked file only when it is an AggregateException with an
                // inner message containing "process" in any letter case; in that case the restart
                // hint further down is left out, and anything else gets the generic could-not-save
                // text with the file name.
                if (ex is AggregateException aggregate && aggregate.InnerExceptions.Any(ie =>
                                                                                            ie.Message.ToLower()
                                                                                              .Contains("process"))
                   )
                {
                    messageBoxMessage.AppendLine(
                                                 BravoMex.Infrastructure.Resources.Properties.Resources.RS_IniDateiAufOneDriveGeradeInBenutzung
                                                    + Environment.NewLine + ProgramManagement.Paths.IniReportTemplateFilePath);
                    isLocked = true;
                }
                else
                {
                    messageBoxMessage
                        .AppendFormat(BravoMex.Infrastructure.Resources.Properties.Resources.RS_KonnteDateiNichtSpeichern,
                                      Path.GetFileName(ProgramManagement.Paths.IniReportTemplateFilePath)).AppendLine()
                        .AppendLine();
                }

                messageBoxMessage.AppendLine(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Hinweis + " ");

                messageBoxMessage.AppendFormat(
                                               BravoMex.Infrastructure.Resources.Properties.Resources.RS_SieBenoetigenSchreibrechteFuerDasVerzeichnis_,
                                               Path.GetDirectoryName(ProgramManagement.Paths.IniReportTemplateFilePath))
                                 .AppendLine().AppendLine();

                if (!isLocked)
                {
                    messageBoxMessage.AppendLine(BravoMex.Infrastructure.Resources.Properties.Resources
                                                           .RS_EinNeustartVonPVSOLKoennteDasProblemBeheben).AppendLine();
                }

                ProgramManagement.ShowErrorWithMantisReporting(messageBoxMessage.ToString(), ex);
            }
        }

        private void AddMissingPredefinedTemplates()
        {
            // Runs only while the flag is false and then sets it, so predefined templates are
            // added at most once until the flag is reset; items.Add throws if a predefined id is
            // already in the collection.
            if (!PredefinedTemplatesAreOrWereIncluded)
            {
                var predefinedTemplates = ReportPredefinedTemplates.CreateNew();

                foreach (var template in predefinedTemplates)
                {
                    items.Add(template);
                }

                PredefinedTemplatesAreOrWereIncluded = true;
            }
        }

        /// <summary>
        /// The target is emptied first and then refilled with a new model copied from each template
        /// in collection order, so afterwards it holds one model per template.
        /// </summary>
        public void CopyTo(ReportDocumentConfigCollection documentConfigCollection)
        {
            documentConfigCollection.Clear();
            foreach (var t in items)
            {
                var documentConfigModel = new ReportDocumentConfigModel();
                t.CopyTo(documentConfigModel);
                documentConfigCollection.Add(documentConfigModel);
            }
        }
        
        /// <summary>
        /// Returns null for an unknown id instead of throwing; ReportSettings relies on this to
        /// test whether a template exists.
        /// </summary>
        public IReportDocumentConfig this[Guid templateId] => !items.Contains(templateId) ? null : items[templateId];

        /// <summary>
        /// The new config gets the given id and default content items but is not added to the
        /// collection; Add does that.
        /// </summary>
        public IReportDocumentConfig CreateNewWithDefaultContentItems(Guid templateId)
        {
            var item = new ReportDocumentConfig
            {
                Id = templateId,
            };

            item.AddDefaultContentItems();
            return item;
        }

        public void Remove(Guid templateId)
        {
            items.Remove(templateId);
        }

        /// <summary>
        /// The setter casts, so assigning a non-null value that is not a ReportDocumentConfig
        /// throws InvalidCastException.
        /// </summary>
        public IReportDocumentConfig this[int index]
        {
            get => items[index];
            set => items[index] = (ReportDocumentConfig) value;
        }

        public int IndexOf(IReportDocumentConfig item)
        {
            return items.IndexOf((ReportDocumentConfig) item);
        }

        public void Insert(int index, IReportDocumentConfig item)
        {
            items.Insert(index, (ReportDocumentConfig) item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public int Count => items.Count;

        public bool IsReadOnly => false;

        /// <summary>
        /// Unlike Insert, Add silently ignores items of another type and items whose id is already
        /// present, so no duplicate key reaches the collection from here.
        /// </summary>
        public void Add(IReportDocumentConfig newItem)
        {
            if (newItem is ReportDocumentConfig concrete && !items.Contains(concrete.Id))
            {
                items.Add(concrete);
            }
        }

        public void Clear()
        {
            items.Clear();
        }

        public bool Contains(IReportDocumentConfig item)
        {
            return item is ReportDocumentConfig concrete && items.Contains(concrete);
        }

        /// <summary>
        /// The non-generic ICollection.CopyTo lets ReportDocumentConfig items be stored into an
        /// IReportDocumentConfig array.
        /// </summary>
        public void CopyTo(IReportDocumentConfig[] array, int arrayIndex)
        {
            ((ICollection) items).CopyTo(array, arrayIndex);
        }

        public bool Remove(IReportDocumentConfig item)
        {
            return items.Remove((ReportDocumentConfig) item);
        }

        public IEnumerator<IReportDocumentConfig> GetEnumerator()

        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()

        {
            return GetEnumerator();
        }
    }
}
