/*
 * Describes an item for import: identity and description, weight, cube and cost, replenishment
 * limits, zones and locations, lot, serial and production-date requirements, custom fields, case
 * quantity and aliases. The constructor creates the three list properties empty, so callers can
 * add to them without a null check. Their setters can still replace them with null. ToString shows
 * the item number.
 */
namespace TabletDirector.Models.ImportModels
{
    using System.Collections.Generic;

    public class ImportItemMaster
    {
        public ImportItemMaster()
        {
            this.ItemAliasValues = new List<ItemAliasImport>();
            this.RestrictToZones = new List<string>();
            this.DedicatedLocations = new List<string>();
        }

        public string ItemNumber { get; set; }

        public string ItemDescription { get; set; }

        public float ItemWeight { get; set; }

        public float ItemCube { get; set; }

        public string ImageUrl { get; set; }

        public int MinQuantity { get; set; }

        public int ReplenishQuantity { get; set; }

        /// <summary>
        /// MinQuantity_M and ReplenishQuantity_M are separate int fields from MinQuantity and
        /// ReplenishQuantity, and nothing here links their values.
        /// </summary>
        public int MinQuantity_M { get; set; }

        public int ReplenishQuantity_M { get; set; }

        public string ReplenishmentZone { get; set; }

        public string Department { get; set; }

        public string HomeLocation { get; set; }

        public string Zone { get; set; }

        public string MasterItem { get; set; }

        public bool EnableReplenish { get; set; }

        public bool RequireLotNumber { get; set; }

        public bool RequireSerialNumber { get; set; }

        public bool RequireProuctionDate { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public string CustomField4 { get; set; }

        public float ItemUnitCost { get; set; }

        public List<string> DedicatedLocations { get; set; }

        public List<string> RestrictToZones { get; set; }

        public string PutawayZone { get; set; }

        public int CaseQuantity { get; set; }

        public List<ItemAliasImport> ItemAliasValues { get; set; }

        /// <summary>
        /// Returns ItemNumber, which is null on a new instance until it is set.
        /// </summary>
        public override string ToString()
        {
            return this.ItemNumber;
        }
    }
}
