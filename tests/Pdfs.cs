/*
 * Helpers that let the tests inspect generated PDFs. Most byte arrays are written to a temporary
 * file by Save and handed to an external command-line tool through Run, which returns the tool's
 * standard output. Pages instead opens the bytes in memory with PdfSharp. Png builds input images,
 * and Template locates a Word file under the test output folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Pdf.IO;
using ZXing;

/// <summary>
/// Reads back what the jobs made: a PDF's text, pages, images and barcode.
/// </summary>
static class Pdfs
{
    public static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "template.docx");

    public static string Text(byte[] pdf) => Run("pdftotext", $"-layout {Save(pdf)} -");

    /// <summary>
    /// pdfimages -list prints a column header and a dashed separator before one row per image, so
    /// non-blank lines minus two is the image count on that one page.
    /// </summary>
    public static int Images(byte[] pdf, int page) => Run("pdfimages", $"-list -f {page} -l {page} {Save(pdf)}").Split('\n').Count(l => l.Trim().Length > 0) - 2;

    /// <summary>
    /// Each page's size in whole points, width by height.
    /// </summary>
    public static string[] Pages(byte[] pdf)
    {
        var document = PdfReader.Open(new MemoryStream(pdf), PdfDocumentOpenMode.Import);
        // Sizes are rounded to whole points, so an A4 page of 595.28 by 841.89 points reads as
        // 595x842.
        return document.Pages.Cast<PdfSharp.Pdf.PdfPage>().Select(p => $"{Math.Round(p.Width.Point)}x{Math.Round(p.Height.Point)}").ToArray();
    }

    /// <summary>
    /// The format and text of the barcode that the first page shows.
    /// </summary>
    public static string Barcode(byte[] pdf)
    {
        string file = Save(pdf);
        // pdftoppm treats the last argument as an output root and, with -singlefile, writes
        // root.png, which is why the bitmap is opened at file plus .png; 300 dpi gives the reader
        // enough pixels to decode.
        Run("pdftoppm", $"-png -r 300 -singlefile -f 1 -l 1 {file} {file}");
        using (var page = new Bitmap(file + ".png"))
        {
            var result = new BarcodeReader { Options = { TryHarder = true } }.Decode(page);
            // When nothing decodes, result is null and the returned string is a single space.
            return $"{result?.BarcodeFormat} {result?.Text}";
        }
    }

    public static byte[] Png(int width, int height)
    {
        using (var image = new Bitmap(width, height))
        {
            using (var graphics = Graphics.FromImage(image))
            {
                // A solid fill of the requested size gives tests a plain image whose dimensions
                // they control.
                graphics.Clear(Color.DarkBlue);
            }
            var png = new MemoryStream();
            image.Save(png, ImageFormat.Png);
            return png.ToArray();
        }
    }

    static string Save(byte[] pdf)
    {
        string file = Path.GetTempFileName();
        File.WriteAllBytes(file, pdf);
        return file;
    }

    static string Run(string program, string arguments)
    {
        var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var process = Process.Start(start))
        {
            // Standard output is read to the end before waiting, because a child that fills the
            // pipe would otherwise block and WaitForExit would never return.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
