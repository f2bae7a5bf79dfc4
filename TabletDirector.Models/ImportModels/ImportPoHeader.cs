/*
 * Describes a Po for import with its number, BOL, vendor, creation time, external id and lines.
 * The constructor starts PoDetails as an empty list.
 */
namespace TabletDirector.Models.ImportModels
{
    using System;
    using System.Collections.Generic;

    public class ImportPoHeader
    {
        public ImportPoHeader()
        {
            this.PoDetails = new List<ImportPoDetail>();
        }

        public string PoNumber { get; set; }

        public string BolNumber { get; set; }

        public string VendorName { get; set; }

        public DateTime? CreateDateTime { get; set; }

        public string ExternalId { get; set; }

        public List<ImportPoDetail> PoDetails { get; set; }

        /// <summary>
        /// Formats the number and line count, e.g. "PO1 x 3 lines". It throws if PoDetails has been
        /// set to null.
        /// </summary>
        public override string ToString()
        {
            return $"{this.PoNumber} x {this.PoDetails.Count} lines";
        }
    }
}
