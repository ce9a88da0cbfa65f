using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using QuareTix.PV.Main.Results;
using static QuareTix.PV.Main.Results.ResultsGroup;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    /// <summary>
    /// Essentially a factory class to create a new OXML Table(tbl) paragraph using a marker as template.
    /// </summary>
    public class DocxTables
    {
        readonly IDocxReport Report;

        public DocxTables(IDocxReport docxReport)
        {
            Report = docxReport;
        }

        /// <summary>
        /// Creates tables from a result table and appends them with their captions to the report body.
        /// </summary>
        /// <param name="dataSource">A table result datasource</param>
        /// <param name="splitIntoSubtablesAtHeaderRows"></param>
        /// <param name="alternativeCaption">A cell will be used to put the caption if the ResultsTable is null. But you can set this member instead to define the caption.</param>
        /// <param name="imagesFilePaths"></param>
        /// <returns></returns>
        public List<DocxTable> AddFromResultTable(ResultsTable dataSource,
                                                  SplitIntoSubTablesAtHeaderRows splitIntoSubtablesAtHeaderRows = SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption,
                                                  string alternativeCaption = null,
                                                  List<string> imagesFilePaths = null)
        {
            List<DocxTable> Tables = new List<DocxTable>();

            // With no header rows the whole result table becomes one table, whatever split mode
            // was asked for, captioned by the alternative caption or else the table name.
            if (dataSource.Headers.Count == 0)
            {
                string tableName = dataSource.TableName;
                string caption = string.IsNullOrEmpty(alternativeCaption) ? tableName : alternativeCaption;
                string imagesFilePath = imagesFilePaths?.FirstOrDefault();

                DocxTable t = AddFromResultTable(dataSource, 0, dataSource.Rows.Count - 1, caption, imagesFilePath);
                Tables.Add(t);
            }
            else if (splitIntoSubtablesAtHeaderRows == SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption || splitIntoSubtablesAtHeaderRows == SplitIntoSubTablesAtHeaderRows.YesHeaderIsNotCaptionButDataRow)
            {
                // Each header row starts one sub-table that runs until the row before the next
                // header. For example, headers at rows 0 and 5 in a ten-row table give rows 1..4
                // and 6..9 with the header as caption.
                for (int i = 0; i < dataSource.Headers.Count; i++)
                {
                    int startRow;
                    if (splitIntoSubtablesAtHeaderRows == SplitIntoSubTablesAtHeaderRows.YesHeaderIsCaption)
                    {
                        startRow = dataSource.Headers[i] + 1;
                    }
                    else
                    {
                        // In this mode the header row is kept as the first table row, so it is
                        // also bolded and shaded by its row number.
                        startRow = dataSource.Headers[i];// keep header line as table row
                    }
                    // The last sub-table runs to the final row of the result table.
                    int stopRow = i + 1 < dataSource.Headers.Count ? dataSource.Headers[i + 1] - 1 : dataSource.Rows.Count - 1;
                    // The caption text is taken from the first cell of the header row.
                    string headerText = dataSource.Rows[dataSource.Headers[i]].ItemArray[0] as string;
                    string caption = string.IsNullOrEmpty(alternativeCaption) ? headerText : alternativeCaption;
                    // Images are matched to sub-tables by position. A sub-table beyond the end of
                    // the list gets no image.
                    string imageFilePath = imagesFilePaths != null && imagesFilePaths.Count > i ? imagesFilePaths[i] : null;

                    DocxTable t = AddFromResultTable(dataSource, startRow, stopRow, caption, imageFilePath);
                    Tables.Add(t);
                }
            }
            else
            {
                string tableName = dataSource.TableName;
                string caption = string.IsNullOrEmpty(alternativeCaption) ? tableName : alternativeCaption;
                string imageFilePath = imagesFilePaths?.FirstOrDefault();

                DocxTable t = AddFromResultTable(dataSource, 0, dataSource.Rows.Count - 1, caption, imageFilePath);
                Tables.Add(t);
            }


            return Tables;
        }

        /// <summary>
        /// Assumes caption is first cell in marked row
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="startRow">By default contains text for the Caption.</param>
        /// <param name="stopRow"></param>
        /// <param name="tableCaption"></param>
        /// <param name="imageFilePath"></param>
        DocxTable AddFromResultTable(ResultsTable dataSource, int startRow, int stopRow, string tableCaption, string imageFilePath)
        {
            // File.Exists returns false for a null or empty path, so a missing image simply gives
            // a table without an image column.
            bool isWithImage = File.Exists(imageFilePath);

            // The template must be chosen before rows are added, because CreateTableRow fills
            // cells from this template.
            DocxTable newTable = DocxTableFactory(dataSource, isWithImage);
            AddDataRowsToTable(newTable, dataSource, startRow, stopRow, isWithImage);

            if (isWithImage)
            {
                // Always needed to get the image size.
                InsertImageInDataCell(newTable, imageFilePath);
            }

            // The caption paragraph is appended before the table and keeps with the next element,
            // so it is not separated from the table by a page break.
            if (!string.IsNullOrEmpty(tableCaption))
            {
                string captionText = tableCaption ?? "";
                DocxParagraph captionParagraph = DocxTexts.CreateTableCaption(captionText);
                Report.Body.AppendChild(captionParagraph);
                captionParagraph.KeepNext();
            }

            Report.Body.AppendChild(newTable);

            return newTable;
        }

        /// <summary>
        /// Find DocxParagraph with text placeholder and insert image at that place in the DataCell. Also set a width for the image. 
        /// </summary>
        /// <param name="newTable"></param>
        /// <param name="imageFilePath"></param>
        /// <returns></returns>
        private void InsertImageInDataCell(DocxTable newTable, string imageFilePath)
        {
            // The image goes into the last cell of the first row. Its twip width from the template
            // sets the image width in EMU.
            OpenXmlElement imageCell = newTable.GetFirstChild<TableRow>()?.ChildElements.LastOrDefault(c => c is TableCell);
            StringValue cellWidth = imageCell?.GetFirstChild<TableCellProperties>()?.GetFirstChild<TableCellWidth>()?.Width;
            // If the template cell has no width, the image is not inserted and the placeholder
            // cell content stays.
            if (cellWidth == null) return;

            uint cellWidthInEmu = DocxHelper.TwipsToEmu(int.Parse(cellWidth));
            DocxParagraph paragraphWithImage = Report.Images.CreateImageParagraph(imageFilePath, cellWidthInEmu);
            if (paragraphWithImage == null) return;

            paragraphWithImage.KeepNext();

            // Delete inner text and insert prepared paragraph with image
            imageCell.RemoveAllChildren<DocxParagraph>();
            imageCell.AppendChild(paragraphWithImage);
        }


        /// <summary>
        /// Picks the template by table type first and then by column count. Only three-column
        /// tables support an image. Any other image request throws, so a caller that passes an
        /// image for another layout gets an exception instead of a table.
        /// </summary>
        private DocxTable DocxTableFactory(ResultsTable resultsTable, bool isWithImage)
        {
            switch (resultsTable.TableType)
            {
                case ResultsTable.ResultTableType.PartsList:
                    if (!isWithImage) return new DocxTable(TableTemplateId.PartsList);
                    else throw new NotSupportedException();

                default:
                    switch (resultsTable.Columns.Count)
                    {
                        case 2:
                            if (!isWithImage) return new DocxTable(TableTemplateId.TwoColumnList);
                            else throw new NotSupportedException();

                        case 3:
                            if (!isWithImage) return new DocxTable(TableTemplateId.ThreeColumnList);
                            else return new DocxTable(TableTemplateId.ThreeColumnListWithImage);


                        case 4:
                            if (!isWithImage) return new DocxTable(TableTemplateId.FourColumnList);
                            else throw new NotSupportedException();

                        case 6:
                            if (!isWithImage) return new DocxTable(TableTemplateId.SixColumnList);
                            else throw new NotSupportedException();

                        case 7:
                            if (!isWithImage) return new DocxTable(TableTemplateId.SevenColumnList);
                            else throw new NotSupportedException();

                        default:
                            throw new ArgumentOutOfRangeException("Column count", resultsTable.Columns.Count, $"Asked Column count is not supported\nRequested range: {resultsTable.Columns.Count} (withImage: {isWithImage})");
                    }
            }
        }

        /// <summary>
        /// Adds the rows from startRow to stopRow of the result table to the DOCX table and formats them.
        /// </summary>
        /// <param name="docxTable"></param>
        /// <param name="resultsTable"></param>
        /// <param name="startRow"></param>
        /// <param name="stopRow"></param>
        /// <param name="isWithImage"></param>
        private void AddDataRowsToTable(DocxTable docxTable, ResultsTable resultsTable, int startRow, int stopRow, bool isWithImage)
        {
            if (startRow < 0)
            {
                throw new ArgumentOutOfRangeException("startRow", startRow, "Row is negative");
            }
            // stopRow below startRow is not rejected. The loop then adds nothing.
            if (stopRow > resultsTable.Rows.Count - 1)
            {
                throw new ArgumentOutOfRangeException("stopRow", stopRow, "Row out of bounds");
            }

            for (int row = startRow; row <= stopRow; row++)
            {
                List<string> values = resultsTable.Rows[row].ItemArray.Select(x => x.ToString()).ToList();

                // dont create empty rows. Instead mark for deletion.
                bool isEmptyRow = values.All(s => string.IsNullOrEmpty(s.Replace(Environment.NewLine, "")));
                if (isEmptyRow)
                {
                    // An empty last row ends the loop without being added. Earlier empty rows are
                    // kept but recorded in EmptyRowList, which later shrinks their font.
                    if (row == stopRow)
                        return;//don't serve any trailing empty row - will happen with text

                    if (!resultsTable.EmptyRowList.Contains(row))
                        resultsTable.EmptyRowList.Add(row);
                }

                // if there is a pic, add dummy cell - yes cells are filled in decending order, but TableRow is ascending
                if (isWithImage && docxTable.IsWithImage) { values.Add(""); }

                TableRow row1 = docxTable.CreateRowAndAddToTable(values);

                if (isWithImage && docxTable.IsWithImage)
                {
                    // The last cell will be the Image cell. Use Vertical Merge on true Data rows
                    // go up till first time header is met and merge up.
                    TableCellProperties cellProperties = row1.ChildElements.LastOrDefault(c => c is TableCell)?.GetFirstChild<TableCellProperties>();
                    if (cellProperties != null)
                    {
                        // The first row of the sub-table restarts the vertical merge and every
                        // later row continues it. The image cell therefore spans the whole
                        // sub-table.
                        if (row == startRow)
                        {
                            VerticalMerge vm = new VerticalMerge
                            {
                                Val = MergedCellValues.Restart
                            };
                            cellProperties.VerticalMerge = vm;
                        }
                        else
                        {
                            VerticalMerge vm = new VerticalMerge
                            {
                                Val = MergedCellValues.Continue
                            };
                            cellProperties.VerticalMerge = vm;
                        }
                    }
                }

                // Format Row elements: color, bold, sizes
                SetTextAlignmentAndStyle(row1, resultsTable);

                SetBoldLinesShadesAndFontSizes(row1, resultsTable, row);
            }
        }

        /// <summary>
        /// Colors values of the numeric columns which are indicated as negative red and values indicated as positive green.
        /// 
        /// The properties are assimilated with prior different properties. Apply this method first, before other methods
        /// ovewrite it. 
        /// </summary>
        /// <param name="row"></param>
        /// <param name="resultsTable"></param>
        private void SetTextAlignmentAndStyle(TableRow row, ResultsTable resultsTable)
        {
            List<int> numericColumns = resultsTable.NumericColumns;
            if (numericColumns.Count == 0)
            {
                return;
            }
            GetPositiveNegativeDelegate method = resultsTable.GetPositiveNegative;

            List<TableCell> cells = row.Descendants<TableCell>().ToList();

            foreach (int col in numericColumns)
            {
                // A numeric column index past the row's cells throws rather than being skipped.
                if (col > cells.Count - 1)
                {
                    throw new ArgumentOutOfRangeException("col", col, "Column is beyond row scope");
                }

                string cellText = cells[col].InnerText;
                if (!string.IsNullOrEmpty(cellText))
                {
                    Color color = null;
                    // GetPositiveNegative returns -1 for red and 1 for green. Any other result
                    // leaves the text uncolored.
                    int grow = method(cells[col].InnerText);
                    if (grow == -1)
                    {
                        color = new Color() { Val = StringValues.RedColor };
                    }
                    else if (grow == 1)
                    {
                        color = new Color() { Val = StringValues.GreenColor };
                    }

                    if (color != null)
                    {
                        foreach (Run run in cells[col].Descendants<Run>())
                        {
                            // there is only one style now, create or overwrite color
                            // Styles to use currently need to be added to Style.xml and Numbering.xml
                            // https://docs.microsoft.com/en-us/office/open-xml/how-to-apply-a-style-to-text-with-the-sdk
                            // https://documentation.devexpress.com/OfficeFileAPI/CustomDocument12815
                            RunProperties aRunProperties = run.GetOrInsertChildAt<RunProperties>(0);
                            // Each run gets its own Color element; an existing one is reused.
                            Color runColor = aRunProperties.GetOrAppendChild<Color>();
                            runColor.Val = color.Val.Value;

                            // columns may contain symbols. Currently we leave them out in any case 
                            // for color.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// bold emphasized and footer cells.
        /// emphasize headerText cells.0
        /// </summary>
        /// <param name="row"></param>
        /// <param name="resultsTable"></param>
        /// <param name="rowNumber"></param>
        private void SetBoldLinesShadesAndFontSizes(TableRow row, ResultsTable resultsTable, int rowNumber)
        {
            IEnumerable<Paragraph> paragraphs = row.Descendants<Paragraph>();
            foreach (Paragraph p in paragraphs)
            {
                // Header rows are always bold. Rows listed in Footer or EmptyRowList use a smaller
                // font.
                bool bold = resultsTable.BoldList.Contains(rowNumber) || resultsTable.Headers.Contains(rowNumber);
                bool small = resultsTable.Footer.Contains(rowNumber) || resultsTable.EmptyRowList.Contains(rowNumber);
                bool headerColored = resultsTable.Headers.Contains(rowNumber);

                Run run = p.GetFirstChild<Run>();
                if (run != null)
                {
                    if (bold)
                    {
                        var runProp = run.GetOrInsertChildAt<RunProperties>(0);
                        var boldElement = runProp.GetOrAppendChild<Bold>();
                    }

                    if (small)
                    {
                        // This step assumes each paragraph has properties with a style id. Without
                        // them it throws.
                        var pProp = p.GetFirstChild<ParagraphProperties>();
                        var psi = pProp.GetFirstChild<ParagraphStyleId>();
                        int size = DocxStyles.FontSizeByStyleId(Report.MainDocumentPart.StyleDefinitionsPart, psi.Val.Value);
                        // Shrunk rows use 60 percent of the style's font size, truncated. For
                        // example, a size of 20 gives 12.
                        int footerSize = (int)(size * 0.6);
                        var runProp = run.GetOrInsertChildAt<RunProperties>(0);
                        var textSizeElement = runProp.GetOrAppendChild<FontSize>();
                        textSizeElement.Val = footerSize.ToString();
                        // For a run that is empty apart from line feeds, the paragraph mark is
                        // also shrunk, so the empty line itself stays small.
                        if (string.IsNullOrEmpty(run.InnerText.Replace(((char)0xa).ToString(), "")))
                        {
                            var textSizeElementPara = pProp.GetOrAppendChild<ParagraphMarkRunProperties>().GetOrAppendChild<DocumentFormat.OpenXml.Wordprocessing.FontSize>();
                            textSizeElementPara.Val = footerSize.ToString();
                        }
                    }
                }

                // Every cell of a header row is shaded with the Background1 theme fill and the
                // shade defined in StringValues.
                if (headerColored)
                {
                    // formatting cells is possible, but adding a style to a row to give it formatting is even faster. There is also an Advanced formatting:
                    // RepeatRowFormatting can be used to have it on every page.
                    IEnumerable<TableCell> cells = row.Descendants<TableCell>();
                    foreach (TableCell cell in cells)
                    {
                        TableCellProperties tableCellProperties = cell.GetOrInsertChildAt<TableCellProperties>(0);
                        Shading shading = tableCellProperties.GetOrInsertChildAt<Shading>(0);
                        shading.Val = ShadingPatternValues.Clear;
                        shading.Color = StringValues.AutoColor;
                        shading.Fill = StringValues.NoColor;
                        shading.ThemeFill = ThemeColorValues.Background1;
                        shading.ThemeFillShade = StringValues.DarkLidColor;
                    }
                }
            }
        }
    }
}
