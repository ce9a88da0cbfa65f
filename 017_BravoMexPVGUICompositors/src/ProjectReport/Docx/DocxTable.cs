using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    public class DocxTable : Table
    {
        /// <summary>
        /// We need to know more
        /// </summary>
        private readonly TableTemplateId tableSubType;

        /// <summary>
        /// Image is usually always the last cell. Not used during Table creation.
        /// </summary>
        public bool IsWithImage => (tableSubType == TableTemplateId.ThreeColumnListWithImage);

        /// <summary>
        /// A table laid out like the template tableSubType (its properties and grid, no rows).
        /// </summary>
        public DocxTable(TableTemplateId tableSubType)
            : base(DocxTableTemplates.TableFromTemplate(tableSubType).ChildElements.Select(child => child.CloneNode(true)))
        {
            this.tableSubType = tableSubType;
        }

        /// <summary>
        /// Finds a Paragraph within this Table and tells it to keep together with the following element.
        /// </summary>
        public void KeepWithNextElement()
        {
            // Only paragraphs of the last row are kept with the next element. Last throws if the
            // table has no rows.
            TableRow lastRow = base.Descendants<TableRow>().Last();
            IEnumerable<Paragraph> paragraphs = lastRow.Descendants<Paragraph>();
            foreach (Paragraph p in paragraphs)
            {
                DocxParagraph.SetKeepLinesInParagraph(p);
                DocxParagraph.SetKeepNextInParagraph(p);
            }
        }

        /// <summary>
        /// Not making memory copy. Actualy we could encapsulate all TablesRows and return to used only when needed
        /// </summary>
        /// <param name="cellValues"></param>
        /// <returns></returns>
        public TableRow CreateRowAndAddToTable(List<string> cellValues)
        {
            TableRow tableRow = CreateTableRow(cellValues);
            AddRowToTable(tableRow);

            return tableRow;
        }

        /// <summary>
        /// adds values
        /// </summary>
        /// <param name="cellValues">initial count must be &lt;= templated cells</param>
        /// <returns>new Tablerow object. CAUTION not yet integrated into tree</returns>
        private TableRow CreateTableRow(IList<string> cellValues)
        {
            // Get new row
            TableRow tableRow = DocxTableTemplates.TableRowFromTemplate(tableSubType);

            // Fill cells
            List<TableCell> cells = tableRow.ChildElements.Where(child => child is TableCell).Cast<TableCell>().ToList();
            // There may be fewer values than template cells. The unfilled cells keep their
            // template content.
            if (cells.Count < cellValues.Count)
            {
                throw new IndexOutOfRangeException("Something might happen to me?");
            }

            int count = 0;
            foreach (string cellValue in cellValues)
            {
                // Paragraph properties are taken per column index from the template, so each
                // column keeps its own alignment and style.
                ParagraphProperties properties = DocxTableTemplates.DocxTable(tableSubType).CellParagraphProperties(count);

                DocxParagraph paragraph = DocxParagraph.Create(properties, cellValue);

                // Add Paragraph to current table cell within template
                cells[count].AppendChild(paragraph);

                count++;
            }

            return tableRow;
        }

        /// <summary>
        /// Simple alias to base.AppendChild. Existing for future needs
        /// </summary>
        /// <param name="newRow"></param>
        private void AddRowToTable(TableRow newRow)
        {
            // According to 
            // https://blogs.msdn.microsoft.com/brian_jones/2006/10/17/altchunk-and-keeplinestogether-considered-not-good-together/ 
            // We use KeepLinesTogether for every cell and KeepNext for every row, but not Header type rows 
            // We need to check for the last before and assign KeepNext. 
            List<TableRow> currentRows = ChildElements.Where(child => child is TableRow).Cast<TableRow>().ToList();

            // KeepNext is set on the previous row only when a new row is appended. The last row
            // therefore does not keep with what follows the table, unless KeepWithNextElement is
            // called.
            if (currentRows.Count > 0)
            {
                TableRow lastRow = currentRows[currentRows.Count - 1];
                SetKeepParagraphRowsTogether(lastRow);
            }

            base.AppendChild(newRow);
        }

        private void SetKeepParagraphRowsTogether(TableRow lastRow)
        {
            IEnumerable<OpenXmlElement> cellElements = lastRow.ChildElements.Where(child => child is TableCell);

            foreach (OpenXmlElement cellElement in cellElements)
            {
                // Only direct paragraphs of each cell are marked. Paragraphs nested deeper keep
                // their own settings.
                IEnumerable<Paragraph> paragraphElements = cellElement.ChildElements.Where(child => child is Paragraph)
                    .Cast<Paragraph>();
                foreach (Paragraph paragraph in paragraphElements)
                {
                    DocxParagraph.SetKeepNextInParagraph(paragraph);
                    DocxParagraph.SetKeepLinesInParagraph(paragraph);
                }
            }
        }
    }
}
