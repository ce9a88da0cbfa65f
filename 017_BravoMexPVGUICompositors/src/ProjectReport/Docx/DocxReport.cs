/*
 * Wraps a Word document opened for editing. The static factory opens the file, then builds three
 * helper objects that each get this instance and reach the package through its properties.
 * ClearContent removes the marker paragraph and the paragraphs and tables after it. Close saves
 * and releases the file, so it comes last.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    public class DocxReport : IDocxReport
    {
        private readonly DocxImages images;
        private readonly DocxTables tables;
        private readonly DocxTexts texts;
        private readonly DocxPackageProperties _docxPackageProperties;
        private readonly DoxxFile _doxxFile;

        public DocxImages Images => images;
        public DocxTables Tables => tables;
        public DocxTexts Texts => texts;

        public DocumentFormat.OpenXml.Packaging.MainDocumentPart MainDocumentPart => _doxxFile.MainDocumentPart;
        public DocxBody Body => _doxxFile.Body;
        public DocxDocumentProperties DocumentProperties => _doxxFile.DocumentProperties;
        public uint GetUniqueDocPropertiesId() => _doxxFile.GetUniqueDocPropertiesId();

        public DocxPackageProperties DocxPackageProperties => _docxPackageProperties;
        
        private DocxReport(string reportDocumentPath)
        {
            _doxxFile = DoxxFile.Open(reportDocumentPath, true);

            images = new DocxImages(this);
            tables = new DocxTables(this);
            texts = new DocxTexts(this);
            _docxPackageProperties = new DocxPackageProperties(_doxxFile.PackageProperties);
        }

        /// <summary>
        /// This is null when the body has no children.
        /// </summary>
        public object LastAddedElement => _doxxFile.Body.LastChild;

        public static DocxReport OpenForEdit(string reportDocumentPath)
        {
            return new DocxReport(reportDocumentPath);
        }

        public void ClearContent()
        {
            // Удаляем последние параграфы и таблицы, которые шли после закладки DocxExtensions.BookmarkEndReportName
            var bookmarkParagraph = _doxxFile.Body.Descendants<Paragraph>()
                .First(t => t.InnerText.ToLower() == DocxExtensions.BookmarkEndReportName);

            Paragraph lastParagraph;
            // NextSibling skips siblings of other types, so all later paragraphs go first and then
            // the tables. Other element types after the marker are kept.
            while ((lastParagraph = bookmarkParagraph.NextSibling<Paragraph>()) != null)
            {
                _doxxFile.Body.RemoveChild(lastParagraph);
            }

            Table lastTable;
            while ((lastTable = bookmarkParagraph.NextSibling<Table>()) != null)
            {
                _doxxFile.Body.RemoveChild(lastTable);
            }

            // The marker goes last because both loops use it as their anchor.
            _doxxFile.Body.RemoveChild(bookmarkParagraph);
        }

        public void Close()
        {
            // Saving before closing keeps the edits.
            _doxxFile.Save();
            _doxxFile.Close();
            _doxxFile.Dispose();
        }
    }
}
