/*
 * Wraps an open Word document for the report, exposing images, tables, texts, the body, document
 * properties and the main document part. It also hands out unique uint ids for document properties
 * and provides Close.
 */
using DocumentFormat.OpenXml.Packaging;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
	public interface IDocxReport
	{
		DocxImages Images { get; }
		DocxTables Tables { get; }
		DocxTexts Texts { get; }

		MainDocumentPart MainDocumentPart { get; }
		DocxBody Body { get; }
		DocxDocumentProperties DocumentProperties { get; }

		uint GetUniqueDocPropertiesId();

		void Close();
	}
}
