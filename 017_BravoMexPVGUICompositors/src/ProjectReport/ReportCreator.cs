/*
 * Builds a project report as a DOCX file. The constructor loads styles and table templates once
 * from a temporary document, and Create writes an empty report at the data object's path and then
 * fills it. Filling first replaces the text and image placeholders, then walks the configured
 * content items recursively and hands each item id to a helper that appends tables, images,
 * headings or footnotes. All helpers share the open report, the data and project from the last
 * Create call, and a module-area index that CreateModuleAreaComplete advances while the per-area
 * items run. Package properties are set before the report is closed, and a trial watermark, when
 * needed, is applied to the closed file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using DocumentFormat.OpenXml;
using QuareTix.PV.Main.Presentation;
using BravoMex.Infrastructure.DocConverter;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.GUI.Compositors.ProjectReport.Docx;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

using QuareTix.PV.Main.GUI;
using static QuareTix.PV.Main.Results.ResultsGroup;


using Path = System.IO.Path;

namespace BravoMex.PV.GUI.Compositors.ProjectReport
{
    using ProjectModel = BravoMex.PV.Models.ProjectModel;

    /// <summary>
    /// Klasse zum Erstellen des Projektberichts
    /// </summary>
    public class ReportCreator
    {
        /// <summary>
        /// Enumeration on different report modes.
        /// </summary>
        public enum ReportMode
        {
            Preview = 0,
            Word = 1,
            PDF = 2
        }

        /// <summary>
        /// Set on each Create call; every placeholder and content helper reads its tables, images
        /// and texts from here rather than from parameters.
        /// </summary>
        private ReportDataObject m_ReportDataObject;
        /// <summary>
        /// Built once in the constructor from the resource styles and passed to every empty report,
        /// so repeated Create calls reuse the same styles.
        /// </summary>
        private readonly DocxStyles m_DocxStyles;
        /// <summary>
        /// The report opened by CreateDocxReport; it is usable only between OpenForEdit and Close,
        /// and every helper appends to it.
        /// </summary>
        private DocxReport m_DocxReport;
        /// <summary>
        /// Project of the current Create call; it supplies the content item configuration and the
        /// module-area list.
        /// </summary>
        private ProjectModel m_Project;

        /// <summary>
        /// Index of the module area being reported. CreateModuleAreaComplete uses it as its loop
        /// variable, and the module-area helpers index both ModuleAreaList and ModuleAreas.Tables
        /// with it, so they pick the right area only while that loop runs.
        /// </summary>
        private int m_ModuleAreaIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportCreator" /> class.
        /// </summary>
        public ReportCreator()
        {
            m_DocxStyles = new DocxStyles();

            // The styles source is written to a temporary .docx from embedded resources, read
            // once, and deleted again below.
            var tmpEmptyDocx = DoxxFiles.CreateTempFilePath("ReportCreatorStyles", ".docx");
            DoxxFiles.CreateStylesFileFromResources(tmpEmptyDocx);
            using (var doc = DoxxFile.Open(tmpEmptyDocx, false))
            {
                // Styles and table templates both come from the main part of the same temporary
                // document; DocxTableTemplates is initialised through its type, not through this
                // instance.
                m_DocxStyles.Init(doc.MainDocumentPart);

                DocxTableTemplates.Init(doc.MainDocumentPart);

                doc.Close();
            }

            // Runs after the using block has disposed the document, so the file is no longer held.
            File.Delete(tmpEmptyDocx);
        }

        /// <summary>
        /// Erzeugt den Projektbericht im angegebenen Format
        /// </summary>
        public void Create(ReportDocumentConfigModelData documentConfigModelData, ReportDataObject data,
            ProjectModel model)
        {
            // Both fields must be set before the private helpers run, since they read these fields
            // instead of taking arguments.
            m_ReportDataObject = data;
            m_Project = model;

            // Chooses how the empty report is prepared. Example: a title page item that is
            // configured but not part of the report gives NoTitlePage; otherwise, if no item
            // besides the title page is part of the report, TitlePageOnly; in all other cases
            // None.
            DoxxFiles.EmptyReportAdditionalModification emptyReportMod = DoxxFiles.EmptyReportAdditionalModification.None;
            if (IsTitleCoverlessAndOnlyFirstPageUsed(documentConfigModelData.Id))
        {
                emptyReportMod = DoxxFiles.EmptyReportAdditionalModification.NoTitlePage;
            }
            else if (HasTitleCoverAndOnlyFirstPageUsed(documentConfigModelData.Id))
            {
                emptyReportMod = DoxxFiles.EmptyReportAdditionalModification.TitlePageOnly;
            }

            // Writes a fresh empty report at ReportPvrxFilePath with the configured layout and the
            // shared styles; CreateDocxReport then opens that same path for editing.
            DoxxFiles.CreateEmptyReportDocx(m_ReportDataObject.ReportPvrxFilePath, documentConfigModelData.Layout, m_DocxStyles, emptyReportMod);

            CreateDocxReport(documentConfigModelData.Id);
        }

        #region DOCX

        /// <summary>
        /// Erstellt den Docx-Repport
        /// </summary>
        private void CreateDocxReport(Guid id)
        {
            // Open document for editing
            m_DocxReport = DocxReport.OpenForEdit(m_ReportDataObject.ReportPvrxFilePath);

            // Placeholder replacement runs once, before any content item is appended.
            CreateDocxContent(m_ReportDataObject);

            // The content items come from the project's own config collection, looked up by the id
            // of the passed configuration, not from documentConfigModelData itself.
            ReportDocumentConfigModel configModel = m_Project.ReportModel.Data.DocumentConfigCollection[id];
            // Items are written in configuration order, each starting at heading level 1, which
            // forces a page break before its heading.
            foreach (var rci in configModel.Data.ReportContentItems)
            {
                CreateDocxContentItem(rci, 1);
            }

            // Package properties are set while the report is still open, so Close writes them with
            // the rest.
            AddEnergyAdvisorInfoToPackage();

            // Close the document.
            m_DocxReport.Close();

            // The watermark is applied by file path after Close, so it works on the report as
            // written to disk.
            if (ProgramManagement.Lm.IsTestVersion)
            {
                // watermark trial version
                DocWatermarkParameter param = new DocWatermarkParameter(Resources.RS_Trialversion);
                DocConvertResult result = BravoMex.Infrastructure.DocConverter.DocConverter.AddWatermarkToDocument(m_ReportDataObject.ReportPvrxFilePath, param);
                // A failed watermark aborts the run: the converter's exception is rethrown when
                // present, otherwise a generic exception is raised.
                if (result.Failed)
                {
                    if (result.Exception != null)
                    {
                        throw result.Exception;
                    }
                    throw new Exception("Could not add watermark to document");
                }
            }
        }


        private void AddEnergyAdvisorInfoToPackage()
        {
            // Creator and last-modified-by both take the company name from the general replacement
            // data; the title is a fixed prefix plus the program name and version.
            m_DocxReport.DocxPackageProperties.Creator = m_ReportDataObject.ReplaceData.General.GardazoCompanyName;
            m_DocxReport.DocxPackageProperties.LastModifiedBy = m_ReportDataObject.ReplaceData.General.GardazoCompanyName;
            m_DocxReport.DocxPackageProperties.Title = "EnergyAdvisor - " + m_ReportDataObject.ReplaceData.General.PVSOL_ProgramNameAndVersion;
            m_DocxReport.DocxPackageProperties.Keywords = "EnergyAdvisor";
        }

        /// <summary>
        /// Dieser Bericht hat keinen Titel/Anschreiben, ist aber für die erste Seite, dann aber nicht mehr konfiguriert
        /// </summary>
        /// <param name="id">reportConfiguration</param>
        private bool IsTitleCoverlessAndOnlyFirstPageUsed(Guid id)
        {
            // True only when the title page item is configured but its controller reports it as
            // not part of the project's report. A configuration without that item returns false,
            // and other items are not examined.
            ReportContentItemModel titleCover = m_Project.ReportModel.Data.DocumentConfigCollection[id].Data.ReportContentItems.FirstOrDefault(rci => rci.Data.Id == ReportContentItemId.Titelseite);
            if (titleCover != null)
            {
                ReportContentItemController rciC = new ReportContentItemController(titleCover);
                if (!rciC.IsContentItemPartOfReport(m_Project))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Dieser Bericht ist der erste und hat einen Titel/Anschreiben - der Folgende Seiten-Kopf muss leer bleiben!
        /// </summary>
        /// <param name="id">reportConfiguration</param>
        private bool HasTitleCoverAndOnlyFirstPageUsed(Guid id)
        {
            // True when no item other than TitleCover is part of the report, so the cover is the
            // report's only page; it is only consulted after the coverless check has returned
            // false.
            return !m_Project.ReportModel.Data.DocumentConfigCollection[id].Data.ReportContentItems
                        .Any(rci => rci.Data.Id != ReportContentItemId.Titelseite && new ReportContentItemController(rci).IsContentItemPartOfReport(m_Project));
        }

        private void CreateDocxContent(ReportDataObject data)
        {
            // Texts before images; both passes only replace placeholders already present in the
            // empty report.
            CreateDocxTexts(data);

            CreateDocxImages(data);
        }

        #region Body

        private void CreateDocxTexts(ReportDataObject data)
        {
            // General data runs last: "PlaceHolder_Customer_Number" and "PlaceHolder_Project_Number"
            // are also named in the general pass, so the customer's and the project's numbers are
            // put in first and the general pass's labels of the same name find nothing left.
            CreateDocxSystemplannerReplaceData(data);
            CreateDocxCustomerReplaceData(data);
            CreateDocxProjectReplaceData(data);
            CreateDocxGeneralReplaceData(data);
        }

        private void CreateDocxGeneralReplaceData(ReportDataObject data)
        {
            // Several general values also serve as label texts in the other passes; for instance
            // General.Phone becomes the prefix of <PlaceHolder_PhoneWithText> in the planner pass.
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Datum>", data.ReplaceData.General.DateToday);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Personenanrede>", data.ReplaceData.General.ContactPerson);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Anrede>", data.ReplaceData.General.CustomerData);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Firma>", data.ReplaceData.General.Company);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Address>", data.ReplaceData.General.Address);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Address_Installation>", data.ReplaceData.General.AddressOfInstallation);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Phone>", data.ReplaceData.General.Phone);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Fax>", data.ReplaceData.General.Fax);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Mail>", data.ReplaceData.General.Mail);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_Number>", data.ReplaceData.General.CustomerNo);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_Number_Only>", data.ReplaceData.General.CustomerNumber);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Projekttitel>", data.ReplaceData.General.ProjectTitel);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Projektdaten>", data.ReplaceData.General.ProjectData);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Project_Number>", data.ReplaceData.General.ProjectNo);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Project_Number_Only>", data.ReplaceData.General.ProjectNumber);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Projekt_Designer>", data.ReplaceData.General.ProjectDesigner);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Projektbeschreibung>", data.ReplaceData.General.ProjectDescription);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Document_Title>", data.ReplaceData.General.DocumentTitle);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Seite>", data.ReplaceData.General.Page);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Seite_von>", data.ReplaceData.General.PageOf);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Ort>", data.ReplaceData.General.Location);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Datei>", data.ReplaceData.General.CreatedWith);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_PVSOLProgramNameAndVersion>", data.ReplaceData.General.PVSOL_ProgramNameAndVersion);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_GardazoCompanyName>", data.ReplaceData.General.GardazoCompanyName);
        }

        private void CreateDocxCustomerReplaceData(ReportDataObject data)
        {
            // Company, number and contact person are kept in locals because the combined
            // placeholders below test them for emptiness.
            string customerCompany = data.ReplaceData.Customer.Company;
            string customerNumber = data.ReplaceData.Customer.Number;
            string customerContactPerson = data.ReplaceData.Customer.ContactPerson;

            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_Company>", customerCompany);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_Number>", customerNumber);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_ContactPerson>", customerContactPerson);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_Phone>", data.ReplaceData.Customer.Phone);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_Fax>", data.ReplaceData.Customer.Fax);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Customer_Mail>", data.ReplaceData.Customer.Mail);

            // Address lines are numbered from 1: the second entry of Customer.Address replaces
            // <PlaceHolder_Customer_Address_Line_2>. Placeholders for lines beyond the list's
            // length are not touched here.
            int i = 0;

            foreach (string address in data.ReplaceData.Customer.Address)
            {
                string placeholder = "<PlaceHolder_Customer_Address_Line_" + (i + 1) + ">";
                m_DocxReport.Texts.ReplacePlaceHolder(placeholder, address, true);

                i++;
            }

            // Kombination Customernr. 
            string combineCustomer_Number = string.IsNullOrEmpty(customerNumber) ? string.Empty : data.ReplaceData.General.CustomerNo + ": "; 
            // The prefix is the general CustomerNo label plus ": ", or empty when the customer
            // number is empty, so the label disappears together with its value.
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Customer_Number>", combineCustomer_Number, true);
            // Kombination Company und Contactperson und Customer
            string combineCompany = string.IsNullOrEmpty(customerCompany) ? string.Empty : data.ReplaceData.General.Company + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Customer_Company>", combineCompany, true);

            // Joins company and contact person. Example: company "A" and contact "B" give "A, B";
            // an empty company gives "B"; an empty contact gives "A"; both empty give an empty
            // string.
            string combinePerson = customerCompany;
            if (!string.IsNullOrEmpty(customerContactPerson))
            {
                if (string.IsNullOrEmpty(combinePerson))
                {
                    combinePerson = customerContactPerson;
                }
                else
                {
                    combinePerson += ", " + customerContactPerson;
                }
            }

            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Customer_ContactPerson>", combinePerson);

            // The customer label appears only when the joined text from above is non-empty, so it
            // follows company and contact person together.
            string combineCustomer = string.IsNullOrEmpty(combinePerson) ? string.Empty : data.ReplaceData.General.Customer + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Customer>", combineCustomer, true);
        }

        private void CreateDocxSystemplannerReplaceData(ReportDataObject data)
        {
            // The three planner address lines come from separate fields; the third one holds
            // AddressCountry.
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_Firma>", data.ReplaceData.SystemPlanner.Company);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_Address_Line_1>", data.ReplaceData.SystemPlanner.Address1);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_Address_Line_2>", data.ReplaceData.SystemPlanner.Address2);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_Address_Line_3>", data.ReplaceData.SystemPlanner.AddressCountry);

            string contactPerson = data.ReplaceData.SystemPlanner.ContactPerson;
            string phone = data.ReplaceData.SystemPlanner.Phone;
            string fax = data.ReplaceData.SystemPlanner.Fax;
            string mail = data.ReplaceData.SystemPlanner.Mail;

            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_ContactPerson>", contactPerson);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_Phone>", phone);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_Fax>", fax);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Systemplaner_Mail>", mail);

            // The contact-data label is the general ContactPerson text plus ": " when any of the
            // four contact fields has a value, and empty only when all four are null or empty.
            if (string.IsNullOrEmpty(contactPerson) && string.IsNullOrEmpty(phone) && string.IsNullOrEmpty(fax) && string.IsNullOrEmpty(mail))
            {
                m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Contact_Data>", string.Empty, true);
            }
            else
            {
                m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Contact_Data>", data.ReplaceData.General.ContactPerson + ": ");
            }

            // Each prefix follows its own value. Example: a planner with a phone but no fax gets
            // "<Phone label>: " for the phone and an empty fax prefix.
            string phoneReplaceText = string.IsNullOrEmpty(phone) ? string.Empty : data.ReplaceData.General.Phone + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_PhoneWithText>", phoneReplaceText, true);

            string faxReplaceText = string.IsNullOrEmpty(fax) ? string.Empty : data.ReplaceData.General.Fax + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_FaxWithText>", faxReplaceText, true);

            string mailReplaceText = string.IsNullOrEmpty(mail) ? string.Empty : data.ReplaceData.General.Mail + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_MailWithText>", mailReplaceText, true);
        }

        private void CreateDocxProjectReplaceData(ReportDataObject data)
        {
            // Project fields are kept in locals for the emptiness tests of the combined
            // placeholders below.
            string projectNumber = data.ReplaceData.Project.Number;
            string projectTitle = data.ReplaceData.Project.Title;
            string projectDesigner = data.ReplaceData.Project.Designer;
            string projectDescription = data.ReplaceData.Project.Description;

            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Project_Number>", projectNumber);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Project_Title>", projectTitle);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Project_Designer>", projectDesigner);
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Project_Description>", projectDescription);

            int i = 0;

            // Numbered like the customer address: the first entry replaces
            // <PlaceHolder_Project_Address_Line_1>.
            foreach (string projectAddress in data.ReplaceData.Project.Address)
            {
                string placeholder = "<PlaceHolder_Project_Address_Line_" + (i + 1) + ">";
                m_DocxReport.Texts.ReplacePlaceHolder(placeholder, projectAddress, true);

                i++;
            }

            // Kombi-Textbausteine
            string combineProjectTitle = string.IsNullOrEmpty(projectTitle) ? string.Empty : data.ReplaceData.General.ProjectTitel + ": ";
            // The title prefix uses the general ProjectTitel label and is empty when the project
            // title is empty.
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Project_Title>", combineProjectTitle, true);

            string combineProjectNumber = string.IsNullOrEmpty(projectNumber) ? string.Empty : data.ReplaceData.General.ProjectNo + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Project_Number>", combineProjectNumber, true);

            string combineProjectNumberYouMarked = string.IsNullOrEmpty(projectNumber) ? string.Empty : data.ReplaceData.General.ProjectNumber + ": ";
            // Same emptiness test as the project number prefix above, but with the general
            // ProjectNumber label instead of ProjectNo.
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Project_Project_NumberYouMarked>", combineProjectNumberYouMarked, true);

            string combineProjectDescription = string.IsNullOrEmpty(projectDescription) ? string.Empty : data.ReplaceData.General.ProjectDescription + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Project_Description>", combineProjectDescription, true);

            string combineProjectDesigner = string.IsNullOrEmpty(projectDesigner) ? string.Empty : data.ReplaceData.General.ProjectDesigner + ": ";
            m_DocxReport.Texts.ReplacePlaceHolder("<PlaceHolder_Combine_Project_Designer>", combineProjectDesigner, true);
        }

        /// <summary>
        /// Image placeholders are written as [[name]] and text placeholders as &lt;name&gt;; one
        /// name covers both forms.
        /// </summary>
        private void ReplaceImage(string placeholder, string imageFilepath)
        {
            // When the file is missing, the <name> text form is replaced with an empty string
            // instead of an image being inserted.
            if (File.Exists(imageFilepath))
            {
                m_DocxReport.Images.ReplacePlaceHolder("[[" + placeholder + "]]", imageFilepath);
            }
            else
            {
                m_DocxReport.Texts.ReplacePlaceHolder("<" + placeholder + ">", "", false);
            }
        }

        private void CreateDocxImages(ReportDataObject data)
        {   
            // Software logo, planner logo, project image and customer logo, each through
            // ReplaceImage with its own file path.
            ReplaceImage("PlaceHolder_Logo_Pvyieldreportsoftware", data.ReplaceData.General.PVSOL_LogoFilePath);
            ReplaceImage("PlaceHolder_Logo_Installer", data.ReplaceData.SystemPlanner.LogoFilePath);
            ReplaceImage("PlaceHolder_Project_Image", data.ReplaceData.Project.ImagePath);
            ReplaceImage("PlaceHolder_Logo_Customer", data.ReplaceData.Customer.LogoFilePath);
        }

        /// <summary>
        /// Erstellt alle Inhaltselemente <paramref name="reportContentItem"/> des Projektberichts
        /// </summary>
        /// <param name="reportContentItem">reportContentItem</param>
        /// <param name="level">Überschriftsebene</param>
        /// <param name="createSubItems">Gibt an, ob die hierarchischen Elemente auch erstellt werden sollen</param>
        private void CreateDocxContentItem(ReportContentItemModel reportContentItem, int level, bool createSubItems = true)
        {
            // Items not part of this project's report are skipped together with their heading and
            // all their children.
            ReportContentItemController rciC = new ReportContentItemController(reportContentItem);
            if (!rciC.IsContentItemPartOfReport(m_Project))
            {
                return;
            }

            // An item that has children, none of them checked, and no data of its own is also
            // skipped entirely. Example: a parent with two unchecked children returns here without
            // writing a heading.
            bool createOnlyChildsOfContentItem = reportContentItem.Data.Childs.Any() && !reportContentItem.Data.Childs.Any(c => c.Data.Checked) && reportContentItem.IsParentItemThatContainsDataItself == false;
            if (createOnlyChildsOfContentItem)
            {
                return;
            }                

            // The heading comes before the item's body and before any of its children.
            CreateDocxContentItemHeader(reportContentItem, level);

            switch (reportContentItem.Data.Id)
            {
                // Titelseite
                case ReportContentItemId.Titelseite:
                // Structural items such as these contribute only their heading; their children are
                // handled by the loop at the end.
                case ReportContentItemId.Uebersicht:
                    break;

                // 3D-Anlagenübersicht
                case ReportContentItemId.Uebersicht_3DBild:
                    // The 3D overview image is captioned with the item's own GUI text.
                    m_DocxReport.Images.AddImage(m_ReportDataObject.OverviewImage3DFilePath, reportContentItem.GuiText, ParagraphJustification.Right, true, true);
                    break;

                // PV-Anlagenübersicht
                case ReportContentItemId.Uebersicht_PVSystem:
                    CreateOverviewSystem();
                    break;

                // Thermische Anlagenübersicht
                case ReportContentItemId.Uebersicht_ThermischesSystem:
                    CreateOverviewThermalSystem();
                    break;

                // Ertrag / Erzeugte Energie --> im EnergieFlussSchema 
                case ReportContentItemId.Uebersicht_PVErtraege:
                    // Overview and setup tables split at header rows and use them as captions;
                    // data sheets and the parts list use No instead.
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.OverviewPVYield, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
                    break;

                // Finanzielle Grunddaten
                case ReportContentItemId.Uebersicht_Wirtschaftlichkeit:
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.OverviewEconomy, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
                    break;

                // Hinweis zu Planungsabweichungen
                case ReportContentItemId.Uebersicht_FussnoteAbweichungen:
                    m_DocxReport.Texts.AddFootNote(m_ReportDataObject.FootNoteDeviation);
                    break;

                #region Systemkonfiguration

                case ReportContentItemId.AufbauAnlage:
                    break;

                case ReportContentItemId.AufbauAnlage_Ueberblick:
                    break;

                case ReportContentItemId.AufbauAnlage_Ueberblick_Anlagendaten:
                    CreateSystemSetupOverview1();
                    break;

                case ReportContentItemId.AufbauAnlage_Ueberblick_Anlagendaten_Inbetriebnahme:
                    break;

                case ReportContentItemId.AufbauAnlage_Ueberblick_Klimadaten:
                    CreateSystemSetupOverview2();
                    break;

                case ReportContentItemId.AufbauAnlage_Ueberblick_Verbrauch:
                    CreateListOfComponents();
                    break;

                case ReportContentItemId.AufbauAnlage_Ueberblick_Verbrauch_Verbrauchsgrafik:
                    CreateSystemSetupConsumption();
                    break;

                #endregion Systemkonfiguration

				#region Modulfläche

                case ReportContentItemId.AufbauAnlage_ModulFlaechen:
                    // CreateModuleAreaComplete runs all child items once per module area, so the
                    // normal child loop below is switched off for this item. Example at level 2:
                    // area headings go to level 3 and the child items to level 4.
                    CreateModuleAreaComplete(reportContentItem.Data.Childs, level);
                    // Child-Enträge schon hier abgearbeitet!
                    createSubItems = false;
                    break;

                case ReportContentItemId.AufbauAnlage_ModulFlaechen_Daten:
                    CreateModuleArea();
                    break;

                case ReportContentItemId.AufbauAnlage_ModulFlaechen_Bild3D:
                    CreateModuleAreaOverview3DPlanModuleArea();
                    break;

                case ReportContentItemId.AufbauAnlage_ModulFlaechen_BildDachplan:
                    CreateModuleAreaBuildingPlan();
                    break;

                case ReportContentItemId.AufbauAnlage_ModulFlaechen_BildPhotoPlan:
                    CreateModuleAreaPhotoPlanImage();
                    break;

                case ReportContentItemId.AufbauAnlage_ModulFlaechen_Verschattung:
                    CreateModuleMonthPlot();
                    break;

                case ReportContentItemId.AufbauAnlage_ModulFlaechen_Degradation:
                    break;

                case ReportContentItemId.AufbauAnlage_ModulFlaechen_DegradationWert:
                    CreateModuleAreaAreaTemperatureCorrection_ShadingMasterdata();
                    break;
                
                case ReportContentItemId.AufbauAnlage_ModulFlaechen_DegradationKennlinie:
                    CreateModuleAreaModuleDegradationGraphic();
                    break;

                case ReportContentItemId.AufbauAnlage_Horizont3D:
                    CreateModuleAreaHorizon3D();
                    break;
				#endregion Modulfläche

                #region Wechselrichterkonfiguration

                case ReportContentItemId.AufbauAnlage_WechselrichterVerschaltung:
                    CreateInverterConfiguration();
                    break;

                #endregion

                #region Gelbe Seiten

                case ReportContentItemId.AufbauAnlage_Netz:
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.AcMains, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
                    break;
				
				case ReportContentItemId.AufbauAnlage_ThermischesSystem:
                    CreateThermalSystemDataTable();
                    break;

				#endregion Gelbe Seiten

                #region Speicher

                case ReportContentItemId.AufbauAnlage_BatterieSystem:
                    CreateStorageSystemConfiguration();
                    break;

                #endregion Speicher

                case ReportContentItemId.AufbauAnlage_ElekroFahrzeug:
                    CreateElectricVehicleConfiguration();
                    break;

                case ReportContentItemId.AufbauAnlage_Offgrid:
                    CreateOffGridConfiguration();
                    break;

                #region Simulation

                case ReportContentItemId.Ergebnisse:
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem:
                    // The main results table also receives the file paths of the pie charts.
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.SimulationsErgebnisse.MainTable, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption, null, m_ReportDataObject.SimulationsErgebnissePieCharts.Select(x => x.FilePath).ToList());
                    break;

                case ReportContentItemId.Ergebnisse_ProFlaeche:
                    // FirstOrDefault gives null when no table of this type exists, and nothing is
                    // added then.
                    ResultsTable performanceRatioTable = m_ReportDataObject.SimulationsErgebnisse.Tables.FirstOrDefault(t => t.TableType == ResultsTable.ResultTableType.ResultsPerModuleArea);
                    if (performanceRatioTable != null)
                    {
                        m_DocxReport.Tables.AddFromResultTable(performanceRatioTable, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
                    }
                    break;

                case ReportContentItemId.Ergebnisse_Enev:
                    ResultsTable specificYieldTable = m_ReportDataObject.SimulationsErgebnisse.Tables.FirstOrDefault(t => t.TableType == ResultsTable.ResultTableType.ResultsEnEV);
                    if (specificYieldTable != null)
                    {
                        m_DocxReport.Tables.AddFromResultTable(specificYieldTable, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
                    }
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem_EnergieflussGrafik:
                    m_DocxReport.Images.AddImage(m_ReportDataObject.EnergieflussGrafik);
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem_Grafiken1Ertragsprognose:
                    CreateSimulationDiagram(ChartId.Solarertrag);
                    CreateSimulationDiagram(ChartId.SolarErtragMitVerbrauch);
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem_Grafiken2NutzungPVEnergie:
                    CreateSimulationDiagram(ChartId.NutzungDerPvEnergie);
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem_Grafiken3Verbrauchsdeckung:
                    CreateSimulationDiagram(ChartId.DeckungDesVerbrauchs);
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem_Grafiken4Gesamtverbrauch:
                    CreateSimulationDiagram(ChartId.DeckungDesGesamtverbrauchs);
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem_Grafiken5ThermischesSystem:
                    CreateSimulationDiagram(ChartId.ThermischesSystem);
                    break;

                case ReportContentItemId.Ergebnisse_PvSystem_GrafikenAusDiagrammeditor:
                    CreateDiagramEditorImages();
                    break;

                #endregion Simulation

                #region Wirtschaftlichkeit

                case ReportContentItemId.Energiebilanz:
                    // The energy balance table is not split and gets its resource text as caption.
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.EnergieBilanz.MainTable, SplitIntoSubTablesAtHeaderRows.No, Resources.RS_EnergieBilanz);
                    break;

                case ReportContentItemId.Wirtschaftlichkeit:
                    break;

                case ReportContentItemId.Wirtschaftlichkeit_Ueberblick:
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.EconomyErgebnisse.MainTable, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
                    // After the overview table, every economy chart except the cumulated cash flow
                    // is added; that chart is written by the CashFlow_Diagramme item.
                    CreateEnergyFeedinRevenueLines(ChartId.KumulierterCashflow);
                    break;

                case ReportContentItemId.Wirtschaftlichkeit_CashFlow:
                    break;

                case ReportContentItemId.Wirtschaftlichkeit_CashFlow_Tabelle:
                    // The cash flow table is found by its localized table name.
                    ResultsTable cashflowTable = m_ReportDataObject.EconomyErgebnisse.Tables.FirstOrDefault(tbl => tbl.TableName == Resources.RS_Cashflow);
                    if (cashflowTable != null)
                    {
                        // Here header rows are kept as data rows rather than turned into captions.
                        m_DocxReport.Tables.AddFromResultTable(cashflowTable, SplitIntoSubTablesAtHeaderRows.YesHeaderIsNotCaptionButDataRow, Resources.RS_Cashflow);
                    }
                    break;

                case ReportContentItemId.Wirtschaftlichkeit_CashFlow_Diagramme:
                    CreateEconomyDiagram(ChartId.KumulierterCashflow);
                    break;

                #endregion Wirtschaftlichkeit

                #region Energie-Konto

                case ReportContentItemId.Wirtschaftlichkeit_Energiekonto:
                    CreateEnergieAccountTables();
                    break;

                case ReportContentItemId.Datenblaetter:
                    break;

                #endregion Energie-Konto

                #region Datenblätter

                case ReportContentItemId.DatenblattPv:
                    foreach (ResultsTable table in m_ReportDataObject.DatenBlaetterPVModul.Tables)
                    {
                        m_DocxReport.Tables.AddFromResultTable(table, SplitIntoSubTablesAtHeaderRows.No);
                    }
                    break;

                case ReportContentItemId.DatenblattInv:
                    foreach (ResultsTable table in m_ReportDataObject.DatenBlaetterWechselrichter.Tables)
                    {
                        m_DocxReport.Tables.AddFromResultTable(table, SplitIntoSubTablesAtHeaderRows.No);
                    }
                    break;

                case ReportContentItemId.DatenblattLeistungsoptimierer:
                    foreach (ResultsTable table in m_ReportDataObject.DatenBlaetterLeistungsoptimierer.Tables)
                    {
                        m_DocxReport.Tables.AddFromResultTable(table, SplitIntoSubTablesAtHeaderRows.No);
                    }
                    break;

                case ReportContentItemId.DatenblattZusatzGenerator:
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.DatenBlaetterZusatzGenerator, SplitIntoSubTablesAtHeaderRows.No);
                    break;

                case ReportContentItemId.DatenblattBatterie:
                    foreach (ResultsTable table in m_ReportDataObject.DatenBlaetterBatterie.Tables)
                    {
                        m_DocxReport.Tables.AddFromResultTable(table, SplitIntoSubTablesAtHeaderRows.No);
                    }
                    break;

                case ReportContentItemId.DatenblattBatterieSystem:
                    foreach (ResultsTable table in m_ReportDataObject.DatenBlaetterBatterieSystem.Tables)
                    {
                        m_DocxReport.Tables.AddFromResultTable(table, SplitIntoSubTablesAtHeaderRows.No);
                    }
                    break;

                case ReportContentItemId.DatenblattBatterieWr:
                    foreach (ResultsTable table in m_ReportDataObject.DatenBlaetterBatterieWechselrichter.Tables)
                    {
                        m_DocxReport.Tables.AddFromResultTable(table, SplitIntoSubTablesAtHeaderRows.No);
                    }
                    break;

                case ReportContentItemId.DatenblattElektroFahrzeug:
                    foreach (ResultsTable table in m_ReportDataObject.DatenBlaetterElektroFahrzeug.Tables)
                    {
                        m_DocxReport.Tables.AddFromResultTable(table, SplitIntoSubTablesAtHeaderRows.No);
                    }
                    break;

                #endregion

                case ReportContentItemId.Plaene:
                    break;

                case ReportContentItemId.Photoplan:
                    // Adds every photo plan image in the dictionary's enumeration order; the
                    // per-area photo plan item reads the same dictionary by module area id.
                    foreach (KeyValuePair<Guid, ReportImage> bild in m_ReportDataObject.PhotoplanBilder)
                    {
                        m_DocxReport.Images.AddImage(bild.Value);
                    }
                    break;

                case ReportContentItemId.DachplanImAnhang:
                    foreach (KeyValuePair<Guid, ReportImage> bild in m_ReportDataObject.DachplanBilder)
                    {
                        m_DocxReport.Images.AddImage(bild.Value);
                    }
                    break;

                #region CAD

                case ReportContentItemId.Schaltplan:
                    m_DocxReport.Images.AddImage(m_ReportDataObject.SchaltPlan);
                    break;

                case ReportContentItemId.Uebersichtsplan:
                    m_DocxReport.Images.AddImage(m_ReportDataObject.Uebersichtsplan);
                    break;

                case ReportContentItemId.Bemassungsplan:
                    foreach (ReportImage image in m_ReportDataObject.Bemassungsplaene)
                    {
                        m_DocxReport.Images.AddImage(image);
                    }
                    break;

                case ReportContentItemId.Strangplan:
                    foreach (ReportImage image in m_ReportDataObject.Strangplaene)
                    {
                        m_DocxReport.Images.AddImage(image);
                    }
                    break;

                case ReportContentItemId.Kabelplan:
                    foreach (ReportImage image in m_ReportDataObject.Kabelplaene)
                    {
                        m_DocxReport.Images.AddImage(image);
                    }
                    break;

                case ReportContentItemId.Stueckliste:
                    m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.Stueckliste, SplitIntoSubTablesAtHeaderRows.No);
                    break;

                #endregion CAD

                case ReportContentItemId.Screenshots:
                    CreateEnvironment(level);
                    break;

                case ReportContentItemId.WeitereAbbildungen:
                    CreateFurtherPictures();
                    break;
                    
                default:
                    // Every id needs its own case: an id without one throws, which aborts the
                    // whole report.
                    throw new ArgumentOutOfRangeException("id", reportContentItem.Data.Id, null);
            }

            // Children are written one level deeper; each recursive call applies the same skip
            // rules and may recurse further.
            if (createSubItems)
            {
                level++;
                // auch die child-Content-Items erzeugen
                foreach (ReportContentItemModel childItem in reportContentItem.Data.Childs)
                {
                    CreateDocxContentItem(childItem, level);
                }
            }
        }

        /// <summary>
        /// Erstellt die Überschrift zu einem <see cref="ReportContentItemModel"/>
        /// </summary>
        /// <param name="reportContentItem">reportContentItem</param>
        /// <param name="level">Gliederungsebene</param>
        private void CreateDocxContentItemHeader(ReportContentItemModel reportContentItem, int level)
        {
            // Items whose CreateHeading is false add no heading but still write their content. A
            // level-1 heading always starts a new page; deeper headings only when
            // ForcePageBreakBeforeHeading is set.
            if (reportContentItem.CreateHeading)
            {
                // Erste Überschrift IMMER auf neuer Seite
                m_DocxReport.Texts.AddHeading(level, reportContentItem.GuiText, level == 1 || reportContentItem.ForcePageBreakBeforeHeading);
            }
        }

        private void CreateSystemSetupOverview1()
        {
            // Only the first table of this type in SystemSetupOverview is used; if none exists,
            // nothing is added.
            ResultsTable tbl = m_ReportDataObject.SystemSetupOverview.Tables.FirstOrDefault(t => t.TableType == ResultsTable.ResultTableType.Report_SystemSetupOverviewSystemData);
            if (tbl != null)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            }
        }

        private void CreateSystemSetupOverview2()
        {
            ResultsTable tbl = m_ReportDataObject.SystemSetupOverview.Tables.FirstOrDefault(t => t.TableType == ResultsTable.ResultTableType.Report_SystemSetupOverviewClimateData);
            if (tbl != null)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            }
        }

        private void CreateSystemSetupConsumption()
        {
            m_DocxReport.Images.AddImage(m_ReportDataObject.Verbrauchsgrafik);
        }

        private void CreateModuleAreaComplete(List<ReportContentItemModel> listOfModuleAreaContent, int currLevel)
        {
            ModuleAreaList moduleAreas = m_Project.PvGeneratorModel.Data.ModuleAreaList;
            // The loop variable is the shared field, so the module-area helpers called in the
            // inner loop read the current index. Example: with two areas, every child item is
            // written twice, first for index 0 and then for index 1.
            for (m_ModuleAreaIndex = 0; m_ModuleAreaIndex < moduleAreas.Count; m_ModuleAreaIndex++)
            {
                // Area headings never force a page break.
                m_DocxReport.Texts.AddHeading(currLevel + 1, GetModuleGroupCaption(m_ModuleAreaIndex), false);

                foreach (ReportContentItemModel contentItem in listOfModuleAreaContent)
                {
                    CreateDocxContentItem(contentItem, currLevel + 2);
                }
            }
        }
        
        private string GetModuleGroupCaption(int matchingModuleAreaIndex)
        {
            ModuleAreaList moduleAreas = m_Project.PvGeneratorModel.Data.ModuleAreaList;
            // Example: index 0 and an area named "South" give "1. <RS_Modulflaeche>: South".
            return string.Format("{0}. {1}: {2}", matchingModuleAreaIndex + 1, Resources.RS_Modulflaeche, moduleAreas[matchingModuleAreaIndex].Data.Name);
        }

        private void CreateModuleArea()
        {
            // Each module area has its own group of sub-tables in ModuleAreas, chosen by the
            // shared index and then by the Data slot.
            ResultsTable tbl = m_ReportDataObject.ModuleAreas.Tables[m_ModuleAreaIndex].Tables[(int)ReportDataObject.ModuleAreasSubTable.Data];
            var tables = m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            // Only the last of the possibly split tables gets the "mAT" tag, since an image added
            // next follows that one directly.
            if (tables?.Count > 0)
            {
                tables[tables.Count - 1].AddAnnotation("mAT");
            }

        }

        private void CreateModuleAreaOverview3DPlanModuleArea()
        {
            // Captured before the image is added, so it refers to whatever the previous item
            // appended.
            var lastAddedToDoc = m_DocxReport.LastAddedElement;
            ModuleAreaModel moduleArea = m_Project.PvGeneratorModel.Data.ModuleAreaList[m_ModuleAreaIndex];
            try
            {
                // The indexer throws if this area has no 3D image; the catch below reports the
                // error, and the report continues without the image.
                var lastImage = m_DocxReport.Images.AddImage(m_ReportDataObject.ModulFlaechenBilder3D[moduleArea.Data.Id]);
                if (lastImage != null)
                {
                    DocxTable docxTable = lastAddedToDoc as DocxTable;
                    // The table is kept with the image only when the preceding element is the
                    // area's tagged data table.
                    if (docxTable != null && docxTable.Annotations<string>().Any(annotation => annotation == "mAT"))
                    {
                        // the image that was added in reality belongs to the added table...-> keep image with table
                        docxTable.KeepWithNextElement();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message uses the file-missing resource text with the area id followed by
                // ".png".
                ProgramManagement.ShowErrorWithMantisReporting(string.Format(Resources.RS_DateiNichtVorhanden, "3D-View for " + moduleArea.Data.Id + ".png"), ex);
            }
        }

        private void CreateModuleAreaModuleDegradationGraphic()
        {
            // Captured before the image is added, so the check below sees the element written just
            // before.
            var lastAddedToDoc = m_DocxReport.LastAddedElement;
            ModuleAreaModel moduleArea = m_Project.PvGeneratorModel.Data.ModuleAreaList[m_ModuleAreaIndex];

            // There is no catch here, so a missing degradation image for the area throws out of
            // the report run.
            DocxParagraph imagePara = m_DocxReport.Images.AddImage(m_ReportDataObject.ModuldegradationBilder[moduleArea.Data.Id]);
            if (imagePara != null)
            {
                // The tag lets a degradation table added right after this image keep the image
                // with it.
                imagePara.AddAnnotation("ModuleDegradationGraphic");

                DocxTable docxTable = lastAddedToDoc as DocxTable;
                // Covers the order table first, graphic second; the reverse order is handled in
                // CreateModuleAreaAreaTemperatureCorrection_ShadingMasterdata.
                if (docxTable != null && docxTable.Annotations<string>().Any(annotation => annotation == "ATC_ShadingMasterdata"))
                {
                    // the image that was added in reality belongs to the added table...-> keep image with table
                    docxTable.KeepWithNextElement();
                }
            }
        }

        private void CreateModuleAreaAreaTemperatureCorrection_ShadingMasterdata()
        {
            var lastAddedToDoc = m_DocxReport.LastAddedElement;

            // Degradation sub-table of the current module area.
            ResultsTable tbl = m_ReportDataObject.ModuleAreas.Tables[m_ModuleAreaIndex].Tables[(int)ReportDataObject.ModuleAreasSubTable.Degradation];
            var tables = m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            if (tables?.Count > 0)
            {
                tables[tables.Count - 1].AddAnnotation("ATC_ShadingMasterdata");

                // If the element just before was the degradation graphic, KeepNext ties it to this
                // table, the mirror of the pairing in CreateModuleAreaModuleDegradationGraphic.
                DocxParagraph para = lastAddedToDoc as DocxParagraph;
                if (para != null && para.Annotations<string>().Any(annotation => annotation == "ModuleDegradationGraphic"))
                {
                    // the paragraph that was added in reality belongs to the added table...-> keep para with table
                    para.KeepNext();
                }
            }
        }

        private void CreateModuleAreaBuildingPlan()
        {
            var lastAddedToDoc = m_DocxReport.LastAddedElement;
            ModuleAreaModel moduleArea = m_Project.PvGeneratorModel.Data.ModuleAreaList[m_ModuleAreaIndex];

            // Only roof areas with an entry in DachplanBilder get an image; all other areas add
            // nothing here.
            if (moduleArea.IsRoof && m_ReportDataObject.DachplanBilder.ContainsKey(moduleArea.Data.Id))
            {
                var lastImage = m_DocxReport.Images.AddImage(m_ReportDataObject.DachplanBilder[moduleArea.Data.Id]);
                if (lastImage != null)
                {
                    DocxTable docxTable = lastAddedToDoc as DocxTable;
                    if (docxTable != null && docxTable.Annotations<string>().Any(annotation => annotation == "mAT"))
                    {
                        // the image that was added in reality belongs to the added table...-> keep image with table
                        docxTable.KeepWithNextElement();
                    }
                }
            }
        }

        private void CreateModuleAreaPhotoPlanImage()
        {
            var lastAddedToDoc = m_DocxReport.LastAddedElement;
            ModuleAreaModel moduleArea = m_Project.PvGeneratorModel.Data.ModuleAreaList[m_ModuleAreaIndex];

            // Only areas that have a photo plan and an entry in PhotoplanBilder get an image; all
            // others add nothing.
            if (moduleArea.Data.HasPhotoplan && m_ReportDataObject.PhotoplanBilder.ContainsKey(moduleArea.Data.Id))
            {
                var lastImage = m_DocxReport.Images.AddImage(m_ReportDataObject.PhotoplanBilder[moduleArea.Data.Id]);
                if (lastImage != null)
                {
                    DocxTable docxTable = lastAddedToDoc as DocxTable;
                    if (docxTable != null && docxTable.Annotations<string>().Any(annotation => annotation == "mAT"))
                    {
                        // the image that was added in reality belongs to the added table...-> keep image with table
                        docxTable.KeepWithNextElement();
                    }
                }
            }
        }

        private void CreateModuleMonthPlot()
        {
            ModuleAreaModel moduleArea = m_Project.PvGeneratorModel.Data.ModuleAreaList[m_ModuleAreaIndex];
            // Only without 3D planning: with horizon shading the area's horizon image is added,
            // otherwise the Shading sub-table of the current area.
            if (!m_Project.SystemTypeInfo.Has3D)
            {
                // Die Horizonlinienmessung hat der Anwender in diesem Falle zeitgleich mit der Kontur durchgeführt, Einstellung siehe unter „PVSOL/Optionen Dialog“ auf dem Blatt „3D-Einstellungen“. 
                if (moduleArea.Data.ShadingModel.Data.IsHorizonShading)
                {
                    m_DocxReport.Images.AddImage(m_ReportDataObject.Horizontbilder[moduleArea.Data.Id]);
                }
                else
                {
                    ResultsTable tbl = m_ReportDataObject.ModuleAreas.Tables[m_ModuleAreaIndex].Tables[(int)ReportDataObject.ModuleAreasSubTable.Shading];
                    m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
                }
            }
        }

        private void CreateModuleAreaHorizon3D()
        {
            // Only with 3D planning and 3D horizon shading; it always uses the first module area's
            // id as key, not m_ModuleAreaIndex.
            if (m_Project.SystemTypeInfo.Has3D && m_Project.PvGeneratorModel.Data.HorizonShading3D.Data.IsHorizonShading)
            {
                ModuleAreaModel moduleArea = m_Project.PvGeneratorModel.Data.ModuleAreaList[0];
                // Example caption: "<RS_Horizont> (<RS_3D_Planung>)", built from the two resource
                // texts.
                string caption = Resources.RS_Horizont + " (" + Resources.RS_3D_Planung + ")";
                m_DocxReport.Images.AddImage(m_ReportDataObject.Horizontbilder[moduleArea.Data.Id], caption);
            }
        }

        private void CreateOverviewSystem()
        {
            // The overview table is followed by the Schaltschema image.
            m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.OverviewPVSystem, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);

            m_DocxReport.Images.AddImage(m_ReportDataObject.Schaltschema);
        }

        private void CreateOverviewThermalSystem()
        {
            m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.OverviewThermalSystem, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
        }

        private void CreateListOfComponents()
        {
            ResultsTable tbl = m_ReportDataObject.SystemSetupOverview.Tables.FirstOrDefault(t => t.TableType == ResultsTable.ResultTableType.Report_SystemSetupOverviewDataConsumption);
            if (tbl != null)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            }

        }

        private void CreateThermalSystemDataTable()
        {
            m_DocxReport.Tables.AddFromResultTable(m_ReportDataObject.ThermalSystem, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
        }

        private void CreateInverterConfiguration()
        {
            // Each table in the collection is appended in order, with header rows used as
            // captions.
            foreach (ResultsTable tbl in m_ReportDataObject.InverterConfiguration.Tables)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            }
        }

        private void CreateStorageSystemConfiguration()
        {
            foreach (ResultsTable tbl in m_ReportDataObject.BatterySystem.Tables)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            }
        }
        private void CreateElectricVehicleConfiguration()
        {
            foreach (ResultsTable tbl in m_ReportDataObject.ElectricVehicle.Tables)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            }
        }

        private void CreateOffGridConfiguration()
        {
            foreach (ResultsTable tbl in m_ReportDataObject.OffGrid.Tables)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption);
            }
        }

        private void CreateDiagramEditorImages()
        {
            foreach (ReportImage bild in m_ReportDataObject.DiagrammeditorBilder)
            {
                m_DocxReport.Images.AddImage(bild);
            }
        }

        private void CreateFurtherPictures()
        {
            foreach (ReportImage furtherPicture in m_ReportDataObject.FurtherPictures)
            {
                m_DocxReport.Images.AddImage(furtherPicture);
            }
        }

        /// <summary>
        /// Erzeugt das Diagramm basierend auf <c>ChartId</c>
        /// </summary>
        /// <param name="chartId">chartId</param>
        private void CreateSimulationDiagram(ChartId chartId)
        {
            // A missing chart yields the default pair, whose Value is null, so nothing is added.
            var imagePair = m_ReportDataObject.SimulationsBilder.FirstOrDefault(bild => bild.Key == chartId);
            if (imagePair.Value != null)
            {
                m_DocxReport.Images.AddImage(imagePair.Value);
            }
        }

        private void CreateEnergyFeedinRevenueLines(params ChartId[] chartIdsToSkip)
        {
            // Keeps the collection's order and skips every key in chartIdsToSkip; called with no
            // argument, it would add all economy charts.
            var tbl = m_ReportDataObject.EconomyBilder.Where(item => !chartIdsToSkip.Contains(item.Key));
            foreach (var imgChartPair in tbl)
            {
                CreateEconomyDiagram(imgChartPair.Key);    
            }
        }

        private void CreateEconomyDiagram(ChartId chartId)
        {
            // Same lookup as CreateSimulationDiagram, but over the economy charts.
            var imagePair = m_ReportDataObject.EconomyBilder.FirstOrDefault(bild => bild.Key == chartId);
            if (imagePair.Value != null)
            {
                m_DocxReport.Images.AddImage(imagePair.Value);
            }
        }

        private void CreateEnergieAccountTables()
        {
            // The main energy account table comes first, then one table for each of its
            // sub-tables.
            ResultsTable tbl = m_ReportDataObject.EconomyErgebnisse.Tables.FirstOrDefault(t => t.TableName == Resources.RS_Energiekonto);
            if (tbl != null)
            {
                m_DocxReport.Tables.AddFromResultTable(tbl, SplitIntoSubTablesAtHeaderRows.No);

                // Sub-table i is captioned with the i-th electricity price entry. Example: the
                // second sub-table gets "<RS_Energiekonto> - " plus Strombezugspreise[1].Caption.
                // The two lists are matched only by position.
                int i = 0;
                foreach (ResultsTable t in tbl.Tables)
                {
                    string caption = Resources.RS_Energiekonto + " - " + m_ReportDataObject.EconomyData.Strombezugspreise[i].Caption;
                    m_DocxReport.Tables.AddFromResultTable(t, SplitIntoSubTablesAtHeaderRows.No, caption);
                    i++;
                }
            }
        }
        
        private void CreateEnvironment(int currentLevel)
        {            
            // Four screenshot groups follow the same pattern: a heading one level below the item,
            // written only when the group has entries, then each screenshot right-aligned.
            if (m_ReportDataObject.ScreenShotsUmgebung.Count > 0)
            {
                m_DocxReport.Texts.AddHeading(currentLevel + 1, Resources.RS_Umgebung, false);
            }
            foreach (var shot in m_ReportDataObject.ScreenShotsUmgebung)
            {
                m_DocxReport.Images.AddImage(shot.Key, shot.Value, ParagraphJustification.Right, true, true);
            }

            if (m_ReportDataObject.ScreenShotsModulflaechen.Count > 0)
            {
                m_DocxReport.Texts.AddHeading(currentLevel + 1, Resources.RS_Modulflaechen, false);
            }
            foreach (var shot in m_ReportDataObject.ScreenShotsModulflaechen)
            {
                m_DocxReport.Images.AddImage(shot.Key, shot.Value, ParagraphJustification.Right, true, true);
            }

            if (m_ReportDataObject.ScreenShotsVerschaltung.Count > 0)
            {
                m_DocxReport.Texts.AddHeading(currentLevel + 1, Resources.RS_Verschaltung, false);
            }
            foreach (var shot in m_ReportDataObject.ScreenShotsVerschaltung)
            {
                m_DocxReport.Images.AddImage(shot.Key, shot.Value, ParagraphJustification.Right, true, true);
            }

            if (m_ReportDataObject.ScreenShotsVerschattung.Count > 0)
            {
                m_DocxReport.Texts.AddHeading(currentLevel + 1, Resources.RS_Verschattung, false);
            }
            foreach (var shot in m_ReportDataObject.ScreenShotsVerschattung)
            {
                m_DocxReport.Images.AddImage(shot.Key, shot.Value, ParagraphJustification.Right, true, true);
            }
        }
                
        #endregion Body
        #endregion
    }
}
