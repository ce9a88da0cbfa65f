/*
 * Contract for a Word document package: its main part, body, both property sets, and a source of
 * unique unsigned ids.
 */
using System.IO.Packaging;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BravoMex.PV.GUI.Compositors.ProjectReport.Docx
{
    internal interface IDoxxFile
    {
        MainDocumentPart MainDocumentPart { get; }
        DocxBody Body { get; }
        DocxDocumentProperties DocumentProperties { get; }
        PackageProperties PackageProperties { get; }

        uint GetUniqueDocPropertiesId();

    }



}
