/*
 * Describes one Po line for import: item, expected quantity and its unit, description, lot, serial
 * and production-date requirements, case quantity and an external id. The constructor sets
 * ExpectedQuantityUOM to Each, which is also the enum's zero value.
 */
namespace TabletDirector.Models.ImportModels
{
    using TabletDirector.Models.Enums;

    public class ImportPoDetail
    {
        public ImportPoDetail()
        {
            this.ExpectedQuantityUOM = UOM.Each;
        }

        public int LineNumber { get; set; }

        public string ItemNumber { get; set; }

        public int ExpectedQuantity { get; set; }

        public UOM ExpectedQuantityUOM { get; set; }

        public string ItemDescription { get; set; }

        public bool ItemRequireLotNumber { get; set; }

        public bool ItemRequireSerialNumber { get; set; }

        public bool ItemRequiresProductionDate { get; set; }

        public int? ItemCaseQuantity { get; set; }

        public string ExternalId { get; set; }
    }
}
