/*
 * Builds Word documents from templates by mail merge and turns Word, HTML, plain text and images
 * into Syncfusion PDF documents or PDF byte arrays, which PdfPrinting can then print. Word paths
 * open a template into a WordDocument, merge the values, convert it with DocToPDFConverter, and
 * optionally save the PDF to a MemoryStream to get bytes. HTML paths render the markup with
 * OpenHtmlToPdf, load those bytes back as a PdfLoadedDocument and copy its pages into a new
 * PdfDocument. PaperSizes is mapped either onto OpenHtmlToPdf paper sizes or onto page sizes in
 * points. The class has no fields, so calls share no state.
 */
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Pdf;
using Syncfusion.DocToPDFConverter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Syncfusion.Pdf.Graphics;
using System.Data;
using OpenHtmlToPdf;
using System.Drawing.Printing;
using Syncfusion.Pdf.Barcode;
using Syncfusion.Pdf.Parsing;
using System.Drawing;
using System.Drawing.Imaging;
using System.Management;
using Syncfusion.Windows.Forms.PdfViewer;
using Microsoft.Win32;

namespace DocumentServices
{
    /// <summary>
    /// Each name gives width by height in inches, and the underscore marks the decimal point:
    /// Standard4x1_5 becomes 4 by 1.5 and Standard1x_5 becomes 1 by 0.5 in ConvertImageToPdf.
    /// </summary>
    public enum PaperSizes
    {
        Letter,
        Standard4X6,
        Standard5X3,
        Standard4x1_5,
        Standard3x1,
        Standard2x1,
        Standard1x_5
    }
    public class DocumentUtilities
    {
        public string[] GetMergeFields(string templateFile)
        {
            WordDocument doc = new WordDocument();
            doc.Open(templateFile);
            // Returns the merge field names found in the template, and closes the document.
            string[] names = doc.MailMerge.GetMergeFieldNames();
            doc.Close();
            return names;
        }
        /// <summary>
        /// Execute pairs fields and values by index. The returned document is still open, so the
        /// caller must close it or pass it to ConvertWordDocToPdf, which closes it.
        /// </summary>
        public WordDocument MergeWordDocument(string templateFile, string[] fields, string[] values)
        {
            WordDocument doc = new WordDocument();
            doc.Open(templateFile);
            doc.MailMerge.Execute(fields, values);
            return doc;
        }
        /// <summary>
        /// Every table is group-merged into the same open document in list order. An empty list
        /// returns the opened template unchanged, and the caller owns closing it.
        /// </summary>
        public WordDocument MergeWordDocument(string templateFile, List<DataTable> tables)
        {
            WordDocument doc = new WordDocument();
            doc.Open(templateFile);
            foreach (var table in tables)
            {
                doc.MailMerge.ExecuteGroup(table);
            }
            return doc;
        }

        /// <summary>
        /// The Word document is closed after conversion, but the returned PdfDocument stays open
        /// for the caller.
        /// </summary>
        public PdfDocument MergeWordDocAndConvertToPdf(string templateFile, string[] fields, string[] values)
        {
            WordDocument doc = new WordDocument();
            doc.Open(templateFile);
            doc.MailMerge.Execute(fields, values);
            DocToPDFConverter converter = new DocToPDFConverter();
            PdfDocument pdfDocument = converter.ConvertToPDF(doc);
            doc.Close();
            return pdfDocument;
        }
        public byte[] MergeWordDocAndConvertToPdfBytes(string templateFile, string[] fields, string[] values)
        {
            WordDocument doc = new WordDocument();
            doc.Open(templateFile);
            doc.MailMerge.Execute(fields, values);
            DocToPDFConverter converter = new DocToPDFConverter();
            PdfDocument pdfDocument = converter.ConvertToPDF(doc);
            doc.Close();
            MemoryStream ms = new MemoryStream();
            pdfDocument.Save(ms);
           
            
            return ms.ToArray();
        }
       
