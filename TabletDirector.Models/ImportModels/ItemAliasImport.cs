/*
 * Item alias value with a description. ImportItemMaster keeps a list of these.
 */
namespace TabletDirector.Models.ImportModels
{
        public class ItemAliasImport
    {
        public string Value { get; set; }

        public string Description { get; set; }
    }
}
