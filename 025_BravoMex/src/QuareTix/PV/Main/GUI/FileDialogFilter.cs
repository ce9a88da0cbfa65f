/*
 * Holds ready-made dialog Filter strings in which every description is followed by its patterns,
 * joined by '|', while several patterns of one entry are joined by ';'.
 */
namespace QuareTix.PV.Main.GUI
{
    /// <summary>
    /// Filter strings for the open and save file dialogs ("description|patterns").
    /// </summary>
    public static class FileDialogFilter
    {
        public const string AllImageFiles = "Image files (*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff";

        /// <summary>
        /// The concatenation keeps the pairs aligned: the combined image entry comes first and is
        /// followed by one entry per format, so the first filter offered covers all image types.
        /// </summary>
        public const string AllImageFilesPlusEachFileTypeSeparately = AllImageFiles
            + "|Bitmap (*.bmp)|*.bmp|GIF (*.gif)|*.gif|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|PNG (*.png)|*.png|TIFF (*.tif;*.tiff)|*.tif;*.tiff";

        public const string CSVFile = "CSV (*.csv)|*.csv";
        public const string DocxFile = "Word (*.docx)|*.docx";
        public const string DxfFile = "DXF (*.dxf)|*.dxf";
        public const string JsonFile = "JSON (*.json)|*.json";
        public const string OndFile = "OND (*.ond)|*.ond";
        public const string PanFile = "PAN (*.pan)|*.pan";
        public const string PdfFile = "PDF (*.pdf)|*.pdf";
        public const string PngFile = "PNG (*.png)|*.png";
        public const string SdfFile = "SDF (*.sdf)|*.sdf";
        public const string SvgFile = "SVG (*.svg)|*.svg";
    }
}
