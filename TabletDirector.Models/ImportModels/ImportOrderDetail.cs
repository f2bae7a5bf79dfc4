/*
 * Describes one order line for import: item, quantity and unit, pick location and sequence, zone,
 * notes and device, item capture requirements, case quantity and aliases, presentation priority
 * and color, and a host id. The constructor sets UOM to Each and ItemAliases to an empty list.
 */
namespace TabletDirector.Models.ImportModels
{
    using TabletDirector.Models.Enums;
    using System.Collections.Generic;

    public class ImportOrderDetail
    {
        public ImportOrderDetail()
        {
            this.UOM = UOM.Each;
            this.ItemAliases = new List<string>();
        }

        public int Id { get; set; }

        public int LineNumber { get; set; }

        public string ItemNumber { get; set; }

        public int Quantity { get; set; }

        public UOM UOM { get; set; }

        public string ItemDescription { get; set; }

        public string PickLocation { get; set; }

        public string PickLocationDisplay { get; set; }

        public int PickSequence { get; set; }

        public string Zone { get; set; }

        public string LineNotes { get; set; }

        public string Device { get; set; }

        public bool ItemRequiresLot { get; set; }

        public bool ItemRequiresSerial { get; set; }

        public bool ItemRequiresProductionDate { get; set; }

        public bool ItemRequiresAttributes { get; set; }

        /// <summary>
        /// Nullable, so a line can carry no case quantity at all, which is distinct from 0.
        /// </summary>
        public int? ItemCaseQuantity { get; set; }

        public List<string> ItemAliases { get; set; }

        public int PresentationPriority { get; set; }

        /// <summary>
        /// Without an assignment this is C1, the enum's zero value.
        /// </summary>
        public PresentationColor PresentationColor { get; set; }

        public string HostId { get; set; }
    }
}
