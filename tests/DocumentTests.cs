/*
 * xUnit facts that drive DocumentUtilities over the template file at Pdfs.Template. They cover
 * listing merge fields, merging by name and value arrays and by DataTable regions, the barcode
 * footer, and turning Word, text, HTML and images into PDF and merging PDFs. Word results are read
 * back through BodyText and PDF results through the Pdfs helpers. The fields and values arrays
 * pair by position, so Name gets "Ann Lee" and OrderNo gets "A-42".
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentServices;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Xunit;

public class DocumentTests
{
    readonly DocumentUtilities utilities = new DocumentUtilities();
    readonly string[] fields = { "Name", "OrderNo" };
    readonly string[] values = { "Ann Lee", "A-42" };

    /// <summary>
    /// The document is saved to a temp file and reopened read-only with the Open XML SDK. Each
    /// paragraph's text is joined with "\n", so a paragraph with no text shows up as an empty line
    /// between two line breaks.
    /// </summary>
    static string BodyText(WordDocument document)
    {
        string file = Path.GetTempFileName();
        document.Save(file, FormatType.Docx);
        using (var docx = WordprocessingDocument.Open(file, false))
        {
            return string.Join("\n", docx.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText));
        }
    }

    [Fact]
    public void GetMergeFieldsListsSimpleAndComplexFields()
    {
        // Each name is expected once, in template order, including the TableStart and TableEnd
        // markers of both regions.
        Assert.Equal(
            new[] { "Name", "OrderNo", "TableStart:Items", "Item", "Qty", "TableEnd:Items", "TableStart:Notes", "Text", "TableEnd:Notes" },
            this.utilities.GetMergeFields(Pdfs.Template));
    }

    [Fact]
    public void MergeWordDocumentPutsEachValueWhereItsFieldStood()
    {
        string text = BodyText(this.utilities.MergeWordDocument(Pdfs.Template, this.fields, this.values));
        Assert.StartsWith("Dear Ann Lee,\nOrder: A-42\n", text);
        // Item is not among the merged fields, so its field keeps its display text «Item» in the
        // output.
        Assert.Contains("«Item»", text);
    }

    [Fact]
    public void MergeWordDocumentRepeatsEachRegionPerRow()
    {
        var items = new DataTable("Items");
        items.Columns.Add("Item");
        items.Columns.Add("Qty", typeof(int));
        items.Rows.Add("Bolt", 4);
        items.Rows.Add("Nut", 6);
        var notes = new DataTable("Notes");
        notes.Columns.Add("Text");
        notes.Rows.Add("fragile");
        notes.Rows.Add("keep dry");
        string text = BodyText(this.utilities.MergeWordDocument(Pdfs.Template, new List<DataTable> { items, notes }));
        // Qty is an int column, so 4 and 6 come out as text through the merge. The Items rows come
        // before the Notes rows, and the empty lines are paragraphs left with no text.
        Assert.EndsWith("Item\nQty\nBolt\n4\nNut\n6\n\nNote: fragile\n\n\nNote: keep dry\n", text);
    }

    [Fact]
    public void MergedDocumentsConvertToPdf()
    {
        // Both paths are checked: the PdfDocument result turned into bytes, and the bytes returned
        // directly.
        var pdf = this.utilities.ConvertPdfToBytes(this.utilities.MergeWordDocAndConvertToPdf(Pdfs.Template, this.fields, this.values));
        Assert.Contains("Dear Ann Lee,", Pdfs.Text(pdf));
        var bytes = this.utilities.MergeWordDocAndConvertToPdfBytes(Pdfs.Template, this.fields, this.values);
        Assert.Contains("Order: A-42", Pdfs.Text(bytes));
    }

    [Fact]
    public void AddBarcodePutsCode128InTheFirstPageFooter()
    {
        string copy = Path.Combine(Path.GetTempPath(), "Barcode.docx");
        // The copy is deleted first, so the Open below succeeds only if AddBarcode writes
        // Barcode.docx to the temp folder again.
        File.Delete(copy);
        var document = this.utilities.AddBarcode(new WordDocument(new MemoryStream(File.ReadAllBytes(Pdfs.Template))), "ABC123");
        using (var saved = WordprocessingDocument.Open(copy, false))
        {
            // Exactly one footer part is expected, holding exactly one image: the barcode.
            Assert.Single(saved.MainDocumentPart.FooterParts.Single().ImageParts);
        }
        var pdf = this.utilities.ConvertPdfToBytes(this.utilities.ConvertWordDocToPdf(document));
        Assert.Equal("CODE_128 ABC123", Pdfs.Barcode(pdf));
    }

    [Fact]
    public void WordDocumentsAndTextConvertToPdf()
    {
        var document = new WordDocument(new MemoryStream(File.ReadAllBytes(Pdfs.Template)));
        // Without a merge, the fields keep their display text, such as «Name», in the PDF.
        Assert.Contains("Dear «Name»,", Pdfs.Text(this.utilities.ConvertPdfToBytes(this.utilities.ConvertWordDocToPdf(document))));
        Assert.Contains("Order: «OrderNo»", Pdfs.Text(this.utilities.ConvertWordDocumentToPdf(File.ReadAllBytes(Pdfs.Template))));
        Assert.Contains("Plain text line", Pdfs.Text(this.utilities.ConvertPdfToBytes(this.utilities.ConvertTextToPdf("Plain text line"))));
    }

    [Fact]
    public void HtmlConvertsToPdfAtThePaperSize()
    {
        string html = "<html><body><p>Ship to Dock 4</p></body></html>";
        var letter = this.utilities.ConvertHtmlToPdfByteArray(html, PaperSizes.Letter);
        Assert.Contains("Ship to Dock 4", Pdfs.Text(letter));
        // Page sizes are in points, 72 to the inch. Letter, 8.5 by 11 inches, gives 612x792; 4x6
        // gives 288x432; 2x1 gives 144x72.
        Assert.Equal(new[] { "612x792" }, Pdfs.Pages(letter));
        Assert.Equal(new[] { "288x432" }, Pdfs.Pages(this.utilities.ConvertPdfToBytes(this.utilities.ConvertHtmlToPdf(html, PaperSizes.Standard4X6))));
        Assert.Equal(new[] { "144x72" }, Pdfs.Pages(this.utilities.ConvertHtmlToPdfByteArray(html, PaperSizes.Standard2x1)));
        // With no paper size given, only the text is checked, not the page size.
        Assert.Contains("Ship to Dock 4", Pdfs.Text(this.utilities.ConvertHtmlToPdfByteArray(html)));
        Assert.Contains("Ship to Dock 4", Pdfs.Text(this.utilities.ConvertPdfToBytes(this.utilities.ConvertHtmlToPdf(html))));
    }

    [Fact]
    public void ImagesConvertToOnePagePdfs()
    {
        var image = Pdfs.Png(60, 40);
        var plain = this.utilities.ConvertImageToPdf(image);
        // The image PDF is expected to be one Letter-sized page.
        Assert.Equal(new[] { "612x792" }, Pdfs.Pages(plain));
        Assert.Equal(1, Pdfs.Images(plain, 1));
        var label = this.utilities.ConvertImageToPdf(image, PaperSizes.Standard4X6);
        Assert.Equal(new[] { "288x432" }, Pdfs.Pages(label));
        Assert.Equal(1, Pdfs.Images(label, 1));
        Assert.Equal(new[] { "144x72" }, Pdfs.Pages(this.utilities.ConvertImageToPdf(image, PaperSizes.Standard2x1)));
    }

    [Fact]
    public void MergePdfsAppendsEveryPageInListOrder()
    {
        var one = this.utilities.ConvertTextToPdf("first");
        var two = this.utilities.ConvertHtmlToPdf("<p style='page-break-after:always'>second</p><p>third</p>");
        var merged = this.utilities.ConvertPdfToBytes(this.utilities.MergePdfs(new List<Syncfusion.Pdf.PdfDocument> { one, two }));
        // Three pages: one from the text, plus two from the HTML, whose first paragraph forces a
        // page break after it.
        Assert.Equal(3, Pdfs.Pages(merged).Length);
        var text = Pdfs.Text(merged);
        // The merged text is passed as the message, so a wrong order shows what was read.
        Assert.True(text.IndexOf("first") < text.IndexOf("second") && text.IndexOf("second") < text.IndexOf("third"), text);
    }
}
