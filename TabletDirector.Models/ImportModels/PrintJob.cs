/*
 * Describes a document to print: its name, data and format, target queue and printer, reference,
 * paper size, store, custom fields and status times. The constructor stamps CreateDateTime with
 * local DateTime.Now, and PrintedDateTime stays null until it is set. The enum fields start at
 * their zero members: Pending, ZPL and Letter.
 */
namespace TabletDirector.Models.ImportModels
{
    using SdkDocumentServices;
    using TabletDirector.Models.Enums;
    using System;

    public class PrintJob
    {
        public PrintJob()
        {
            this.CreateDateTime = DateTime.Now;
        }

        public int Id { get; set; }

        public PrintMessageStatus PrintStatus { get; set; }

        public string DocumentName { get; set; }

        public string DocumentData { get; set; }

        public string PrintQueue { get; set; }

        public DocumentType DocumentType { get; set; }

        public string ReferenceNumber { get; set; }

        public string Printer { get; set; }

        public PaperSizes PaperSize { get; set; }

        public string eCommerceStore { get; set; }

        public DateTime CreateDateTime { get; set; }

        public DateTime? PrintedDateTime { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public string CustomField4 { get; set; }

        public DateTime? CustomField5 { get; set; }
    }
}