        /// <summary>
        /// Merges the values, renders one page to PNG, and wraps that image in a PDF through
        /// ConvertImageToPdf, so the printed page has that method's default page size.
        /// </summary>
        public void MergeWordDocAndPrint(string templateFile, string[] fields, string[] values, string printer)
        {
            WordDocument doc = new WordDocument();
            doc.Open(templateFile);
            doc.MailMerge.Execute(fields, values);
            // Only page index 0 is rendered, as a PNG image, which goes as a one-page PDF to the
            // non-raw print path.
            Stream img = doc.RenderAsImages(0, ImageFormat.Png);
            doc.Close();
            MemoryStream ms = new MemoryStream();
            // Copying the rendered stream gives the byte array that ConvertImageToPdf needs.
            img.CopyTo(ms);


            PdfPrinting pdfPrinting = new PdfPrinting();
            pdfPrinting.Print(this.ConvertImageToPdf(ms.ToArray()), printer, false);
        }
        /// <summary>
        /// The value is drawn as a Code 128 B image and appended as a picture in a new paragraph in
        /// the first-page footer of the last section. A copy is also saved as Barcode.docx in the
        /// temp folder, overwriting it on every call. The same instance is returned.
        /// </summary>
        public WordDocument AddBarcode(WordDocument doc, string barcode)
        {
            WParagraph p = new WParagraph(doc);
            PdfUnidimensionalBarcode barcodeImg = new PdfCode128BBarcode(barcode);
            System.Drawing.Image img = barcodeImg.ToImage();
            p.AppendPicture(img);
            doc.LastSection.HeadersFooters.FirstPageFooter.Paragraphs.Add(p);
            doc.Save(Path.Combine(Path.GetTempPath(), "Barcode.docx"), FormatType.Docx);
            return doc;
        }
        /// <summary>
        /// Closes the given Word document, so the caller must not use it after this call.
        /// </summary>
        public PdfDocument ConvertWordDocToPdf(WordDocument doc)
        {      
            DocToPDFConverter converter = new DocToPDFConverter();
            PdfDocument pdfDocument = converter.ConvertToPDF(doc);
            doc.Close();
            return pdfDocument;
        }
        /// <summary>
        /// Serializes the PDF without closing it, so the document can still be used afterward.
        /// </summary>
        public byte[] ConvertPdfToBytes(PdfDocument pdf)
        {
            MemoryStream ms = new MemoryStream();
            pdf.Save(ms);
            return ms.ToArray();
        }

        public PdfDocument ConvertHtmlToPdf(string html, PaperSizes size)
        {

            PdfDocument newPdfDoc = new PdfDocument();
            OpenHtmlToPdf.PaperSize paper = OpenHtmlToPdf.PaperSize.Letter;
            // Each member maps to the same-named OpenHtmlToPdf size, and the Letter preset before
            // the switch covers any value the switch does not list.
            switch (size)
            {
                case PaperSizes.Standard1x_5:
                    paper = OpenHtmlToPdf.PaperSize.Standard1X_5;
                    break;
                case PaperSizes.Standard4X6:
                    paper = OpenHtmlToPdf.PaperSize.Standard4X6;
                    break;
                case PaperSizes.Standard2x1:
                    paper = OpenHtmlToPdf.PaperSize.Standard2X1;
                    break;
                case PaperSizes.Standard3x1:
                    paper = OpenHtmlToPdf.PaperSize.Standard3X1;
                    break;
                case PaperSizes.Standard4x1_5:
                    paper = OpenHtmlToPdf.PaperSize.Standard4X1_5;
                    break;
                case PaperSizes.Standard5X3:
                    paper = OpenHtmlToPdf.PaperSize.Standard5X3;
                    break;
                case PaperSizes.Letter:
                    paper = OpenHtmlToPdf.PaperSize.Letter;
                    break;
            }
            // The HTML is rendered with no margins and reloaded by Syncfusion. Importing pages 0
            // through Count - 1 copies every rendered page, so the result works with MergePdfs and
            // PdfPrinting.
            PdfLoadedDocument loadedDocument = new PdfLoadedDocument(new MemoryStream(OpenHtmlToPdf.FluentSettings.WithMargins(OpenHtmlToPdf.FluentSettings.OfSize(Pdf.From(html), paper), PaperMargins.None()).Content()));
            newPdfDoc.ImportPageRange(loadedDocument, 0, loadedDocument.Pages.Count - 1);
            
            return newPdfDoc;
        }
        /// <summary>
        /// Same path as the sized overload, but the paper size is left at the OpenHtmlToPdf
        /// default.
        /// </summary>
        public PdfDocument ConvertHtmlToPdf(string html)
        {
            PdfDocument newPdfDoc = new PdfDocument();
            PdfLoadedDocument loadedDocument = new PdfLoadedDocument(new MemoryStream(OpenHtmlToPdf.FluentSettings.WithMargins(OpenHtmlToPdf.Pdf.From(html), PaperMargins.None()).Content()));
            newPdfDoc.ImportPageRange(loadedDocument, 0, loadedDocument.Pages.Count - 1);
            return newPdfDoc;
        }
        public byte[] ConvertHtmlToPdfByteArray(string html)
        {
            MemoryStream ms = new MemoryStream();
            ConvertHtmlToPdf(html).Save(ms);
            return ms.ToArray();
        }
        public byte[] ConvertHtmlToPdfByteArray(string html, PaperSizes paperSizes)
        {
            MemoryStream ms = new MemoryStream();
            ConvertHtmlToPdf(html, paperSizes).Save(ms);
            return ms.ToArray();
        }
    
