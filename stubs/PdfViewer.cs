// Stand-in for Syncfusion's Windows Forms PDF viewer, for printing: the pages are drawn by
// poppler's pdftoppm and printed through System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfDocumentView
    {
        private List<byte[]> pages = new List<byte[]>();
        private int next;

        public PdfDocumentView()
        {
            this.PrintDocument = new PrintDocument();
            this.PrintDocument.BeginPrint += (sender, e) => this.next = 0;
            this.PrintDocument.PrintPage += this.PrintPage;
        }

        /// <summary>
        /// Prints every page of the loaded PDF, one page a sheet.
        /// </summary>
        public PrintDocument PrintDocument { get; }

        /// <summary>
        /// Loads the whole PDF, from the stream's start.
        /// </summary>
        public void Load(Stream stream)
        {
            var pdf = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(pdf);
            this.pages = Tool.RenderPages(pdf.ToArray());
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            using (var page = Image.FromStream(new MemoryStream(this.pages[this.next++])))
            {
                var bounds = e.PageBounds;
                float scale = Math.Min((float)bounds.Width / page.Width, (float)bounds.Height / page.Height);
                e.Graphics.DrawImage(page, bounds.X, bounds.Y, page.Width * scale, page.Height * scale);
            }
            e.HasMorePages = this.next < this.pages.Count;
        }
    }

    public class PdfViewerControl : PdfDocumentView
    {
    }
}
