/*
 * Wraps a single string in a lower-case value property.
 */
namespace TabletDirector.Models.ImportModels
{
    public class ImportStringWrapper
    {
        public string value { get; set; }
    }
}
