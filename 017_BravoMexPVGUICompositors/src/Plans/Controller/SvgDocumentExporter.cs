/*
 * Starts an external program with a hidden window, using arguments built from resource strings and
 * a flag chosen by export type. It neither waits for the process nor reads a result, and
 * ExportToPNG only selects the PNG flag.
 */
using System.Diagnostics;
using Svg;

namespace BravoMex.PV.GUI.Compositors.Plans.Controller
{
    public class SvgDocumentExporter
    {
        private enum ExportType
        {
            PNG = 0,
            BMP = 1,
            SVG = 2
        }

        public void ExportToPNG(SvgDocument svgDocument)
        {
            ExportGraphic(ExportType.PNG);
        }

        private void ExportGraphic(ExportType type)
        {
            string exportTypeFlag;

            switch (type)
            {
                case ExportType.BMP:
                    exportTypeFlag = Resources.ExportBitmapFlag;
                    break;
                case ExportType.PNG:
                    exportTypeFlag = Resources.ExportPngFlag;
                    break;
                case ExportType.SVG:
                    exportTypeFlag = Resources.PdfFlag;
                    break;
                // Any value outside the three named members falls back to the bitmap flag.
                default:
                    exportTypeFlag = Resources.ExportBitmapFlag;
                    break;
            }

            var exportExe = Resources.ExeName;

            var p = new Process();
            var psi = new ProcessStartInfo
            {
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = Resources.FileName
            };

            // The resource template receives the chosen flag and the executable name, in that
            // order.
            var args = string.Format(Resources.DirectoryFileFormatParameters, exportTypeFlag, exportExe);
            psi.Arguments = args;
            p.StartInfo = psi;
            // Returns as soon as the process has started; completion and exit code are not
            // checked.
            p.Start();
        }
    }
}
