// Stand-in for Syncfusion's PDF library (documents, pages, images, loaded documents and Code 128
// barcodes): the PDFs are made with PDFsharp and the barcodes drawn by ZXing.Net.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Parsing;
using ZXing;
using ZXing.OneD;

namespace Syncfusion.Pdf
{
    public class PdfDocumentBase
    {
        /// <summary>
        /// Appends every page of each source to the destination, in order.
        /// </summary>
        public static void Merge(PdfDocument destination, PdfDocument[] sources)
        {
            foreach (var source in sources)
            {
                var saved = new MemoryStream();
                source.Save(saved);
                saved.Position = 0;
                var loaded = new PdfLoadedDocument(saved);
                destination.ImportPageRange(loaded, 0, loaded.Pages.Count - 1);
            }
        }
    }

    public class PdfDocument : PdfDocumentBase
    {
        internal PdfSharp.Pdf.PdfDocument Document;

        public PdfDocument()
        {
            this.Document = new PdfSharp.Pdf.PdfDocument();
            this.Pages = new PdfPageCollection(this);
        }

        internal PdfDocument(byte[] pdf)
        {
            this.Document = PdfSharp.Pdf.IO.PdfReader.Open(new MemoryStream(pdf), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
            this.Pages = new PdfPageCollection(this);
        }

        public PdfPageSettings PageSettings { get; } = new PdfPageSettings();

        public PdfPageCollection Pages { get; }

        /// <summary>
        /// Appends the pages from startIndex to endIndex, both included.
        /// </summary>
        public void ImportPageRange(PdfLoadedDocument source, int startIndex, int endIndex)
        {
            for (int i = startIndex; i <= endIndex; i++)
            {
                this.Document.AddPage(source.Document.Pages[i]);
            }
        }

        public void Save(Stream stream)
        {
            var saved = new MemoryStream();
            this.Document.Save(saved, false);
            saved.WriteTo(stream);
            // PDFsharp saves a document only once, so the saved copy carries on in its place.
            saved.Position = 0;
            this.Document = PdfSharp.Pdf.IO.PdfReader.Open(saved, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
        }

        public void Close(bool completely)
        {
            this.Document.Close();
        }
    }

    /// <summary>
    /// The size, in points, and margins that each page gets when it is added; Letter by default.
    /// </summary>
    public class PdfPageSettings
    {
        public float Width { get; set; } = 612;

        public float Height { get; set; } = 792;

        public PdfMargins Margins { get; } = new PdfMargins();
    }

    public class PdfMargins
    {
        public float All { get; set; } = 40;
    }

    public class PdfPageCollection
    {
        private readonly PdfDocument document;

        internal PdfPageCollection(PdfDocument document)
        {
            this.document = document;
        }

        public PdfPage Add()
        {
            var settings = this.document.PageSettings;
            var page = this.document.Document.AddPage();
            page.Width = XUnit.FromPoint(settings.Width);
            page.Height = XUnit.FromPoint(settings.Height);
            return new PdfPage(page, settings.Margins.All);
        }
    }

    public class PdfPage
    {
        internal PdfPage(PdfSharp.Pdf.PdfPage page, float margin)
        {
            this.Graphics = new PdfGraphics(page, margin);
        }

        public PdfGraphics Graphics { get; }
    }
}

namespace Syncfusion.Pdf.Graphics
{
    /// <summary>
    /// Draws on a page, measured from the top-left corner inside its margins.
    /// </summary>
    public class PdfGraphics
    {
        private readonly PdfSharp.Pdf.PdfPage page;
        private readonly float margin;

        internal PdfGraphics(PdfSharp.Pdf.PdfPage page, float margin)
        {
            this.page = page;
            this.margin = margin;
        }

        public void DrawImage(PdfBitmap image, float x, float y)
        {
            using (var graphics = XGraphics.FromPdfPage(this.page, XGraphicsPdfPageOptions.Append))
            {
                graphics.DrawImage(image.Image, this.margin + x, this.margin + y);
            }
        }
    }

    public class PdfBitmap
    {
        internal readonly XImage Image;

        /// <summary>
        /// Takes any image that System.Drawing reads. PNG and JPEG go to PDFsharp as they are, with
        /// their resolution; other formats are turned into PNG.
        /// </summary>
        public PdfBitmap(Stream stream)
        {
            var data = new MemoryStream();
            stream.CopyTo(data);
            using (var image = System.Drawing.Image.FromStream(data))
            {
                if (!image.RawFormat.Equals(ImageFormat.Png) && !image.RawFormat.Equals(ImageFormat.Jpeg))
                {
                    data = new MemoryStream();
                    image.Save(data, ImageFormat.Png);
                }
            }
            data.Position = 0;
            this.Image = XImage.FromStream(data);
        }
    }
}

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument
    {
        internal readonly PdfSharp.Pdf.PdfDocument Document;

        public PdfLoadedDocument(Stream stream)
        {
            this.Document = PdfSharp.Pdf.IO.PdfReader.Open(stream, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import);
        }

        public PdfSharp.Pdf.PdfPages Pages => this.Document.Pages;
    }
}

namespace Syncfusion.Pdf.Barcode
{
    public abstract class PdfUnidimensionalBarcode
    {
        public abstract Image ToImage();
    }

    /// <summary>
    /// Code 128 in code set B.
    /// </summary>
    public class PdfCode128BBarcode : PdfUnidimensionalBarcode
    {
        private readonly string text;

        public PdfCode128BBarcode(string text)
        {
            this.text = text;
        }

        public override Image ToImage()
        {
            var options = new Code128EncodingOptions { ForceCodeset = Code128EncodingOptions.Codesets.B, Height = 60, Width = 0, Margin = 10 };
            return new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = options }.Write(this.text);
        }
    }
}
