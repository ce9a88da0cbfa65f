/*
 * Finds table templates in a Word document body and hands out fresh copies of them. Init must run
 * before any accessor. For every TableTemplateId value, it picks the first top-level table that
 * contains a paragraph whose text equals that value's attribute text. Each match is wrapped in
 * DocxTableTemplate, which keeps the first row as the row template, records each cell's paragraph
 * formatting, and then strips paragraphs and rows. The accessors return deep clones, so callers
 * can fill and insert them without altering the stored templates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    public class DocxTableTemplates
    {
        #region Init

        /// <summary>
        /// Shared by every accessor and null until Init runs. Calling Init again replaces the whole
        /// map.
        /// </summary>
        private static Dictionary<TableTemplateId, DocxTableTemplate> _tableTemplates;

        public static void Init(MainDocumentPart mainDocumentPart)
        {
            _tableTemplates = new Dictionary<TableTemplateId, DocxTableTemplate>();

            IterateBodyElements(mainDocumentPart.Document.GetFirstChild<Body>());
        }

        private static void IterateBodyElements(Body body)
        {
            // Only direct children of the body are searched, so tables nested inside other
            // elements are never found.
            var tables = body
                .ChildElements.Where(child => child is Table)
                .Cast<Table>().ToList();

            foreach (TableTemplateId templateId in Enum.GetValues(typeof(TableTemplateId)))
            {
                // Wrapping a table edits that table in place, inside the loaded document itself:
                // its rows and cell paragraphs are removed.
                _tableTemplates.Add(templateId, GetDocxTableFromTables(tables, GetTableInnerText(templateId)));
            }
        }

        private static DocxTableTemplate GetDocxTableFromTables(List<Table> tables, string innerText)
        {
            // The text must equal the whole InnerText of one paragraph at any depth of the table.
            // With no match, table is null, and the constructor rejects it with
            // MissingFieldException.
            Table table = tables.FirstOrDefault(t => t.Descendants<Paragraph>().FirstOrDefault(p => p.InnerText == innerText) != null);
            return new DocxTableTemplate(table);
        }


        #region Table and Row Templates

        public static Table TableFromTemplate(TableTemplateId templateId)
        {
            return _tableTemplates[templateId].Table;
        }

        public static TableRow TableRowFromTemplate(TableTemplateId templateId)
        {
            return _tableTemplates[templateId].Row;
        }

        public static DocxTableTemplate DocxTable(TableTemplateId templateId)
        {
            return _tableTemplates[templateId];
        }

        #endregion

        #region Table Inner Text

        private static string GetTableInnerText(TableTemplateId value)
        {
            Type type = value.GetType();
            // Reflection reads the attribute from the enum field whose name matches the value.
            MemberInfo[] memInfo = type.GetMember(type.GetEnumName(value));
            object[] attributes = memInfo[0].GetCustomAttributes(typeof(TableTemplateInnerTextInDocxAttribute), false);

            // Every enum value needs the attribute with non-empty text, otherwise Init fails for
            // the whole template set.
            if (attributes.Length == 0)
            {
                throw new CustomAttributeFormatException("Не задан атрибут `TableTemplateInnerTextInDocxAttribute`.");
            }

            string strId = ((TableTemplateInnerTextInDocxAttribute)attributes[0]).TableInnerText;

            if (string.IsNullOrEmpty(strId))
            {
                throw new CustomAttributeFormatException("Нет текста в ячейке таблицы `TableTemplateInnerTextInDocxAttribute`");
            }

            return strId;
        }

        #endregion

        #endregion

        #region DocxTableTemplate

        public class DocxTableTemplate
        {
            private readonly Table _tableTemplate;
            private readonly TableRow _rowTemplate;
            private List<ParagraphProperties> _cellsParagraphProperties;

            public DocxTableTemplate(Table tableTemplate)
            {
                _tableTemplate = tableTemplate ?? throw new MissingFieldException("Не инициализирован Table-шаблон таблицы.");
                _rowTemplate = _tableTemplate.GetFirstChild<TableRow>() ?? throw new MissingFieldException("Не инициализирован Table-шаблон строки таблицы.");

                if (_rowTemplate.GetFirstChild<TableCell>() == null)
                {
                    throw new MissingFieldException("Отсутствуют Cell-шаблоны ячеек таблицы.");
                }

                _cellsParagraphProperties = new List<ParagraphProperties>();
                // Properties are stored in cell order, so CellParagraphProperties(i) returns the
                // formatting of the i-th cell of the template row.
                foreach (TableCell cell in _rowTemplate.ChildElements.Where(child => child is TableCell).Cast<TableCell>())
                {
                    Paragraph cellParagraph = cell.GetFirstChild<Paragraph>() ?? throw new MissingFieldException("Отсутствуют Paragraph-шаблоны содержимого ячеек таблицы.");
                    ParagraphProperties cellParagraphProperties = cellParagraph.GetFirstChild<ParagraphProperties>() ?? throw new MissingFieldException("Отсутствуют ParagraphProperties-шаблоны форматирования содержимого ячеек таблицы.");
                    _cellsParagraphProperties.Add(cellParagraphProperties);

                    // The cells are left with no paragraph. Callers must add one, since Word
                    // requires at least one paragraph per cell.
                    cell.RemoveAllChildren<Paragraph>();
                }

                _tableTemplate.RemoveAllChildren<TableRow>();
            }

            /// <summary>
            /// A deep clone is needed because an OpenXML element can have only one parent, so the
            /// stored template could not be inserted twice.
            /// </summary>
            public Table Table => _tableTemplate.CloneNode(true) as Table;


            public TableRow Row => _rowTemplate.CloneNode(true) as TableRow;


            public ParagraphProperties CellParagraphProperties(int cellIndex)
            {
                // Only the upper bound is checked here. For a negative index, the list indexer
                // throws ArgumentOutOfRangeException instead.
                if (cellIndex > _cellsParagraphProperties.Count - 1)
                {
                    throw new IndexOutOfRangeException("Требуется применить свойства ячейке таблицы которой не существует в таблице.");
                }

                return _cellsParagraphProperties[cellIndex].CloneNode(true) as ParagraphProperties;
            }
        }

        #endregion
    }


}
