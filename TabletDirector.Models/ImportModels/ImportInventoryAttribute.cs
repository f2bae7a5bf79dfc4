/*
 * Named inventory attribute value, flagged when it holds the lot number.
 */
namespace TabletDirector.Models.ImportModels
{
    public class ImportInventoryAttribute
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public bool IsLotNumber { get; set; }
    }
}
