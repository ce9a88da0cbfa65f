// Stand-in for PdfiumViewer's PdfViewer and PdfRenderer: a Windows Forms control that shows the
// document's page images one below the other, fitted by the zoom mode.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PdfiumViewer
{
    public enum PdfViewerZoomMode
    {
        FitHeight,
        FitWidth,
        FitBest
    }

    public class PdfRenderer : Panel
    {
        IPdfDocument _document;
        PdfViewerZoomMode _zoomMode = PdfViewerZoomMode.FitWidth;

        public PdfRenderer()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = Color.Gray;
        }

        public PdfViewerZoomMode ZoomMode
        {
            get => _zoomMode;
            set
            {
                _zoomMode = value;
                UpdateScrollSize();
                Invalidate();
            }
        }

        internal IPdfDocument Document
        {
            get => _document;
            set
            {
                _document = value;
                UpdateScrollSize();
                Invalidate();
            }
        }

        /// <summary>Drops the drawn pages; they are drawn again from the document.</summary>
        public void DisposeBitmaps()
        {
            // Only repaints, since the page images belong to the document, unlike PdfiumViewer's
            // renderer, which frees its cached page bitmaps here.
            Invalidate();
        }

        Size PageSize(Image page)
        {
            int width = Math.Max(1, ClientSize.Width - 8);
            double scale = (double)width / page.Width;
            if (_zoomMode != PdfViewerZoomMode.FitWidth)
            {
                double byHeight = (double)Math.Max(1, ClientSize.Height - 8) / page.Height;
                scale = _zoomMode == PdfViewerZoomMode.FitHeight ? byHeight : Math.Min(scale, byHeight);
            }

            return new Size((int)(page.Width * scale), (int)(page.Height * scale));
        }

        void UpdateScrollSize()
        {
            int height = 4;
            if (_document is PdfDocument pdf)
            {
                foreach (Image page in pdf.Pages)
                {
                    height += PageSize(page).Height + 4;
                }
            }

            AutoScrollMinSize = new Size(0, height);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            UpdateScrollSize();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!(_document is PdfDocument pdf))
            {
                return;
            }

            // Without page images this shows only the file name and page count, where PdfiumViewer
            // would draw the pages.
            if (pdf.Pages.Count == 0)
            {
                e.Graphics.DrawString(System.IO.Path.GetFileName(pdf.FileName) + " (" + pdf.PageCount + ")", Font, Brushes.White, 4, 4);
                return;
            }

            int y = 4 + AutoScrollPosition.Y;
            foreach (Image page in pdf.Pages)
            {
                Size size = PageSize(page);
                e.Graphics.DrawImage(page, new Rectangle((ClientSize.Width - size.Width) / 2, y, size.Width, size.Height));
                y += size.Height + 4;
            }
        }
    }

    public class PdfViewer : UserControl
    {
        IPdfDocument _document;

        public PdfViewer()
        {
            Renderer = new PdfRenderer { Dock = DockStyle.Fill };
            Controls.Add(Renderer);
        }

        public PdfRenderer Renderer { get; }

        /// <summary>The stand-in has no toolbar; the value is kept.</summary>
        public bool ShowToolbar { get; set; } = true;

        public PdfViewerZoomMode ZoomMode
        {
            get => Renderer.ZoomMode;
            set => Renderer.ZoomMode = value;
        }

        public IPdfDocument Document
        {
            get => _document;
            set
            {
                _document = value;
                Renderer.Document = value;
            }
        }
    }
}
