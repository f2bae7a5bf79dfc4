// Stand-in for OpenHtmlToPdf: the HTML is laid out as PDF by wkhtmltopdf.
using System.Globalization;
using System.IO;

namespace OpenHtmlToPdf
{
    public static class Pdf
    {
        public static HtmlDocument From(string html)
        {
            return new HtmlDocument(html);
        }
    }

    /// <summary>
    /// HTML to convert, with the wkhtmltopdf options that its settings add.
    /// </summary>
    public class HtmlDocument
    {
        private readonly string html;

        internal HtmlDocument(string html)
        {
            this.html = html;
        }

        internal string Options { get; set; } = "";

        public byte[] Content()
        {
            return Tool.InTempFolder(folder =>
            {
                File.WriteAllText(Path.Combine(folder, "in.html"), this.html);
                Tool.Run("wkhtmltopdf", $"--quiet{this.Options} \"{folder}/in.html\" \"{folder}/out.pdf\"");
                return File.ReadAllBytes(Path.Combine(folder, "out.pdf"));
            });
        }
    }

    public static class FluentSettings
    {
        public static HtmlDocument OfSize(HtmlDocument document, PaperSize size)
        {
            document.Options += string.Format(CultureInfo.InvariantCulture, " --page-width {0}in --page-height {1}in", size.Width, size.Height);
            return document;
        }

        public static HtmlDocument WithMargins(HtmlDocument document, PaperMargins margins)
        {
            document.Options += string.Format(CultureInfo.InvariantCulture, " -T {0}in -B {0}in -L {0}in -R {0}in", margins.Inches);
            return document;
        }
    }

    /// <summary>
    /// Width by height in inches; an underscore in a name stands for a decimal point.
    /// </summary>
    public class PaperSize
    {
        public static readonly PaperSize Letter = new PaperSize(8.5, 11);
        public static readonly PaperSize Standard4X6 = new PaperSize(4, 6);
        public static readonly PaperSize Standard5X3 = new PaperSize(5, 3);
        public static readonly PaperSize Standard4X1_5 = new PaperSize(4, 1.5);
        public static readonly PaperSize Standard3X1 = new PaperSize(3, 1);
        public static readonly PaperSize Standard2X1 = new PaperSize(2, 1);
        public static readonly PaperSize Standard1X_5 = new PaperSize(1, 0.5);

        private PaperSize(double width, double height)
        {
            this.Width = width;
            this.Height = height;
        }

        internal double Width { get; }

        internal double Height { get; }
    }

    public class PaperMargins
    {
        private PaperMargins(double inches)
        {
            this.Inches = inches;
        }

        internal double Inches { get; }

        public static PaperMargins None()
        {
            return new PaperMargins(0);
        }
    }
}
