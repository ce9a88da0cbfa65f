// Stand-in for PdfiumViewer's PdfDocument: the file's page count, its pages as images made by
// pdftoppm (poppler-utils; none where it is missing) and a print document of those images.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PdfiumViewer
{
    public interface IPdfDocument : IDisposable
    {
        int PageCount { get; }

        PrintDocument CreatePrintDocument();
    }

    public class PdfDocument : IPdfDocument
    {
        readonly List<Image> _pages = new List<Image>();

        /// <summary>
        /// Pages are counted from "/Type /Page" entries in the raw bytes and drawn by pdftoppm,
        /// unlike PdfiumViewer, which reads the page tree and renders through pdfium.
        /// </summary>
        PdfDocument(string path)
        {
            FileName = path;
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(path));
            if (!text.StartsWith("%PDF", StringComparison.Ordinal))
            {
                throw new InvalidDataException(path + " is not a PDF file");
            }

            PageCount = Regex.Matches(text, @"/Type\s*/Page(?![a-zA-Z])").Count;
            RenderPages(path);
        }

        public string FileName { get; }

        public int PageCount { get; }

        /// <summary>The pages as images (empty where pdftoppm is not installed).</summary>
        public IList<Image> Pages => _pages;

        public static PdfDocument Load(string path) => new PdfDocument(path);

        public PrintDocument CreatePrintDocument()
        {
            var document = new PrintDocument { DocumentName = Path.GetFileName(FileName) };
            int page = 0;
            document.BeginPrint += (s, e) => page = document.PrinterSettings.FromPage > 0 ? document.PrinterSettings.FromPage - 1 : 0;
            // Each page prints as its 96-dpi image stretched to the margins, and as a blank page
            // when there are no images, unlike PdfiumViewer, which renders each page for the
            // printer.
            document.PrintPage += (s, e) =>
            {
                if (page < _pages.Count)
                {
                    e.Graphics.DrawImage(_pages[page], e.MarginBounds);
                }

                page++;
                int last = document.PrinterSettings.ToPage > 0 ? Math.Min(document.PrinterSettings.ToPage, PageCount) : PageCount;
                e.HasMorePages = page < last;
            };
            return document;
        }

        void RenderPages(string path)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pdfpages-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                var info = new ProcessStartInfo("pdftoppm", "-r 96 -png \"" + path + "\" \"" + Path.Combine(dir, "page") + "\"")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true
                };
                using (Process process = Process.Start(info))
                {
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }

                foreach (string file in Directory.GetFiles(dir, "page*.png").OrderBy(f => f.Length).ThenBy(f => f, StringComparer.Ordinal))
                {
                    using (var image = Image.FromFile(file))
                    {
                        _pages.Add(new Bitmap(image));
                    }
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // pdftoppm is not installed: the document has no page images.
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        public void Dispose()
        {
            foreach (Image page in _pages)
            {
                page.Dispose();
            }

            _pages.Clear();
        }
    }
}
