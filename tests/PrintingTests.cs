/*
 * End-to-end printing checks that send jobs through DocumentServices and RawPrinterHelper to a
 * CUPS queue and compare what lands in an output file. Received snapshots the file's length, runs
 * the print action, then returns only the bytes appended after that point. PostScriptPages checks
 * that a job was rendered to PostScript and counts its pages, while raw jobs are compared byte for
 * byte with what was sent.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using DocumentServices;
using Syncfusion.DocIO.DLS;
using Xunit;

/// <summary>
/// Prints to the CUPS queue TestPrinter and reads what the stand-in printer behind it received.
/// </summary>
public class PrintingTests
{
    const string Printer = "TestPrinter";
    const string Zpl = "^XA^FO50,50^FDHello^FS^XZ";
    readonly DocumentUtilities utilities = new DocumentUtilities();
    readonly PdfPrinting printing = new PdfPrinting();

    static byte[] Received(Action print)
    {
        const string output = "/tmp/TestPrinter.out";
        // before marks where this job's output starts; seen holds the length from the previous
        // poll.
        long before = File.Exists(output) ? new FileInfo(output).Length : 0, seen = before;
        print();
        for (int waited = 0; waited < 60000; waited += 500)
        {
            Thread.Sleep(500);
            long now = File.Exists(output) ? new FileInfo(output).Length : 0;
            // Output counts as complete once it has grown past before and kept the same size
            // across two polls 500 ms apart; with before 100 and polls of 100, 180, 240, 240, the
            // fourth poll returns the 140 bytes from offset 100.
            if (now > before && now == seen)
            {
                return File.ReadAllBytes(output).Skip((int)before).ToArray();
            }
            seen = now;
        }
        // After 60 seconds without settled growth an empty array comes back, so the caller's
        // assertion fails instead of the test hanging.
        return new byte[0];
    }

    static int PostScriptPages(byte[] job)
    {
        string text = Encoding.ASCII.GetString(job);
        Assert.StartsWith("%!PS", text);
        // Each page in the job carries one %%Page: comment, so counting those lines gives the page
        // count.
        return text.Split('\n').Count(l => l.StartsWith("%%Page:"));
    }

    /// <summary>
    /// The page break after the first paragraph splits the HTML into exactly two pages.
    /// </summary>
    static byte[] TwoPagePdf(DocumentUtilities utilities) =>
        utilities.ConvertHtmlToPdfByteArray("<p style='page-break-after:always'>one</p><p>two</p>");

    [Fact]
    public void RawHelperSendsTheBytesAsTheyAre()
    {
        var zpl = Encoding.ASCII.GetBytes(Zpl);
        // The raw helper takes an unmanaged pointer and a length, so the ZPL is copied into memory
        // from AllocCoTaskMem, which stays allocated until every send that uses it is done.
        IntPtr bytes = Marshal.AllocCoTaskMem(zpl.Length);
        Marshal.Copy(zpl, 0, bytes, zpl.Length);
        Assert.Equal(zpl, Received(() => Assert.True(RawPrinterHelper.SendBytesToPrinter(Printer, bytes, zpl.Length))));
        // An unknown queue name must make the helper return false rather than throw.
        Assert.False(RawPrinterHelper.SendBytesToPrinter("NoSuchQueue", bytes, zpl.Length));
        var culture = Thread.CurrentThread.CurrentCulture;
        // Sending again under French culture checks that the bytes arrive unchanged whatever the
        // thread's culture; the finally block puts the old culture back so later code is
        // unaffected.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            Assert.Equal(zpl, Received(() => Assert.True(RawPrinterHelper.SendBytesToPrinter(Printer, bytes, zpl.Length))));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
        Marshal.FreeCoTaskMem(bytes);

        string file = Path.GetTempFileName();
        File.WriteAllText(file, Zpl);
        Assert.Equal(zpl, Received(() => Assert.True(RawPrinterHelper.SendFileToPrinter(Printer, file))));
        // SendStringToPrinter's return value is not checked; only the received bytes are compared.
        Assert.Equal(zpl, Received(() => RawPrinterHelper.SendStringToPrinter(Printer, Zpl)));
    }

    [Fact]
    public void PdfsPrintAsPostScriptPagesOrRaw()
    {
        var pdf = TwoPagePdf(this.utilities);
        // With the raw flag false the PDF is turned into PostScript, so two pages are expected;
        // the base64 string overload must behave the same.
        Assert.Equal(2, PostScriptPages(Received(() => this.printing.Print(pdf, Printer, false))));
        Assert.Equal(2, PostScriptPages(Received(() => this.printing.Print(Convert.ToBase64String(pdf), Printer, false))));
        // With the raw flag true the PDF bytes reach the printer unchanged, whether they are
        // passed as an array or as a file path.
        Assert.Equal(pdf, Received(() => this.printing.Print(pdf, Printer, true)));
        string file = Path.GetTempFileName();
        File.WriteAllBytes(file, pdf);
        Assert.Equal(pdf, Received(() => this.printing.Print(file, Printer, true)));
    }

    [Fact]
    public void PdfDocumentsPrintEveryPage()
    {
        var document = this.utilities.ConvertHtmlToPdf("<p style='page-break-after:always'>one</p><p>two</p>");
        Assert.Equal(2, PostScriptPages(Received(() => this.printing.Print(document, Printer))));
    }

    [Fact]
    public void WordDocumentsPrintTheirPages()
    {
        var docx = File.ReadAllBytes(Pdfs.Template);
        // The template prints as one page whether it is passed as a loaded WordDocument or as its
        // raw bytes.
        Assert.Equal(1, PostScriptPages(Received(() => this.utilities.PrintWordDoc(new WordDocument(new MemoryStream(docx)), Printer))));
        Assert.Equal(1, PostScriptPages(Received(() => this.utilities.PrintWordDoc(docx, Printer))));
    }

    [Fact]
    public void MergeWordDocAndPrintPrintsTheFirstPage()
    {
        var fields = new[] { "Name" };
        var values = new[] { "Ann Lee" };
        // Field names and values are paired by position, here Name with one value, and the merged
        // template is expected to print as a single page.
        Assert.Equal(1, PostScriptPages(Received(() => this.utilities.MergeWordDocAndPrint(Pdfs.Template, fields, values, Printer))));
    }
}
