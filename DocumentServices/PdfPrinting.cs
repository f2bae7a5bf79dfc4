using Syncfusion.Windows.Forms.PdfViewer;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using System.Drawing.Printing;
using Syncfusion.DocIO.DLS;
using Microsoft.Win32;
using System.Management;
using System.Runtime.InteropServices;
using System.IO;
using System;
using Syncfusion.DocToPDFConverter;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Barcode;
using Syncfusion.DocIO;
using OpenHtmlToPdf;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace DocumentServices
{
    public class PdfPrinting
    {
        /// <summary>
        /// Copies the managed bytes into unmanaged memory for the spooler and frees that memory
        /// after the send. A send that fails throws an IOException.
        /// </summary>
        private void RawPrint(byte[] file, string printer, bool raw)
        {
            IntPtr pBytes = new IntPtr(0);
            // Allocate some unmanaged memory for those bytes.
            pBytes = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(file.Length);
            // Copy the managed byte array into the unmanaged array.
            Marshal.Copy(file, 0, pBytes, file.Length);
            // Send the unmanaged bytes to the printer.
            bool success = RawPrinterHelper.SendBytesToPrinter(printer, pBytes, file.Length, raw);
            // Free the unmanaged memory that you allocated earlier.
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pBytes);     
            if (!success)
            {
                throw new IOException("The job could not be sent to printer " + printer);
            }
        }
        private void RawPrint(string file, string printer)
        {
            if (!RawPrinterHelper.SendFileToPrinter(printer, file))
            {
                throw new IOException("The job could not be sent to printer " + printer);
            }
        }

        /// <summary>
        /// With raw set, the bytes go straight to the spooler. Otherwise they are loaded as a PDF
        /// into a viewer and printed through its print document.
        /// </summary>
        public void Print(byte[] file, string printer, bool raw)
        {
            if(raw)
            {
                this.RawPrint(file, printer, true);
                return;
            }
            PdfViewerControl pdfViewer = new PdfViewerControl();
            var ms = new MemoryStream(file);
            ms.Position = 0;
            pdfViewer.Load(ms);
            PrintDialog print_dialog = new PrintDialog();
            print_dialog.Document = pdfViewer.PrintDocument;

            // An empty or null printer name leaves the printer settings on the default printer.
            if (!string.IsNullOrEmpty(printer))
            {
                print_dialog.PrinterSettings.PrinterName = printer;
            }

            // Prints directly from the document. The dialog is never shown and only carries the
            // printer settings.
            print_dialog.Document.Print();
        }
        /// <summary>
        /// The meaning of the string depends on raw. In raw mode it is a file path. Otherwise it
        /// must be Base64-encoded PDF content, or FromBase64String throws.
        /// </summary>
        public void Print(string file, string printer, bool raw)
        {
            if (raw)
            {
                this.RawPrint(file, printer);
                return;
            }
            PdfViewerControl pdfViewer = new PdfViewerControl();
            pdfViewer.Load(new MemoryStream(Convert.FromBase64String(file)));
            PrintDialog print_dialog = new PrintDialog();
            print_dialog.Document = pdfViewer.PrintDocument;

            if (!string.IsNullOrEmpty(printer))
            {
                print_dialog.PrinterSettings.PrinterName = printer;
            }

            print_dialog.Document.Print();
        }

        /// <summary>
        /// The document is saved into memory and reloaded in a viewer so it can be printed like the
        /// byte overload.
        /// </summary>
        public void Print(PdfDocument doc, string printer)
        {
            PdfDocumentView pdfViewer = new PdfDocumentView();
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            pdfViewer.Load(stream);
            PrintDialog print_dialog = new PrintDialog();


            print_dialog.Document = pdfViewer.PrintDocument;
            if (!string.IsNullOrEmpty(printer))
            {
                print_dialog.PrinterSettings.PrinterName = printer;
            }
            print_dialog.Document.Print();
        }
    }

    public class RawPrinterHelper
    {
        // Structure and API declarions:
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)]
            public string pDataType;
        }
        #region Wrapper Functions

     
        // SendBytesToPrinter()
        // When the function is given a printer name and an unmanaged array
        // of bytes, the function sends those bytes to the print queue.
        // Returns true on success, false on failure.
        public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, int dwCount, bool raw = false)
        {
            Int32 dwError = 0, dwWritten = 0;
            IntPtr hPrinter = new IntPtr(0);
            DOCINFOA di = new DOCINFOA();
            bool bSuccess = false; // Assume failure unless you specifically succeed.

            // This is the name the job shows under in the print queue.
            di.pDocName = "CYNOTIA Document";

            // Builds a decimal from the major and minor OS version numbers, so 6.2 becomes 6.2m,
            // for the comparison below.
            decimal curOSVersion = decimal.Parse(string.Format("{0}.{1}", System.Environment.OSVersion.Version.Major, System.Environment.OSVersion.Version.Minor), System.Globalization.CultureInfo.InvariantCulture);

            if(raw)
            {
                di.pDataType = "RAW";
            }
            else
            {
                // Non-raw jobs get the XPS_PASS data type on OS version 6.2 or later and RAW
                // before it. For example, 10.0 compares as 10.0m >= 6.2m and gets XPS_PASS, while
                // 6.1 gets RAW.
                di.pDataType = (curOSVersion >= 6.2m) ? "XPS_PASS" : "RAW";
            }           

            // Open the printer.
            if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
            {
                // Start a document.
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    // Start a page.
                    if (StartPagePrinter(hPrinter))
                    {
                        // Write your bytes.
                        bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                        // Each End or Close call runs only when its matching Start or Open
                        // succeeded, and it runs even if an inner step failed. The order is page,
                        // then document, then printer.
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            // If you did not succeed, GetLastError may give more information
            // about why not.
            if (bSuccess == false)
            {
                // The error is read straight after the failing calls so that no later call
                // overwrites it. It is kept only in a local and is not returned.
                dwError = Marshal.GetLastWin32Error();
                if (raw)
                {
                    // A failed raw send is retried once with raw set to false. The retry cannot
                    // recurse again because it takes the non-raw path, and its result becomes the
                    // return value.
                    return SendBytesToPrinter(szPrinterName, pBytes, dwCount, false);
                }
            }
                return bSuccess;
        }

        // SendFileToPrinter()
        // When the function is given a file name and a printer name,
        // the function reads the contents of the file and sends the
        // contents to the printer.
        public static bool SendFileToPrinter(string szPrinterName, string szFileName)
        {
            // Open the file.
            FileStream fs = new FileStream(szFileName, FileMode.Open);
            // Create a BinaryReader on the file.
            BinaryReader br = new BinaryReader(fs);
            Byte[] bytes = new Byte[fs.Length];
            IntPtr pUnmanagedBytes = new IntPtr(0);

            // Files longer than Int32.MaxValue bytes make this conversion throw OverflowException.
            int nLength = Convert.ToInt32(fs.Length);
            // Read the contents of the file into the array.
            bytes = br.ReadBytes(nLength);
            br.Close();
            // Allocate some unmanaged memory for those bytes.
            pUnmanagedBytes = Marshal.AllocCoTaskMem(nLength);
            // Copy the managed byte array into the unmanaged array.
            Marshal.Copy(bytes, 0, pUnmanagedBytes, nLength);
            // Send the unmanaged bytes to the printer.
            bool bSuccess = SendBytesToPrinter(szPrinterName, pUnmanagedBytes, nLength);
            // Free the unmanaged memory that you allocated earlier.
            Marshal.FreeCoTaskMem(pUnmanagedBytes);

            return bSuccess;
        }

       // SendStringToPrinter()
        // When the function is given a string and a printer name,
        // the function sends the string to the printer as raw bytes.
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            IntPtr pBytes;
            Int32 dwCount;
            // How many characters are in the string?
            dwCount = szString.Length;
            // Assume that the printer is expecting ANSI text, and then convert
            // the string to ANSI text.

            pBytes = Marshal.StringToCoTaskMemAnsi(szString);
            // Send the converted ANSI string to the printer.
            bool bSuccess = SendBytesToPrinter(szPrinterName, pBytes, dwCount);
            Marshal.FreeCoTaskMem(pBytes);
            return bSuccess;
        }
        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);

        // ClosePrinter()
        // Closes the printer.
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ClosePrinter(IntPtr hPrinter);

        // StartDocPrinter()
        // Wraps StartDocPrinterA, which sends a file-identifying
        // string to the print queue and sets up a spool file for
        // the document.
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);

        // EndDocPrinter()
        // Ends a document. Fails if the document isn't started.
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndDocPrinter(IntPtr hPrinter);

        // StartPagePrinter()
        // Write an element that indicates the beginning of a new page.
        // The GDI calls the function; any WritePrinter calls that follow
        // the call to StartPagePrinter are treated as a new page.
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool StartPagePrinter(IntPtr hPrinter);

        // EndPagePrinter()
        // Ends a page.
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool EndPagePrinter(IntPtr hPrinter);

        // Write the specified data to a printer.
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
        public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

        #endregion
    }
}
