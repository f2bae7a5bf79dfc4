/*
 * One quantity of an item at a location. ProductionDate is nullable, so it may be absent.
 */
namespace TabletDirector.Models.ImportModels
{
    using System;

    public class ImportInventory
    {
        public string ItemNumber { get; set; }

        public string Location { get; set; }

        public int Quantity { get; set; }

        public DateTime? ProductionDate { get; set; }

        public string Notes { get; set; }
    }
}
