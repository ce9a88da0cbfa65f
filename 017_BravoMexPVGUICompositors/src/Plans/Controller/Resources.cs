namespace BravoMex.PV.GUI.Compositors.Plans.Controller
{
    /// <summary>
    /// Texts and command-line pieces of the plan conversion: the style arguments go to
    /// rsvg-convert right after the quoted input file, so they start with a space.
    /// </summary>
    internal static class Resources
    {
        internal const string StylePdf = " --format=pdf";
        internal const string StylePng = " --format=png";

        /// <summary>{0}: application data folder, {1}: random number.</summary>
        internal const string OutputTempFile = "{0}/CircuitDiagramTemp{1}.tmp";

        internal const string OptionTrennschalter = "Option: disconnector";

        internal const string ErrorShowFile = "The file ";
        internal const string ErrorShowFileEnd = " cannot be shown.";
        internal const string ErrorFileMove = "Cannot move the file ";
        internal const string ErrorOn = ": ";
        internal const string ErrorDeleteFile = "Cannot delete the output file of rsvg-convert";
        internal const string ErrorLongAwaitsProcessDocConverter = "rsvg-convert did not finish in time";
        internal const string ErrorNotClosedProcessDocConverter = "rsvg-convert could not be closed";

        /// <summary>{0}: style, {1}: exit code, {2}: standard error.</summary>
        internal const string ErrorCodeProcessDocConvert = "rsvg-convert{0} ended with exit code {1}: {2}";

        // SvgDocumentExporter (no caller): each value is its own name.
        internal const string ExportBitmapFlag = "ExportBitmapFlag";
        internal const string ExportPngFlag = "ExportPngFlag";
        internal const string PdfFlag = "PdfFlag";
        internal const string ExeName = "ExeName";
        internal const string FileName = "FileName";
        internal const string DirectoryFileFormatParameters = "DirectoryFileFormatParameters";
    }
}
