/*
 * Import response that adds a single quantity, which is 0 until it is set.
 */
namespace TabletDirector.Models.ImportModels
{
    public class ImportInventoryQuantityResult : ImportResponse
    {
        public int ResultQuantity { get; set; }
    }
}
