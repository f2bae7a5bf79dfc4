// Merges a Word template into a PDF and, with --printer NAME, prints it; the outcome is reported
// as an ImportResponse, its ErrorCode and Message.
// Usage: Example.exe TEMPLATE.docx OUTPUT.pdf [Field=Value ...] [--printer NAME]
using System;
using System.Collections.Generic;
using System.IO;
using DocumentServices;
using TabletDirector.Models.ImportModels;

/// <summary>
/// "--printer" with no name after it is not a switch: it falls through and becomes a field named
/// --printer with an empty value.
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        ImportResponse response = Run(args);
        Console.WriteLine($"{response.ErrorCode} {response.Message}");
        return response.ErrorCode;
    }

    private static ImportResponse Run(string[] args)
    {
        if (args.Length < 2)
        {
            return ImportResponse.Error("Usage: Example.exe TEMPLATE.docx OUTPUT.pdf [Field=Value ...] [--printer NAME]");
        }
        var fields = new List<string>();
        var values = new List<string>();
        string printer = null;
        for (int i = 2; i < args.Length; i++)
        {
            if (args[i] == "--printer" && i + 1 < args.Length)
            {
                printer = args[++i];
                continue;
            }
            // The split stops at the first '=', so later ones stay in the value. "Note=a=b" gives
            // field Note and value a=b. A bare "Total" gives field Total with an empty value.
            string[] pair = args[i].Split(new[] { '=' }, 2);
            fields.Add(pair[0]);
            values.Add(pair.Length > 1 ? pair[1] : "");
        }
        // Only the template is checked before merging, and only after the arguments are parsed. A
        // bad output path or printer shows up later as an exception.
        if (!File.Exists(args[0]))
        {
            return ImportResponse.Error("Template {0} does not exist", args[0]);
        }
        try
        {
            byte[] pdf = new DocumentUtilities().MergeWordDocAndConvertToPdfBytes(args[0], fields.ToArray(), values.ToArray());
            // The PDF is written before printing. If printing fails, the file is still there and
            // the catch below reports the failure's message.
            File.WriteAllBytes(args[1], pdf);
            if (printer == null)
            {
                return ImportResponse.Success(args[1]);
            }
            new PdfPrinting().Print(pdf, printer, false);
            return ImportResponse.Success("{0}, printed on {1}", args[1], printer);
        }
        catch (Exception e)
        {
            return ImportResponse.Error(e.Message);
        }
    }
}
