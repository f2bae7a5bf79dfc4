/*
 * Pairs an item number with a location and optional notes.
 */
namespace TabletDirector.Models.ImportModels
{
    public class ImportInventoryItemLocation
    {
        public string ItemNumber { get; set; }

        public string Location { get; set; }

        public string Notes { get; set; }
    }
}
