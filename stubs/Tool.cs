// Runs the command-line programs that the stand-ins hand their work on to.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

internal static class Tool
{
    internal static void Run(string program, string arguments)
    {
        var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        // wkhtmltopdf draws with Qt, which needs no display this way.
        start.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
        using (var process = Process.Start(start))
        {
            process.StandardOutput.ReadToEndAsync();
            string errors = process.StandardError.ReadToEnd();
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                throw new InvalidOperationException($"{program} failed ({process.ExitCode}): {errors}");
            }
        }
    }

    internal static T InTempFolder<T>(Func<string, T> work)
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            return work(folder);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// The PNG image of each page of a PDF, drawn by poppler's pdftoppm; range narrows the pages,
    /// for example "-f 2 -l 2".
    /// </summary>
    internal static List<byte[]> RenderPages(byte[] pdf, string range = "")
    {
        return InTempFolder(folder =>
        {
            File.WriteAllBytes(Path.Combine(folder, "in.pdf"), pdf);
            Run("pdftoppm", $"-png -r 150 {range} \"{folder}/in.pdf\" \"{folder}/page\"");
            return Directory.GetFiles(folder, "page*.png").OrderBy(f => f).Select(File.ReadAllBytes).ToList();
        });
    }
}