        /// <summary>
        /// The whole text goes into one paragraph of a single new section, and ConvertWordDocToPdf
        /// closes that temporary document.
        /// </summary>
        public PdfDocument ConvertTextToPdf(string text)
        {
            WordDocument doc = new WordDocument();
            IWSection section = doc.AddSection();
            WParagraph p = new WParagraph(doc);
            p.Text = text;
            section.Body.Paragraphs.Add(p);
            return this.ConvertWordDocToPdf(doc);
        }
        /// <summary>
        /// Takes Word bytes and returns PDF bytes, so no WordDocument or PdfDocument is exposed to
        /// the caller.
        /// </summary>
        public byte[] ConvertWordDocumentToPdf(byte[] doc)
        {
            MemoryStream inputStream = new MemoryStream(doc);
            DocToPDFConverter converter = new DocToPDFConverter();
            WordDocument word = new WordDocument(inputStream);
            PdfDocument pdfDocument = converter.ConvertToPDF(word);
            word.Close();
            MemoryStream ms = new MemoryStream();
            pdfDocument.Save(ms);

            return ms.ToArray();
        }

        /// <summary>
        /// Pages from each source are appended to a new document in list order, and the source
        /// documents are not closed here.
        /// </summary>
        public PdfDocument MergePdfs(List<PdfDocument> docs)
        {
            PdfDocument newDoc = new PdfDocument();
            PdfDocumentBase.Merge(newDoc, docs.ToArray());
            return newDoc;
        }

        /// <summary>
        /// The Word document is closed by the conversion before printing. An empty or null printer
        /// name leaves the print dialog's default printer in place.
        /// </summary>
        public void PrintWordDoc(WordDocument doc, string printer)
        {
            var converted = this.ConvertWordDocToPdf(doc);
            
            PdfPrinting pdfPrinting = new PdfPrinting();
            pdfPrinting.Print(converted, printer);
        }

        public void PrintWordDoc(byte[] doc, string printer)
        {         
            WordDocument word = new WordDocument(new MemoryStream(doc));
            
            this.PrintWordDoc(word, printer);
            
        }

        /// <summary>
        /// The image is drawn at the top-left corner of a page with the new document's default size
        /// and margins. Close(true) runs after Save, so the bytes are already in the stream.
        /// </summary>
        public byte[] ConvertImageToPdf(byte[] image)
        {
            PdfDocument doc = new PdfDocument();
            PdfPage page = doc.Pages.Add();
            PdfGraphics g = page.Graphics;
            PdfBitmap bitmap = new PdfBitmap(new MemoryStream(image));
            g.DrawImage(bitmap, 0, 0);
            MemoryStream ms = new MemoryStream();
            doc.Save(ms);
            doc.Close(true);
            return ms.ToArray();
        }
        /// <summary>
        /// Page sizes are in points, at 72 per inch. For example, Standard4X6 gives a page 4 * 72 =
        /// 288 wide and 6 * 72 = 432 high. Letter has no case, so it keeps the default size and
        /// margins.
        /// </summary>
        public byte[] ConvertImageToPdf(byte[] image, PaperSizes size)
        {
            PdfDocument doc = new PdfDocument();
            switch (size)
            {
                case PaperSizes.Standard4X6:
                    // Zero margins place the image drawn at (0, 0) on the page edge.
                    doc.PageSettings.Margins.All = 0;
                    doc.PageSettings.Height = 6 * 72;
                    doc.PageSettings.Width = 4 * 72;
                    break;
                case PaperSizes.Standard5X3:
                    doc.PageSettings.Margins.All = 0;
                    doc.PageSettings.Height = 3 * 72;
                    doc.PageSettings.Width = 5 * 72;
                    break;
                case PaperSizes.Standard1x_5:
                    doc.PageSettings.Margins.All = 0;
                    // 0.5 * 72 gives a height of 36 points.
                    doc.PageSettings.Height = (float)0.5 * 72;
                    doc.PageSettings.Width = 1 * 72;
                    break;
                case PaperSizes.Standard2x1:
                    doc.PageSettings.Margins.All = 0;
                    doc.PageSettings.Height = 1 * 72;
                    doc.PageSettings.Width = 2 * 72;
                    break;
                case PaperSizes.Standard3x1:
                    doc.PageSettings.Margins.All = 0;
                    doc.PageSettings.Height = 1 * 72;
                    doc.PageSettings.Width = 3 * 72;
                    break;
                case PaperSizes.Standard4x1_5:
                    doc.PageSettings.Margins.All = 0;
                    // 1.5 * 72 is a double, 108, so it is cast to fit the float property.
                    doc.PageSettings.Height = (float)(1.5 * 72);
                    doc.PageSettings.Width = 4 * 72;
                    break;
            };
            PdfPage page = doc.Pages.Add();
            PdfGraphics g = page.Graphics;
            PdfBitmap bitmap = new PdfBitmap(new MemoryStream(image));
            g.DrawImage(bitmap, 0, 0);
            MemoryStream ms = new MemoryStream();
            doc.Save(ms);
            doc.Close(true);
            return ms.ToArray();
        }
    }
}
